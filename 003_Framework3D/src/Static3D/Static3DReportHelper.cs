/*
 * Builds the data and images for a static-calculation report of a wireframe model.
 * GetStaticReportData copies load settings from the Static3DModel and groups edges that carry
 * results into numbered chains. It returns those chains through an out parameter and asks a
 * caller-supplied callback for four scene bitmaps. It then adds the first covering face's mullion
 * and transom distances, panel support rows, displacement limits and the worst results per beam
 * type. UpdateReportImages takes the same numbered chains and renders two of the report's images
 * itself, in a dedicated scene labelled with the group numbers. It draws support dimensions and
 * support symbols, whose colors MaterialContext reads from the user configuration.
 */
using Framework3D.VirtualDatabase;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.wrapper;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GlmSharp;
using Material = Kernel.dotnet.SceneGraph.Material;

namespace Framework3D.Static3D
{
    /// <summary>
    /// Stateless helper; its only static state is the shared black border material used by every
    /// support symbol.
    /// </summary>
    public static class Static3DReportHelper
    {
        #region GenerateReportData

        /// <summary>
        /// Returns null as soon as any of the four callback images is null, discarding images
        /// already fetched. The out list is assigned before any return, so callers always receive
        /// the grouping, even when the report itself is null.
        /// </summary>
        public static Framework3DStatic3D GetStaticReportData(WireframeModel wireframeModel,Static3DModel static3DModel,Func<List<Tuple<List<WireframeEdge>, int>>, Static3DReportView, Bitmap> getSceneBmp,out List<Tuple<List<WireframeEdge>, int>> groupedEdgesIDs)
        {
            Framework3DStatic3D data = new Framework3DStatic3D();
            data.BuildingType = static3DModel.BuildingType;
            // A negative distance is clamped to 0, and the cast truncates any fraction, so 12.7
            // becomes 12 and -3 becomes 0.
            data.GlazingDistance = (int)Math.Max(0, static3DModel.GlazingBlockDistance);
            data.IsGlazingRelative = static3DModel.GlazingBlockIsRelative;
            // The wind pressure comes from a helper evaluated over the model, while the snow
            // pressure and both safety factors are copied as they are.
            data.WindLoadPressure = Static3DCalculationHelper.GetSelectedWorstWindLoad(static3DModel);
            data.SafetyFactorWind = static3DModel.SafetyFactorWind;
            data.SnowLoadPressure = static3DModel.SnowLoadPressure;
            data.SafetyFactorSnow = static3DModel.SafetyFactorSnow;

            // The helper fills this list by ref from the model's faces. Membership in it decides
            // the isEdgeInFrame flag that each seed edge passes to the grouping helpers.
            List<WireframeEdge> edgesRemouval = new List<WireframeEdge>();
            Static3DCalculationHelper.GetFrameEdges(wireframeModel.Faces, ref edgesRemouval);

            int groupCounter = 0;
            var usedEdges = new List<WireframeEdge>();
            groupedEdgesIDs = new List<Tuple<List<WireframeEdge>, int>>();
            //group edges
            var allEdges = wireframeModel.CoveringFaces.SelectMany(x => x.Edges.Where(y => y.Static3DResults != null && (!y.Static3DResults.IsEmpty))).ToList();
            // allEdges holds only covering-face edges with non-empty results. An edge shared by
            // two covering faces appears twice, but the usedEdges check keeps it from starting a
            // second group.
            foreach (var edge in allEdges)
            {
                // Any edge already placed in an earlier group, as seed or as connected edge, never
                // seeds a new group.
                if (!usedEdges.Contains(edge))
                {
                    bool isEdgeInFrame = edgesRemouval.Contains(edge);
                    var group = new List<WireframeEdge>();
                    // The group is ordered as start-side edges, then the seed, then end-side
                    // edges. It therefore always holds at least the seed, which UpdateReportImages
                    // relies on when it takes First() and Last().
                    Static3DCalculationHelper.GetStartSideConnectedEdges(edge, allEdges, edgesRemouval, isEdgeInFrame, ref group);
                    group.Add(edge);

                    Static3DCalculationHelper.GetEndSideConnectedEdges(edge, allEdges, edgesRemouval, isEdgeInFrame, ref group);

                    // Group numbers start at 1 because of the pre-increment, so the first group is
                    // 1 and the second is 2. These numbers are the labels drawn in the image and
                    // the EdgeNumbers listed per profile.
                    groupedEdgesIDs.Add(new Tuple<List<WireframeEdge>, int>(group, ++groupCounter));
                    usedEdges.AddRange(group);

                }
            }
            // The callback is optional; when it is null, no images are set and the report is still
            // built.
            if (getSceneBmp != null)
            {
                // The views are requested in a fixed order: results, executed, normal, then
                // correct edges. Each call receives the same group list so the renderer can number
                // the chains.
                Bitmap image = getSceneBmp(groupedEdgesIDs, Static3DReportView.Results);
                if (image == null)
                {
                    return null;
                }
                data.SetViewResultsBmp(image);
                image = getSceneBmp(groupedEdgesIDs, Static3DReportView.Executed);
                if (image == null)
                {
                    return null;
                }
                data.SetViewExecutedBmp(image);
                image = getSceneBmp(groupedEdgesIDs, Static3DReportView.Normal);
                if (image == null)
                {
                    return null;
                }
                data.SetViewBmp(image);
                image = getSceneBmp(groupedEdgesIDs, Static3DReportView.CorrectEdgesView);
                if (image == null)
                {
                    return null;
                }
                data.SetViewCorrectEdgesBmp(image);
            }
            // Only the first covering face feeds the mullion and transom distances. With no
            // covering faces, the report keeps just the load settings and images, with no panels,
            // limits or edge results.
            WireframeCoveringFace wcf = wireframeModel.CoveringFaces.FirstOrDefault();
            if (wcf == null)
            {
                return data;
            }
            List<double> mullionsDist;
            List<double> transomsDist;
            GetCoveringFaceDistances(wcf, out mullionsDist, out transomsDist);
            
            data.Mullions = mullionsDist;
            data.Transoms = transomsDist;

            // One panel per reactions entry, then wind/snow results, then three or six
            // displacement limits depending on the building type.
            data.Panels = GetPanels(static3DModel.Reactions);

            data.WindLoadResults = WindLoadResults.CreateFromData(static3DModel.WindSnowResults);
            data.Limits = GetLimits(static3DModel);

            // Must run last: it needs the final group list and replaces report.Edges.
            AddEdgeReportValues(data, wireframeModel, groupedEdgesIDs);
            return data;
        }

