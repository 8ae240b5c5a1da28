/*
 * Draws diagonals between two clicked wireframe vertices. The first click highlights a start
 * vertex. A second click on another vertex runs AddDiagonal, which needs a covering face shared by
 * both vertices and gathers the vertices that lie aligned between them. For each neighbouring
 * pair, it creates an edge that splits their common face, unless the pair is already joined or an
 * edge of that face crosses the segment. Edges and nodes touched in the call are then classified,
 * and edge and node types are applied to them. Per-call state lives in CommonCoveringFace and
 * createdEdges and is reset when AddDiagonal ends. While a start vertex is selected, moving the
 * mouse previews the segment with a line.
 */
using Framework3D;
using Framework3D.Geometry;
using Framework3D.VirtualDatabase;
using SolraVio.Controler;
using GlmSharp;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Tools.Modeler
{
    internal partial class DiagonalTool : FeedbackTool
    {
        protected Framework Framework;

        /// <summary>
        /// Set at the start of AddDiagonal and cleared at its end; the helpers use its
        /// Transform3Dto2D to project coordinates onto the face plane, so they are only valid
        /// during that call.
        /// </summary>
        private WireframeCoveringFace CommonCoveringFace;

        private WireframeVertex mFirstVertex;
        /// <summary>
        /// The setter moves the highlight: it unmarks the old vertex, marks the new one, and does
        /// nothing when the value is unchanged.
        /// </summary>
        protected WireframeVertex FirstVertex
        {
            get
            {
                return this.mFirstVertex;
            }
            set
            {
                if (this.mFirstVertex != value)
                {
                    if (this.mFirstVertex != null)
                    {
                        Scene.UpdateMaterial(this.mFirstVertex, false);
                    }
                    if (value != null)
                    {
                        Scene.UpdateMaterial(value, true);
                    }
                    this.mFirstVertex = value;
                }
            }
        }
        /// <summary>
        /// The vertex last seen under the cursor; the preview is rebuilt only when this changes.
        /// </summary>
        private WireframeVertex HoveredVertex;

        protected MouserPicker picker = new MouserPicker();

        /// <summary>
        /// Collects the edges created during one AddDiagonal call, so they can be classified
        /// together; emptied at the end of the call.
        /// </summary>
        private HashSet<WireframeEdge> createdEdges = new HashSet<WireframeEdge>();
        private HashSet<WireframeVertex> createdNodes = new HashSet<WireframeVertex>();

        public DiagonalTool(Framework framework, FrameworkScene scene) : base(scene)
        {
            Framework = framework;
        }

        /// <summary>
        /// Return true if the segment defined by node1 and 2 does cross an existing face edge
        /// </summary>
        private bool SameFaceDiagonalBlockedByEdge(WireframeVertex node1, WireframeVertex node2, WireframeFace face)
        {
            // Both ends are projected into the covering face's 2D frame and their z is dropped, so
            // the crossing test runs in the plane.
            Vect3 _2DNodeCoords1 = Vect3.Transform(node1.Coords, CommonCoveringFace.Transform3Dto2D);
            Vect3 _2DNodeCoords2 = Vect3.Transform(node2.Coords, CommonCoveringFace.Transform3Dto2D);

            Vect2 start_2D = new Vect2(_2DNodeCoords1.x, _2DNodeCoords1.y);
            Vect2 end_2D = new Vect2(_2DNodeCoords2.x, _2DNodeCoords2.y);

            foreach (var edge in face.Edges)
            {
                Vect3 _3DStartCoords = Vect3.Transform(edge.StartVertex.Coords, CommonCoveringFace.Transform3Dto2D);
                Vect3 _3DEndCoords = Vect3.Transform(edge.EndVertex.Coords, CommonCoveringFace.Transform3Dto2D);

                Vect2 _2DStartCoords = new Vect2(_3DStartCoords.x, _3DStartCoords.y);
                Vect2 _2DEndCoords = new Vect2(_3DEndCoords.x, _3DEndCoords.y);

                Vect2 crossCoords = new Vect2(0, 0);
                // The first edge reported as intersecting blocks the segment; the crossing point
                // itself is not used.
                if (Framework3D.Utility.Intersect2D(start_2D, end_2D, _2DStartCoords, _2DEndCoords, out crossCoords))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// return the face where the segment node1 node2 is sliding :
        /// , ie the face where the angle to edge of node1 is the lowest on the edge on the lest of face and higher on the right
        /// </summary>
        private WireframeFace GetSplitFaceFromList(WireframeVertex node1, WireframeVertex node2, IEnumerable<WireframeFace> commonFaces)
        {
            // A single candidate face is returned without any geometry; an empty list falls
            // through and ends as null.
            if (commonFaces.Count() == 1)
            {
                return commonFaces.FirstOrDefault();
            }

            Vect3 _2DNodeCoords1 = Vect3.Transform(node1.Coords, CommonCoveringFace.Transform3Dto2D);
            Vect3 _2DNodeCoords2 = Vect3.Transform(node2.Coords, CommonCoveringFace.Transform3Dto2D);

            Vect2 start_2D = new Vect2(_2DNodeCoords1.x, _2DNodeCoords1.y);
            Vect2 end_2D = new Vect2(_2DNodeCoords2.x, _2DNodeCoords2.y);

            // Unit direction of the segment from node1 toward node2, in the plane.
            Vect2 normAxis = (end_2D - start_2D).Normalized;

            WireframeEdge LeftToRightEdge = null;
            WireframeEdge RightToLeftEdge = null;
            double angleMin = double.MaxValue;
            double angleMax = double.MinValue;
            foreach (var edge in node1.Edges)
            {
                Vect3 _3DV = edge.EndVertex.Coords - edge.StartVertex.Coords;
                // Uses each edge's stored start-to-end direction, whether node1 is its start or
                // its end; the face tests below account for which end node1 is.
                _3DV = Vect3.TransformNormal(_3DV.Normalized, CommonCoveringFace.Transform3Dto2D);

                Vect2 _2DVect = new Vect2(_3DV.Normalized);

                double dot = Kernel.dotnet.Wireframe.Utility.OrientedAngle(normAxis, _2DVect);
                // A negative angle is shifted by 2π so all angles compare on one 0..2π scale, e.g.
                // −π/2 becomes 3π/2.
                double angleTo = dot < 0 ? (2 * Math.PI + dot) : dot;
                // The smallest and largest angles pick the two edges at node1 that lie nearest the
                // segment on either side, bracketing it.
                if (angleTo < angleMin)
                {
                    angleMin = angleTo;
                    LeftToRightEdge = edge;
                }
                if (angleTo > angleMax)
                {
                    angleMax = angleTo;
                    RightToLeftEdge = edge;
                }
            }

            // The chosen face is the first that lies on the matching side of both bracketing
            // edges, with the side flipped when node1 is the edge's end vertex rather than its
            // start. If no face matches, the first common face is used.
            foreach (var cf in commonFaces)
            {
                //Check that left edge is oriented in right way for the face
                if ((LeftToRightEdge.StartVertex == node1 && cf.IsOnRightOfEdge_Topologic(LeftToRightEdge))
                || (LeftToRightEdge.EndVertex == node1 && cf.IsOnLeftOfEdge_Topologic(LeftToRightEdge)))
                {
                    //Check that right edge is oriented in right way for the face
                    if ((RightToLeftEdge.StartVertex == node1 && cf.IsOnLeftOfEdge_Topologic(RightToLeftEdge))
                    || (RightToLeftEdge.EndVertex == node1 && cf.IsOnRightOfEdge_Topologic(RightToLeftEdge)))
                    {
                        return cf;
                    }
                }
            }

            return commonFaces.FirstOrDefault();
        }

        /// <summary>
        /// Adds the edge between two neighbouring nodes of the diagonal and splits the face it
        /// slides on. False when both already share an edge, share no face, or an edge of that
        /// face crosses the segment.
        /// </summary>
        private bool AddDiagonalBetweenNearNodes(WireframeVertex node1, WireframeVertex node2)
        {
            // Vertices that are already joined by an edge get no second edge.
            if (node1.Edges.Any(x => x.StartVertex == node2 || x.EndVertex == node2))
                return false;

            // Only faces shared by both vertices can be split by the new edge.
            WireframeFace face = GetSplitFaceFromList(node1, node2, node1.Faces.Intersect(node2.Faces));
            if (face == null || SameFaceDiagonalBlockedByEdge(node1, node2, face))
                return false;

            // A null edge from the split is treated as failure and nothing is recorded.
            WireframeEdge edge = Framework.Wireframe.CreateEdgeAndSplitFace(node1, node2, face);
            if (edge == null)
                return false;

            createdEdges.Add(edge);
            return true;
        }

        public bool AddDiagonal(WireframeVertex node1, WireframeVertex node2)
        {
            // Returns before pushing an operation group, so a failed lookup leaves the group stack
            // untouched.
            CommonCoveringFace = node1.CoveringFaces.FirstOrDefault(node2.CoveringFaces.Contains);

            if (CommonCoveringFace == null)
            {
                return false;
            }

            var coveringTransform = Framework.Wireframe;
            coveringTransform.PushOperationGroup(node1.Group);
            var nodesToLink = Framework3D.Utility.FindNodesAlignedBetween(CommonCoveringFace.Vertices, node1, node2);

            bool applyed = false;
            // Links consecutive aligned vertices, e.g. a list [A, M, B] tries A–M and then M–B; a
            // list with fewer than two vertices creates nothing and the call returns false.
            for (int i = 1; i < nodesToLink.Count; i++)
            {
                // One successful pair is enough to report success; pairs that fail do not undo the
                // others.
                applyed |= AddDiagonalBetweenNearNodes(nodesToLink[i - 1], nodesToLink[i]);
            }

            var CurrentGroup = node1.Group;
            coveringTransform.PopOperationGroup();

            // The aligned vertices are the nodes to classify, whether or not an edge reached them.
            var createdsNodes = createdNodes.Union(nodesToLink);
            var InfillType = new InfillTypeReferencePtr();

            // When node1 belongs to a sash inside an infill group, the type set comes from the
            // infill type of that group's parent face.
            if (CurrentGroup is WireframeSash && CurrentGroup.ParentGroup is WireframeInfillGroup)
                InfillType = ((WireframeInfillGroup)CurrentGroup.ParentGroup).ParentFace.InfillType;


            BuildingTypeEnum Type = BuildingTypeEnum.MetalWindow;
            EdgeTypeReferenceList edgeTypes;
            NodeTypeReferenceList nodeTypes;
            // A valid infill type supplies its own edge and node types and switches the analysis
            // to Shutter. Otherwise the framework-wide types are used with MetalWindow.
            if (InfillType.IsModelObjectValid)
            {
                edgeTypes = InfillType.EdgeTypes;
                nodeTypes = InfillType.NodeTypes;
                Type = BuildingTypeEnum.Shutter;
            }
            else
            {
                edgeTypes = Framework.EdgeTypes;
                nodeTypes = Framework.NodeTypes;
            }

            // Classification runs before the type application that is based on the classes.
            EdgeClass.ModelAnalysis(createdEdges, Type);
            NodeClass.ModelAnalysis(createdsNodes, Type);
            Framework.ApplyEdgeTypeFromEdgeClass(createdEdges, edgeTypes, true);
            Framework.ApplyNodeTypeFromNodeClass(createdsNodes, nodeTypes, true);

            // Per-call state is reset so the next diagonal starts empty.
            CommonCoveringFace = null;
            createdEdges.Clear();
            createdNodes.Clear();
            return applyed;
        }

        public override void Detach()
        {
            // Clearing through the setter also removes the start vertex highlight before the tool
            // detaches.
            FirstVertex = null;
            base.Detach();
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            picker.Pick(e.Location, Scene.Camera, Scene);
            vec3 hit = default(vec3);
            var node = picker.RetrieveOne<WireframeVertex>(ref hit);

            if (node != null)
            {
                // The first click selects the start, a click on the start cancels it, and any
                // other vertex attempts the diagonal.
                if (FirstVertex == null)
                    FirstVertex = node;
                else if (node == FirstVertex)
                    FirstVertex = null;
                else
                {
                    bool applied = AddDiagonal(FirstVertex, node);
                    // On failure the start stays selected, so the user can try another end vertex.
                    if (applied)
                    {
                        FirstVertex = null;
                        ClearFeedback();
                        base.OnApplyed();
                    }
                    return applied;
                }
                return true;
            }
            return false;
        }
        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            //double click on empty space => stop tool
            if (picker.RetrieveNotBackground().Count == 0)
            {
                // Reads the picker results left by the last mouse-up, since no pick is made here.
                base.OnExit();
            }
            return false;
        }
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            // No picking while no start vertex is selected.
            if (FirstVertex != null)
            {
                picker.Pick(e.Location, Scene.Camera, Scene);
                vec3 hit = default(vec3);
                var node = picker.RetrieveOne<WireframeVertex>(ref hit);

                if (node != HoveredVertex)
                {
                    HoveredVertex = node;
                    // The result of clearing is returned when no new line is drawn, so a removed
                    // preview still asks for a redraw.
                    bool noReDraw = ClearFeedback();

                    if (FirstVertex != null && HoveredVertex != null && HoveredVertex != FirstVertex)
                    {
                        // The preview only checks for a shared covering face, as AddDiagonal does
                        // first; it does not run the edge-crossing tests, so a previewed diagonal
                        // can still fail.
                        var commonFace = FirstVertex.CoveringFaces.FirstOrDefault(HoveredVertex.CoveringFaces.Contains);
                        if (commonFace != null)
                        {
                            var feedBack = new Line(FirstVertex.Coords.ToVec3(), HoveredVertex.Coords.ToVec3(), FeedbackColor);
                            AddFeedback(feedBack);
                            return true;
                        }
                    }
                    return noReDraw;
                }
            }
            return false;
        }
    }
}
