/*
 * Builds a grid that links covering faces, then numbers wireframe vertices into rows and columns
 * that stay aligned across neighboring faces. GetCoveringFaceGrid calls GetContours on each
 * non-sash covering face to find its boundary edges and the covering face behind each one. It
 * links the two faces' nodes through a grid edge that collects the shared vertices. NumberElements
 * projects each face's vertices into that face's 2D frame and buckets them into Lines by y and
 * Columns by x. HorizontalMergeNumbering and VerticalMergeNumbering then start from one node and
 * walk neighbors depth-first, splicing each neighbor's lines or columns into one grouped list that
 * every reached node ends up sharing. NumberElements must run on every reachable node before a
 * merge starts, because the merges index the neighbors' Lines and Columns.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework3D.Geometry.Numbering
{
    public class WireframeCoveringFaceGridNode
    {
        public WireframeCoveringFace CoveringFace { get; private set; }
        /// <summary>
        /// Grid edges touching this node; each edge is listed in both of its nodes' Neighbors, and
        /// a pair of nodes gets at most one edge.
        /// </summary>
        public List<WireframeCoveringFaceGridEdge> Neighbors { get; private set; } = new List<WireframeCoveringFaceGridEdge>();
        /// <summary>
        /// Filled by NumberElements: groups of vertices with close heights in the face's 2D frame,
        /// ordered from lowest to highest y.
        /// </summary>
        public List<List<WireframeVertex>> Lines { get; private set; } = new List<List<WireframeVertex>>();
        /// <summary>
        /// Filled by NumberElements: groups of vertices with close x in the face's 2D frame,
        /// ordered from smallest to largest x.
        /// </summary>
        public List<List<WireframeVertex>> Columns { get; private set; } = new List<List<WireframeVertex>>();
        /// <summary>
        /// Null until a horizontal merge reaches this node, so null means not yet visited;
        /// afterwards it is the same list object as the parent's, shared by every node merged into
        /// it.
        /// </summary>
        public List<List<WireframeVertex>> GroupedLines { get; private set; } = null;
        /// <summary>
        /// Null until a vertical merge reaches this node; afterwards it is the list shared with the
        /// parent, exactly as GroupedLines is for rows.
        /// </summary>
        public List<List<WireframeVertex>> GroupedColumns { get; private set; } = null;

        /// <summary>
        /// Private: nodes are created only inside GetCoveringFaceGrid, which keeps one node per
        /// covering face through its dictionary.
        /// </summary>
        private WireframeCoveringFaceGridNode(WireframeCoveringFace coveringFace)
        {
            CoveringFace = coveringFace;
        }


        /// <summary>
        /// list of list of halfedges that form cycles
        /// </summary>
        public static List<List<Tuple<WireframeEdge, WireframeCoveringFace>>> GetContours(WireframeCoveringFace coveringFace)
        {
            List<List<Tuple<WireframeEdge, WireframeCoveringFace>>> result
                = new List<List<Tuple<WireframeEdge, WireframeCoveringFace>>>();

            // An edge is on the boundary when only one face uses it or its two faces lie in
            // different covering faces; edges shared by two faces of this covering face are
            // interior and skipped. The FacesCount check short-circuits, so SecondFace is not read
            // on single-face edges.
            List<WireframeEdge> externalEdges = new List<WireframeEdge>();
            foreach (WireframeEdge edge in coveringFace.Edges)
            {
                if (edge.FacesCount == 1 || edge.FirstFace.CoveringFace != edge.SecondFace.CoveringFace)
                {
                    externalEdges.Add(edge);
                }
            }

            // Each pass removes one closed loop of boundary edges, so a face with holes or several
            // separate outlines yields several contours.
            while (externalEdges.Count > 0)
            {
                List<Tuple<WireframeEdge, WireframeCoveringFace>> closedContour = new List<Tuple<WireframeEdge, WireframeCoveringFace>>();
                WireframeEdge startEdge = externalEdges.First();
                WireframeCoveringFace linkedFace = null;
                // The linked face is whichever side's covering face differs from this one; it
                // stays null on a boundary edge that has a single face.
                if (startEdge.FirstFace != null && startEdge.FirstFace.CoveringFace != coveringFace)
                {
                    linkedFace = startEdge.FirstFace.CoveringFace;
                }
                else if (startEdge.SecondFace != null && startEdge.SecondFace.CoveringFace != coveringFace)
                {
                    linkedFace = startEdge.SecondFace.CoveringFace;
                }
                closedContour.Add(new Tuple<WireframeEdge, WireframeCoveringFace>(startEdge, linkedFace));
                WireframeEdge current = startEdge;
                externalEdges.Remove(startEdge);
                // The first step follows the start edge's EndVertex; edges are not assumed to
                // share an orientation, so a match on either end of the candidate counts.
                WireframeEdge next = externalEdges.Find((e) => e.StartVertex == current.EndVertex
                        || e.EndVertex == current.EndVertex);

                // The walk ends when the chosen edge touches the start edge's StartVertex, meaning
                // the loop has come back; that closing edge is added after the loop. Each Find is
                // expected to return a remaining edge, so the walk expects every contour to be
                // closed.
                while (next.StartVertex != startEdge.StartVertex
                        && next.EndVertex != startEdge.StartVertex)
                {
                    linkedFace = null;
                    if (next.FirstFace != null && next.FirstFace.CoveringFace != coveringFace)
                    {
                        linkedFace = next.FirstFace.CoveringFace;
                    }
                    else if (next.SecondFace != null && next.SecondFace.CoveringFace != coveringFace)
                    {
                        linkedFace = next.SecondFace.CoveringFace;
                    }
                    closedContour.Add(new Tuple<WireframeEdge, WireframeCoveringFace>(next, linkedFace));
                    externalEdges.Remove(next);
                    current = next;
                    // Later steps accept an edge touching either end of current, because an edge
                    // reached through its EndVertex continues from its StartVertex. Example:
                    // A(1→2), B(3→2), C(3→4), D(4→1) walks A, B, C and stops at D, which touches
                    // vertex 1.
                    next = externalEdges.Find((e) => e.StartVertex == current.EndVertex
                        || e.EndVertex == current.EndVertex
                        || e.StartVertex == current.StartVertex
                        || e.EndVertex == current.StartVertex);
                }

                linkedFace = null;
                if (next.FirstFace != null && next.FirstFace.CoveringFace != coveringFace)
                {
                    linkedFace = next.FirstFace.CoveringFace;
                }
                else if (next.SecondFace != null && next.SecondFace.CoveringFace != coveringFace)
                {
                    linkedFace = next.SecondFace.CoveringFace;
                }
                closedContour.Add(new Tuple<WireframeEdge, WireframeCoveringFace>(next, linkedFace));

                externalEdges.Remove(next);

                result.Add(closedContour);
            }

            return result;
        }

        /// <summary>
        /// Returns a grid whose nodes are covering faces and whose edges join faces that share
        /// contour edges; each grid edge's Vertices holds the endpoints of every shared wireframe
        /// edge, collected from both sides.
        /// </summary>
        public static WireframeCoveringFaceGrid GetCoveringFaceGrid(WireframeModel wireframe)
        {
            WireframeCoveringFaceGrid result = new WireframeCoveringFaceGrid();
            Dictionary<WireframeCoveringFace, WireframeCoveringFaceGridNode> linkDict
                = new Dictionary<WireframeCoveringFace, WireframeCoveringFaceGridNode>();

            // covering faces, excluding sash faces
            var faces = wireframe.CoveringFaces
                .Where((cf) => !(cf.Faces.First().Group is WireframeSash))
                .ToList();

            // All nodes are created before any linking, so the next loop finds them regardless of
            // face order.
            foreach (var face in faces)
            {
                WireframeCoveringFaceGridNode node = new WireframeCoveringFaceGridNode(face);
                linkDict[face] = node;
                result.Nodes.Add(node);
            }

            foreach (var face in faces)
            {
                WireframeCoveringFaceGridNode faceNode = linkDict[face];
                List<List<Tuple<WireframeEdge, WireframeCoveringFace>>> contours = GetContours(face);
                foreach (List<Tuple<WireframeEdge, WireframeCoveringFace>> contour in contours)
                {
                    foreach (Tuple<WireframeEdge, WireframeCoveringFace> contourEdge in contour)
                    {
                        if (contourEdge.Item2 != null)
                        {
                            WireframeCoveringFaceGridNode linkedfaceNode;

                            // A linked covering face that was filtered out, such as one whose
                            // first face belongs to a WireframeSash, gets its node here; its own
                            // contours are never scanned, so its only links are to the faces
                            // listed above.
                            if (!linkDict.ContainsKey(contourEdge.Item2))
                            {
                                linkedfaceNode = new WireframeCoveringFaceGridNode(contourEdge.Item2);
                                result.Nodes.Add(linkedfaceNode);
                                linkDict[contourEdge.Item2] = linkedfaceNode;
                            }
                            else
                            {
                                linkedfaceNode = linkDict[contourEdge.Item2];
                            }

                            // check if they have already been linked
                            WireframeCoveringFaceGridEdge edge = faceNode.Neighbors.Find((e)
                                => (e.FirstNode == linkedfaceNode && e.SecondNode == faceNode)
                                || (e.FirstNode == faceNode && e.SecondNode == linkedfaceNode));

                            // if they haven't already been linked create new link
                            if (edge == null)
                            {
                                edge = new WireframeCoveringFaceGridEdge(faceNode, linkedfaceNode);
                                result.Edges.Add(edge);

                                faceNode.Neighbors.Add(edge);
                                linkedfaceNode.Neighbors.Add(edge);
                            }

                            // Both endpoints are added for every contour edge on both faces'
                            // passes, so a vertex shared by consecutive edges appears several
                            // times; the merge code only tests membership.
                            edge.Vertices.Add(contourEdge.Item1.StartVertex);
                            edge.Vertices.Add(contourEdge.Item1.EndVertex);
                        }
                    }
                }
            }

            return result;
        }

        internal void NumberElements()
        {
            // Transform2Dto3D maps the face's 2D frame into 3D, so its inverse brings the vertices
            // back into that plane, where x and y can be compared across the face.
            Matrix4x4 inverseTransform = CoveringFace.Transform2Dto3D.Inverse;
            Dictionary<WireframeVertex, Vect3> transformedVertices = new Dictionary<WireframeVertex, Vect3>();
            foreach (WireframeVertex vertex in CoveringFace.Vertices)
            {
                transformedVertices[vertex] = inverseTransform.AffineTransform(vertex.Coords);
            }

            // compute lines, ordered by height
            // sorted list raises exception when Key already exists
            // we need to define a comparer to avoid this
            SortedList<double, WireframeVertex> sortedTransformedVertices
                = new SortedList<double, WireframeVertex>(new DuplicateKeyComparer<double>());
            foreach (var pair in transformedVertices)
            {
                sortedTransformedVertices.Add(pair.Value.y, pair.Key);
            }
            // Starting at double.MinValue makes the first vertex always open a line.
            double currentLineHeight = double.MinValue;
            List<WireframeVertex> currentLine = null;

            foreach (var pair in sortedTransformedVertices)
            {
                // A new line starts when a vertex is more than 0.00999 above the first vertex of
                // the current line, not the previous vertex, so a line spans at most that much;
                // heights 0, 0.005, 0.012 give the lines {0, 0.005} and {0.012}.
                if (pair.Key - currentLineHeight > 0.00999)
                {
                    currentLine = new List<WireframeVertex>();
                    Lines.Add(currentLine);
                    currentLineHeight = pair.Key;
                }
                currentLine.Add(pair.Value);
            }

            // compute columns, ordered from left to right
            // sorted list raises exception when Key already exists
            // we need to define a comparer to avoid this
            SortedList<double, WireframeVertex> sortedTransformedVertices2
                = new SortedList<double, WireframeVertex>(new DuplicateKeyComparer<double>());
            foreach (var pair in transformedVertices)
            {
                sortedTransformedVertices2.Add(pair.Value.x, pair.Key);
            }
            double currentColumnWidth = double.MinValue;
            List<WireframeVertex> currentColumn = null;

            foreach (var pair in sortedTransformedVertices2)
            {
                // The same bucketing is done on x: columns run left to right, and each spans at
                // most 0.00999 from its first vertex.
                if (pair.Key - currentColumnWidth > 0.00999)
                {
                    currentColumn = new List<WireframeVertex>();
                    Columns.Add(currentColumn);
                    currentColumnWidth = pair.Key;
                }
                currentColumn.Add(pair.Value);
            }
        }

        /// <summary>
        /// Entry point on the root node. Copying Lines marks the root visited and seeds the shared
        /// grouped list. The inner lists are the root's own Lines objects, not copies, so later
        /// merges add vertices to them.
        /// </summary>
        internal void HorizontalMergeNumbering()
        {
            GroupedLines = new List<List<WireframeVertex>>(Lines);
            HorizontalNeighborMergeNumbering();
        }


        /// <summary>
        /// Merge numbering must be launched from parent element. Otherwise first element would have been numbered twice.
        /// </summary>
        internal void HorizontalNeighborMergeNumbering()
        {
            // first we handle vertical edges merges
            foreach (var edge in Neighbors)
            {
                // Neighbors across vertical edges are merged before those across horizontal edges.
                // A neighbor whose GroupedLines is already set has been merged and is skipped,
                // which ends the recursion on cycles.
                if (edge.Orientation == EdgeOrientation.Vertical)
                {
                    WireframeCoveringFaceGridNode neighbor = edge.FirstNode != this ? edge.FirstNode : edge.SecondNode;
                    if (neighbor.GroupedLines == null)
                    {
                        // The neighbor splices its lines into this node's grouped list first and
                        // then continues from itself, so the walk is depth-first.
                        neighbor.RecursiveHorizontalMergeNumbering(this, edge);
                        neighbor.HorizontalNeighborMergeNumbering();
                    }
                }
            }

            // then we handle horizontal edges merges
            foreach (var edge in Neighbors)
            {
                if (edge.Orientation == EdgeOrientation.Horizontal)
                {
                    WireframeCoveringFaceGridNode neighbor = edge.FirstNode != this ? edge.FirstNode : edge.SecondNode;
                    if (neighbor.GroupedLines == null)
                    {
                        neighbor.RecursiveHorizontalMergeNumbering(this, edge);
                        neighbor.HorizontalNeighborMergeNumbering();
                    }
                }
            }
        }

        /// <summary>
        /// Splices this node's Lines into parent.GroupedLines along the shared grid edge. Parent
        /// groups and own lines that touch the edge are paired by order, the n-th with the n-th,
        /// without checking that they hold the same vertex. Own lines between matches are inserted
        /// before the matched group, and own lines after the last match are appended.
        /// </summary>
        internal void RecursiveHorizontalMergeNumbering(WireframeCoveringFaceGridNode parent, WireframeCoveringFaceGridEdge edge)
        {
            // we go thru both linked grids in order to merge lines one by one
            int parentOwnLinesIndex = 0;
            int parentGroupedLineIndex = 0;
            // The first parent group containing any edge vertex is the anchor; indexing throws if
            // no group contains one, so the edge must touch the parent's grouped lines.
            List<WireframeVertex> group = parent.GroupedLines[parentGroupedLineIndex];
            WireframeVertex currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
            while (currentParentEdgeVertex == null)
            {
                parentGroupedLineIndex++;
                group = parent.GroupedLines[parentGroupedLineIndex];
                currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
            }

            List<WireframeVertex> lines = Lines[parentOwnLinesIndex];
            currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => lines.Contains(e));
            // Own lines below the first one touching the edge have no partner, so each is inserted
            // ahead of the anchor group, which moves the anchor's index up by one.
            while (currentParentEdgeVertex == null)
            {
                parent.GroupedLines.Insert(parentGroupedLineIndex, lines);
                parentGroupedLineIndex++;
                parentOwnLinesIndex++;
                lines = Lines[parentOwnLinesIndex];
                currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => lines.Contains(e));
            }

            // Example: parent groups G0{a}, G1{b,e1}, G2{c,e2} and own lines L0{x}, L1{e1,y},
            // L2{z}, L3{e2,w}, L4{v}, with edge vertices e1 and e2, give G0, L0, G1+y, L2, G2+w
            // and a copy of L4.
            foreach (var vertex in Lines[parentOwnLinesIndex])
            {
                if (!group.Contains(vertex))
                {
                    group.Add(vertex);
                }
            }
            // Past the anchor, every later parent group touching the edge is matched to the next
            // own line that touches it.
            parentGroupedLineIndex++;

            // we try to find neighbor grid edge in group
            // if exist go to next parent gropued line
            // if not add line to group
            for (; parentGroupedLineIndex < parent.GroupedLines.Count; parentGroupedLineIndex++)
            {
                group = parent.GroupedLines[parentGroupedLineIndex];
                currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
                // Groups that do not touch the edge are skipped, but the scan stops at the last
                // group; if that group does not touch the edge either, nothing is merged for it.
                while (currentParentEdgeVertex == null && parentGroupedLineIndex + 1 < parent.GroupedLines.Count)
                {
                    parentGroupedLineIndex++;
                    group = parent.GroupedLines[parentGroupedLineIndex];
                    currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
                }

                // if the line has been found merge it into the group
                if (currentParentEdgeVertex != null)
                {
                    // Own lines between the previous match and this one are inserted before the
                    // matched group. Indexing Lines expects another own line touching the edge for
                    // each further matched group.
                    parentOwnLinesIndex++;
                    int previousParentOwnLinesIndex = parentOwnLinesIndex;
                    lines = Lines[parentOwnLinesIndex];
                    currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => lines.Contains(e));
                    while (currentParentEdgeVertex == null)
                    {
                        parentOwnLinesIndex++;
                        lines = Lines[parentOwnLinesIndex];
                        currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => lines.Contains(e));
                    }

                    int i = previousParentOwnLinesIndex;
                    while (i < parentOwnLinesIndex)
                    {
                        parent.GroupedLines.Insert(parentGroupedLineIndex, Lines[i]);
                        i++;
                        parentGroupedLineIndex++;
                    }

                    foreach (var vertex in Lines[parentOwnLinesIndex])
                    {
                        if (!group.Contains(vertex))
                        {
                            group.Add(vertex);
                        }
                    }
                }
            }
            // Own lines past the last matched one are appended after all parent groups, as copies.
            parentOwnLinesIndex++;
            // insert all lines that remain into group, no mathcing found for them
            for (; parentOwnLinesIndex < Lines.Count; parentOwnLinesIndex++)
            {
                parent.GroupedLines.Add(new List<WireframeVertex>(Lines[parentOwnLinesIndex]));
            }
            // From here this node shares the parent's list, which also marks it visited.
            GroupedLines = parent.GroupedLines;
        }

        /// <summary>
        /// Vertical counterpart of HorizontalMergeNumbering: run on the root, it seeds the shared
        /// list from Columns.
        /// </summary>
        internal void VerticalMergeNumbering()
        {
            GroupedColumns = new List<List<WireframeVertex>>(Columns);
            VerticalNeighborMergeNumbering();            
        }

        /// <summary>
        /// Horizontal edges are merged first here, the reverse of HorizontalNeighborMergeNumbering.
        /// A non-null GroupedColumns marks a neighbor as already visited.
        /// </summary>
        internal void VerticalNeighborMergeNumbering()
        {
            // first we handle horizontal edges merges
            foreach (var edge in Neighbors)
            {
                if (edge.Orientation == EdgeOrientation.Horizontal)
                {
                    WireframeCoveringFaceGridNode neighbor = edge.FirstNode != this ? edge.FirstNode : edge.SecondNode;
                    if (neighbor.GroupedColumns == null)
                    {
                        neighbor.RecursiveVerticalNeighborMergeNumbering(this, edge);
                        neighbor.VerticalNeighborMergeNumbering();
                    }
                }
            }

            // then we handle vertical edges merges
            foreach (var edge in Neighbors)
            {
                if (edge.Orientation == EdgeOrientation.Vertical)
                {
                    WireframeCoveringFaceGridNode neighbor = edge.FirstNode != this ? edge.FirstNode : edge.SecondNode;
                    if (neighbor.GroupedColumns == null)
                    {
                        neighbor.RecursiveVerticalNeighborMergeNumbering(this, edge);
                        neighbor.VerticalNeighborMergeNumbering();
                    }
                }
            }
        }

        /// <summary>
        /// Same splice as RecursiveHorizontalMergeNumbering, applied to columns. The n-th parent
        /// column group touching the edge is paired with the n-th own column touching it. Unmatched
        /// columns before a match are inserted ahead of its group, and those after the last match
        /// are appended.
        /// </summary>
        internal void RecursiveVerticalNeighborMergeNumbering(WireframeCoveringFaceGridNode parent, WireframeCoveringFaceGridEdge edge)
        {
            // we go thru both linked grids in order to merge lines one by one
            int parentOwnLinesIndex = 0;
            int parentGroupedLineIndex = 0;
            List<WireframeVertex> group = parent.GroupedColumns[parentGroupedLineIndex];
            WireframeVertex currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
            while (currentParentEdgeVertex == null)
            {
                parentGroupedLineIndex++;
                group = parent.GroupedColumns[parentGroupedLineIndex];
                currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
            }

            // Own columns left of the first one touching the edge are inserted ahead of the anchor
            // group.
            List<WireframeVertex> columns = Columns[parentOwnLinesIndex];
            currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => columns.Contains(e));
            while (currentParentEdgeVertex == null)
            {
                parent.GroupedColumns.Insert(parentGroupedLineIndex, columns);
                parentGroupedLineIndex++;
                parentOwnLinesIndex++;
                columns = Columns[parentOwnLinesIndex];
                currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => columns.Contains(e));
            }

            foreach (var vertex in Columns[parentOwnLinesIndex])
            {
                if (!group.Contains(vertex))
                {
                    group.Add(vertex);
                }
            }
            parentGroupedLineIndex++;

            // we try to find neighbor grid edge in group
            // if exist go to next "parent gropued line"
            // if not add line to group
            for (; parentGroupedLineIndex < parent.GroupedColumns.Count; parentGroupedLineIndex++)
            {
                group = parent.GroupedColumns[parentGroupedLineIndex];
                currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
                while (currentParentEdgeVertex == null && parentGroupedLineIndex + 1 < parent.GroupedColumns.Count)
                {
                    parentGroupedLineIndex++;
                    group = parent.GroupedColumns[parentGroupedLineIndex];
                    currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => group.Contains(e));
                }

                // if the line has been found merge it into the group
                if (currentParentEdgeVertex != null)
                {
                    parentOwnLinesIndex++;
                    int previousParentOwnLinesIndex = parentOwnLinesIndex;
                    columns = Columns[parentOwnLinesIndex];
                    currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => columns.Contains(e));
                    while (currentParentEdgeVertex == null)
                    {
                        parentOwnLinesIndex++;
                        columns = Columns[parentOwnLinesIndex];
                        currentParentEdgeVertex = edge.Vertices.FirstOrDefault((e) => columns.Contains(e));
                    }

                    int i = previousParentOwnLinesIndex;
                    while (i < parentOwnLinesIndex)
                    {
                        parent.GroupedColumns.Insert(parentGroupedLineIndex, Columns[i]);
                        i++;
                        parentGroupedLineIndex++;
                    }

                    foreach (var vertex in Columns[parentOwnLinesIndex])
                    {
                        if (!group.Contains(vertex))
                        {
                            group.Add(vertex);
                        }
                    }
                }
            }
            parentOwnLinesIndex++;
            // insert all lines that remain into group, no mathcing found for them
            for (; parentOwnLinesIndex < Columns.Count; parentOwnLinesIndex++)
            {
                // Remaining columns are appended as copies, and then this node adopts the shared
                // list.
                parent.GroupedColumns.Add(new List<WireframeVertex>(Columns[parentOwnLinesIndex]));
            }
            GroupedColumns = parent.GroupedColumns;
        }
    }
}