        /// <summary>
        /// Rebuilds only the correct-edges and results bitmaps of an existing report; the other two
        /// images stay as they are. The wireframe's SceneUpdater is switched to the new scene and
        /// stays switched after the method returns. The caller's dimensions element is attached to
        /// the report scene's root.
        /// </summary>
        public static void UpdateReportImages(Framework3DStatic3D report,Framework framework,List<Tuple<List<WireframeEdge>, int>> groupedEdgesIDs,
                                              Func<object,int,int,int,float,Bitmap> sceneToBitmap,GraphElement dimensions, float dimOffset)
        {
            

            // Bitmap size is read from section STATICS of the INI file, with 650 by 650 when the
            // keys are absent.
            int width = HN_ConfigurationFile.GetINIInt("STATICS", "BITMAP_WIDTH", 650);
            int height = HN_ConfigurationFile.GetINIInt("STATICS", "BITMAP_HEIGHT", 650);
            FrameworkScene framework3DReportScene = new FrameworkScene(new Structure(framework.Wireframe));
            framework3DReportScene.SetReflectSkybox(true);
            framework.Wireframe.SceneUpdater = framework3DReportScene.SceneUpdater;

            // The camera is focused on the root only later, just before rendering.
            Camera cam = new Camera(width, height, new vec3(0, 0, 1000), 6000f, 0, 0);
            cam.GridSlide = false;
            framework3DReportScene.Camera = cam;
            framework3DReportScene.CurrentGroup = framework.Structure.Wireframe.RootGroup;
            framework3DReportScene.Grid.Visible = false;
            framework3DReportScene.ShowStatic = true;

            // Added before the scan below, so the support dimensions are among the root children
            // searched for supports.
            framework3DReportScene.Root.Children.Add(CreateReportDimensionsForSupports(framework.Wireframe, dimOffset));

            // backgroundElements is a root child too and gets visited by the scan. Its children
            // are the plain GraphElement symbols, which the cast skips.
            GraphElement backgroundElements = new GraphElement();
            framework3DReportScene.Root.Children.Add(backgroundElements);
            // One MaterialContext is created per call, so the configuration colors are read once
            // for all symbols.
            MaterialContext material = new MaterialContext();
            foreach (GraphElement framework3dChildren in framework3DReportScene.Root.Children)
            {
                foreach (GraphElement g in framework3dChildren.Children)
                {
                    TelterelStaticSupport telterelStaticSupport = g as TelterelStaticSupport;
                    if (telterelStaticSupport != null)
                    {
                        telterelStaticSupport.Visible = false;
                        backgroundElements.Children.Add(CreateSupportSymbol(telterelStaticSupport, material));
                    }
                }
            }

            // Labels closer than this offset to an earlier label are pushed up in z by one offset
            // at a time until they are clear. If DistFromVisionCenter were 6000, the offset is
            // 200, and two groups with the same midpoint get labels at z and z + 200. The camera
            // is not yet focused here, so the offset uses its initial distance.
            double offset = framework3DReportScene.Camera.DistFromVisionCenter / 30;
            List<Vect3> textPositions = new List<Vect3>();
            foreach (var kvp in groupedEdgesIDs)
            {
                // The label goes at the midpoint between the chain's first start vertex and its
                // last end vertex, so every group must be non-empty.
                Vect3 dimEnd = kvp.Item1.First().OrientedStartVertex.Coords;
                Vect3 dimStart = kvp.Item1.Last().OrientedEndVertex.Coords;
                Vect3 pos = (dimEnd + dimStart) / 2;

                while (textPositions.Count(x => (x - pos).Length < offset) > 0)
                {
                    pos.z += offset;
                }
                textPositions.Add(pos);
                vec3 posTemp = new vec3((float)pos.x, (float)pos.y, (float)pos.z);
                // The label text is the group number, the same number stored in EdgeNumbers of the
                // report profiles.
                framework3DReportScene.Root.Children.Add(Static3DUtilities.CreateTextLabel(kvp.Item2.ToString(), posTemp, 2f));
            }
            // The root is invalidated and updated only after all children are added and before the
            // camera focuses on it, so the focus sees every added element.
            framework3DReportScene.Invalidate(framework3DReportScene.Root);
            framework3DReportScene.Update();

            // Edges are colored before the first render, so the correct-edges image shows these
            // colors.
            Static3DCalculationHelper.ColorEdges(framework.Wireframe);

            cam.Focus(framework3DReportScene, framework3DReportScene.Root);
            cam.Zoom(1.1f);
            // Each render is followed by Postrender before the scene is changed for the next
            // image.
            Bitmap correctEdgesView = sceneToBitmap(framework3DReportScene, width, height, 8, 1f);
            framework3DReportScene.Postrender();
            report.SetViewCorrectEdgesBmp(correctEdgesView);

            // The result view is generated from the wireframe's vertices, edges and the model's
            // reactions; passing 2f and null is how this call is configured.
            Static3DResultView static3DResultView = new Static3DResultView();
            static3DResultView.Generate(framework.Wireframe.Verts,
                                        framework.Wireframe.Edges,
                                        2f,
                                        null,
                                        framework.Static3DModel.Reactions);
            // Every element added so far is hidden, including supports, labels and dimensions. The
            // result view and the caller's dimensions are added afterwards and remain the only
            // visible children.
            foreach (GraphElement g in framework3DReportScene.Root.Children)
            {
                g.Visible = false;
            }
            framework3DReportScene.Root.Children.Add(static3DResultView.MainGroup);
            framework3DReportScene.Root.Children.Add(dimensions);

            Bitmap results = sceneToBitmap(framework3DReportScene, width, height, 8, 1f);
            framework3DReportScene.Postrender();
            report.SetViewResultsBmp(results);
        }

