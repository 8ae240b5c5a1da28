/*
 * Handles several editing tasks on the wireframe model: merging two faces after their shared edge
 * is removed, registering and unregistering addon infills, copying a group's geometry into another
 * model, and resizing sashes and covering faces. Addon infills are kept in three linked places:
 * the ElementLookup by id, the mAddonInfills list, and a back link on each of their vertices; the
 * add and remove paths update all three. Resizing collects the vertices to move with a direction
 * for each, and returns the covering faces that need updating. Vertex alignment first checks that
 * a vertex set forms an open, coplanar chain, then projects its interior vertices onto the line
 * between the chain's two ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Kernel.dotnet.Wireframe.Exceptions;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe.LockDimension;
using Kernel.dotnet.SceneGraph;

namespace Kernel.dotnet.Wireframe
{
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {
        /// <summary>
        /// Merges only when the two normals compare equal with ==. Edges found in exactly one face
        /// become the new boundary, and shared edges are counted per vertex. A vertex touched by
        /// more than one shared edge lies inside the shared border and is dropped. For example,
        /// shared edges (P,Q) and (Q,R) give Q a count of 2, so Q is dropped, while P and R (count
        /// 1) stay. Both input faces are removed at the end even when the normals differ and no
        /// merged face is made.
        /// </summary>
        private void MergeFacesWhenRemovingEdge(WireframeFace faceA, WireframeFace faceB, WireframeEdge removedEdge)
        {
            if (faceA.Normal == faceB.Normal)
            {
                HashSet<WireframeEdge> edgeOperations = new HashSet<WireframeEdge>(faceA.Edges);
                edgeOperations.SymmetricExceptWith(faceB.Edges);
                HashSet<WireframeEdge> edgesInside = new HashSet<WireframeEdge>(faceA.Edges);
                edgesInside.IntersectWith(faceB.Edges);
                Dictionary<WireframeVertex, int> intersectVerts = new Dictionary<WireframeVertex, int>();
                //Determine intersection vertices
                foreach (var insideEdge in edgesInside)
                {
                    if (intersectVerts.ContainsKey(insideEdge.StartVertex))
                    {
                        intersectVerts[insideEdge.StartVertex]++;
                    }
                    else
                    {
                        intersectVerts.Add(insideEdge.StartVertex, 1);
                    }
                    if (intersectVerts.ContainsKey(insideEdge.EndVertex))
                    {
                        intersectVerts[insideEdge.EndVertex]++;
                    }
                    else
                    {
                        intersectVerts.Add(insideEdge.EndVertex, 1);
                    }
                }
                // This is a lazy query, so each Contains call below re-runs it. This is stable
                // only because intersectVerts is not changed after this point.
                IEnumerable<WireframeVertex> temp = intersectVerts.Where(v => v.Value > 1).Select(v => v.Key);
                //Merge faces
                List<WireframeVertex> newFaceVerts = new List<WireframeVertex>();
                // Walks faceA in its own order. previousVert starts at faceA's last vertex so that
                // the first vertex's predecessor wraps around the loop.
                bool sortedFaceB = false;
                var previousVert = faceA.Verts.Last();
                foreach (var vert in faceA.Verts)
                {
                    // When the walk steps from a vertex that is not on the removed edge onto one
                    // of its endpoints, faceB's whole loop is spliced in, starting at that
                    // endpoint. sortedFaceB limits this to one splice.
                    if (previousVert != removedEdge.StartVertex && previousVert != removedEdge.EndVertex)
                    {
                        if (vert == removedEdge.StartVertex || vert == removedEdge.EndVertex)
                        {
                            if (!sortedFaceB)
                            {
                                sortedFaceB = true;
                                var faceBVerts = faceB.Verts.ToList();
                                var index = faceBVerts.IndexOf(vert);
                                for (int count = 0; count < faceBVerts.Count; count++)
                                {
                                    // Copies faceB's vertices once around its cycle, skipping
                                    // interior shared vertices and any vertex already in the new
                                    // loop. The removed edge's endpoints enter the new face only
                                    // through this splice.
                                    var vertB = faceBVerts.ElementAt(index);
                                    if (!temp.Contains(vertB) && !newFaceVerts.Contains(vertB))
                                    {
                                        newFaceVerts.Add(vertB);
                                    }
                                    // Wraps back to the start. With 4 vertices, index 3 goes to 0.
                                    index = (index + 1 == faceBVerts.Count) ? 0 : index + 1;
                                }
                            }
                        }
                    }
                    // faceA's own vertices are added only when they are not endpoints of the
                    // removed edge. The same interior and duplicate filter applies.
                    if (vert != removedEdge.StartVertex && vert != removedEdge.EndVertex)
                    {
                        if (!temp.Contains(vert) && !newFaceVerts.Contains(vert))
                        {
                            newFaceVerts.Add(vert);
                        }
                    }
                    previousVert = vert;
                    
                }
                var newFace = this.CreateFace(newFaceVerts, edgeOperations);
                // On choisi l'infill en fonction de si la fonction a besoin de changer celui-ci
                var faceInfill = faceA.InfillTypeName != "---" ? faceA : faceB;
                // On copie l'infill sur la nouvelle face
                newFace.EndInfillType = faceInfill.EndInfillType;
                newFace.FuSymbolType = faceInfill.FuSymbolType;
                newFace.FuSymbolNo = faceInfill.FuSymbolNo;
                newFace.InfillClass = faceInfill.InfillClass;
                newFace.InfillType = faceInfill.InfillType;
                // Mise à jour du framework
                newFace.UpdateInfillFramework();
                newFace.InvalidateEdgesTypeAround();
                this.AddFace(newFace);
            }
            this.RemoveFace(faceA);
            this.RemoveFace(faceB);
        }

        /// <summary>
        /// Reverses the face in place, then raises FaceChanged only if a handler is attached.
        /// </summary>
        public void ReverseFace(WireframeFace pFace)
        {
            pFace.Reverse();
            this.FaceChanged?.Invoke(pFace);
        }

        public void AddAddonInfill(WireframeAddonInfill addonInfill)
        {
            // Puts the infill into the model's current OperationGroup.
            this.AddAddonInfill(addonInfill, OperationGroup);
        }

        public void AddAddonInfill(WireframeAddonInfill addonInfill, WireframeGroup group)
        {
            // A duplicate id throws before any state is changed, so a failed add leaves the model
            // untouched.
            if (this.ElementLookup.ContainsKey(addonInfill.CustomId.Id)) { throw new WireframeArgumentException("pVertex.CustomId.Id already exist in the ElementLookup."); }

            // Registration order: lookup, group, list, then each vertex's back link.
            // RemoveAddonInfillCore undoes the same steps.
            this.ElementLookup.Add(addonInfill.CustomId.Id, addonInfill);
            addonInfill.Group = group;
            this.mAddonInfills.Add(addonInfill);

            foreach (WireframeVertex vertex in addonInfill.Vertices)
            {
                vertex.AddAddonInfillLink(addonInfill);
            }

        }


        public WireframeAddonInfill AddAddonInfill(IEnumerable<WireframeVertex> pVertices, vec3 preferedNormal, string pCustomId = null )
        {
            return AddAddonInfillCore(pVertices,preferedNormal,pCustomId);
        }

        public WireframeAddonInfill AddAddonInfill(IEnumerable<WireframeFace> faces, vec3 preferedNormal, string pCustomId = null)
        {
            return AddAddonInfillCore(faces, preferedNormal, pCustomId);
        }

        /// <summary>
        /// Every vertex must already belong to mVerts, and any stranger throws before anything is
        /// created. The input is enumerated twice, once to check and once to copy into the list
        /// handed to CreateAddonInfill.
        /// </summary>
        private WireframeAddonInfill AddAddonInfillCore(IEnumerable<WireframeVertex> pVertices, vec3 preferedNormal, string pCustomId = null)
        {
            foreach (WireframeVertex vertex in pVertices)
            {
                if (!this.mVerts.Contains(vertex))
                {
                    throw new WireframeArgumentException("Vertex not found.");
                }
            }

            WireframeAddonInfill owire = null;
            List<WireframeVertex> nodesToInsert = new List<WireframeVertex>(pVertices);
            owire = this.CreateAddonInfill(nodesToInsert, preferedNormal, pCustomId);

            this.AddAddonInfill(owire);

            return owire;
        }

        /// <summary>
        /// Faces must all belong to mFaces. CreateAddonInfill may return null; in that case nothing
        /// is registered and the caller receives null.
        /// </summary>
        private WireframeAddonInfill AddAddonInfillCore(IEnumerable<WireframeFace> faces, vec3 preferedNormal, string pCustomId = null)
        {
            foreach (WireframeFace face in faces)
            {
                if (!this.mFaces.Contains(face))
                {
                    throw new WireframeArgumentException("Face not found.");
                }
            }

            WireframeAddonInfill owire = null;
            owire = this.CreateAddonInfill(faces, preferedNormal, pCustomId);

            if (owire != null)
            { 
                this.AddAddonInfill(owire);
            }

            return owire;
        }

        public void RemoveAddonInfill(WireframeAddonInfill addonInfill)
        {
            RemoveAddonInfillCore(addonInfill);
        }


        /// <summary>
        /// Throws if the id is not registered. Otherwise it clears the group, unlinks every vertex,
        /// and removes the infill from both the list and the lookup.
        /// </summary>
        private void RemoveAddonInfillCore(WireframeAddonInfill aiInfill)
        {
            if (!this.ElementLookup.ContainsKey(aiInfill.CustomId.Id)) { throw new WireframeArgumentException("aiInfill.CustomId.Id is not present in the ElementLookup."); }

            aiInfill.Group = null;

            foreach (WireframeVertex vertex in aiInfill.Vertices)
            {
                vertex.RemoveAddonInfillLink(aiInfill);
            }

            this.mAddonInfills.Remove(aiInfill);
            this.ElementLookup.Remove(aiInfill.CustomId.Id);
        }

        /// <summary>
        /// Copies geometry, not objects. Each edge is re-added by its endpoint coordinates and each
        /// face by its vertex positions in the destination's model, between PreOperation and
        /// PostOperation. The source group is left unchanged, and both guard checks run before
        /// PreOperation.
        /// </summary>
        public static void MergeGroup(WireframeGroup srcGroup, WireframeGroup dstGroup)
        {
            if (dstGroup.Model == null) { throw new WireframeArgumentException("dstGroup is not linked to any WireframeModel (use WireframeModel.RootGroup.AddGroup for example!)"); }
            if (dstGroup.Model == srcGroup.Model) { throw new WireframeConsistencyException("Source and destination groups must be located in different WireframeModels. Among the groups of one WireframeModel elements can be moved by setting their Group property."); }
            dstGroup.Model.PreOperation(dstGroup);
            foreach (WireframeEdge edge in srcGroup.Edges) { dstGroup.Model.AddEdge(edge.StartVertex.Coords, edge.EndVertex.Coords); }
            foreach (WireframeFace face in srcGroup.Faces) { dstGroup.Model.AddFace(face.VertexPositions); }
            dstGroup.Model.PostOperation();
        }

        public void ResizeInsideInsertPolygon(List<Vect3> Destination, List<InfillSashOffset> listSashOffset)
        {
            int index = 0;
            // A null or empty list is replaced by a new one with one default offset per root sash.
            if (listSashOffset == null || listSashOffset.Count == 0)
            {
                listSashOffset = new List<InfillSashOffset>();
                for (int i = 0; i < RootSashes.Count(); i++)
                {
                    listSashOffset.Add(new InfillSashOffset());
                }
            }
            else if (listSashOffset.Count < RootSashes.Count())
            {
                // A shorter list is padded in place, so the caller's list grows too. For 3 sashes
                // and 1 offset, i runs 2 then 1, adding two defaults.
                for (int i = RootSashes.Count() - listSashOffset.Count(); i > 0; i--)
                {
                    listSashOffset.Add(new InfillSashOffset());
                }
            }
            // Polygons are matched to sashes by position in RootSashes order. A sash's geometry is
            // invalidated only when StretchSashGrid reports a change.
            var listDest = Utility.GetNonOrthogonalSashPolygons(Destination, listSashOffset, RootSashes.Count());
            foreach (var sash in RootSashes)
            {
                if (sash.StretchSashGrid(listDest[index]))
                {
                    sash.InvalidateGeometry(true);
                }
                index++;
            }

        }

        /// <summary>
        /// Returns the covering faces to update. The two out lists run in parallel:
        /// listDirections[i] is the move for listVertexToMove[i]. Edges of all common covering
        /// faces are pooled into one set and passed to every Resize call.
        /// </summary>
        public virtual HashSet<WireframeCoveringFace> ComputeVertexToMoveAndDirections(
            WireframeCoveringFace selectedCoveringFace,
            double offset,
            LockDimensionNode edgeNodeToResize,
            out List<WireframeVertex> listVertexToMove,
            out List<Vect3> listDirections,
            LockDimensionTree unionTree,
            HashSet<WireframeCoveringFace> communsCoveringFaces,
            EOrientation orientation,
            Camera camera)
        {
            Dictionary<WireframeVertex, ResizeInfo> result = new Dictionary<WireframeVertex, ResizeInfo>();
            HashSet<WireframeCoveringFace> listCoveringFaceToUpdate = new HashSet<WireframeCoveringFace>();

            HashSet<WireframeEdge> communsCoveringFaceEdge = new HashSet<WireframeEdge>();
            foreach (WireframeCoveringFace cf in communsCoveringFaces)
            {
                communsCoveringFaceEdge.UnionWith(cf.Edges);
            }

            if (camera != null)
            {
                // For Both, the offset is split into a left resize and a right resize. An offset
                // of 10 moves 5 each way. Each pass runs into its own dictionary so the results
                // can be merged afterwards.
                if (orientation == EOrientation.Both)
                {
                    offset /= 2;
                    Vect3 direction;
                    Utility.getDirectionMethodCamera(edgeNodeToResize, EOrientation.Left, out direction, camera);
                    selectedCoveringFace.Resize(direction, edgeNodeToResize, offset, ref result, this.CoveringFaces, ref listCoveringFaceToUpdate, unionTree, communsCoveringFaceEdge);
                    Utility.getDirectionMethodCamera(edgeNodeToResize, EOrientation.Right, out direction, camera);
                    Dictionary<WireframeVertex, ResizeInfo> result2 = new Dictionary<WireframeVertex, ResizeInfo>();
                    HashSet<WireframeCoveringFace> listCoveringFaceToUpdate2 = new HashSet<WireframeCoveringFace>();
                    selectedCoveringFace.Resize(direction, edgeNodeToResize, offset, ref result2, this.CoveringFaces, ref listCoveringFaceToUpdate2, unionTree, communsCoveringFaceEdge);
                    foreach (var Direction in result2)
                    {
                        if (result.ContainsKey(Direction.Key))
                        {
                            // A vertex moved by both passes gets the sum of its two direction
                            // vectors.
                            result[Direction.Key].Direction += Direction.Value.Direction;
                        }
                        else
                        {
                            result.Add(Direction.Key, Direction.Value);
                        }
                    }
                    listCoveringFaceToUpdate.UnionWith(listCoveringFaceToUpdate2);
                }
                else
                {
                    Vect3 direction;
                    Utility.getDirectionMethodCamera(edgeNodeToResize, orientation, out direction, camera);
                    selectedCoveringFace.Resize(direction, edgeNodeToResize, offset, ref result, this.CoveringFaces, ref listCoveringFaceToUpdate, unionTree, communsCoveringFaceEdge);
                }
            }
            else
            {
                // Without a camera, the orientation argument is ignored. The direction comes from
                // the face's vertical or horizontal axis, matching the dimension node.
                var direction = edgeNodeToResize.isVertical() ? selectedCoveringFace.VerticalDir : selectedCoveringFace.HorizontalDir;
                selectedCoveringFace.Resize(direction, edgeNodeToResize, offset, ref result, this.CoveringFaces, ref listCoveringFaceToUpdate, unionTree, communsCoveringFaceEdge);
            }

            // Drops vertices whose combined move is about zero, for example equal left and right
            // moves that cancel out.
            result = result.Where(d => !d.Value.Direction.ApproximateEquals(new Vect3(0))).ToDictionary(d => d.Key, d => d.Value);

            listVertexToMove = result.Keys.ToList();
            listDirections = new List<Vect3>();
            foreach (var VerticeDirection in result)
            {
                listDirections.Add(VerticeDirection.Value.Direction);
            }

            List<WireframeVertex> listVerticeToMove2 = new List<WireframeVertex>();
            List<Vect3> listDirections2 = new List<Vect3>();
            HashSet<WireframeCoveringFace> listCoveringFaceToUpdate3 = new HashSet<WireframeCoveringFace>();
            // Sash vertex moves are derived from the covering-face moves. They are appended after
            // them, so the two out lists stay aligned by index.
            Utility.ComputeSashVertexToMoveAndDirections(listVertexToMove, listDirections, ref listVerticeToMove2, ref listDirections2, ref listCoveringFaceToUpdate3);

            listVertexToMove.AddRange(listVerticeToMove2);
            listDirections.AddRange(listDirections2);
            listCoveringFaceToUpdate.UnionWith(listCoveringFaceToUpdate3);

            return listCoveringFaceToUpdate;
        }

        /// <summary>
        /// Each group of aligned edges is handled once. All edges of a group are marked as seen, so
        /// later edges from the same group are skipped.
        /// </summary>
        public List<HashSet<WireframeVertex>> GenerateSetsOfAlignedNodesToPreserve(LockDimensionNode changingDimension, List<WireframeEdge> edges, List<WireframeVertex> listContourRemoved = null)
        {
            List<HashSet<WireframeVertex>> result = new List<HashSet<WireframeVertex>>();
            HashSet<WireframeEdge> seenEdges = new HashSet<WireframeEdge>(); // allow to not consider aligned edges more than once

            foreach (WireframeEdge currentEdge in edges)
            {
                // find all aligned node from this currentNode
                if (!seenEdges.Contains(currentEdge))
                {
                    HashSet<WireframeEdge> awares = currentEdge.GetAlignedEdges();
                    seenEdges.UnionWith(awares);

                    // A group of exactly one edge is ignored.
                    if (awares.Count() != 1)
                    { // don't conserve a set of one vertex

                        HashSet<WireframeVertex> toAddToResult = new HashSet<WireframeVertex>();
                        foreach (WireframeEdge node in awares)
                        {
                            toAddToResult.Add(node.StartVertex);
                            toAddToResult.Add(node.EndVertex);
                        }
                        if(listContourRemoved!=null)
                        {
                            // With a removed contour, vertices that are both in it and on the
                            // changing dimension's plane leave the set. For example, {A,B,C} with
                            // C removed and on the plane becomes {A,B}, which is then discarded.
                            toAddToResult.RemoveWhere(n => listContourRemoved.Contains(n) && changingDimension.containsPointOnAPlane(n.Coords));
                        }
                        if (toAddToResult.Count() >= 3)
                        { // don't conserve a line (less than 3 points is a line)
                            result.Add(toAddToResult);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists of 3 or fewer vertices count as coplanar. Only consecutive triples in list order
        /// are tested. Collinear triples give a zero cross product and are skipped. The first
        /// non-zero normal becomes the reference, and any later one that is not parallel to it
        /// returns false.
        /// </summary>
        private static bool NodesAreCoplanar(List<WireframeVertex> nodesList)
        {
            if (nodesList.Count <= 3) { return true; }
            // compare every next 3-aligned-point
            Vect3 normal = Vect3.Zero;
            Vect3 temp1 = Vect3.Zero;
            Vect3 temp2 = Vect3.Zero;
            Vect3 temp3 = Vect3.Zero;

            for (int i = 1; i < nodesList.Count() - 1; i++)
            {
                temp1 = nodesList[i - 1].Coords - nodesList[i].Coords;
                temp2 = nodesList[i + 1].Coords - nodesList[i].Coords;
                temp3 = temp1.Cross(temp2);

                if (!temp3.ApproximateEquals(Vect3.Zero))
                {
                    temp3.Normalize();
                    if (normal.ApproximateEquals(Vect3.Zero))
                    {
                        normal = temp3;
                    }
                    else
                    {
                        if (!normal.IsParallelTo(temp3)) { return false; }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first neighbour, in node.Edges order, that is also in listNodes. If there is
        /// none, it returns node itself.
        /// </summary>
        private static WireframeVertex getNextNode(WireframeVertex node,List<WireframeVertex> listNodes)
        {
            foreach (WireframeEdge edge in node.Edges)
            {
                if (listNodes.Contains(edge.StartVertex) && !node.Equals(edge.StartVertex))
                {
                    return edge.StartVertex;
                }
                else if (listNodes.Contains(edge.EndVertex) && !node.Equals(edge.EndVertex))
                {
                    return edge.EndVertex;
                }
            }
            return node;
        }

        /// <summary>
        /// Extends the chain at its front (left) or back from the current end vertex. nb counts
        /// neighbours in listNodes, including those already placed. More than 2 means a branch and
        /// returns false. Fewer than 2 means the chain's end and returns true. Exactly 2 with a new
        /// addition recurses from the new end. For example, chain A-B-C-D with result [B,C] going
        /// left adds A, recurses, finds only B, and stops with [A,B,C].
        /// </summary>
        private static bool sortListNodes(List<WireframeVertex> result, List<WireframeVertex> listNodes , bool left)
        {
            WireframeVertex node = left ? result[0] : result[result.Count-1];
            
            int nb = 0; // SHULD NOT BE 3 ! (should between 0 and 2)
            bool hasAdded = false;
            foreach (WireframeEdge edge in node.Edges)
            {
                var otherNode = node.Equals(edge.EndVertex) ? edge.StartVertex : edge.EndVertex;
                if (listNodes.Contains(otherNode))
                {
                    if (!result.Contains(otherNode))
                    {
                        if (left) { result.Insert(0, otherNode); }
                        else { result.Add(otherNode); }

                        nb++;
                        hasAdded = true;
                    }
                    else { nb++; }
                }
            }
            if (nb>2)
            {
                return false;
            }
            else if(nb<2)
            {
                return true;
            }
            else
            {
                if (hasAdded)
                {
                    return sortListNodes(result, listNodes, left);
                }
            }
            return true;
        }

        /// <summary>
        /// True when some edge of node1 ends at node2. The caller uses this to reject closed loops
        /// whose two ends are joined.
        /// </summary>
        private static bool NodesAreConnected(WireframeVertex node1,WireframeVertex node2)
        {
            foreach(WireframeEdge edge in node1.Edges)
            {
                if(edge.OppositeVertex(node1) == node2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Candidates are neighbours of node that lie off the chain. If none exist, node itself is
        /// returned, and callers use the returned vertex's Coords as the direction argument.
        /// </summary>
        private static WireframeVertex getProjectionDirection(WireframeVertex node, List<WireframeVertex> listNodes)
        {
            List<WireframeVertex> neighbouringNodes = new List<WireframeVertex>();
            foreach (WireframeEdge edge in node.Edges)
            {
                if (!listNodes.Contains(edge.StartVertex) && !node.Equals(edge.StartVertex))
                {
                    neighbouringNodes.Add(edge.StartVertex);
                }
                if (!listNodes.Contains(edge.EndVertex) && !node.Equals(edge.EndVertex))
                {
                    neighbouringNodes.Add(edge.EndVertex);
                }
            }

            WireframeVertex chosen = node;
            // The start's sine of -1 means the first neighbour with a valid angle is always taken.
            // Comparing sines favours the neighbour closest to perpendicular to the
            // chain's end-to-end line.
            double angle = -Math.PI / 2;
            var normalListNodes = listNodes[0].Coords - listNodes[listNodes.Count - 1].Coords;
            foreach(WireframeVertex vertex in neighbouringNodes)
            {
                Vect3 inverseDirectionVert = node.Coords - vertex.Coords;
                // Acos yields an angle in [0, π], so its sine lies in [0, 1]; a neighbour at 90°
                // (sine 1) beats one at 30° (sine 0.5). If either vector has zero length the
                // quotient is NaN, and since comparisons with NaN are false, that neighbour is
                // never chosen.
                var newAngle = Math.Acos(Vect3.Dot(normalListNodes,inverseDirectionVert) / 
                    (Math.Sqrt(normalListNodes.x * normalListNodes.x + normalListNodes.y * normalListNodes.y + normalListNodes.z * normalListNodes.z) * 
                    Math.Sqrt(inverseDirectionVert.x * inverseDirectionVert.x + inverseDirectionVert.y * inverseDirectionVert.y + inverseDirectionVert.z * inverseDirectionVert.z)));
                if(Math.Sin(newAngle) > Math.Sin(angle))
                {
                    angle = newAngle;
                    chosen = vertex;
                }
            }
            return chosen;
        }

        /// <summary>
        /// Checks in order: at least 3 vertices, coplanarity, a chain ordering built outward from
        /// nodesList[0] in both directions, unjoined ends, and a chain that covers every vertex.
        /// Then each interior vertex must project onto the end-to-end line without landing exactly
        /// on another vertex. sortedList is appended to and stays filled even when false is
        /// returned, so callers should pass an empty list.
        /// </summary>
        public static bool isNodesAlignementPossible(List<WireframeVertex> nodesList , ref List<WireframeVertex> sortedList, Vect3 normal)
        {
            if(nodesList.Count < 3) { return false; }
            if(!NodesAreCoplanar(nodesList)) { return false; }

            var firstNode = getNextNode(nodesList[0], nodesList);
            sortedList.Add(nodesList[0]);
            sortedList.Add(firstNode);

            if (!sortListNodes(sortedList, nodesList, true)) { return false; }
            if (!sortListNodes(sortedList, nodesList, false)) { return false; }

            if (NodesAreConnected(sortedList[0],sortedList[sortedList.Count-1])) { return false; }

            // A size mismatch means some vertices are not reachable along a single chain from
            // nodesList[0].
            if (sortedList.Count() != nodesList.Count) { return false; }

            var first = sortedList[0];
            var last = sortedList[sortedList.Count - 1];


            foreach (WireframeVertex vertex in sortedList)
            {
                List<WireframeVertex> listWithoutCurrentVertex = new List<WireframeVertex>(sortedList);
                if (vertex != first && vertex != last)
                {
                    Vect3 result = new Vect3(0, 0, 0);
                    Vect3 directionVect = getProjectionDirection(vertex, sortedList).Coords;
                    if (!vertex.GetAlignementPosition(first, last, directionVect, ref result,normal)) { return false; } // projection failed
                    listWithoutCurrentVertex.Remove(vertex);
                    foreach(WireframeVertex node2 in listWithoutCurrentVertex)
                    {
                        // Uses exact equality, so only an exact coincidence with another chain
                        // vertex's current position is rejected.
                        if (node2.Coords.EqualsExactly(ref result)) { return false; } // projection has target a projection point, no way.
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The first and last chain vertices stay fixed. Each interior vertex moves to its
        /// projected position, then its edges, their endpoints and its faces are invalidated, and
        /// each face's covering face is flagged for update.
        /// </summary>
        public bool alignNodes(List<WireframeVertex> nodesToAlign,Vect3 normal)
        {
            List<WireframeVertex> sortedList = new List<WireframeVertex>();

            if (!isNodesAlignementPossible(nodesToAlign,ref sortedList,normal))
            {
                return false;
            }

            var first = sortedList[0];
            var last = sortedList[sortedList.Count-1];


            foreach (WireframeVertex vertex in sortedList)
            {
                if (vertex != first && vertex != last)
                {
                    Vect3 result = new Vect3(0, 0, 0);
                    Vect3 directionVect =  getProjectionDirection(vertex, sortedList).Coords;
                    // The return value is ignored because the same projection, with matching
                    // inputs, already succeeded inside isNodesAlignementPossible.
                    vertex.GetAlignementPosition(first, last, directionVect, ref result,normal);
                    vertex.Coords = result;
                    foreach (WireframeEdge edge2 in vertex.Edges)
                    {
                        edge2.InvalidateModelObject();
                        edge2.InvalidateGraphElement();
                        edge2.StartVertex.InvalidateModelObject();
                        edge2.StartVertex.InvalidateGeometry();
                        edge2.StartVertex.InvalidateGraphElement();
                        edge2.EndVertex.InvalidateModelObject();
                        edge2.EndVertex.InvalidateGeometry();
                        edge2.EndVertex.InvalidateGraphElement();
                    }
                    foreach (WireframeFace face in vertex.Faces)
                    {
                        face.InvalidateGeometry(false);
                        face.InvalidateDerivedData();
                        face.InvalidateGraphElement();
                        face.CoveringFace.NeedsUpdate = true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Works on the first covering face only; First() throws InvalidOperationException if there
        /// are none. The offset is the new width minus the current one, so 1200 to 1500 gives 300,
        /// applied along the bottom edge with orientation Right.
        /// </summary>
        public void ResizeGlobalWidth(double newWidth)
        {
            WireframeCoveringFace tempCoveringFace = this.CoveringFaces.First();
            GlmSharp.dvec3 bl = Utility.ToDVec3(tempCoveringFace.BottomLeft);
            GlmSharp.dvec3 br = Utility.ToDVec3(tempCoveringFace.BottomRight);
            LockDimensionNode tempLockDimensionNode = new LockDimensionNode(bl, br, br - bl, false);
            double wOffset = newWidth - tempCoveringFace.Width;

            ResizeDimension(this.CoveringFaces.First(), tempLockDimensionNode, wOffset, EOrientation.Right, false, null);
        }

        /// <summary>
        /// Same as the width case but vertical. It measures from bottom-left to top-left and
        /// applies newHeight minus Height with orientation Up.
        /// </summary>
        public void ResizeGlobalHeight(double newHeight)
        {
            WireframeCoveringFace tempCoveringFace = this.CoveringFaces.First();
            GlmSharp.dvec3 l1p1 = Utility.ToDVec3(tempCoveringFace.BottomLeft);
            GlmSharp.dvec3 l1p2 = Utility.ToDVec3(tempCoveringFace.TopLeft);
            LockDimensionNode tempLockDimensionNode = new LockDimensionNode(l1p1, l1p2, l1p2 - l1p1, true);
            double hOffset = newHeight - tempCoveringFace.Height;

            ResizeDimension(this.CoveringFaces.First(), tempLockDimensionNode, hOffset, EOrientation.Up, true, null);
        }
    }
}
