/*
 * Edits the wireframe's topology and vertex positions: it moves vertices and invalidates what
 * depends on them, and it finds, adds, replaces, splits and removes edges and faces. All of this
 * works on shared model state: the stack of operation groups and the current mOperationGroup,
 * ElementLookup keyed by CustomId.Id, and the mVerts, mEdges and mFaces collections. Vertices and
 * edges keep back-links to the edges and faces that use them, and adding or removing an element
 * updates those links together with the lookup. Public edits are bracketed by
 * PreOperation/PostOperation or Push/PopOperationGroup, and they raise EdgeAdded, EdgeChanged,
 * EdgeRemoved, FaceAdded and FaceRemoved once an element is fully linked or unlinked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Exceptions;
using static Kernel.dotnet.Wireframe.Utility;

namespace Kernel.dotnet.Wireframe
{
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {
        #region Defininition of wireframe content

        /// <summary>
        /// Moves a set of vertices by their offsets.
        /// </summary>
        /// <param name="pVertices">A list of vertices which are moved in the same direction.</param>
        /// <param name="pOffsets">List of offsets corresponding to group of vertices.</param>
        /// <param name="axisEdge">Edge around which the wireframe like a curtain will be rotated</param>
        /// <param name="angle">The angle the wireframe will be rotated around.</param>
        public void MoveVerticesAsRotation(List<WireframeVertex> pVertices, List<Vect3> pOffsets, WireframeEdge axisEdge, double angle)
        {
            // Offsets are paired with vertices by index, so the counts must match. An empty vertex
            // list returns before any operation group is read or begun.
            if (pVertices.Count != pOffsets.Count) throw new Exception("There must be same amount of vertex and offset.");
            if (!pVertices.Any()) return;
            // The top of the group stack is only peeked, not popped, and it becomes the current
            // operation group for BeginOperation.
            mOperationGroup = mOperationGroups.Peek();
            BeginOperation(mOperationGroup);

            //Coords of vertices are changed.
            for (int i = 0; i < pVertices.Count; i++)
            {
                // Each vertex moves by its own offset. Its own geometry and graph element are then
                // invalidated, and so is every edge attached to it.
                pVertices[i].Coords += pOffsets[i];
                pVertices[i].InvalidateGeometry();
                pVertices[i].InvalidateGraphElement();
                foreach (var edge in pVertices[i].Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGraphElement();
                }

                //Faces face invalidations.
                foreach (var face in pVertices[i].Faces)
                {
                    // Faces around the moved vertex recompute their geometry and derived data.
                    // Their covering faces are only flagged here and are handled after
                    // EndOperation by UpdateCoveringFacesAfterRotation.
                    face.InvalidateGeometry(false);
                    face.InvalidateDerivedData();
                    face.InvalidateGraphElement();

                    if (face.CoveringFace != null)
                    {
                        face.CoveringFace.NeedsUpdate = true;
                    }
                }
            }

            // The axis edge and the edges colinear with it have their category invalidated, so it
            // is derived again from the moved geometry.
            foreach (WireframeEdge edge in Utility.GetColinearEdges(axisEdge))
            {
                edge.InvalidateCategory();
            }

            // The query executor is refreshed while the operation is still open, before
            // EndOperation is asked to update it as well.
            mOperationGroup.QueryExecutor.Invalidate();
            mOperationGroup.QueryExecutor.Update();

            // Covering faces and supports are updated after the operation has closed, in this
            // order, so support normals are read from covering faces that are already rotated.
            EndOperation(EndOperationTasks.UpdateQueryExecutor);
            UpdateCoveringFacesAfterRotation(axisEdge, angle);
            UpdateSupports(pVertices);
        }

        /// <summary>
        /// Update supports positions for given list of vertices.
        /// </summary>
        /// <param name="pVertices">List of vertices which has been changed.</param>
        private void UpdateSupports(List<WireframeVertex> pVertices)
        {
            // Only vertices that already have support properties are processed. The distinct
            // covering faces of all faces at the vertex are collected, and a vertex with none is
            // skipped.
            foreach (WireframeVertex vertex in pVertices)
            {
                if (vertex.SupportProperties != null)
                {
                    List<WireframeCoveringFace> coveringFaces = new List<WireframeCoveringFace>();
                    foreach (WireframeFace face in vertex.Faces)
                    {
                        if (face.CoveringFace != null)
                        {
                            if (!coveringFaces.Contains(face.CoveringFace))
                            {
                                coveringFaces.Add(face.CoveringFace);
                            }
                        }
                    }

                    if (coveringFaces.Count == 0) continue;

                    // Neighbouring covering faces are compared by their normalized bottom and left
                    // edge directions; a difference longer than 1e-5 marks them as not parallel.
                    // For example, (2,0,0) and (0,3,0) normalize to (1,0,0) and (0,1,0), and the
                    // difference has length about 1.414. Opposite directions also count, since
                    // (1,0,0) minus (-1,0,0) has length 2.
                    bool notParallel = false;
                    for (int i = 1; i < coveringFaces.Count; i++)
                    {
                        WireframeCoveringFace face1 = coveringFaces[i - 1];
                        WireframeCoveringFace face2 = coveringFaces[i];

                        Vect3 e1x = face1.BottomLeft - face1.BottomRight;
                        Vect3 e1z = face1.BottomLeft - face1.TopLeft;

                        Vect3 e2x = face2.BottomLeft - face2.BottomRight;
                        Vect3 e2z = face2.BottomLeft - face2.TopLeft;

                        notParallel |= (e1x.Normalized - e2x.Normalized).Length > 0.00001;
                        notParallel |= (e1z.Normalized - e2z.Normalized).Length > 0.00001;
                    }
                    // If the covering faces disagree in direction, all supports of the vertex are
                    // dropped. Otherwise the supports are rebuilt with the normal of the first
                    // covering face.
                    if (notParallel)
                    {
                        vertex.SupportProperties.Clear();
                    }
                    else
                    {
                        WireframeCoveringFace coveringFace = coveringFaces[0];
                        Vect3 e1z = coveringFace.BottomLeft - coveringFace.TopLeft;
                        Vect3 e1x = coveringFace.BottomLeft - coveringFace.BottomRight;
                        // The normal is the normalized cross product of the bottom and left edge
                        // vectors. With e1x = (1,0,0) and e1z = (0,0,1), it comes out as (0,-1,0).
                        Vect3 norm = e1x.Cross(e1z).Normalized;

                        // The old list is kept aside and the property gets a new list, so the loop
                        // reads the old supports while the new ones are added. Each rebuilt
                        // support keeps its Translate and Type and takes the new normal.
                        List<TelterelStaticSupportProperties> supports = vertex.SupportProperties;
                        vertex.SupportProperties = new List<TelterelStaticSupportProperties>();
                        foreach (TelterelStaticSupportProperties support in supports)
                        {
                            vertex.SupportProperties.Add(new TelterelStaticSupportProperties(vertex, norm, support.Translate, support.Type, true));
                        }
                    }

                    // Whether supports were cleared or rebuilt, the vertex is redrawn and a static
                    // calculation is requested.
                    vertex.InvalidateGraphElement();
                    StaticCalcRequired = true;
                }
            }
        }

        /// <summary>
        /// Force changes without geometry check.
        /// </summary>
        /// <param name="pVertices"></param>
        /// <param name="pOffsets"></param>
        public void MoveVerticesWithoutCheck(List<WireframeVertex> pVertices, Vect3 pOffsets)
        {
            // Every vertex gets the same offset. Compared with MoveVerticesAsRotation, edges only
            // get graph invalidation, covering faces are not flagged, and supports are not
            // touched.
            if (!pVertices.Any()) return;
            mOperationGroup = mOperationGroups.Peek();
            BeginOperation(mOperationGroup);

            //Move cannot be empty at this point
            for (int i = 0; i < pVertices.Count; i++)
            {
                pVertices[i].Coords += pOffsets;
                pVertices[i].InvalidateGeometry();
                pVertices[i].InvalidateGraphElement();

                foreach (var edge in pVertices[i].Edges)
                {
                    edge.InvalidateGraphElement();
                }
                foreach (var face in pVertices[i].Faces)
                {
                    face.InvalidateGeometry(false);
                    face.InvalidateDerivedData();
                    face.InvalidateGraphElement();
                }
            }

            mOperationGroup.QueryExecutor.Invalidate();
            mOperationGroup.QueryExecutor.Update();

            EndOperation(EndOperationTasks.UpdateQueryExecutor);
        }

        /// <summary>
        /// Tries to find an edge using undirected search relating to given start and end vertex.
        /// </summary>
        /// <param name="pStart"></param>
        /// <param name="pEnd"></param>
        /// <returns>EdgeShape or null if not found.</returns>
        public WireframeEdge FindEdgeUndirected(Vect3 pStart, Vect3 pEnd)
        {
            // The search runs in the current operation group.
            return FindEdgeUndirected(pStart, pEnd, mOperationGroup);
        }

        public WireframeEdge FindEdgeUndirected(Vect3 pStart, Vect3 pEnd, WireframeGroup pTargetGroup)
        {
            // Both coordinates must first resolve to vertices of the target group; if either one
            // is missing, there is no edge.
            WireframeVertex startPoint = FindVertex(pStart, pTargetGroup);
            WireframeVertex endpoint = FindVertex(pEnd, pTargetGroup);

            if (startPoint == null || endpoint == null) return null;

            return FindEdgeUndirected(startPoint, endpoint);
        }

        public WireframeEdge FindEdgeUndirected(WireframeVertex pStart, WireframeVertex pEnd)
        {
            // Direction is ignored because OppositeVertex is used. Only edges in pStart's own
            // group count, so an edge joining the same vertices from another group is not
            // returned.
            foreach (var link in pStart.Edges)
            {
                if (link.Group == pStart.Group && link.OppositeVertex(pStart) == pEnd)
                {
                    return link;
                }
            }
            return null;
        }

        /// <summary>
        /// Each edge at pStart is extended into a chain of colinear edges running away from pStart.
        /// On success, edgesFound holds the chain up to pEnd and verticesFound holds only the
        /// vertices in between. For example, with A-B-C colinear and a search from A to C, the
        /// result is [AB, BC] and [B]. A direction that misses pEnd has its lists cleared, so a
        /// false result leaves both lists empty.
        /// </summary>
        public bool FindRunningEdgesUndirected(WireframeVertex pStart, WireframeVertex pEnd, out List<WireframeEdge> edgesFound, out List<WireframeVertex> verticesFound)
        {
            edgesFound = new List<WireframeEdge>();
            verticesFound = new List<WireframeVertex>();
            foreach (WireframeEdge link in pStart.Edges)
            {
                var source = new List<WireframeEdge> { link };
                var usedVerts = new HashSet<WireframeVertex>();
                Utility.getColinearEdgesInDirection(source, link, link.OppositeVertex(pStart), 1, ref usedVerts);

                WireframeVertex v0 = pStart;
                foreach (var edge in source)
                {
                    edgesFound.Add(edge);
                    v0 = edge.OppositeVertex(v0);
                    if (v0 == pEnd)
                    {
                        return true;
                    }
                    verticesFound.Add(v0);
                }
                edgesFound.Clear();
                verticesFound.Clear();
            }
            return false;
        }


        /// <summary>
        /// Add edge to the model. If some element already exists, it returns this one.
        /// </summary>
        /// <param name="pStart"> Starting point of edge.</param>
        /// <param name="pEnd"> End point of edge. </param>
        /// <param name="pCustomId"> Custom ID of edge.</param>
        public WireframeEdge AddEdge(Vect3 pStart, Vect3 pEnd, string pCustomId = null)
        {
            // Zero-length edges are rejected before PreOperation, so no operation has been started
            // when this throws.
            if (pStart.ApproximateEquals(pEnd))
            {
                throw new WireframeArgumentException("Edge with zero length can not be added.");
            }
            PreOperation();
            bool StartExists, EndExists;
            WireframeVertex start = this.AddVertex(pStart, out StartExists, null);
            WireframeVertex end = this.AddVertex(pEnd, out EndExists, null);

            // When neither endpoint existed before, any face on an edge of the start vertex whose
            // plane contains both endpoints is removed. The face list is copied because RemoveFace
            // changes link.Faces.
            if (!StartExists && !EndExists)
            {
                //Check that new edge is not inside existing face
                foreach (var link in start.Edges)
                {
                    foreach (var face in new List<WireframeFace>(link.Faces))
                    {
                        if (face.Plane.ContainsPoint(start.Coords) && face.Plane.ContainsPoint(end.Coords))
                        {
                            RemoveFace(face);
                        }
                    }
                }
            }

            // The vertex overload returns an edge that already exists between the two vertices in
            // the current group instead of creating a duplicate.
            WireframeEdge edge = AddEdge(start, end, pCustomId);

            PostOperation();
            return edge;
        }

        /// <summary>
        /// Adds an edge between two vertices unless one already exists in the current group.
        /// </summary>
        public WireframeEdge AddEdge(WireframeVertex pStart, WireframeVertex pEnd, string pCustomId = null)
        {
            PreOperation();

            WireframeEdge edge;
            bool createEdge = false;

            edge = FindEdgeUndirected(pStart, pEnd);
            // An edge that is found is reused only if it belongs to the current operation group.
            // An edge between the same vertices from another group causes a new edge to be
            // created.
            if (edge == null || edge.Group != mOperationGroup)
            {
                createEdge = true;
            }

            if (createEdge)
            {
                edge = this.CreateEdge(pStart, pEnd, pCustomId);
                AddEdge(edge);
            }

            PostOperation();
            return edge;
        }

        /// <summary>
        /// Adding edge in the current group.
        /// </summary>
        public void AddEdge(WireframeEdge edge)
        {
            AddEdge(edge, OperationGroup);
        }

        public void AddEdge(WireframeEdge edge, WireframeGroup group)
        {
            // Ids must be unique across all elements in ElementLookup. A duplicate throws before
            // any collection or link is changed.
            if (ElementLookup.ContainsKey(edge.CustomId.Id))
            {
                throw new WireframeArgumentException("pEdge.CustomId.Id already exist in the ElementLookup.");
            }
            else
            {
                ElementLookup.Add(edge.CustomId.Id, edge);
            }

            // The edge is linked into the group, mEdges and both endpoint vertices before
            // EdgeAdded is raised, so handlers see it fully connected.
            edge.Group = group;
            mEdges.Add(edge);
            edge.StartVertex.AddEdgeLink(edge);
            edge.EndVertex.AddEdgeLink(edge);

            EdgeAdded?.Invoke(edge);
        }

        /// <summary>
        /// Replace start and end vertex of one edge. Old VertexShapes and EdgeShape must be in the same group.
        /// </summary>
        public void ReplaceEdge(WireframeEdge pEdge, WireframeVertex pNewStart, WireframeVertex pNewEnd)
        {
            // The group check runs only while a debugger is attached. Without one, the same-group
            // rule is not enforced here.
            if (Debugger.IsAttached)
            {
                if (pNewStart.Group != pEdge.Group || pNewEnd.Group != pEdge.Group)
                {
                    throw new WireframeArgumentException("Edge can be replaced only onto vertices from the same group.");
                }
            }

            PreOperation();

            // Every face on the edge is removed first. A copy is iterated because removing a face
            // unlinks it from pEdge.Faces.
            foreach (var face in new List<WireframeFace>(pEdge.Faces))
            {
                RemoveFace(face);
            }

            // Edge links move from the old endpoints to the new ones. The old vertices stay in the
            // model here even if they are left with no edges.
            pEdge.StartVertex.RemoveEdgeLink(pEdge);
            pEdge.EndVertex.RemoveEdgeLink(pEdge);

            pEdge.StartVertex = pNewStart;
            pEdge.EndVertex = pNewEnd;

            pNewStart.AddEdgeLink(pEdge);
            pNewEnd.AddEdgeLink(pEdge);

            EdgeChanged?.Invoke(pEdge);

            // The edge is recorded in ReplacedEdgesInCurrentOperation after its category is
            // invalidated.
            pEdge.InvalidateCategory();
            ReplacedEdgesInCurrentOperation.Add(pEdge);

            PostOperation();
        }

        /// <summary>
        /// Remove edge from the model.
        /// </summary>
        public void RemoveEdge(WireframeEdge edge)
        {
            RemoveEdges(new WireframeEdge[] { edge });
        }

        /// <summary>
        /// Removes edges and delete vertices without merging colinear edges.
        /// </summary>
        public void RemoveEdgesWithoutMergingColinear(WireframeEdge edge)
        {
            RemoveEdgesWithoutMergingColinear(new WireframeEdge[] { edge });
        }

        public void RemoveEdgesWithoutMergingColinear(IEnumerable<WireframeEdge> edges)
        {
            // All edges are removed under the group of the first edge, and no colinear merging
            // follows the removal.
            if (edges.Count() == 0) return;

            PushOperationGroup(edges.First().Group);
            foreach (var edge in edges)
            {
                RemoveEdgeImpl(edge);
            }
            PopOperationGroup();
        }

        /// <summary>
        /// Removes edge(s) and merges any resulting colinear edges.
        /// </summary>
        public void RemoveEdges(IEnumerable<WireframeEdge> edges)
        {
            // Edges are batched by group, and each batch runs with its own group pushed as the
            // operation group.
            foreach (var group in edges.GroupBy(e => e.Group))
            {
                //Removing edges may change elements in other then current operation group.
                //When edges across multiple groups are removed, we need to push and pop group explicitly.
                PushOperationGroup(group.Key);
                RemoveEdgeAndMergeColinearImpl(group);
                PopOperationGroup();
            }
        }


        private void RemoveEdgeAndMergeColinearImpl(IEnumerable<WireframeEdge> edges)
        {
            // Endpoints are gathered before removal so they can be refreshed and checked for
            // merging afterwards. A vertex removed for having no edges left can still be in the
            // set.
            var updatedVerts = new HashSet<WireframeVertex>();
            foreach (WireframeEdge edge in edges)
            {
                updatedVerts.Add(edge.StartVertex);
                updatedVerts.Add(edge.EndVertex);
                RemoveEdgeImpl(edge);
            }

            //Update all affected vertices geometry.
            foreach (var vertex in updatedVerts)
            {
                vertex.InvalidateModelObject();
                vertex.InvalidateGraphElement();
                vertex.InvalidateGeometry();
            }

            //When vertex has two parallel edges, merge them.
            foreach (var vertex in updatedVerts.Where(v => v.EdgeCount == 2))
            {
                if (vertex.Edges.ElementAt(0).IsParallelWith(vertex.Edges.ElementAt(1)))
                {
                    MergeColinearEdgesImpl(vertex.Edges.ElementAt(0), vertex.Edges.ElementAt(1), vertex);
                }
            }
        }

        private void RemoveEdgeImpl(WireframeEdge edge)
        {
            // Edges that are no longer in ElementLookup are skipped. With two faces on the edge,
            // the faces are merged across it. With one face, that face is removed. With no faces,
            // only the edge is removed. The faces are copied to an array before anything changes.
            if (ElementLookup.ContainsKey(edge.CustomId.Id))
            {
                WireframeFace[] faces = edge.Faces.ToArray();
                if (faces.Count() == 2)
                {
                    MergeFacesWhenRemovingEdge(faces[0], faces[1], edge);
                }
                else if (faces.Count() == 1)
                {
                    RemoveFaceCore(faces[0]);
                }
                RemoveEdgeCore(edge);
            }
        }

        private void RemoveEdgeCore(WireframeEdge edge)
        {
            // The group is cleared first. Each endpoint is then unlinked and removed once it has
            // no edges left, and the edge leaves mEdges and the lookup before EdgeRemoved is
            // raised.
            if (!ElementLookup.ContainsKey(edge.CustomId.Id))
            {
                throw new WireframeArgumentException("pEdge.CustomId.Id is not present in the ElementLookup.");
            }
            edge.Group = null;

            edge.StartVertex.RemoveEdgeLink(edge);
            if (edge.StartVertex.EdgeCount == 0)
            {
                RemoveVertexImpl(edge.StartVertex);
            }
            edge.EndVertex.RemoveEdgeLink(edge);
            if (edge.EndVertex.EdgeCount == 0)
            {
                RemoveVertexImpl(edge.EndVertex);
            }

            mEdges.Remove(edge);
            ElementLookup.Remove(edge.CustomId.Id);

            EdgeRemoved?.Invoke(edge);
        }

        /// <summary>
        /// The edge is replaced by two halves that meet at newVertex. Endpoints whose end edges are
        /// not in automatic mode have their reference to the old edge pointed at the half that
        /// touches them.
        /// </summary>
        public void SplitEdgeByVertex(WireframeEdge edge, WireframeVertex newVertex)
        {
            WireframeEdge newEdge0 = CreateEdge(edge.StartVertex, newVertex, null);
            WireframeEdge newEdge1 = CreateEdge(newVertex, edge.EndVertex, null);

            if (!edge.StartVertex.EndEdges.AutomaticMode)
            {
                foreach (WireframeEndEdge endEdge in edge.StartVertex.EndEdges.EndEdges)
                {
                    if (endEdge.Edge == edge)
                    {
                        endEdge.Edge = newEdge0;
                        break;
                    }
                }
            }
            if (!edge.EndVertex.EndEdges.AutomaticMode)
            {
                foreach (WireframeEndEdge endEdge in edge.EndVertex.EndEdges.EndEdges)
                {
                    if (endEdge.Edge == edge)
                    {
                        endEdge.Edge = newEdge1;
                        break;
                    }
                }
            }

            AddEdge(newEdge0);
            AddEdge(newEdge1);

            edge.StartVertex.InvalidateGeometry();
            edge.EndVertex.InvalidateGeometry();

            // Both halves inherit the class, type and mirroring of the edge they replace.
            newEdge0.EdgeClass = edge.EdgeClass;
            newEdge1.EdgeClass = edge.EdgeClass;

            newEdge0.EdgeType = edge.EdgeType;
            newEdge1.EdgeType = edge.EdgeType;

            newEdge0.Mirrored = edge.Mirrored;
            newEdge1.Mirrored = edge.Mirrored;

            // LINQ Reverse buffers the sequence before yielding, so ReplaceFace can change the
            // edge's faces without disturbing this loop.
            foreach (WireframeFace face in edge.Faces.Reverse())
            {
                List<WireframeVertex> verts = face.Verts.ToList();
                int istart = verts.IndexOf(edge.StartVertex);
                int iend = verts.IndexOf(edge.EndVertex);
                // When the endpoints are the first and last vertices, the edge closes the loop and
                // newVertex is appended at the end. Otherwise it is inserted at the larger index,
                // which puts it between them. For [A,B,C,D] and edge B-C this gives [A,B,N,C,D];
                // for edge D-A it gives [A,B,C,D,N].
                if ((istart == 0 && iend == verts.Count - 1) || (iend == 0 && istart == verts.Count - 1))
                {
                    verts.Add(newVertex);
                }
                else if (iend > istart)
                {
                    verts.Insert(iend, newVertex);
                }
                else
                {
                    verts.Insert(istart, newVertex);
                }

                // The old edge is swapped for both halves, which are appended at the end of the
                // list rather than placed in loop order.
                List<WireframeEdge> edges = face.Edges.ToList();
                edges.Remove(edge);
                edges.Add(newEdge1);
                edges.Add(newEdge0);

                ReplaceFace(face, verts, edges);
            }

            // RemoveEdgeCore is used instead of RemoveEdgeImpl because the faces have already been
            // rebuilt without the old edge.
            UpdateCoveringFaces();

            RemoveEdgeCore(edge);
        }

        public WireframeVertex CreateJointNode(Vect3 position, WireframeEdge edgeToSplit)
        {
            // The edge's own group is pushed, so the new vertex and both halves are created in
            // that group, not the current one.
            PushOperationGroup(edgeToSplit.Group);
            WireframeVertex newVertex = CreateVertex(position, null);
            AddVertex(newVertex);
            SplitEdgeByVertex(edgeToSplit, newVertex);
            PopOperationGroup();
            return newVertex;
        }
        #endregion

        #region Defininition of wireframe model functionality


        /// <summary>
        /// Finds face based on founded list of vertices.
        /// </summary>
        /// <param name="pVects">List of vertices.</param>
        /// <returns></returns>
        public WireframeFace FindFace(IEnumerable<Vect3> pVects)
        {
            return FindFace(pVects, mOperationGroup);
        }

        /// <summary>
        /// Faces are scanned linearly. A match requires the same group and face equality against
        /// the coordinate list, and copying to a list means pVects is enumerated only once.
        /// </summary>
        public WireframeFace FindFace(IEnumerable<Vect3> pVects, WireframeGroup pTargetGroup)
        {
            // Make sure we use a list here - designers like to use distinct-query
            // everywhere.
            var lTargetVects = new List<Vect3>(pVects);

            // We iterate over faces, independent on current pOperation group, but we also need to check the groups.
            foreach (var wfFace in this.mFaces)
            {
                if ((wfFace.Group == pTargetGroup) && (wfFace.Equals(lTargetVects)))
                {
                    return wfFace;
                }
            }

            return null;
        }

        public WireframeFace FindFace(IEnumerable<LineSegment3> pSegments)
        {
            return FindFace(pSegments, mOperationGroup);
        }

        public WireframeFace FindFace(IEnumerable<LineSegment3> pSegments, WireframeGroup pTargetGroup)
        {
            // Make sure we use a list here - designers like to use distinct-query
            // everywhere.
            var lTargetSegments = new List<LineSegment3>(pSegments);

            // We iterate over faces, independent on current pOperation group, but we also need to check the groups.
            foreach (var wfFace in this.mFaces)
            {
                if (wfFace.Group == pTargetGroup && wfFace.Equals(lTargetSegments))
                {
                    return wfFace;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds face based on founded list of vertices.
        /// </summary>
        public WireframeFace FindFace(IEnumerable<WireframeVertex> pVerts)
        {
            return FindFace(pVerts, mOperationGroup);
        }

        /// <summary>
        /// Finds face based on founded list of vertices.
        /// </summary>
        public WireframeFace FindFace(IEnumerable<WireframeVertex> pVerts, WireframeGroup pTargetGroup)
        {
            // Vertices are compared by their coordinates, not by identity.
            var lTargetVects = new List<Vect3>();
            foreach (var v in pVerts)
            {
                lTargetVects.Add(v.Coords);
            }

            return this.FindFace(lTargetVects, pTargetGroup);
        }

        /// <summary>
        /// Determines whether the wireframe contains a specific face.
        /// </summary>
        /// <param name="pFace">The face to check.</param>
        /// <returns><see langword="true"/> if the wireframe contains the face, <see langword="false"/> otherwise.</returns>
        public bool ContainsFace(WireframeFace pFace)
        {
            return this.mFaces.Contains(pFace);
        }

        /// <summary>
        /// Adds a face given by its corner points, creating missing vertices and edges.
        /// </summary>
        public WireframeFace AddFace(IEnumerable<Vect3> pVects, string pCustomId = null)
        {
            PreOperation();

            // An existing face in the current group is returned unchanged. Otherwise vertices come
            // from AddVertex, and each consecutive pair, including last to first, gets an existing
            // or new edge. For P0, P1, P2 the edges are P0P1, P1P2 and P2P0.
            WireframeFace face = this.FindFace(pVects);
            if (face == null)
            {
                List<WireframeVertex> vertices = new List<WireframeVertex>();
                foreach (var vertex in pVects)
                {
                    vertices.Add(this.AddVertex(vertex, null));
                }

                List<WireframeEdge> edges = new List<WireframeEdge>();
                for (int i = 0; i < vertices.Count; ++i)
                {
                    WireframeEdge edge = this.FindEdgeUndirected(vertices[i].Coords, vertices[(i == vertices.Count - 1) ? 0 : (i + 1)].Coords);
                    if (edge == null)
                    {
                        edge = this.AddEdge(vertices[i].Coords, vertices[(i == vertices.Count - 1) ? 0 : (i + 1)].Coords);
                    }
                    edges.Add(edge);
                }

                face = this.CreateFace(vertices, edges, pCustomId);
                AddFace(face);
            }
            PostOperation();
            return face;
        }

        /// <summary>
        /// Adding face to the model.  If some element already exists, it returns this one.
        /// </summary>
        public WireframeFace AddFace(IEnumerable<WireframeVertex> pVertices, string pCustomId = null)
        {
            PreOperation();

            WireframeFace face = this.FindFace(pVertices);
            // A face found in another group does not count, and a new one is built in the current
            // group.
            if (face == null || face.Group != mOperationGroup)
            {
                face = AddFaceCore(pVertices, pCustomId);
            }

            PostOperation();

            return face;
        }

        private WireframeFace AddFaceCore(IEnumerable<WireframeVertex> pVertices, string pCustomId = null)
        {
            PreOperation();

            // Every vertex must already belong to the model, otherwise the method throws.
            foreach (var vertex in pVertices)
            {
                if (!this.mVerts.Contains(vertex))
                {
                    throw new WireframeArgumentException("Vertex not found.");
                }
            }

            List<WireframeVertex> wireframeFaceVertices = new List<WireframeVertex>(pVertices);
            List<WireframeEdge> edges = new List<WireframeEdge>();
            for (int i = 0; i < wireframeFaceVertices.Count; ++i)
            {
                List<WireframeEdge> colinearEdgesInBetween;
                List<WireframeVertex> colinearVerticesInBetween;

                // Between each pair of consecutive corners, an existing chain of colinear edges is
                // used if there is one; otherwise one direct edge is added. The wrap-around index
                // reads the list's current count, which grows as vertices are inserted.
                if (!FindRunningEdgesUndirected(wireframeFaceVertices[i], wireframeFaceVertices[(i == wireframeFaceVertices.Count - 1) ? 0 : i + 1], out colinearEdgesInBetween, out colinearVerticesInBetween))
                {
                    colinearEdgesInBetween.Add(AddEdge(wireframeFaceVertices[i], wireframeFaceVertices[(i == wireframeFaceVertices.Count - 1) ? 0 : i + 1]));
                }
                edges.AddRange(colinearEdgesInBetween);

                // Intermediate chain vertices are inserted into the loop and i skips over them.
                // For example, [A,C,D] with chain A-B-C becomes [A,B,C,D], i moves to 1, and the
                // next pair is C-D.
                if (colinearVerticesInBetween.Count > 0)
                {
                    wireframeFaceVertices.InsertRange(i + 1, colinearVerticesInBetween);
                    i += colinearVerticesInBetween.Count;
                }
            }
            WireframeFace wireframeFace = this.CreateFace(wireframeFaceVertices, edges, pCustomId);

            AddFace(wireframeFace);

            PostOperation();
            return wireframeFace;
        }

        /// <summary>
        /// Use this method when all the edges already exist (typically when loading existing data).
        /// </summary>
        /// <param name="pVertices">List of vertices</param>
        /// <param name="pMerge">Set true for interactive use to merge auxiliary edges.</param>
        /// <param name="pCustomId">Left empty is fine.</param>
        /// <returns>The newly created face.</returns>
        internal WireframeFace AddFaceOnExistingEdges(IEnumerable<WireframeVertex> pVertices, bool pMerge, string pCustomId = null)
        {
            PreOperation();

            // Every vertex must already be in the model. Each consecutive pair, including the
            // wrap-around, goes through the vertex AddEdge, which reuses an edge of the current
            // group or creates one.
            if (pVertices.Any(vx => !this.mVerts.Contains(vx)))
            {
                throw new WireframeArgumentException("Vertex not found.");
            }

            var verts = new List<WireframeVertex>(pVertices);
            var edges = verts.Select((t, i) => AddEdge(t, verts[(i == verts.Count - 1) ? 0 : i + 1])).ToList();
            WireframeFace wireframeFace = CreateFace(pVertices, edges, pCustomId);
            AddFace(wireframeFace);

            PostOperation();
            return wireframeFace;
        }

        /// <summary>
        /// Adding face to the actual group.
        /// </summary>
        public void AddFace(WireframeFace face)
        {
            AddFace(face, OperationGroup);
        }

        public void AddFace(WireframeFace face, WireframeGroup group)
        {
            // Face ids share the same uniqueness rule as other elements. Links are made once per
            // distinct vertex and edge, so a vertex that repeats in the loop is linked only once.
            if (ElementLookup.ContainsKey(face.CustomId.Id))
            {
                throw new WireframeArgumentException("pVertex.CustomId.Id already exist in the ElementLookup.");
            }
            else
            {
                ElementLookup.Add(face.CustomId.Id, face);
            }

            face.Group = group;
            mFaces.Add(face);
            foreach (var vertex in face.Verts.Distinct())
            {
                vertex.AddFaceLink(face);
            }
            foreach (var edge in face.Edges.Distinct())
            {
                edge.AddFaceLink(face);
            }

            FaceAdded?.Invoke(face);
        }

        /// <summary>
        /// Remove face from the model.
        /// </summary>
        public void RemoveFace(WireframeFace face)
        {
            RemoveFaces(new WireframeFace[] { face });
        }

        public void RemoveFaces(IEnumerable<WireframeFace> faces)
        {
            // Covering faces are updated once after all removals. RemoveFaceCore goes straight to
            // RemoveFacesCore and skips this update.
            RemoveFacesCore(faces);
            UpdateCoveringFaces();
        }

        private void RemoveFaceCore(WireframeFace face)
        {
            RemoveFacesCore(new WireframeFace[] { face });
        }

        private void RemoveFacesCore(IEnumerable<WireframeFace> faces)
        {
            foreach (WireframeFace face in faces)
            {
                // Faces that are not in the lookup are skipped. A removed face is unlinked from
                // its vertices and edges, its edges' model objects are invalidated, and it is then
                // detached with an empty infill group, no covering face and no group before
                // FaceRemoved is raised.
                if (!ElementLookup.ContainsKey(face.CustomId.Id))
                {
                    continue;
                }
                face.InfillGrid.Clear();

                foreach (var vertex in face.Verts.Distinct())
                {
                    vertex.RemoveFaceLink(face);
                }

                foreach (var edge in face.Edges.Distinct())
                {
                    edge.RemoveFaceLink(face);
                    edge.InvalidateModelObject();
                }
                mFaces.Remove(face);
                ElementLookup.Remove(face.CustomId.Id);
                face.InfillGrid = new WireframeInfillGroup(this, null);
                face.CoveringFace = null;
                face.Group = null;
                FaceRemoved?.Invoke(face);
            }
        }

        public WireframeEdge CreateEdgeAndSplitFace(Vect3 posStart, Vect3 posEnd, WireframeFace splitFace)
        {
            // Missing endpoints are created by splitting one of splitFace's edges, and null is
            // returned if that fails. The face that actually gets split is the first face shared
            // by both vertices; when there is none, the edge is added without splitting anything.
            WireframeVertex startVertex = Utility.FindVertex(OperationGroup.Verts, posStart);
            if (startVertex == null)
            {
                startVertex = CreateVertexAndSplitExistingEdge(posStart, splitFace.Edges);
            }
            if (startVertex == null)
            {
                return null;
            }

            WireframeVertex endVertex = Utility.FindVertex(OperationGroup.Verts, posEnd);
            if (endVertex == null)
            {
                endVertex = CreateVertexAndSplitExistingEdge(posEnd, splitFace.Edges);
            }
            if (endVertex == null)
            {
                return null;
            }

            // Find the face shared by both vertices.
            var intersectedFace = startVertex.Faces.Intersect(endVertex.Faces).FirstOrDefault();

            return CreateEdgeAndSplitFace(startVertex, endVertex, intersectedFace);
        }

        public WireframeEdge CreateEdgeAndSplitFace(WireframeVertex startVertex, WireframeVertex endVertex, WireframeFace splittedFace)
        {
            // Both endpoints stop being joint nodes and switch their end edges to automatic mode.
            // The new edge is already added when the split is tried, so a failed split returns
            // null after the edge has been added.
            startVertex.IsJointNode = false;
            endVertex.IsJointNode = false;
            startVertex.EndEdges.AutomaticMode = true;
            endVertex.EndEdges.AutomaticMode = true;

            WireframeEdge newEdge = CreateEdge(startVertex, endVertex, null);
            AddEdge(newEdge);
            if (splittedFace != null)
            {
                if (!this.SplitFaceByEdge(splittedFace, newEdge))
                {
                    return null;
                }
            }

            startVertex.InvalidateGeometry();
            endVertex.InvalidateGeometry();
            return newEdge;
        }

        private bool SplitFaceByEdge(WireframeFace splittedFace, WireframeEdge edge)
        {
            // If either endpoint is missing from the face, the swap always leaves -1 in iStart, so
            // the check below catches both cases.
            List<WireframeVertex> pickedVertices = splittedFace.Verts.ToList();
            int iStart = pickedVertices.IndexOf(edge.StartVertex);
            int iEnd = pickedVertices.IndexOf(edge.EndVertex);
            if (iEnd < iStart)
            {
                int swap = iStart;
                iStart = iEnd;
                iEnd = swap;
            }
            if (iStart == -1 || iEnd == -1)
            {
                return false;
            }

            // Handle split into two parts with the common part as additional edge between vertices.
            List<WireframeVertex> oldVertices = pickedVertices.GetRange(iStart, iEnd - iStart + 1);
            pickedVertices.RemoveRange(iStart + 1, iEnd - iStart - 1);

            // Find edges.
            var possibleEdgesForSplittedFace = splittedFace.Edges.ToList();
            // The new edge is added to the candidate edges so that both contours can close through
            // it.
            possibleEdgesForSplittedFace.Add(edge);
            List<WireframeEdge> oldEdges = CollectContourEdgesDuringSplitFace(oldVertices, possibleEdgesForSplittedFace);
            List<WireframeEdge> pickedEdges = CollectContourEdgesDuringSplitFace(pickedVertices, possibleEdgesForSplittedFace);

            // Create new faces with proper properties.
            WireframeFace picked = CreateFace(pickedVertices, pickedEdges, null);
            WireframeFace old = CreateFace(oldVertices, oldEdges, null);
            // Both parts copy the infill class and block face id. The infill type is copied only
            // where CanApplyInfillType accepts it and is otherwise left null.
            picked.InfillClass = splittedFace.InfillClass;
            old.InfillClass = splittedFace.InfillClass;
            picked.InfillType = picked.CanApplyInfillType(splittedFace.InfillType) ? splittedFace.InfillType : null;
            old.InfillType = old.CanApplyInfillType(splittedFace.InfillType) ? splittedFace.InfillType : null;
            picked.BlockFaceID = splittedFace.BlockFaceID;
            old.BlockFaceID = splittedFace.BlockFaceID;

            picked.UpdateInfillFramework();
            old.UpdateInfillFramework();

            AddFace(picked);
            picked.InvalidateEdgesTypeAround();

            AddFace(old);
            old.InvalidateEdgesTypeAround();

            // The original face is removed last, through RemoveFace, which also updates covering
            // faces.
            RemoveFace(splittedFace);
            return true;
        }

        private List<WireframeEdge> CollectContourEdgesDuringSplitFace(List<WireframeVertex> vertices, IEnumerable<WireframeEdge> possibleEdges)
        {
            List<WireframeEdge> edges = new List<WireframeEdge>();

            // The walk starts with the closing pair from the last vertex to the first. Each pair
            // takes the first candidate edge joining it in either direction, and pairs without a
            // match are skipped, so the result can have fewer edges than vertices. For [B,C,D] the
            // pairs are D-B, B-C and C-D.
            WireframeVertex previousVertex = vertices.Last();
            foreach (var vert in vertices)
            {
                WireframeEdge edge = possibleEdges.FirstOrDefault(ed => (ed.StartVertex == previousVertex && ed.EndVertex == vert) || (ed.StartVertex == vert && ed.EndVertex == previousVertex));
                if (edge != null)
                {
                    edges.Add(edge);
                }
                previousVertex = vert;
            }

            return edges;
        }

        #endregion
    }
}