        /// <summary>
        /// For each covering face, draws an overall width dimension along the bottom edge and an
        /// overall height dimension along the right edge, both at twice dimOffset. It adds chains
        /// of dimensions at dimOffset between consecutive support positions. Positions are measured
        /// in the face's 2D frame, and positions within 10 of a kept one are merged.
        /// </summary>
        private static GraphElement CreateReportDimensionsForSupports(WireframeModel wireframe,float dimOffset)
        {
            GraphElement g = new GraphElement();
            foreach (var coveringFace in wireframe.CoveringFaces)
            {
                // Each support on a vertex adds one 2D point: the vertex coordinates plus that
                // support's Translate, mapped by Transform3Dto2D. Vertices without supports add
                // nothing.
                List<Vect2> supportsPositions = new List<Vect2>();
                foreach (var v in coveringFace.Vertices)
                {
                    if(v.SupportProperties.Count != 0)
                    {
                        foreach (var supportProp in v.SupportProperties)
                        {
                            supportsPositions.Add((coveringFace.Transform3Dto2D.AffineTransform(v.Coords + supportProp.Translate)).ToVect2());
                        }
                    }
                }
                // The normal is the unit direction from TopLeft to BottomLeft; it orients the
                // width dimensions.
                vec3 normal = (coveringFace.BottomLeft - coveringFace.TopLeft).Normalized.ToVec3();
                // Despite its name, this dimension spans BottomLeft to BottomRight, at twice the
                // chain offset.
                Dimension dimTopLeft = new Dimension((dvec3)coveringFace.BottomLeft.ToVec3(), (dvec3)coveringFace.BottomRight.ToVec3(), (dvec3)normal, dimOffset * 2, true, true);
                dimTopLeft.MaxSize = 2;
                g.Children.Add(dimTopLeft);
                List<double> topLeftPositions = new List<double>();
                // The x values are sorted and each one is kept only if no kept value lies within
                // 10 of it. For 0, 5, 12, 30, value 5 is dropped and 0, 12 and 30 remain. Each
                // candidate is compared with all kept values, not just the last one.
                foreach (var v in supportsPositions.Select(x => x.x).OrderBy(x => x))
                {
                    if(!topLeftPositions.Any(x => Math.Abs(x-v)<10))
                    {
                        topLeftPositions.Add(v);
                    }
                }
                // The chain ends are built as (zeroPos.x + position, 0, zeroPos.y): the 2D y goes
                // into the third component and the second is 0 before Transform2Dto3D.
                Vect2 zeroPos = coveringFace.Transform3Dto2D.AffineTransform(coveringFace.BottomLeft).ToVect2();
                // -1 marks that there is no previous position yet; any stored value below -0.5
                // counts as none. The first position is only recorded and starts the chain.
                double offsetsnow = -1;
                foreach (var pos in topLeftPositions)
                {
                    if (offsetsnow < -0.5)
                    {
                        offsetsnow = pos;
                        continue;
                    }
                    vec3 posLeft = coveringFace.Transform2Dto3D.AffineTransform(new Vect3(zeroPos.x + offsetsnow, 0, zeroPos.y)).ToVec3();
                    vec3 posRight = coveringFace.Transform2Dto3D.AffineTransform(new Vect3(zeroPos.x + pos, 0, zeroPos.y)).ToVec3();
                    // With only two distinct positions there is a single segment. It is skipped
                    // when its length is within 10 of the bottom edge, since the overall dimension
                    // already shows it. Supports at both corners of a 2000-wide face give a
                    // segment of about 2000, so no extra dimension is drawn.
                    if (topLeftPositions.Count < 3)
                    {
                        if(Math.Abs(vec3.Distance(posLeft,posRight) - (coveringFace.BottomLeft - coveringFace.BottomRight).Length) < 10)
                        {
                            continue;
                        }
                    }
                    Dimension tempDim = new Dimension((dvec3)posLeft, (dvec3)posRight, (dvec3)normal, dimOffset, true, true);
                    tempDim.MaxSize = 2;
                    g.Children.Add(tempDim);
                    // The chain advances, so the next dimension starts where this one ended.
                    offsetsnow = pos;
                }
                // The height side reuses the same steps: the normal now runs from BottomLeft to
                // BottomRight, and the overall dimension spans BottomRight to TopRight.
                normal = (coveringFace.BottomRight - coveringFace.BottomLeft).Normalized.ToVec3();
                Dimension dimTopHeight = new Dimension((dvec3)coveringFace.BottomRight.ToVec3(), (dvec3)coveringFace.TopRight.ToVec3(), (dvec3)normal, dimOffset * 2, true, true);
                dimTopHeight.MaxSize = 2;
                g.Children.Add(dimTopHeight);
                List<double> topHeightPositions = new List<double>();
                // The y values are merged with the same tolerance of 10 as the x values above.
                foreach (var v in supportsPositions.Select(x => x.y).OrderBy(x => x))
                {
                    if (!topHeightPositions.Any(x => Math.Abs(x - v) < 10))
                    {
                        topHeightPositions.Add(v);
                    }
                }
                // The height chain is measured from BottomRight, adding the position to the 2D y
                // component.
                zeroPos = coveringFace.Transform3Dto2D.AffineTransform(coveringFace.BottomRight).ToVect2();
                offsetsnow = -1;
                foreach (var pos in topHeightPositions)
                {
                    if (offsetsnow < -0.5)
                    {
                        offsetsnow = pos;
                        continue;
                    }
                    vec3 posLeft = coveringFace.Transform2Dto3D.AffineTransform(new Vect3(zeroPos.x , 0, zeroPos.y+ offsetsnow)).ToVec3();
                    vec3 posRight = coveringFace.Transform2Dto3D.AffineTransform(new Vect3(zeroPos.x , 0, zeroPos.y + pos)).ToVec3();
                    // With two positions, a segment matching the right edge's length within 10
                    // duplicates the overall height dimension and is skipped.
                    if (topHeightPositions.Count < 3)
                    {
                        if (Math.Abs(vec3.Distance(posLeft, posRight) - (coveringFace.BottomRight - coveringFace.TopRight).Length) < 10)
                        {
                            continue;
                        }
                    }
                    Dimension tempDim = new Dimension((dvec3)posLeft, (dvec3)posRight, (dvec3)normal, dimOffset, true, true);
                    tempDim.MaxSize = 2;
                    g.Children.Add(tempDim);
                    offsetsnow = pos;
                }
            }

            return g;
        }

