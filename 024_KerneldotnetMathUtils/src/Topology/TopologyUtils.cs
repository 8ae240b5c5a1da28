/*
 * Helpers for graph vertices and edges in 2D and 3D: they find the opposite endpoint of an edge,
 * the edges two vertices share, neighbours and turning-angle walks, polygon area, point
 * containment and normals, and they join edges into chains. Most helpers build on a few
 * primitives. OppositeVertex feeds the neighbour queries, the star walks and the direction
 * helpers, EdgeBeetween backs EdgeTowards, and the Line conversions back the orientation tests.
 * The chain builders share TryJoinDirected, TryMergeEdge, TryJoinUndirected and
 * IsDirectedChainClosed, and they compare endpoint coordinates through an ApproximateComparer
 * passed by ref, while vertex and edge identity tests use reference equality. SignedPolygonArea,
 * ContainsPointCW and EqualRegionsByVertexReferences expect the first vertex repeated at the end,
 * CalculateNormal wraps by index, and AlignRegionOrigoToBottomLeft accepts either form.
 */
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.MathUtils.Topology
{
    public static class TopologyUtils
    {
        /// <summary>
        /// Returns the coordinate of a vertex according a given axis (X or Y).
        /// </summary>       
        public static double CoordOnAxis(this IVertex2 vertex, Axis axis)
        {
            // Any axis value other than X yields the y coordinate.
            return axis == Axis.X ? vertex.Position.x : vertex.Position.y;
        }

        #region Vertex/Edge

        /// <summary>
        /// Compares by reference: if StartVertex is not from, StartVertex is returned, otherwise
        /// EndVertex. So a vertex that is not on the edge gets StartVertex back, and a loop edge
        /// whose two ends are both from returns from.
        /// </summary>
        public static IGraphVertex OppositeVertex(this IGraphVertex from, IGraphEdge onEdge)
        {
            return onEdge.StartVertex != from ? onEdge.StartVertex : onEdge.EndVertex;
        }

        /// <summary>
        /// Argument-swapped form so the call can be written on the edge; it gives the same result
        /// as the overload above.
        /// </summary>
        public static IGraphVertex OppositeVertex(this IGraphEdge edge, IGraphVertex from)
        {
            return OppositeVertex(from, edge);
        }

        /// <summary>
        /// Same rule as the graph overload, for 2D vertices and edges.
        /// </summary>
        public static IVertex2 OppositeVertex(this IVertex2 from, IEdge2 onEdge)
        {
            return onEdge.StartVertex != from ? onEdge.StartVertex : onEdge.EndVertex;
        }

        public static IVertex2 OppositeVertex(this IEdge2 edge, IVertex2 from)
        {
            return OppositeVertex(from, edge);
        }

        /// <summary>
        /// Tests the other way round (a start equal to from gives End) but picks the same endpoint
        /// as the non-generic overloads; the cast to TVertex throws InvalidCastException if that
        /// endpoint is of another type.
        /// </summary>
        public static TVertex OppositeVertex<TVertex>(TVertex from, IGraphEdge onEdge) where TVertex : class, IGraphVertex
        {
            return onEdge.StartVertex == from ? (TVertex)onEdge.EndVertex : (TVertex)onEdge.StartVertex;
        }

        public static TVertex OppositeVertex<TVertex>(this IGraphEdge edge, TVertex from) where TVertex : class, IGraphVertex
        {
            return OppositeVertex(from, edge);
        }

        /// <summary>
        /// Linear scan by squared distance, which orders points the same way as distance without a
        /// square root. Strict &lt; keeps the first of equally close vertices, and an empty
        /// sequence returns default(TVertex). Example: from (0,0) over positions (3,4) and (1,1)
        /// the squared distances are 25 and 2, so the second vertex wins.
        /// </summary>
        public static TVertex FindClosest<TVertex>(this IEnumerable<TVertex> vertices, Vect2 from) where TVertex : IVertex2
        {
            double minDist = double.MaxValue;
            TVertex result = default(TVertex);

            foreach (var vertex in vertices)
            {
                var currentDist = Vect2.SquaredDistance(vertex.Position, from);
                if (currentDist < minDist)
                {
                    minDist = currentDist;
                    result = vertex;
                }
            }
            return result;
        }

        /// <summary>
        /// 3D counterpart: compares Coords by squared distance, with the same tie and empty-input
        /// behaviour.
        /// </summary>
        public static TVertex FindClosest<TVertex>(this IEnumerable<TVertex> vertices, Vect3 from) where TVertex : IVertex3
        {
            double minDist = double.MaxValue;
            TVertex result = default(TVertex);

            foreach (var vertex in vertices)
            {
                var currentDist = Vect3.SquaredDistance(vertex.Coords, from);
                if (currentDist < minDist)
                {
                    minDist = currentDist;
                    result = vertex;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first edge that belongs to both vertices.
        /// Returns null if vertices are not incident.
        /// </summary>
        public static IGraphEdge EdgeBeetween(IGraphVertex v1, IGraphVertex v2)
        {
            // Scans v2's edges for every edge of v1, so the cost grows with the product of the two
            // degrees; == on interface types compares references, so only the same edge object
            // counts.
            return v1.Edges.FirstOrDefault(e1 => v2.Edges.Any(e2 => e1 == e2));
        }

        public static IEdge2 EdgeBeetween(IVertex2 v1, IVertex2 v2)
        {
            return v1.Edges.FirstOrDefault(e1 => v2.Edges.Any(e2 => e1 == e2));
        }

        /// <summary>
        /// Same search; the result is cast to TEdge and is null when no shared edge exists.
        /// </summary>
        public static TEdge EdgeBeetween<TEdge>(IVertex2 v1, IVertex2 v2) where TEdge : class, IEdge2
        {
            return (TEdge)v1.Edges.FirstOrDefault(e1 => v2.Edges.Any(e2 => e1 == e2));
        }

        /// <summary>
        /// The polygon can be defined either clockwise of counterclockwise.
        /// The sign of the resulting area depends on the winding direction of the polygon.
        /// </summary>
        public static double SignedPolygonArea(IList<IVertex2> polyVertices)
        {
            // Shoelace sum over consecutive pairs only, with no wrap back to index 0, so the
            // closing edge counts only when the first vertex is repeated at the end. Example:
            // (0,0),(1,0),(0,1),(0,0) gives terms 0, 1 and 0, so the area is 0.5; the reverse
            // order gives −0.5. Fewer than two vertices give 0.
            double sum = 0;
            for (int i = 0; i < polyVertices.Count - 1; i++)
            {
                var first = polyVertices[i].Position;
                var second = polyVertices[i + 1].Position;
                sum += (first.x * second.y - second.x * first.y);
            }
            return 0.5 * sum;
        }

        public static double SignedPolygonArea(IList<Vect2> polyVertices)
        {
            // Same shoelace sum over raw points, with the same closing-vertex rule.
            double sum = 0;
            for (int i = 0; i < polyVertices.Count - 1; i++)
            {
                var first = polyVertices[i];
                var second = polyVertices[i + 1];
                sum += (first.x * second.y - second.x * first.y);
            }
            return 0.5 * sum;
        }

        public static double UnsignedPolygonArea(IList<IVertex2> polyVertices)
        {
            // The absolute value drops the winding sign, so either orientation gives the same
            // area.
            return Math.Abs(SignedPolygonArea(polyVertices));
        }
        #endregion

        #region Edges        
        public static IGraphEdge EdgeTowards(this IGraphVertex v1, IGraphVertex v2)
        {
            // Delegates to EdgeBeetween, which ignores direction: the edge is found whichever
            // endpoint v1 is.
            return EdgeBeetween(v1, v2);
        }

        public static IEdge2 EdgeTowards(this IVertex2 v1, IVertex2 v2)
        {
            return EdgeBeetween(v1, v2);
        }

        public static Vect2 StartPosition(this IEdge2 edge)
        {
            return edge.StartVertex.Position;
        }

        public static Vect2 EndPosition(this IEdge2 edge)
        {
            return edge.EndVertex.Position;
        }

        public static Vect3 StartPosition(this IEdge3 edge)
        {
            return edge.StartVertex.Coords;
        }

        public static Vect3 EndPosition(this IEdge3 edge)
        {
            return edge.EndVertex.Coords;
        }

        public static Vect2 CenterPosition(this IEdge2 edge)
        {
            return (StartPosition(edge) + EndPosition(edge)) * 0.5;
        }

        public static Vect3 CenterPosition(this IEdge3 edge)
        {
            return (StartPosition(edge) + EndPosition(edge)) * 0.5;
        }

        public static LineSegment2 Segment(this IEdge2 edge)
        {
            return new LineSegment2(edge);
        }

        public static LineSegment3 Segment(this IEdge3 edge)
        {
            return new LineSegment3(edge);
        }

        public static Line2 Line(this IEdge2 edge)
        {
            return new Line2(edge);
        }

        public static Line3 Line(this IEdge3 edge)
        {
            return new Line3(edge);
        }

        public static Vect2 Direction(this IEdge2 e)
        {
            // Not normalized: the vector points from StartVertex to EndVertex and its length
            // equals the edge length.
            return e.EndVertex.Position - e.StartVertex.Position;
        }

        public static Vect3 Direction(this IEdge3 e)
        {
            return e.EndVertex.Coords - e.StartVertex.Coords;
        }

        public static bool IsVertical(this IEdge2 e)
        {
            return e.Line().IsVertical();
        }

        public static bool IsVertical(this IEdge3 e)
        {
            return e.Line().IsVertical();
        }

        public static bool IsHorizontal(this IEdge2 e)
        {
            return e.Line().IsHorizontal();
        }

        public static bool IsHorizontal(this IEdge3 e)
        {
            return e.Line().IsHorizontal();
        }

        public static IEnumerable<IVertex3> GetVertices(this IEdge3 e)
        {
            // Allocates a new two-element array on each call, start vertex first.
            return new[] { e.StartVertex, e.EndVertex };
        }

        public static bool IsCollinearWith(this IEdge3 e1, IEdge3 e2, ref ApproximateComparer apx)
        {
            // True when both endpoints of e2 lie within apx on the infinite line through e1, so
            // the two edges may be far apart along that line.
            var line = e1.Line();
            return line.ContainsPoint(e2.StartVertex.Coords, ref apx) &&
                line.ContainsPoint(e2.EndVertex.Coords, ref apx);
        }

        #endregion

        #region Edge Orientation
        public static bool HasOrientation(this IEdge2 e, Orientation o)
        {
            // Any value other than Horizontal runs the vertical test.
            return o == Orientation.Horizontal ? IsHorizontal(e) : IsVertical(e);
        }

        public static bool HasOrientation(this IEdge3 e, Orientation o)
        {
            return o == Orientation.Horizontal ? IsHorizontal(e) : IsVertical(e);
        }

        public static Orientation? OrientationOrNull(this IEdge2 e)
        {
            // Horizontal is tested first, so an edge passing both tests reports Horizontal; null
            // means neither test passed.
            if (IsHorizontal(e)) return Orientation.Horizontal;
            if (IsVertical(e)) return Orientation.Vertical;
            return null;
        }

        public static Orientation? OrientationOrNull(this IEdge3 e)
        {
            if (IsHorizontal(e)) return Orientation.Horizontal;
            if (IsVertical(e)) return Orientation.Vertical;
            return null;
        }
        #endregion

        #region Edges

        public static IEnumerable<TVertex> AllNodes<TVertex, TEdge>(this IEnumerable<TEdge> edges) where TVertex : IGraphVertex where TEdge : IGraphEdge
        {
            // The HashSet drops vertices shared by several edges, so each vertex appears once, in
            // the set's enumeration order. Casting an endpoint that is not a TVertex throws
            // InvalidCastException.
            var result = new HashSet<TVertex>();
            foreach (var edge in edges)
            {
                result.Add((TVertex)edge.StartVertex);
                result.Add((TVertex)edge.EndVertex);
            }
            return result;
        }

        public static IEnumerable<IVertex3> AllNodes(this IEnumerable<IEdge3> edges)
        {
            // Same deduplication for 3D edges, without a cast.
            var result = new HashSet<IVertex3>();
            foreach (var edge in edges)
            {
                result.Add(edge.StartVertex);
                result.Add(edge.EndVertex);
            }
            return result;
        }
        #endregion

        #region Vertices

        public static IEnumerable<TVertex> NeighbourNodes<TVertex>(this TVertex v) where TVertex : IGraphVertex
        {
            // Lazy: Edges is read again on each enumeration. There is one result per edge, so
            // parallel edges to the same vertex yield that vertex more than once.
            return v.Edges.Select(e => (TVertex)OppositeVertex(v, e));
        }

        public static IEnumerable<TVertex> NeighbourNodes<TVertex, TEdge>(this TVertex v, Func<TEdge, bool> edgeFilter)
            where TVertex : IGraphVertex where TEdge : IGraphEdge
        {
            // Edges failing edgeFilter are dropped before they are mapped to the opposite vertex;
            // each edge is cast to TEdge for the filter.
            return v.Edges.Where(e => edgeFilter((TEdge)e)).Select(e => (TVertex)OppositeVertex(v, e));
        }

        public static TVertex LeftMostNeighbour<TVertex>(this TVertex node, IEdge2 fromEdge, Predicate<IEdge2> edgeEnabler = null)
            where TVertex : class, IVertex2
        {
            // previous is the far end of fromEdge as seen from node, i.e. the vertex the walk came
            // from.
            var previous = OppositeVertex<TVertex>(fromEdge, node);
            return LeftMostNeighbour(node, previous, edgeEnabler);
        }

        public static TVertex LeftMostNeighbour<TVertex>(this TVertex node, TVertex previous, 
            Predicate<IEdge2> edgeEnabler = null) where TVertex : class, IVertex2
        {
            // For each enabled edge except those back to previous, takes the value
            // Vect2.EnclosingAngleCounterClockwise gives for the outgoing direction against the
            // direction back to previous, and keeps the neighbour with the smallest value. Strict
            // < keeps the first on ties. The result is null when no candidate remains, for example
            // when node's only edge leads back to previous.
            var origo = node.Position;
            var from = (previous.Position - node.Position);
            var leftMostAngle = double.MaxValue;
            TVertex result = default(TVertex);

            // A null edgeEnabler admits every edge.
            if (edgeEnabler == null)
                edgeEnabler = e => true;
            
            foreach (var edge in node.Edges.Where(e => edgeEnabler(e)))
            {
                var otherNode = OppositeVertex<TVertex>(edge, node);
                // Skipping previous keeps the walk from turning straight back; if several parallel
                // edges lead to previous, all of them are skipped.
                if (otherNode == previous) continue;

                var leftEnclosedAngle = Vect2.EnclosingAngleCounterClockwise(otherNode.Position - origo, from);   
                if (leftEnclosedAngle < leftMostAngle)
                {
                    leftMostAngle = leftEnclosedAngle;
                    result = otherNode;
                }
            }
            return result;
        }

        public static Vect2 DirTo(this IVertex2 from, IVertex2 to)
        {
            return to.Position - from.Position;
        }

        public static TVertex RightMostNeighbour<TVertex>(this TVertex node, IEdge2 fromEdge, Predicate<IEdge2> edgeEnabler = null)
            where TVertex : class, IVertex2
        {
            var previous = OppositeVertex<TVertex>(fromEdge, node);
            return RightMostNeighbour(node, previous, edgeEnabler);
        }

        public static TVertex RightMostNeighbour<TVertex>(this TVertex node, TVertex previous,
            Predicate<IEdge2> edgeEnabler = null) where TVertex : class, IVertex2
        {
            // Mirror of LeftMostNeighbour: it uses the same angle but keeps the largest value.
            // Starting from double.MinValue lets the first finite angle win; the result is null
            // when no candidate remains.
            var origo = node.Position;
            var from = (previous.Position - node.Position);
            var rightMostAngle = double.MinValue;
            TVertex result = default(TVertex);

            if (edgeEnabler == null)
                edgeEnabler = e => true;

            foreach (var edge in node.Edges.Where(e => edgeEnabler(e)))
            {
                var otherNode = OppositeVertex<TVertex>(edge, node);
                if (otherNode == previous) continue;

                var leftEnclosedAngle = Vect2.EnclosingAngleCounterClockwise(otherNode.Position - origo, from);
                if (leftEnclosedAngle > rightMostAngle)
                {
                    rightMostAngle = leftEnclosedAngle;
                    result = otherNode;
                }
            }
            return result;
        }
        #endregion

        #region Graphs
        public static IList<IList<TVertex>> GetContinousStar<TVertex>(this TVertex start,
            Func<IGraphEdge, object> getEdgeGeometry,
            Func<object, IGraphVertex, bool> containsVertexFunc)
            where TVertex : class, IGraphVertex
        {
            // Builds one list per edge of start, in Edges order. Each list begins with the vertex
            // across that edge. It then follows, vertex by vertex, edges whose far vertex still
            // satisfies containsVertexFunc against the starting edge's geometry. It stops when
            // NextVertex finds no such edge. start itself is not added to any list.
            var result = new List<IList<TVertex>>(start.EdgeCount);
            foreach (var startEdge in start.Edges)
            {
                var current = new List<TVertex>();
                var currentVertex = OppositeVertex(start, startEdge);
                var currentEdge = startEdge;
                // The geometry is taken once from the first edge and stays fixed for the whole
                // walk, so later edges are accepted only by whether their far vertex lies on it.
                var edgeGeometry = getEdgeGeometry(startEdge);
                current.Add(currentVertex);
                do
                {
                    Func<IGraphVertex, bool> filter = (v) => containsVertexFunc(edgeGeometry, v);                   
                    // NextVertex returns the edge it used through out currentEdge, so the next
                    // step excludes the edge just walked.
                    currentVertex = (TVertex)NextVertex(currentVertex, currentEdge, filter, out currentEdge);
                    if (currentVertex != null)
                    {
                        current.Add(currentVertex);
                    }

                } while (currentVertex != null);

                result.Add(current);

            }
            return result;
        }

        /// <summary>
        /// Returns the first edge other than previousEdge, in from.Edges order, whose opposite
        /// vertex passes containsPoint, together with that vertex. When none passes, both the
        /// vertex and nextEdge are null, which ends the walk in GetContinousStar.
        /// </summary>
        private static IGraphVertex NextVertex(IGraphVertex from, IGraphEdge previousEdge,
            Func<IGraphVertex, bool> containsPoint, out IGraphEdge nextEdge)
        {
            foreach (var edge in from.Edges)
            {
                if (edge == previousEdge) continue;
                var opposite = OppositeVertex(from, edge);
                if (containsPoint(opposite))
                {
                    nextEdge = edge;
                    return opposite;
                }
            }
            nextEdge = null;
            return null;
        }

        public static IList<IList<TVertex>> GetContinousStar<TVertex>(this TVertex start, 
            Func<IEdge2, ICurve2> getEdgeGeometry) where TVertex : class, IVertex2
        {
            // Adapts the typed callbacks to the object-based overload. Edges are cast to IEdge2,
            // geometry to ICurve2 and vertices to IVertex2, and containment is
            // ICurve2.ContainsPoint at the vertex position.
            Func<IGraphEdge, object> getEdgeGeometryObj = (e) => getEdgeGeometry((IEdge2)e);
            Func<object, IGraphVertex, bool> containsPointObj = (g, v) => {
                var curve = (ICurve2)g;
                var point = (IVertex2)v;
                return curve.ContainsPoint(point.Position);
            };

            return GetContinousStar(start, getEdgeGeometryObj, containsPointObj);           
        }

        #endregion

        /// <summary>
        /// Using the winding number method to check whether a point is inside polygon.
        /// See http://geomalgorithms.com/a03-_inclusion.html
        /// </summary>
        /// <param name="verticesLastRepeated">The polygon verticesLastRepeated</param>
        /// <param name="p">The point</param>
        /// <returns>True, if the point is inside the polygon.</returns>
        public static bool ContainsPointCW(IList<IVertex2> verticesLastRepeated, Vect2 p)
        {
            // Winding number over consecutive pairs with no wrap, so the loop must repeat its
            // first vertex at the end. An upward crossing (v0.y <= p.y < v1.y) with a non-negative
            // cross product adds one; a downward crossing (v1.y <= p.y < v0.y) with a negative
            // cross product subtracts one. The half-open y ranges keep a crossing through a shared
            // vertex from being counted on both edges.
            int windingNumber = 0;

            for (int i = 0; i < verticesLastRepeated.Count - 1; i++)
            {
                var v0 = verticesLastRepeated[i].Position;
                var v1 = verticesLastRepeated[i + 1].Position;
                var vect = v1 - v0;
                var point = p - v0;

                if (v0.y <= p.y)
                {
                    if (v1.y > p.y)
                    {
                        if (Vect2.Cross(vect, point) >= 0)
                            ++windingNumber;
                    }
                }
                else
                {
                    if (v1.y <= p.y)
                    {
                        if (Vect2.Cross(vect, point) < 0)
                            --windingNumber;
                    }
                }
            }
            // Only a negative net count reports the point as inside; a loop winding the other way
            // around p gives a positive count and returns false.
            return windingNumber < 0;
        }

        /// <summary>
        /// Calculates the unit normal of a polygon whose last vertex is not repeated.
        /// </summary>        
        public static Vect3 CalculateNormal(Vect3[] vertexLoopLastNotRepeated)
        {
            // Newell's method: each component sums, over every edge, the product of one coordinate
            // difference and another coordinate sum, with % wrapping the last vertex back to the
            // first. Example: the square (0,0,0),(1,0,0),(1,1,0),(0,1,0) gives n = (0,0,2),
            // normalized to (0,0,1); reversing the order gives (0,0,−1).
            var n = Vect3.Zero;

            for (int i = 0; i < vertexLoopLastNotRepeated.Length; i++)            
            {
                var pt1 = vertexLoopLastNotRepeated[i];
                var pt2 = vertexLoopLastNotRepeated[(i + 1) % vertexLoopLastNotRepeated.Length];

                n.x += (pt1.y - pt2.y) * (pt1.z + pt2.z);
                n.y += (pt1.z - pt2.z) * (pt1.x + pt2.x);
                n.z += (pt1.x - pt2.x) * (pt1.y + pt2.y);
            }
            return n.Normalized;
        }

        /// <summary>
        /// Returns true if the regions match by the references of their vertices. Regions are defined as polygons 
        /// with both loops repeated (the first vertex is equal to the last vertex). Winding direction is not 
        /// compared but it must be the same to return true.        
        /// </summary>        
        public static bool EqualRegionsByVertexReferences<TVertex1, TVertex2>(IList<TVertex1> vertices1LastRepeated, IList<TVertex2> vertices2)
        {
            // Lists of different lengths cannot match; both lists are expected to end with their
            // first vertex repeated.
            if (vertices1LastRepeated.Count != vertices2.Count)
                return false;

            // Finds the index in vertices2 holding the same object as vertices1LastRepeated[0],
            // searching only up to Count−2 so the repeated last entry is never the anchor. Casting
            // to object forces reference comparison on the generic types. With at least two
            // entries and no match, j ends at Count−1 and the first comparison below fails.
            int j = 0;
            for (; j < vertices2.Count - 1 && (object)vertices2[j] != (object)vertices1LastRepeated[0]; j++)
            {
            }

            if (j >= vertices2.Count)
                return false;

            // Walks vertices1 minus its repeated end while l runs around vertices2, jumping from
            // the repeated last index back to 0. Example: [A,B,C,A] against [B,C,A,B] anchors at
            // j=2, then compares A–A, B–B (l wraps from 3 to 0) and C–C, and returns true.
            for (int k = 0, l = j; k < vertices1LastRepeated.Count - 1; k++, l++)
            {
                if (l == vertices2.Count - 1)
                    l = 0;

                if ((object)vertices1LastRepeated[k] != (object)vertices2[l])
                    return false;
            }
            return true;           
        }
       
        /// <summary>
        /// Always returns true. Used in the context of other functions as default edge match predicate argument.
        /// </summary>       
        public static bool AlwaysMatchEdgesPredicate<TEdge>(TEdge a, TEdge b)
        {
            return true;
        }

        /// <summary>
        /// Returns true if edges have the same direction and one shares a common vertex (either startVertex or endVertex).
        /// </summary>        
        /// <returns>True if the edges have a common vertex and the same direction (i.e. the start vertex of this edge is equal to end vertex
        /// of the other edge).</returns>
        public static bool HasMutualVertexWith<TEdge>(this TEdge a, TEdge b) where TEdge : IEdge3
        {
            // A default comparer is built locally because the ref overload needs a variable to
            // pass.
            var apx = ApproximateComparer.Default;
            return HasMutualVertexWith(a, b, ref apx);
        }

        /// <summary>
        /// Returns true if edges have the same direction and one shares a common vertex (either startVertex or endVertex).
        /// </summary>        
        /// <returns>True if the edges have a common vertex and the same direction (i.e. the start vertex of this edge is equal to end vertex
        /// of the other edge).</returns>
        public static bool HasMutualVertexWith<TEdge>(this TEdge a, TEdge b, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            // Compares coordinates through apx, not vertex references, and only end-to-start
            // contacts count: a's start at b's end, or a's end at b's start. Two edges that merely
            // start at the same point return false.
            return apx.Equals(a.StartVertex.Coords, b.EndVertex.Coords)
                || apx.Equals(a.EndVertex.Coords, b.StartVertex.Coords);
        }

        /// <summary>
        /// Returns true if edges have common a vertex (either startVertex or endVertex).
        /// </summary>
        /// <returns>True if the edges have a common vertex.</returns>
        public static bool HasMutualVertexWithUndirected<TEdge>(this TEdge a, TEdge b) where TEdge : IEdge3
        {
            var apx = ApproximateComparer.Default;
            return HasMutualVertexWithUndirected(a, b, ref apx);
        }

        /// <summary>
        /// Returns true if edges have common a vertex (either startVertex or endVertex).
        /// </summary>
        /// <returns>True if the edges have a common vertex.</returns>
        public static bool HasMutualVertexWithUndirected<TEdge>(this TEdge a, TEdge b, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            // All four endpoint pairings are tried, so any shared point within apx counts
            // regardless of direction.
            return apx.Equals(a.StartVertex.Coords, b.EndVertex.Coords)
                || apx.Equals(a.StartVertex.Coords, b.StartVertex.Coords)
                || apx.Equals(a.EndVertex.Coords, b.StartVertex.Coords)
                || apx.Equals(a.EndVertex.Coords, b.EndVertex.Coords);
        }


        /// <summary>
        /// Joins directed edges into as long directed chains as possible.
        /// </summary>
        public static List<List<TEdge>> GetMaximalDirectedEdgeChains<TEdge>(IEnumerable<TEdge> edges, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            // AlwaysMatchEdgesPredicate makes every coordinate-adjacent pair joinable.
            return GetMaximalDirectedEdgeChains(edges, AlwaysMatchEdgesPredicate, ref apx);
        }

        /// <summary>
        /// Every edge starts as a one-edge chain. The first remaining chain becomes the seed and is
        /// scanned against the rest, absorbing any chain that continues it at either end. This
        /// repeats until a pass adds nothing or the seed closes; the seed is then emitted and the
        /// next remaining chain becomes the seed. Each input edge ends up in exactly one output
        /// chain.
        /// </summary>
        public static List<List<TEdge>> GetMaximalDirectedEdgeChains<TEdge>(IEnumerable<TEdge> edges, Func<TEdge, TEdge, bool> matchEdges, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            // An empty input returns an empty list of chains.
            var chains = edges.Select(edge => new List<TEdge>() { edge }).ToList();
            var result = new List<List<TEdge>>();
            if (chains.Count == 0)
                return result;
            do
            {
                var nextChain = chains[0];
                chains.RemoveAt(0);

                // Repeated passes are needed because a chain earlier in the list may fit only
                // after a later one has joined. Example: seed 1→2 with chains 3→4 then 2→3: the
                // first pass takes 2→3, the second takes 3→4.
                int currentCount = -1;
                bool isClosed = false;
                do
                {
                    currentCount = nextChain.Count;
                    for (int i = 0; i < chains.Count; i++)
                    {
                        // TryJoinDirected returns −1 when chains[i] was appended to nextChain, and
                        // 1 when nextChain was appended to chains[i], which then holds the merged
                        // edges.
                        int splitResult = TryJoinDirected(nextChain, chains[i], matchEdges, ref apx);
                        if (splitResult != 0)
                        {
                            // The swap makes nextChain the merged list and leaves the absorbed
                            // list at index i, so the RemoveAt below discards the absorbed one in
                            // both cases.
                            if (splitResult == 1)
                            {
                                var tmpVect = nextChain;
                                nextChain = chains[i];
                                chains[i] = tmpVect;
                            }

                            chains.RemoveAt(i);
                            // Stepping i back keeps the element shifted into slot i from being
                            // skipped.
                            i--;
                            // A closed loop cannot be extended, so the scan stops at once.
                            if (IsDirectedChainClosed(nextChain, ref apx))
                            {
                                isClosed = true;
                                break;
                            }
                        }
                    }
                }
                while (!isClosed && nextChain.Count > currentCount);

                result.Add(nextChain);
            }
            while (chains.Count > 0);
            return result;
        }    

        /// <summary>
        /// Joins directed edges into as long directed chain as possible.
        /// </summary>
        public static List<TEdge> GetMaximalDirectedEdgeChain<TEdge>(IEnumerable<TEdge> edges, TEdge startEdge, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            return GetMaximalDirectedEdgeChain(edges, startEdge, AlwaysMatchEdgesPredicate, ref apx);
        }

        /// <summary>
        /// Grows the chain greedily from startEdge: each round attaches the first edge, in set
        /// order, that TryMergeEdge can place at either end. It stops when a round merges nothing,
        /// the chain closes, or the set empties. The HashSet removes duplicate edges, and removing
        /// startEdge keeps it from being added twice. Edges that never fit are left out of the
        /// result.
        /// </summary>
        public static List<TEdge> GetMaximalDirectedEdgeChain<TEdge>(IEnumerable<TEdge> edges, TEdge startEdge, Func<TEdge, TEdge, bool> matchEdges, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            var result = new List<TEdge>() { startEdge };
            var edgeSet = new HashSet<TEdge>(edges);
            edgeSet.Remove(startEdge);
            do
            {
                var count = result.Count;
                var edge = default(TEdge);
                foreach (var item in edgeSet)
                {
                    if(TryMergeEdge(result, item, matchEdges, ref apx))
                    {
                        edge = item;
                        break;
                    }
                }

                // Nothing merged this round, so result is unchanged and edge is still default;
                // leave before removing it.
                if (result.Count <= count)
                    break;

                // Removing after the foreach avoids changing the set while it is being enumerated.
                edgeSet.Remove(edge);
                
                if (IsDirectedChainClosed(result, ref apx))
                {
                    return result;
                }
            }
            while (edgeSet.Count > 0);
            return result;
        }

        /// <summary>
        /// Joins undirected edges into as long chains as possible using the default comparer.
        /// </summary>
        public static List<List<Vect3>> GetMaximalUndirectedEdgeChains<TEdge>(IEnumerable<TEdge> edges) where TEdge : IEdge3
        {
            var apx = ApproximateComparer.Default;
            return GetMaximalUndirectedEdgeChains(edges, ref apx);
        }

        /// <summary>
        /// Joins undirected edges into as long directed chain as possible.
        /// </summary>
        public static List<List<Vect3>> GetMaximalUndirectedEdgeChains<TEdge>(IEnumerable<TEdge> edges, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            // Undirected chains are point lists rather than edges: each edge becomes [start, end],
            // and joins may reverse a list, so edge identity and direction are not kept.
            var chains = edges.Select(edge => new List<Vect3>() {
                StartPosition(edge), EndPosition(edge)
            }).ToList();

            var result = new List<List<Vect3>>();
            if (chains.Count == 0)
                return result;
            do
            {
                var nextChain = chains[0];
                chains.RemoveAt(0);

                // Same seed-and-repeat scheme as the directed version; a chain counts as closed
                // when its first and last points coincide within apx.
                int currentCount = -1;
                bool isClosed = false;
                do
                {
                    currentCount = nextChain.Count;
                    for (int i = 0; i < chains.Count; i++)
                    {
                        if (TryJoinUndirected(nextChain, chains[i], ref apx))
                        {
                            // TryJoinUndirected has already copied the points into nextChain, so
                            // the source list is discarded, and i is stepped back for the shifted
                            // element.
                            chains.RemoveAt(i);
                            i--;
                            if (apx.Equals(nextChain[0], nextChain[nextChain.Count - 1]))
                            {
                                isClosed = true;
                                break;
                            }
                        }
                    }
                }
                while (!isClosed && nextChain.Count > currentCount);

                result.Add(nextChain);
            }
            while (chains.Count > 0);
            return result;
        }
        
        /// <summary>
        /// Joins only on end-to-start contact within apx, and only if matchEdges accepts the two
        /// touching edges. Chain1's end meeting chain2's start is tried first; the other order
        /// appends chain1 into chain2. A pair that touches both ways therefore joins with chain1
        /// first.
        /// </summary>
        private static int TryJoinDirected<TEdge>(List<TEdge> directedChain1, List<TEdge> directedChain2, Func<TEdge, TEdge, bool> matchEdges, ref ApproximateComparer apx) where TEdge : IEdge3
        {          
            var chain1Start = directedChain1[0].StartVertex.Coords;
            var chain1End = directedChain1.Last().EndVertex.Coords;
            var chain2Start = directedChain2[0].StartVertex.Coords;
            var chain2End = directedChain2.Last().EndVertex.Coords;

            if (apx.Equals(chain1End, chain2Start) && matchEdges(directedChain1.Last(), directedChain2[0]))
            {
                directedChain1.AddRange(directedChain2);
                return -1;
            }

            if (apx.Equals(chain1Start, chain2End) && matchEdges(directedChain1[0], directedChain2.Last()))
            {
                directedChain2.AddRange(directedChain1);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Single-edge form of TryJoinDirected that modifies only directedChain. The edge is
        /// appended if it starts at the chain's end, or inserted at the front if it ends at the
        /// chain's start. In both cases matchEdges receives the neighbouring chain edge first and
        /// the new edge second.
        /// </summary>
        private static bool TryMergeEdge<TEdge>(this List<TEdge> directedChain, TEdge edge, Func<TEdge, TEdge, bool> matchEdges, ref ApproximateComparer apx) where TEdge : IEdge3
        {            
            var chain1Start = directedChain[0].StartVertex.Coords;
            var chain1End = directedChain.Last().EndVertex.Coords;
            var chain2Start = edge.StartVertex.Coords;
            var chain2End = edge.EndVertex.Coords;

            if (apx.Equals(chain1End, chain2Start) && matchEdges(directedChain.Last(), edge))
            {
                directedChain.Add(edge);
                return true;
            }

            if (apx.Equals(chain1Start, chain2End) && matchEdges(directedChain[0], edge))
            {                
                directedChain.Insert(0, edge);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries the four endpoint pairings in order and copies source into target so the shared
        /// point appears once, reversing source where needed. Example: target [A,B] and source
        /// [A,C] match at their left ends, so source minus its first point, reversed, goes to the
        /// front, giving [C,A,B]. Only target changes.
        /// </summary>
        private static bool TryJoinUndirected(List<Vect3> target, List<Vect3> source, ref ApproximateComparer apx)
        {
            var targetLeft = target[0];
            var targetRight = target[target.Count - 1];          
            var sourceLeft = source[0];
            var sourceRight = source[source.Count - 1];
           
            if (apx.Equals(sourceLeft, targetLeft))
            {
                target.InsertRange(0, source.Skip(1).Reverse());
                return true;
            }

            if (apx.Equals(sourceLeft, targetRight))
            {               
                for (int i = 1; i < source.Count; i++)
                {
                    target.Add(source[i]);
                }
                return true;
            }

            if (apx.Equals(sourceRight, targetLeft))
            {               
                // Inserting each point at index 0, from the second-last backwards, keeps source
                // order: source [C,A] whose A matches target [A,B] gives [C,A,B].
                for (int i = source.Count - 2; i >= 0; i--)
                {
                    target.Insert(0, source[i]);
                }
                return true;
            }

            if (apx.Equals(sourceRight, targetRight))
            {                
                // Enumerable.Reverse is called as a sequence operation, so source itself is not
                // reversed, and Skip(1) drops the shared point.
                target.AddRange(Enumerable.Reverse(source).Skip(1));
                return true;
            }
            return false;
        }

        public static bool IsDirectedChainClosed<TEdge>(IList<TEdge> directedChain, ref ApproximateComparer apx) where TEdge : IEdge3
        {
            // Compares the first edge's start with the last edge's end by coordinates; the chain
            // must be non-empty, since [0] and Last() throw on an empty list.
            return apx.Equals(directedChain[0].StartVertex.Coords, directedChain.Last().EndVertex.Coords);
        }

        /// <summary>
        /// Returns a directed edge form one vertex to another.
        /// </summary>
        public static Vect3 GetDirectionTowardsOppositeVertex(this IEdge3 edge, IVertex3 fromVertex)
        {       
            // The vector runs from fromVertex to the edge's other endpoint and has the edge's
            // length.
            var oppositeVertex = OppositeVertex(edge, fromVertex);
            return oppositeVertex.Coords - fromVertex.Coords;
        }

        /// <summary>
        /// Returns a directed edge from one vertex to another.
        /// </summary>
        public static Vect3 GetDirectionTowardsVertex(this IEdge3 edge, IVertex3 toVertex)
        {        
            // The start is the endpoint other than toVertex, so the vector ends at toVertex.
            var fromVertex = OppositeVertex(edge, toVertex);
            return toVertex.Coords - fromVertex.Coords;
        }

        /// <summary>
        /// Rotates <paramref name="region"/> (a polygon with repeated first and last vertex) to make the origin of the coordinate system 
        /// in the bottom left corner of the region. The region vertices are rotated so that the first vertex is the nearest to the bottom
        /// left corner (the vertex has the lowest distance with respect to the bounding box lower left corner).
        /// </summary>       
        public static IList<TVertex> AlignRegionOrigoToBottomLeft<TVertex>(IList<TVertex> region) where TVertex : class, IVertex2
        {
            // Works on a copy, so the caller's list is not reordered. Closure is detected by
            // reference equality of the first and last entries. region must be non-empty, since
            // First() throws on an empty sequence.
            var copy = new List<TVertex>(region);
            var closedRegion = region.First() == region.Last();

            // Dropping the repeated end keeps it from being a second candidate and from appearing
            // twice in the rotation.
            if (closedRegion)
                copy.RemoveAt(copy.Count - 1);

            var aabb = new AABB2(copy);
            int bottomLeftId = -1;

            // Strict < keeps the earliest of equally near vertices to aabb.Min.
            var d1 = double.MaxValue;
            for (int i = 0; i < copy.Count; i++)
            {
                var d = Vect2.SquaredDistance(copy[i].Position, aabb.Min);
                if (d < d1)
                {
                    bottomLeftId = i;
                    d1 = d;
                }
            }

            // Rotates the loop to start at the chosen vertex, keeping its order. Example:
            // [A,B,C,A] with B nearest becomes [B,C,A] and is re-closed as [B,C,A,B].
            var result = new List<TVertex>();
            for (int i = bottomLeftId; i < copy.Count; i++)
            {
                result.Add(copy[i]);
            }
            for (int i = 0; i < bottomLeftId; i++)
            {
                result.Add(copy[i]);
            }

            if (closedRegion)
                result.Add(result[0]);

            return result;
        }
        #region Recognition of 'Transoms and Mullions'

        /// <summary>
        /// Returns true for mullions.
        /// </summary>        
        public static bool IsMullion(this IEdge3 edge, ref ApproximateComparer apx)
        {
            // Classified from the unnormalized start-to-end direction of the edge.
            return IsMullion(edge.Direction(), ref apx);
        }

        /// <summary>
        /// Returns true for transoms.
        /// </summary>        
        public static bool IsTransom(this IEdge3 edge, ref ApproximateComparer apx)
        {
           // Transom is defined as the complement of mullion, so every edge is exactly one of the
           // two.
           return !IsMullion(edge, ref apx);
        }

        /// <summary>
        /// Returns true for mullions.
        /// </summary>        
        public static bool IsMullion(this LineBase3 edge, ref ApproximateComparer apx)
        {
            return IsMullion(edge.DirectionVector, ref apx);
        }

        /// <summary>
        /// Returns true for transoms.
        /// </summary>        
        public static bool IsTransom(this LineBase3 edge, ref ApproximateComparer apx)
        {
            return !IsMullion(edge, ref apx);
        }


        private static bool IsMullion(Vect3 direction, ref ApproximateComparer apx)
        {
            // The angle to +Z is converted to degrees and shifted by 90, then tested against the
            // open ranges (45,135) and (225,315) under apx. Example: 0° becomes 90, a mullion; 30°
            // becomes 120, still a mullion; 90° becomes 180, not a mullion.
            double enclCAngle = BaseMath.Rad2Deg(Vect3.EnclosingAngle(direction, Vect3.UnitZ)) + 90;
            return apx.IsGreater(enclCAngle, 45) && apx.IsLess(enclCAngle, 135)
                || apx.IsGreater(enclCAngle, 225) && apx.IsLess(enclCAngle, 315);                
        }
        #endregion      
    }
}
