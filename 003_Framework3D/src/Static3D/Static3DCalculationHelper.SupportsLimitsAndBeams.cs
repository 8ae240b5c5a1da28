/*
 * Builds the supports, displacement-limit channels and beams that are passed to the facade
 * structural solver, using the wireframe vertices, edges and faces of the model. FixFrame and
 * GetSupports collect (support, node id) pairs in a shared list; GetSupports also creates solver
 * nodes for supports that are offset from their vertex and records them in supportRowNodes and
 * createdNodes. InsertSupports then sends the collected pairs to the solver, and InsertLimits
 * registers the limit channels that beams refer to by LimitType. GetBeams reads the node
 * dictionaries that GetSupports filled to place intermediate nodes on each beam, and gives each
 * beam a gamma angle from CalculateBeamGamma. Every step returns false with an error as soon as a
 * solver call fails validation.
 */
using FacadeSystem;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        /// <summary>
        /// Adds a TwoD support along the fix-frame direction at each distinct vertex of the frame
        /// edges, skipping vertices that have no solver id or already carry an unshifted support;
        /// fails only when no fix-frame direction can be found.
        /// </summary>
        private static bool FixFrame(IEnumerable<WireframeCoveringFace> faces, Dictionary<WireframeVertex, int> nodes, List<WireframeEdge> frameEdges, ref List<Tuple<TelterelStaticSupportProperties, int>> supportsAndNodes, out Static3DError error)
        {
            if (!TryGetFixFrameDir(faces, out Vect3 fixFrameDir, out WireframeCoveringFace _, out error))
            {
                return false;
            }

            // Vertices are kept in the order they are first seen, and Contains stops a vertex
            // shared by two frame edges from being added twice.
            var supports = new List<WireframeVertex>();
            foreach (var edge in frameEdges)
            {
                if (!supports.Contains(edge.OrientedStartVertex as WireframeVertex))
                {
                    supports.Add(edge.OrientedStartVertex as WireframeVertex);
                }

                if (!supports.Contains(edge.OrientedEndVertex as WireframeVertex))
                {
                    supports.Add(edge.OrientedEndVertex as WireframeVertex);
                }
            }

            foreach (var node in supports)
            {
                // A support with a translation under 1e-5 already sits on this vertex, so a second
                // one would double it; a vertex missing from nodes has no solver id to attach a
                // support to.
                if (supportsAndNodes.FirstOrDefault(x => x.Item1.Vertex == node && x.Item1.Translate.Length < 1e-5) == null && nodes.ContainsKey(node))
                {
                    var support = new TelterelStaticSupportProperties(node, fixFrameDir, Vect3.Zero, TelterelStaticSupportType.TwoD, false);
                    supportsAndNodes.Add(new Tuple<TelterelStaticSupportProperties, int>(support, nodes[node]));
                }
            }
            return true;
        }

        /// <summary>
        /// Turns each vertex's SupportProperties into (support, node id) pairs, creating a new
        /// solver node for each support that is shifted away from its vertex, and adds frame
        /// supports for createdFrameNodes when fixedFrame is set.
        /// </summary>
        private static bool GetSupports(FacadeSystemWrapper facadeSystem, Dictionary<WireframeVertex, int> nodes, Dictionary<Vect3, int> createdFrameNodes, bool fixedFrame, ref List<Tuple<TelterelStaticSupportProperties, int>> supportsAndNodes, ref Dictionary<Vect3, int> supportRowNodes, ref Dictionary<Vect3, int> createdNodes, out Static3DError error)
        {
            error = null;
            // New node ids continue after the largest existing id, which is read as the value of
            // the last entry in nodes and in createdNodes; this relies on ids having been added in
            // increasing order.
            int idCount = nodes.Count > 0 ? nodes.Last().Value : 0;
            if (createdNodes.Count > 0)
            {
                idCount = Math.Max(idCount, createdNodes.Last().Value);
            }

            foreach (var kvp in nodes)
            {
                var node = kvp.Key;
                if (node != null)
                {
                    foreach (var support in node.SupportProperties)
                    {
                        var id = kvp.Value;
                        // A shifted support acts at node.Coords + Translate, for example vertex
                        // (0,0,0) with translation (0,0,50) gives (0,0,50); an existing vertex or
                        // created node within 1 unit of that point is reused instead of creating a
                        // new one.
                        if (support.Translate.Length > 1e-5)
                        {
                            var newSupport = node.Coords + support.Translate;

                            var notCreated = true;
                            foreach (var nsKvp in nodes)
                            {
                                if ((nsKvp.Key.Coords - newSupport).Length < 1)
                                {
                                    notCreated = false;
                                    id = nsKvp.Value;
                                    break;
                                }
                            }
                            // This search runs even if the vertex search matched, so a created
                            // node within range takes precedence over a vertex for the id.
                            foreach (var nsKvp in createdNodes)
                            {
                                if ((nsKvp.Key - newSupport).Length < 1)
                                {
                                    notCreated = false;
                                    id = nsKvp.Value;
                                    break;
                                }
                            }
                            if (notCreated)
                            {
                                // The pre-increment gives the new node the next free id, and it is
                                // stored in both dictionaries so later supports and GetBeams can
                                // find it.
                                supportRowNodes.Add(newSupport, ++idCount);
                                createdNodes.Add(newSupport, idCount);
                                facadeSystem.AddNode(idCount, newSupport.x, newSupport.y, newSupport.z);
                                if (!Validate(facadeSystem, support, out error))
                                {
                                    return false;
                                }

                                id = idCount;
                                // Only x and z are passed to the SVG node, so the drawing is a
                                // projection onto the x-z plane.
                                SVGMakeNode(idCount, newSupport.x, newSupport.z);
                            }
                        }
                        // Every support property produces one pair, bound either to the vertex's
                        // own id or to the reused or created node.
                        supportsAndNodes.Add(new Tuple<TelterelStaticSupportProperties, int>(support, id));
                    }
                }
            }
            if (fixedFrame)
            {
                // The support rotation is taken from the plane normal of the first covering face
                // of the first vertex, so nodes must not be empty when fixedFrame is set.
                var frameNormal = nodes.First().Key.Faces.First().CoveringFace.Plane.Normal;
                foreach (var createdNode in createdFrameNodes)
                {
                    // OrderBy sorts every vertex by distance for each created node, and on equal
                    // distances the first vertex in dictionary order wins.
                    var closestNode = nodes.OrderBy(x => (x.Key.Coords - createdNode.Key).Length).First().Key;
                    // The translation is the offset from the closest vertex to the created frame
                    // node, and the support is bound to the created node's id rather than the
                    // vertex's id.
                    var support = new TelterelStaticSupportProperties(closestNode, frameNormal, createdNode.Key - closestNode.Coords, TelterelStaticSupportType.TwoD, false);
                    supportsAndNodes.Add(new Tuple<TelterelStaticSupportProperties, int>(support, createdNode.Value));
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the collected supports to the solver in ascending node-id order, numbering
        /// supports 1, 2, 3 and so on in that order and linking each to its node through
        /// SetSupport.
        /// </summary>
        private static bool InsertSupports(FacadeSystemWrapper facadeSystem, List<Tuple<TelterelStaticSupportProperties, int>> supportsAndNodes, out Static3DError error)
        {
            error = null;
            int idCount = 0;
            // OrderBy is stable, so several supports on one node keep the order in which they were
            // collected.
            var sorted = supportsAndNodes.OrderBy(x => x.Item2);
            foreach (var value in sorted)
            {
                switch (value.Item1.Type)
                {
                    case TelterelStaticSupportType.FourD:
                    case TelterelStaticSupportType.TwoD:
                        // TwoD and FourD set the first three flags while OneD sets only the third;
                        // the other flags and values stay false and zero, and the last three
                        // arguments carry the support's Rotation.
                        facadeSystem.AddSupport(++idCount, true, true, true, false, false, false, 0, 0, 0, 0, 0, 0, value.Item1.Rotation.x, value.Item1.Rotation.y, value.Item1.Rotation.z);
                        SVGMakeSupport(idCount, value.Item1, false);
                        break;
                    case TelterelStaticSupportType.OneD:
                        facadeSystem.AddSupport(++idCount, false, false, true, false, false, false, 0, 0, 0, 0, 0, 0, value.Item1.Rotation.x, value.Item1.Rotation.y, value.Item1.Rotation.z);
                        SVGMakeSupport(idCount, value.Item1, true);
                        break;
                }

                // Validation runs after both AddSupport and SetSupport, so a failure is reported
                // at the step that caused it, with the support's vertex in the error.
                if (!Validate(facadeSystem, value.Item1.Vertex, out error))
                {
                    return false;
                }

                // The support id idCount is bound to the solver node id held in Item2.
                facadeSystem.SetSupport(idCount, value.Item2);
                if (!Validate(facadeSystem, value.Item1.Vertex, out error))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Registers the limit channels of one beam group for the X and Y axes, using each enum
        /// value cast to int as the channel number.
        /// </summary>
        private static bool InsertLimits(FacadeSystemWrapper facadeSystem, Static3DLimits limits, LimitType typeRelX, LimitType typeAbsX, LimitType typeRelY, LimitType typeAbsY, out Static3DError error)
        {
            // A positive formula value replaces the relative and absolute channels with a single
            // formula channel that also takes the relative value; an absolute channel is added
            // only when no formula is set and the absolute limit is active.
            if (limits.FormulaX > 0)
            {
                facadeSystem.AddLimitChannelDisplacementFORMULA((int)typeRelX, limits.FormulaX, limits.RelativeX);
                if (!Validate(facadeSystem, typeRelX, out error))
                {
                    return false;
                }
            }
            else
            {
                // With FormulaX 0 and AbsoluteXIsActive true, this path creates two channels:
                // typeRelX with RelativeX and typeAbsX with AbsoluteX.
                facadeSystem.AddLimitChannelDisplacementRELATIVE((int)typeRelX, limits.RelativeX);
                if (!Validate(facadeSystem, typeRelX, out error))
                {
                    return false;
                }
                if (limits.AbsoluteXIsActive)
                {
                    facadeSystem.AddLimitChannelDisplacementABS((int)typeAbsX, limits.AbsoluteX);
                    if (!Validate(facadeSystem, typeAbsX, out error))
                    {
                        return false;
                    }
                }
            }

            if (limits.FormulaY > 0)
            {
                facadeSystem.AddLimitChannelDisplacementFORMULA((int)typeRelY, limits.FormulaY, limits.RelativeY);
                if (!Validate(facadeSystem, typeRelY, out error))
                {
                    return false;
                }
            }
            else
            {
                facadeSystem.AddLimitChannelDisplacementRELATIVE((int)typeRelY, limits.RelativeY);
                if (!Validate(facadeSystem, typeRelY, out error))
                {
                    return false;
                }
                if (limits.AbsoluteYIsActive)
                {
                    facadeSystem.AddLimitChannelDisplacementABS((int)typeAbsY, limits.AbsoluteY);
                    if (!Validate(facadeSystem, typeAbsY, out error))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Creates the model's channels: channel 1 with an absolute limit of 1e9, then mullion and
        /// facade transom channels, and for buildings other than Sloped and PlanarOuter also rafter
        /// and roof transom channels.
        /// </summary>
        private static bool InsertLimits(FacadeSystemWrapper facadeSystem, Static3DModel model, out Static3DError error)
        {
            facadeSystem.AddLimitChannelDisplacementABS(1, 1e9);
            if (!Validate(facadeSystem, LimitType.None, out error))
            {
                return false;
            }

            if (!InsertLimits(facadeSystem, model.LimitMullions, LimitType.MullionRelX, LimitType.MullionAbsX, LimitType.MullionRelY, LimitType.MullionAbsY, out error))
            {
                return false;
            }

            if (!InsertLimits(facadeSystem, model.LimitTransomsFacade, LimitType.TransomRelX, LimitType.TransomAbsX, LimitType.TransomRelY, LimitType.TransomAbsY, out error))
            {
                return false;
            }

            // Sloped and PlanarOuter buildings stop here, so they get no rafter or roof transom
            // channels.
            if (model.BuildingType == BuildingTypeEnum.Sloped || model.BuildingType == BuildingTypeEnum.PlanarOuter)
            {
                return true;
            }

            if (!InsertLimits(facadeSystem, model.LimitRafters, LimitType.RafterRelX, LimitType.RafterAbsX, LimitType.RafterRelY, LimitType.RafterAbsY, out error))
            {
                return false;
            }

            if (!InsertLimits(facadeSystem, model.LimitTransomsRoof, LimitType.TransomRoofRelX, LimitType.TransomRoofAbsX, LimitType.TransomRoofRelY, LimitType.TransomRoofAbsY, out error))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Groups edges into beams, sets each beam's type and limit channels from its edge class,
        /// and fills its edges, solver node ids, cumulative ID, fixed flag and gamma angle.
        /// </summary>
        private static bool GetBeams(List<Static3DEdge> edges, Static3DModel model, Dictionary<WireframeVertex, int> nodes, Dictionary<Vect3, int> supportRowNodes, Dictionary<Vect3, int> createdNodes, bool fixedFrame, List<int> createdNodesFromInternalEdges, List<WireframeEdge> frameEdges, IEnumerable<WireframeCoveringFace> faces, ref List<Static3DBeam> beams, out Static3DError error)
        {
            error = null;
            WireframeCoveringFace fixFrameFace = null;
            if (fixedFrame)
            {
                TryGetFixFrameDir(faces, out Vect3 _, out fixFrameFace);
            }
            // A copy of supportRowNodes plus each created node not already present within 1e-5,
            // used to find intermediate nodes on transoms that lie on the frame.
            var fixedFrameNodes = new Dictionary<Vect3, int>(supportRowNodes);
            foreach (var node in createdNodes)
            {
                if (!fixedFrameNodes.Any(x => (x.Key - node.Key).Length < 1e-5))
                {
                    fixedFrameNodes.Add(node.Key, node.Value);
                }
            }
            var id = 0;
            // Holds every wireframe edge already absorbed into a beam, so a later Static3DEdge
            // whose first edge was merged into an earlier beam is not turned into a second beam.
            var moving = new List<WireframeEdge>();
            var allEdges = edges.SelectMany(x => x.Edges).ToList();
            foreach (var edge in edges)
            {
                var first = edge.Edges.First();
                // Infill-internal edges are never skipped, because their beams only ever hold
                // their own edges.
                if (!edge.IsInfillInternal && moving.Contains(first))
                {
                    continue;
                }

                var beam = new Static3DBeam();
                beam.IsInfillInternal = edge.IsInfillInternal;

                if (!edge.IsInfillInternal)
                {
                    // Vertical and folded classes become mullions, overlap and transom classes
                    // facade transoms, horizontal and similar roof classes roof transoms, and
                    // slanted or ridge roof classes rafters; an absolute channel is set to None
                    // when that group's absolute limit is inactive.
                    switch (first.EdgeClass)
                    {
                        case EdgeClassEnum.VY_Vertical:
                        case EdgeClassEnum.VY_Vertical_Framed:
                        case EdgeClassEnum.VY_Vertical_Inf:
                        case EdgeClassEnum.VY_Vertical_Bank:
                        case EdgeClassEnum.VY_Vertical_Center:
                        case EdgeClassEnum.VY_Vertical_Frame:
                        case EdgeClassEnum.VY_Folded:
                        case EdgeClassEnum.VY_Folded_Framed:
                        case EdgeClassEnum.VY_Folded_Layered:
                        case EdgeClassEnum.VY_Folded_Framed_Center:
                        case EdgeClassEnum.VY_Folded_Left_Center:
                        case EdgeClassEnum.VY_Folded_Bottom_Center:
                            beam.Type = Static3DBeam.Static3DBeamType.MULLION;
                            beam.LimitRelativeX = LimitType.MullionRelX;
                            beam.LimitAbsoluteX = LimitType.MullionAbsX;
                            beam.LimitRelativeY = LimitType.MullionRelY;
                            beam.LimitAbsoluteY = LimitType.MullionAbsY;
                            if (!model.LimitMullions.AbsoluteXIsActive)
                            {
                                beam.LimitAbsoluteX = LimitType.None;
                            }

                            if (!model.LimitMullions.AbsoluteYIsActive)
                            {
                                beam.LimitAbsoluteY = LimitType.None;
                            }
                            break;
                        case EdgeClassEnum.VY_Overlap:
                        case EdgeClassEnum.VY_Overlap_Framed:
                        case EdgeClassEnum.TC_Transom:
                        case EdgeClassEnum.TC_Transom_Framed:
                        case EdgeClassEnum.TC_Transom_Inf:
                        case EdgeClassEnum.TC_Transom_Center:
                        case EdgeClassEnum.TC_Overlap:
                        case EdgeClassEnum.TC_Overlap_Framed:
                            beam.Type = Static3DBeam.Static3DBeamType.TRANSOM;
                            beam.LimitRelativeX = LimitType.TransomRelX;
                            beam.LimitAbsoluteX = LimitType.TransomAbsX;
                            beam.LimitRelativeY = LimitType.TransomRelY;
                            beam.LimitAbsoluteY = LimitType.TransomAbsY;
                            if (!model.LimitTransomsFacade.AbsoluteXIsActive)
                            {
                                beam.LimitAbsoluteX = LimitType.None;
                            }

                            if (!model.LimitTransomsFacade.AbsoluteYIsActive)
                            {
                                beam.LimitAbsoluteY = LimitType.None;
                            }
                            break;
                        case EdgeClassEnum.RF_Horizontal:
                        case EdgeClassEnum.RF_Slanted:
                        case EdgeClassEnum.RF_Curved:
                        case EdgeClassEnum.RF_Panel:
                        case EdgeClassEnum.RF_Angular:
                            beam.Type = Static3DBeam.Static3DBeamType.TRANSOM;
                            beam.LimitRelativeX = LimitType.TransomRoofRelX;
                            beam.LimitAbsoluteX = LimitType.TransomRoofAbsX;
                            beam.LimitRelativeY = LimitType.TransomRoofRelY;
                            beam.LimitAbsoluteY = LimitType.TransomRoofAbsY;
                            if (!model.LimitTransomsRoof.AbsoluteXIsActive)
                            {
                                beam.LimitAbsoluteX = LimitType.None;
                            }

                            if (!model.LimitTransomsRoof.AbsoluteYIsActive)
                            {
                                beam.LimitAbsoluteY = LimitType.None;
                            }
                            break;
                        case EdgeClassEnum.RF_Slanted_Lower:
                        case EdgeClassEnum.RF_Slanted_Upper:
                        case EdgeClassEnum.RF_Ridge:
                            beam.Type = Static3DBeam.Static3DBeamType.MULLION;
                            beam.LimitRelativeX = LimitType.RafterRelX;
                            beam.LimitAbsoluteX = LimitType.RafterAbsX;
                            beam.LimitRelativeY = LimitType.RafterRelY;
                            beam.LimitAbsoluteY = LimitType.RafterAbsY;
                            if (!model.LimitRafters.AbsoluteXIsActive)
                            {
                                beam.LimitAbsoluteX = LimitType.None;
                            }

                            if (!model.LimitRafters.AbsoluteYIsActive)
                            {
                                beam.LimitAbsoluteY = LimitType.None;
                            }
                            break;
                        default:
                            // Edges of any other class produce no beam and are not marked in
                            // moving.
                            continue;
                    }
                }
                else if (first.IsMullion)
                {
                    beam.Type = Static3DBeam.Static3DBeamType.MULLION;
                    beam.LimitRelativeX = LimitType.MullionRelX;
                    beam.LimitAbsoluteX = LimitType.MullionAbsX;
                    beam.LimitRelativeY = LimitType.MullionRelY;
                    beam.LimitAbsoluteY = LimitType.MullionAbsY;
                    if (!model.LimitMullions.AbsoluteXIsActive)
                    {
                        beam.LimitAbsoluteX = LimitType.None;
                    }

                    if (!model.LimitMullions.AbsoluteYIsActive)
                    {
                        beam.LimitAbsoluteY = LimitType.None;
                    }
                }
                else
                {
                    beam.Type = Static3DBeam.Static3DBeamType.TRANSOM;
                    beam.LimitRelativeX = LimitType.TransomRelX;
                    beam.LimitAbsoluteX = LimitType.TransomAbsX;
                    beam.LimitRelativeY = LimitType.TransomRelY;
                    beam.LimitAbsoluteY = LimitType.TransomAbsY;
                    if (!model.LimitTransomsFacade.AbsoluteXIsActive)
                    {
                        beam.LimitAbsoluteX = LimitType.None;
                    }

                    if (!model.LimitTransomsFacade.AbsoluteYIsActive)
                    {
                        beam.LimitAbsoluteY = LimitType.None;
                    }
                }

                // The beam is added before its edges and nodes are filled; the list holds the same
                // object, so it sees the later changes, and a beam that fails ValidateBeam stays
                // in the list.
                beams.Add(beam);

                if (edge.IsInfillInternal)
                {
                    beam.Edges.AddRange(edge.Edges);
                    beam.Nodes.Add(edge.StartId);
                    beam.Nodes.Add(edge.EndId);
                    // ID is a running total of segments: a first beam with 2 nodes gets ID 1, a
                    // next beam with 4 nodes gets ID 1 + 3 = 4.
                    beam.ID = id += beam.Nodes.Count - 1;
                    beam.Gamma = CalculateBeamGamma(first.Faces.First().CoveringFace, edge.Start, edge.End);
                }
                else
                {
                    // This first IsFixed value only steers the connected-edge collection and is
                    // overwritten after the beam's nodes are known.
                    beam.IsFixed = edge.Edges.All(x => frameEdges.Contains(x));
                    // Edges are assembled as start-side neighbours, the beam's own edges, then
                    // end-side neighbours, and the beam's end vertices are read from the first and
                    // last of them.
                    GetStartSideConnectedEdges(first, allEdges, frameEdges, beam.IsFixed, ref beam.Edges);
                    beam.Edges.AddRange(edge.Edges);
                    GetEndSideConnectedEdges(first, allEdges, frameEdges, beam.IsFixed, ref beam.Edges);

                    var start = beam.Edges.First().OrientedStartVertex as WireframeVertex;
                    var end = beam.Edges.Last().OrientedEndVertex as WireframeVertex;
                    Dictionary<Vect3, int> dict = supportRowNodes;
                    // Transoms lying on a frame edge also take created nodes as intermediate
                    // nodes; every other beam uses only the support row nodes.
                    if (beam.Type == Static3DBeam.Static3DBeamType.TRANSOM && frameEdges.Contains(first))
                    {
                        dict = fixedFrameNodes;
                    }
                    // Both end vertices must be keys of nodes, otherwise the lookup throws.
                    beam.Nodes.Add(nodes[start]);
                    beam.Nodes.AddRange(GetNodesBetween(start, end, dict, createdNodesFromInternalEdges));
                    beam.Nodes.Add(nodes[end]);
                    beam.ID = id += beam.Nodes.Count - 1;

                    // A beam counts as fixed only when the frame is fixed and a straight run of
                    // frame edges links its two end vertices.
                    beam.IsFixed = fixedFrame && IsBeamOnFrame(start, end, frameEdges);
                    if (!ValidateBeam(beam, moving, out error))
                    {
                        return false;
                    }

                    // When both end vertices have multiple covering faces, gamma is set to 0
                    // instead of being taken from one face.
                    if (HasMultipleCoveringFaces(start.Faces) && HasMultipleCoveringFaces(end.Faces))
                    {
                        beam.Gamma = 0;
                    }
                    else
                    {
                        beam.Gamma = CalculateBeamGamma(first.Faces.First().CoveringFace, start.Coords, end.Coords);
                    }
                }
                moving.AddRange(beam.Edges);
            }
            return true;
        }

        /// <summary>
        /// Returns the angle, between 0 and π, from the covering face's normal to a unit vector
        /// that is perpendicular to the beam and lies in the beam's vertical plane; a zero-length
        /// beam gives 0.
        /// </summary>
        private static double CalculateBeamGamma(WireframeCoveringFace coveringFace, Vect3 start, Vect3 end)
        {
            var x = coveringFace.BottomLeft - coveringFace.TopLeft;
            var y = coveringFace.BottomLeft - coveringFace.BottomRight;
            // The reference direction is the face normal from the cross product of the two edges
            // that meet at the bottom-left corner.
            var refDir = y.Cross(x).Normalized;

            var beamDir = new Vect3();
            var diffDir = start - end;
            if (diffDir.Length < 1e-5)
            {
                return 0;
            }

            var length = diffDir.Length;
            var lengthXY = Math.Sqrt(diffDir.x * diffDir.x + diffDir.y * diffDir.y);
            var xXY = 1.0;
            var yXY = 0.0;

            // sin and cos describe the beam's tilt from the vertical, and xXY and yXY give its
            // horizontal heading; for a vertical beam lengthXY is 0 and the heading stays (1, 0).
            var sin = lengthXY / length;
            var cos = -diffDir.z / length;

            var cosDir = 1.0;
            var sinDir = 0.0;
            if (Math.Abs(lengthXY) > 1e-9)
            {
                xXY = diffDir.x / lengthXY;
                yXY = diffDir.y / lengthXY;
            }

            // With cosDir 1 and sinDir 0 this reduces to (xXY·cos, yXY·cos, sin), which is unit
            // length and perpendicular to the beam: a horizontal beam (1000,0,0) gives (0,0,1) and
            // a vertical beam gives (1,0,0), so a vertical mullion in a face with normal (0,1,0)
            // gets π/2.
            beamDir.x = xXY * cos * cosDir + yXY * sinDir;
            beamDir.y = yXY * cos * cosDir - xXY * sinDir;
            beamDir.z = sin * cosDir;

            return GetAngleBetweenVectors(beamDir, refDir);
        }

        /// <summary>
        /// Returns the angle between two directions, 0 if either has zero length, with dot products
        /// within 1e-5 of 0, 1 or −1 returned as exactly π/2, 0 or π rather than through Acos.
        /// </summary>
        private static double GetAngleBetweenVectors(Vect3 vec1, Vect3 vec2)
        {
            vec1.Normalize();
            vec2.Normalize();
            if (Math.Abs(vec1.Length) < 1e-5 || Math.Abs(vec2.Length) < 1e-5)
            {
                return 0;
            }

            var dot = Vect3.Dot(vec1, vec2);
            if (Math.Abs(dot) < 1e-5)
            {
                return Math.PI / 2;
            }

            if (Math.Abs(dot - 1) < 1e-5)
            {
                return 0;
            }

            if (Math.Abs(dot + 1) < 1e-5)
            {
                return Math.PI;
            }

            return Math.Acos(dot);
        }

        /// <summary>
        /// Walks frame edges depth-first from node, following only edges parallel or antiparallel
        /// to beamDir, and returns true once a walk reaches end.
        /// </summary>
        private static bool IsBeamOnFrame(WireframeVertex node, WireframeVertex end, Vect3 beamDir, List<WireframeEdge> frameEdges, ref List<WireframeEdge> checkedEdges)
        {
            foreach (var edge in node.Edges)
            {
                // Each edge is followed at most once, which stops the walk on closed frame loops.
                if (frameEdges.Contains(edge) && !checkedEdges.Contains(edge))
                {
                    checkedEdges.Add(edge);
                    var dir = edge.Direction.Normalized;
                    // Both signs are accepted because a frame edge may point either way along the
                    // beam; any other direction ends that branch.
                    if ((beamDir - dir).Length > 1e-5 && (beamDir + dir).Length > 1e-5)
                    {
                        continue;
                    }

                    var other = edge.StartVertex == node ? edge.EndVertex : edge.StartVertex;
                    if (other == end)
                    {
                        return true;
                    }

                    if (IsBeamOnFrame(other, end, beamDir, frameEdges, ref checkedEdges))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts the walk with the unit direction from start to end: for frame edges A–B and B–C
        /// in line with A–C, the walk from A reaches C through B and returns true, while a bend at
        /// B returns false.
        /// </summary>
        private static bool IsBeamOnFrame(WireframeVertex start, WireframeVertex end, List<WireframeEdge> frameEdges)
        {
            var checkedEdges = new List<WireframeEdge>();
            var beamDir = (end.Coords - start.Coords).Normalized;
            return IsBeamOnFrame(start, end, beamDir, frameEdges, ref checkedEdges);
        }
    }
}