        /// <summary>
        /// Collects the distinct vertices of contour edges lying between BottomLeft and BottomRight
        /// as mullion points, and between TopLeft and BottomLeft as transom points. It returns
        /// their straight-line distances from BottomLeft in ascending order. A vertex at BottomLeft
        /// itself yields 0, so a bottom edge split at 1200 gives [0, 1200, full width].
        /// </summary>
        private static void GetCoveringFaceDistances(WireframeCoveringFace coveringFace, out List<double> mullDist, out List<double> tranDist)
        {
            List<WireframeVertex> mullVerts = new List<WireframeVertex>();
            List<WireframeVertex> tranVerts = new List<WireframeVertex>();
            
            // An edge can pass both tests only if it lies on both sides, so corner vertices
            // usually appear in both lists.
            foreach (WireframeEdge edge in coveringFace.ContourEdges)
            {
                WireframeVertex startVertex = edge.OrientedStartVertex as WireframeVertex;
                WireframeVertex endVertex = edge.OrientedEndVertex as WireframeVertex;
                if (Static3DUtilities.IsEdgeBetweenPoints(edge, coveringFace.BottomLeft, coveringFace.BottomRight))
                {
                    if (!mullVerts.Contains(startVertex))
                    {
                        mullVerts.Add(startVertex);
                    }
                    if (!mullVerts.Contains(endVertex))
                    {
                        mullVerts.Add(endVertex);
                    }
                }
                if (Static3DUtilities.IsEdgeBetweenPoints(edge, coveringFace.TopLeft, coveringFace.BottomLeft))
                {
                    if (!tranVerts.Contains(startVertex))
                    {
                        tranVerts.Add(startVertex);
                    }
                    if (!tranVerts.Contains(endVertex))
                    {
                        tranVerts.Add(endVertex);
                    }
                }
            }

            // Duplicates were removed by vertex reference before measuring, so two distinct
            // vertices at the same spot still give two equal distances.
            mullDist = mullVerts.Select(x => (coveringFace.BottomLeft - x.Coords).Length).OrderBy(x => x).ToList();
            tranDist = tranVerts.Select(x => (coveringFace.BottomLeft - x.Coords).Length).OrderBy(x => x).ToList();
        }

        /// <summary>
        /// One panel per reactions entry, in list order, named "0", "1", "2" and so on. A null
        /// entry yields a panel with an empty support list.
        /// </summary>
        private static List<Fwk3DStaticPanel> GetPanels(List<Static3DReactionsFace> reactions)
        {
            int counter = 0;
            List<Fwk3DStaticPanel> panels = new List<Fwk3DStaticPanel>();
            foreach (var reaction in reactions)
            {
                var pan = new Fwk3DStaticPanel();
                pan.Supports = GetSupportRows(reaction);
                pan.Name = (counter++).ToString();
                panels.Add(pan);
            }
            return panels;
        }

        /// <summary>
        /// Produces one row per reaction. Distance is the gap from the previous reaction, and the
        /// type is specific only when all supports of the reaction agree. The last row gets ID -1
        /// when there is more than one row.
        /// </summary>
        private static List<StaticSupportRow> GetSupportRows(Static3DReactionsFace reactions)
        {
            List<StaticSupportRow> supports = new List<StaticSupportRow>();
            if (reactions == null)
            {
                return supports;
            }
            var id = 0;
            double x = 0;
            StaticSupportRow previousRow = null;
            foreach (var reaction in reactions.Reactions)
            {
                var data = new StaticSupportRow();
                data.Type = StaticSupportType.Fixed;
                data.ID = id++;
                // x always equals the previous reaction's Distance. Reaction distances 0, 1500 and
                // 3000 give row distances 0, 1500 and 1500.
                data.Distance = reaction.Distance - x;
                x += data.Distance;
                // The type starts as Fixed and is refined only if every support shares the first
                // support's type. A mix of fixed and movable supports stays Fixed.
                var first = reaction.Supports.First().Type;
                bool correct = true;
                foreach (var val in reaction.Supports)
                {
                    if (val.Type != first)
                    {
                        correct = false;
                        break;
                    }
                }
                if(correct)
                {
                    switch(first)
                    {
                        case TelterelStaticSupportType.Fixed:
                            data.Type = StaticSupportType.FixedSuport;
                            break;
                        case TelterelStaticSupportType.Movable:
                            data.Type = StaticSupportType.MovableSupport;
                            break;
                    }
                }
                // The horizontal columns combine the x and y components, the lower of the minima
                // and the higher of the maxima, while the vertical columns use z. ReactionMin (-3,
                // -5, 2) gives XMin -5 and YMin 2.
                data.ReactionXMin = Math.Min(reaction.ReactionMin.x, reaction.ReactionMin.y);
                data.ReactionYMin = reaction.ReactionMin.z;
                data.ReactionXMax = Math.Max(reaction.ReactionMax.x, reaction.ReactionMax.y);
                data.ReactionYMax = reaction.ReactionMax.z;
                supports.Add(data);
                previousRow = data;
            }
            // A single row keeps ID 0. Three rows end up with IDs 0, 1 and -1.
            if (previousRow != null && previousRow.ID != 0)
            {
                previousRow.ID = -1;
            }
            return supports;
        }

        /// <summary>
        /// Always adds the mullion limit and the facade transom X and Y limits. The rafter and roof
        /// transom X and Y limits are added too, except for Mansard and Sawtooth buildings, so the
        /// list has six or three entries.
        /// </summary>
        private static List<LimitChannelDisplacement> GetLimits(Static3DModel static3DModel)
        {
            List<LimitChannelDisplacement> limits = new List<LimitChannelDisplacement>();
            limits.Add(new LimitChannelDisplacement(
                LimitChannelDisplacementType.Mullions,
                static3DModel.LimitMullions.RelativeX,
                static3DModel.LimitMullions.AbsoluteX,
                static3DModel.LimitMullions.FormulaX));
            limits.Add(new LimitChannelDisplacement(
                LimitChannelDisplacementType.TransomsFacadeX,
                static3DModel.LimitTransomsFacade.RelativeX,
                static3DModel.LimitTransomsFacade.AbsoluteX,
                static3DModel.LimitTransomsFacade.FormulaX));
            limits.Add(new LimitChannelDisplacement(
                LimitChannelDisplacementType.TransomsFacadeY,
                static3DModel.LimitTransomsFacade.RelativeY,
                static3DModel.LimitTransomsFacade.AbsoluteY,
                static3DModel.LimitTransomsFacade.FormulaY));
            if(static3DModel.BuildingType != BuildingTypeEnum.Mansard && static3DModel.BuildingType != BuildingTypeEnum.Sawtooth)
            {
                limits.Add(new LimitChannelDisplacement(
                    LimitChannelDisplacementType.Rafters,
                    static3DModel.LimitRafters.RelativeY,
                    static3DModel.LimitRafters.AbsoluteY,
                    static3DModel.LimitRafters.FormulaY));
                limits.Add(new LimitChannelDisplacement(
                    LimitChannelDisplacementType.TransomsRoofX,
                    static3DModel.LimitTransomsRoof.RelativeX,
                    static3DModel.LimitTransomsRoof.AbsoluteX,
                    static3DModel.LimitTransomsRoof.FormulaX));
                limits.Add(new LimitChannelDisplacement(
                    LimitChannelDisplacementType.TransomsRoofY,
                    static3DModel.LimitTransomsRoof.RelativeY,
                    static3DModel.LimitTransomsRoof.AbsoluteY,
                    static3DModel.LimitTransomsRoof.FormulaY));
            }
            return limits;
        }

        /// <summary>
        /// Classifies each group by the edge class of its first edge and merges groups that
        /// DoesEdgesFallsIntoGroup accepts into one beam. Each beam remembers the group numbers it
        /// merged. Per beam, in beam-type order, it records the maxima over all edges, pass/fail
        /// icons, and profile data with the required section values.
        /// </summary>
        private static void AddEdgeReportValues(Framework3DStatic3D report, WireframeModel wireframeModel, List<Tuple<List<WireframeEdge>, int>> groupedEdgesIDs)
        {
            var beams = new List<Tuple<SectionMinMaxValuesType, List<WireframeEdge>, List<int>>>();
            foreach (var group in groupedEdgesIDs)
            {
                SectionMinMaxValuesType beamType;
                // Only the first edge's class decides the type for the whole group.
                switch (group.Item1.First().EdgeClass)
                {
                    case EdgeClassEnum.ClassicMullion:
                    case EdgeClassEnum.ClassicMullionInternal:
                    case EdgeClassEnum.GlazingClassicMullion:
                    case EdgeClassEnum.GlazingClassicMullionHead:
                    case EdgeClassEnum.GlazingClassicMullionJuncionMeeting:
                    case EdgeClassEnum.MansardMullion:
                    case EdgeClassEnum.LeanToClassicMullion:
                    case EdgeClassEnum.LeanToClassicMullionHeadWall:
                    case EdgeClassEnum.LeanToClassicMullionInternal:
                    case EdgeClassEnum.LeanToGlazingClassicMullion:
                    case EdgeClassEnum.LeanToGlazingClassicMullionHead:
                    case EdgeClassEnum.LeanToGlazingClassicMullionJuncionMeeting:
                        beamType = SectionMinMaxValuesType.Mullion;
                        break;
                    // These glazing, plain and lean-to Mullion classes are reported as Transom,
                    // while the Classic mullion classes above are reported as Mullion.
                    case EdgeClassEnum.GlazingMullion:
                    case EdgeClassEnum.GlazingMullionHead:
                    case EdgeClassEnum.GlazingMullionJuncionMeeting:
                    case EdgeClassEnum.Mullion:
                    case EdgeClassEnum.LeanToMullion:
                    case EdgeClassEnum.LeanToGlazingMullion:
                    case EdgeClassEnum.LeanToGlazingMullionHead:
                    case EdgeClassEnum.LeanToGlazingMullionJuncionMeeting:
                        beamType = SectionMinMaxValuesType.Transom;
                        break;
                    case EdgeClassEnum.Rafter:
                    case EdgeClassEnum.RafterInfinite:
                    case EdgeClassEnum.RafterHeadWall:
                    case EdgeClassEnum.HipRafter:
                    case EdgeClassEnum.MansardRafter:
                        beamType = SectionMinMaxValuesType.Rafter;
                        break;
                    case EdgeClassEnum.LeanToExternalRafter:
                    case EdgeClassEnum.LeanToInternalRafter:
                    case EdgeClassEnum.LeanToTransversalRafter:
                        beamType = SectionMinMaxValuesType.LeanToRafter;
                        break;
                    default:
                        // Any other class falls back on the edge's IsMullion flag.
                        beamType = group.Item1.First().IsMullion ? SectionMinMaxValuesType.Mullion : SectionMinMaxValuesType.Transom;
                        break;
                }
                // The first matching beam wins, and appended edges go after its existing ones. Its
                // first edge, which later comparisons and the required values read, stays the
                // same.
                var edges = beams.FirstOrDefault(x => DoesEdgesFallsIntoGroup(x, group.Item1, beamType));
                if (edges != null)
                {
                    edges.Item2.AddRange(group.Item1);
                    edges.Item3.Add(group.Item2);
                }
                else
                {
                    // The group's list is copied, so merging later groups into this beam never
                    // changes the lists used for labels in UpdateReportImages.
                    beams.Add(new Tuple<SectionMinMaxValuesType, List<WireframeEdge>, List<int>>(beamType, new List<WireframeEdge>(group.Item1), new List<int> { group.Item2 }));
                }
            }
            // Any earlier Edges list on the report is replaced, not extended.
            report.Edges = new List<StaticEdgeTypeInfo>();
            // Beams are sorted by the enum's integer value; OrderBy is stable, so beams of the
            // same type keep their creation order.
            foreach (var beam in beams.OrderBy(x => (int)x.Item1))
            {
                StaticEdgeTypeInfo edgeInfo = new StaticEdgeTypeInfo();
                report.Edges.Add(edgeInfo);
                edgeInfo.EdgeType = beam.Item1;

                StaticEdgeResultInfo displacementInfoX = new StaticEdgeResultInfo();
                StaticEdgeResultInfo displacementInfoY = new StaticEdgeResultInfo();
                StaticEdgeResultInfo stressInfoX = new StaticEdgeResultInfo();
                StaticEdgeResultInfo stressInfoY = new StaticEdgeResultInfo();

                displacementInfoX.Type = StaticEdgeResultInfo.Types.DisplacementX;
                displacementInfoY.Type = StaticEdgeResultInfo.Types.DisplacementY;
                stressInfoX.Type = StaticEdgeResultInfo.Types.StressX;
                stressInfoY.Type = StaticEdgeResultInfo.Types.StressY;

                displacementInfoX.Units = "[mm]";
                displacementInfoY.Units = "[mm]";
                stressInfoX.Units = "[MPa]";
                stressInfoY.Units = "[MPa]";


                // dist ends up as the length of the longest single edge in the beam and is passed
                // to profile lookup.
                double dist = 0;
                foreach (var edge in beam.Item2)
                {
                    dist = Math.Max(dist, (edge.OrientedStartVertex.Coords - edge.OrientedEndVertex.Coords).Length);
                    // Edges without results still count toward dist but not toward the maxima.
                    if (edge.Static3DResults != null && !edge.Static3DResults.IsEmpty)
                    {
                        displacementInfoX.Value = Math.Max(displacementInfoX.Value, edge.Static3DResults.DisplacementX);
                        displacementInfoY.Value = Math.Max(displacementInfoY.Value, edge.Static3DResults.DisplacementY);
                        displacementInfoX.Limit = Math.Max(displacementInfoX.Limit, edge.Static3DResults.DisplacementLimitX);
                        displacementInfoY.Limit = Math.Max(displacementInfoY.Limit, edge.Static3DResults.DisplacementLimitY);
                        displacementInfoX.Ratio = Math.Max(displacementInfoX.Ratio, edge.Static3DResults.DisplacementRatioX);
                        displacementInfoY.Ratio = Math.Max(displacementInfoY.Ratio, edge.Static3DResults.DisplacementRatioY);

                        stressInfoX.Value = Math.Max(stressInfoX.Value, edge.Static3DResults.StressX);
                        stressInfoY.Value = Math.Max(stressInfoY.Value, edge.Static3DResults.StressY);
                        stressInfoX.Limit = Math.Max(stressInfoX.Limit, edge.Static3DResults.StressLimitX);
                        stressInfoY.Limit = Math.Max(stressInfoY.Limit, edge.Static3DResults.StressLimitY);
                        stressInfoX.Ratio = Math.Max(stressInfoX.Ratio, edge.Static3DResults.StressRatioX);
                        stressInfoY.Ratio = Math.Max(stressInfoY.Ratio, edge.Static3DResults.StressRatioY);
                    }
                }

                // The maximum value and the maximum limit can come from different edges. Edge A
                // with value 8 and limit 10, plus edge B with value 9 and limit 20, is judged as 9
                // against 20.
                displacementInfoX.SetIsCorrectBmp(GetResultBmp(displacementInfoX.Value <= displacementInfoX.Limit));
                displacementInfoY.SetIsCorrectBmp(GetResultBmp(displacementInfoY.Value <= displacementInfoY.Limit));
                stressInfoX.SetIsCorrectBmp(GetResultBmp(stressInfoX.Value <= stressInfoX.Limit));
                stressInfoY.SetIsCorrectBmp(GetResultBmp(stressInfoY.Value <= stressInfoY.Limit));

                // The rows are ordered stress X, stress Y, displacement X, displacement Y. The Y
                // rows appear only for Transom and Rafter beams, so Mullion and LeanToRafter beams
                // show X only.
                edgeInfo.Results.Add(stressInfoX);
                if (beam.Item1 == SectionMinMaxValuesType.Transom || beam.Item1 == SectionMinMaxValuesType.Rafter)
                {
                    edgeInfo.Results.Add(stressInfoY);
                }
                edgeInfo.Results.Add(displacementInfoX);
                if (beam.Item1 == SectionMinMaxValuesType.Transom || beam.Item1 == SectionMinMaxValuesType.Rafter)
                {
                    edgeInfo.Results.Add(displacementInfoY);
                }

                var profiles = new List<StaticEdgesProfileData>();
                List<string> profileRaferences = new List<string>();
                
                // Profiles are fetched once per distinct IDcode among the beam's edge types.
                foreach (var edgeType in beam.Item2.Select(x => x.EdgeType))
                {
                    if (!profileRaferences.Contains(edgeType.IDcode))
                    {
                        profileRaferences.Add(edgeType.IDcode);
                        profiles.AddRange(StaticEdgesProfileData.GetProfilesFrom(edgeType,dist, edgeInfo));
                    }
                }
                
                // The required section values come from the beam's first edge, or zeros when that
                // edge has no results. Merging demands the new group's first edge match this edge
                // within 0.01, so the values describe the merged groups.
                var data =beam.Item2.First().Static3DResults;
                if(data == null || data.IsEmpty)
                {
                    data = new WireframeEdgeStatic3DResults();
                    data.Ix = 0;
                    data.Iy = 0;
                    data.Wx = 0;
                    data.Wy = 0;
                }

                foreach (var profile in profiles)
                {
                    profile.RequiredIX = data.Ix;
                    profile.RequiredIY = data.Iy;
                    profile.RequiredWX = data.Wx;
                    profile.RequiredWY = data.Wy;
                    // Every profile of the beam is given the same list object of group numbers.
                    profile.EdgeNumbers = beam.Item3;
                }

                edgeInfo.EdgeProfiles.AddRange(profiles);
                
            }
        }

        /// <summary>
        /// Decides whether a group joins an existing beam by comparing the group's first edge with
        /// the beam's first edge. Both must share the beam type and both must have results or both
        /// lack them; when both lack them, they match. Otherwise Ix and Wx must match within 0.01,
        /// and for Mullion and LeanToRafter that is enough. For other types, Iy and Wy must match
        /// too, and every IDcode in the beam must appear among the group's edges.
        /// </summary>
        private static bool DoesEdgesFallsIntoGroup(Tuple<SectionMinMaxValuesType, List<WireframeEdge>, List<int>> group, List<WireframeEdge> edges, SectionMinMaxValuesType  beamType)
        {
            var edge = edges.First();
            // A type mismatch rejects the group before any result data is read.
            if(group.Item1 != beamType)
            {
                return false;
            }
            var data = group.Item2.First().Static3DResults;
            //This is done to prevent mix of the "NULL" results with the ones that actually contain actual data.
            if (((data == null || data.IsEmpty) && edge.Static3DResults != null && !edge.Static3DResults.IsEmpty)
                || ((data != null && !data.IsEmpty) && (edge.Static3DResults == null || edge.Static3DResults.IsEmpty)))
            {
                return false;
            }
            // Both sides lacking results counts as a match, without comparing section values or
            // profiles.
            if(data == null || data.IsEmpty)
            {
                if(edge.Static3DResults == null || edge.Static3DResults.IsEmpty)
                {
                    return true;
                }
            }

            // From here both sides are known to be non-null and non-empty. Ix 120.004 against
            // 120.012 passes, while 120.0 against 120.02 fails.
            if (Math.Abs(data.Ix - edge.Static3DResults.Ix) > 0.01 || Math.Abs(data.Wx - edge.Static3DResults.Wx) > 0.01)
            {
                return false;
            }
            if (beamType == SectionMinMaxValuesType.Mullion || beamType == SectionMinMaxValuesType.LeanToRafter)
            {
                return true;
            }
            if(Math.Abs(data.Iy - edge.Static3DResults.Iy) > 0.01 || Math.Abs(data.Wy - edge.Static3DResults.Wy) > 0.01)
            {
                return false;
            }
            // Beam profile codes {A, B} against group codes {A} leave B and reject the group.
            // Group codes {A, B, C} empty the list and accept it, so extra codes in the group are
            // allowed.
            List<string> types = new List<string>();
            foreach(var r in group.Item2)
            {
                if (!types.Contains(r.EdgeType.IDcode))
                {
                    types.Add(r.EdgeType.IDcode);
                }
            }
            foreach (var r in edges)
            {
                types.Remove(r.EdgeType.IDcode);
            }
            return types.Count == 0;
        }

        /// <summary>
        /// A passed check gets the approval icon resource and a failed check the cancel icon.
        /// </summary>
        private static Bitmap GetResultBmp(bool res)
        {
            if(res)
                return Properties.Resources.icons8_Approval_16;
            else
                return Properties.Resources.icons8_Cancel_16;
            
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Holds the seven support-symbol materials, read from the user's static configuration when
        /// the context is constructed. Later configuration changes affect only contexts created
        /// afterwards.
        /// </summary>
        public class MaterialContext
        {
            public Material FixedSupportTriangleColor;
            public Material FixedSupportTopColor;
            public Material FixedSupportBottomColor;

            public Material MovableSupportTriangleColor;
            public Material MovableSupportCirclesColor;
            public Material MovableSupportBottomColor;
            public Material MovableSupportTopColor;

            public MaterialContext()
            {
                H_StaticConfigurationPtr staticConfiguration = HN_UserConfiguration.GetInstance().GetOtherConfiguration().GetStaticConfiguration();

                // Each OLE color is turned into a diffuse color and alpha by dividing the channel
                // bytes by 255, so R 255 gives 1.0 and R 128 gives about 0.502.
                Color color = ColorTranslator.FromOle(staticConfiguration.FixedSupportTriangleColor);
                FixedSupportTriangleColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };
                color = ColorTranslator.FromOle(staticConfiguration.FixedSupportTopColor);
                FixedSupportTopColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };
                color = ColorTranslator.FromOle(staticConfiguration.FixedSupportBottomColor);
                FixedSupportBottomColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };

                color = ColorTranslator.FromOle(staticConfiguration.MovableSupportTriangleColor);
                MovableSupportTriangleColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };
                color = ColorTranslator.FromOle(staticConfiguration.MovableSupportCirclesColor);
                MovableSupportCirclesColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };
                color = ColorTranslator.FromOle(staticConfiguration.MovableSupportBottomColor);
                MovableSupportBottomColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };
                color = ColorTranslator.FromOle(staticConfiguration.MovableSupportTopColor);
                MovableSupportTopColor = new Material
                {
                    DiffuseColor = new vec3(color.R / 255f, color.G / 255f, color.B / 255f),
                    Alpha = color.A / 255f
                };
            }
        }

        #region Support Symbol

        /// <summary>
        /// One opaque black material shared by all border polygons of all symbols.
        /// </summary>
        private static Material _borderColor = new Material { DiffuseColor = new vec3(0, 0, 0), Alpha = 1 };

        /// <summary>
        /// Draws the fill triangle, a larger border triangle, a fill circle with a larger border
        /// circle, and a base rectangle. Each is a separate polygon at a distinct y (-4 to -1), and
        /// all share the normal (0, -1, 0). Movable supports add two more filled and bordered
        /// circles. The whole symbol sits under a RelativeScale and an outer element placed at
        /// GetSupportPosition.
        /// </summary>
        public static GraphElement CreateSupportSymbol(TelterelStaticSupport support, MaterialContext mat)
        {
            bool isMovable = support.Properties.Type == TelterelStaticSupportType.Movable;
            // The numbers are passed to RelativeScale as they stand, and the identity transform is
            // copied to the base rectangle and the outer element.
            RelativeScale result = new RelativeScale(0.00035f, 100, 22000);
            result.Transform = new mat4(
                1, 0, 0, 0,
                0, 1, 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1);
            result.Pickable = true;
            vec3 norm = new vec3(0, -1, 0);


            // The fill and border shapes sit on different y layers; the border grows the triangle
            // by 4 on each side.
            SGPolygon polygon = new SGPolygon(GetSupportShape(0, -4), norm);
            polygon.SetMaterial(isMovable ? mat.MovableSupportTriangleColor : mat.FixedSupportTriangleColor);
            result.Children.Add(polygon);

            SGPolygon polygonBorder = new SGPolygon(GetSupportShape(4, -3), norm);
            polygonBorder.SetMaterial(_borderColor);
            result.Children.Add(polygonBorder);

            // Both circles use 8 as first argument; the border circle uses 18 instead of 15 and is
            // placed on layer -1, the fill on layer -2.
            var circlePoints2D = Static3DUtilities.CreateCircle(8, 15);
            var borderCirclePoints2D = Static3DUtilities.CreateCircle(8, 18);
            List<vec3> circlePoints = new List<vec3>(circlePoints2D.Count);
            foreach (var p in circlePoints2D)
            {
                circlePoints.Add(new vec3(p.x, -2, p.y));
            }
            List<vec3> borderCirclePoints = new List<vec3>(borderCirclePoints2D.Count);
            foreach (var p in borderCirclePoints2D)
            {
                borderCirclePoints.Add(new vec3(p.x, -1, p.y));
            }
            SGPolygon polygon2 = new SGPolygon(circlePoints, norm);
            polygon2.SetMaterial(isMovable ? mat.MovableSupportTopColor : mat.FixedSupportTopColor);
            result.Children.Add(polygon2);

            SGPolygon polygon2Border = new SGPolygon(borderCirclePoints, norm);
            polygon2Border.SetMaterial(_borderColor);
            result.Children.Add(polygon2Border);

            // BackFace
            List<vec3> poly3Points = new List<vec3>();
            // The base rectangle spans x -124 to -104 and z -75 to 75, on layer -1.
            poly3Points.Add(new vec3(-104 - 20, -1, 0 - 75));
            poly3Points.Add(new vec3(-104, -1, 0 - 75));
            poly3Points.Add(new vec3(-104, -1, 0 + 75));
            poly3Points.Add(new vec3(-104 - 20, -1, 0 + 75));
            SGPolygon polygon3 = new SGPolygon(poly3Points, norm);
            polygon3.Pickable = true;
            polygon3.Transform = result.Transform;
            polygon3.SetMaterial(isMovable ? mat.MovableSupportBottomColor : mat.FixedSupportBottomColor);

            result.Children.Add(polygon3);

            // Movable symbols add the fill and border circles shifted to x -122 and z -32 or +32,
            // on layers -4 and -3.
            if (isMovable)
            {
                List<vec3> polygonFrontPoints = new List<vec3>(circlePoints2D.Count);
                List<vec3> polygonBackPoints = new List<vec3>(circlePoints2D.Count);
                foreach (var p in circlePoints2D)
                {
                    polygonFrontPoints.Add(new vec3(p.x - 122, -4, p.y - 32));
                    polygonBackPoints.Add(new vec3(p.x - 122, -4, p.y + 32));
                }
                List<vec3> borderPolygonFrontPoints = new List<vec3>(circlePoints2D.Count);
                List<vec3> borderPolygonBackPoints = new List<vec3>(circlePoints2D.Count);
                foreach (var p in borderCirclePoints2D)
                {
                    borderPolygonFrontPoints.Add(new vec3(p.x - 122, -3, p.y - 32));
                    borderPolygonBackPoints.Add(new vec3(p.x - 122, -3, p.y + 32));
                }

                SGPolygon polygon4 = new SGPolygon(polygonFrontPoints, norm);
                polygon4.SetMaterial(mat.MovableSupportCirclesColor);
                result.Children.Add(polygon4);
                SGPolygon polygon5 = new SGPolygon(polygonBackPoints, norm);
                polygon5.SetMaterial(mat.MovableSupportCirclesColor);
                result.Children.Add(polygon5);

                SGPolygon polygonFrontBorder = new SGPolygon(borderPolygonFrontPoints, norm);
                polygonFrontBorder.SetMaterial(_borderColor);
                result.Children.Add(polygonFrontBorder);

                SGPolygon polygonBackBorder = new SGPolygon(borderPolygonBackPoints, norm);
                polygonBackBorder.SetMaterial(_borderColor);
                result.Children.Add(polygonBackBorder);

                // Only movable symbols move the base rectangle by -36 in x. The circles near x
                // -122 would otherwise fall inside its span of -124 to -104.
                polygon3.SetPosition(new vec3(-36, 0, 0));
            }

            GraphElement g = new GraphElement();
            g.Pickable = true;
            g.Transform = result.Transform;
            g.Children.Add(result);
            g.SetPosition(GetSupportPosition(support));
            return g;
        }

        /// <summary>
        /// Returns a triangle with its tip at x = margin, z = 0 and its base at x = -100 - margin,
        /// z = ±(50 + margin), all at y = layer. Margin 0 gives (0, 0), (-100, 50), (-100, -50) in
        /// x and z, and margin 4 gives (4, 0), (-104, 54), (-104, -54).
        /// </summary>
        static List<vec3> GetSupportShape(float margin, float layer)
        {
            List<vec3> points = new List<vec3>();
            points.Add(new vec3(margin, layer, 0));
            points.Add(new vec3(-margin - 100, layer, 50 + margin));
            points.Add(new vec3(-margin - 100, layer, -50 - margin));
            return points;
        }

        /// <summary>
        /// Places the symbol at the vertex plus its support Translate, pushed along RotationVector
        /// by the largest profile radius found. The radius is taken from each result-bearing edge
        /// of the vertex containing that point, over every face of the edge. With no such edge, the
        /// unshifted point is returned.
        /// </summary>
        static vec3 GetSupportPosition(TelterelStaticSupport support)
        {
            Vect3 pos = support.Properties.Vertex.Coords + support.Properties.Translate;
            var edges = support.Properties.Vertex.Edges.Where(x => Static3DUtilities.IsPointOnEdge(x, pos)).Cast<WireframeEdge>();
            if (edges.Count() == 0)
            {
                return new vec3((float)pos.x, (float)pos.y, (float)pos.z);
            }
            double profileSize = 0;
            foreach (var edge in edges)
            {
                if (edge.Static3DResults != null)
                {
                    foreach (var face in edge.Faces)
                    {
                        WireframeCoveringFace coveringFace = face.CoveringFace;
                        Vect3 leftVec = coveringFace.BottomLeft - coveringFace.TopLeft;
                        Vect3 bottomVec = coveringFace.BottomLeft - coveringFace.BottomRight;
                        Vect3 normal = bottomVec.Cross(leftVec).Normalized;
                        // The inside radius is used when RotationVector points closer to the
                        // opposite of the face normal than to the normal. Normal (0, 0, 1) with
                        // rotation (0, 0, -1) gives 2 > 0, so the inside radius is used.
                        if ((normal - support.Properties.RotationVector).Length > (normal + support.Properties.RotationVector).Length)
                        {
                            profileSize = Math.Max(profileSize, edge.ProfileRadiusInside);
                        }
                        else
                        {
                            profileSize = Math.Max(profileSize, edge.ProfileRadiusOutside);
                        }
                    }
                }
            }
            // The shift is RotationVector scaled by profileSize, so it equals the radius only when
            // the vector has unit length; edges without results leave it at 0.
            pos += support.Properties.RotationVector * profileSize;
            
            return new vec3((float)pos.x, (float)pos.y, (float)pos.z);
        }

        #endregion
        #endregion
    }
}
