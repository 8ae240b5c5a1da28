using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry {

    /// <summary>A poly-line/poly-gon (depending on whether its first and last points are recognized as equal)</summary>
    public partial class Polyline2 : IEnumerable<LineSegment2>, IEquatable<Polyline2>, ICurve2, IGeometricObject<Vect2>, IApproximateEquatable<ICurve2> {

        /// <summary>
        /// Segments are built once in the constructor and never replaced, so every member below can
        /// assume at least one segment; _segments[0] and Last() never run on an empty array.
        /// </summary>
        protected readonly LineSegment2[] _segments;
  
        public IEnumerable<LineSegment2> Segments => _segments;
        public IEnumerable<double> SegmentLengths => _segments.Select(s => s.Length);
        public Vect2[] Vertices { get; }

        public int SegmentCount => _segments.Length;
        /// <summary>
        /// Closure is decided by approximate equality of first start and last end, not by
        /// reference, so a builder that appends a point near the start yields a closed polyline.
        /// </summary>
        public bool IsClosed => _segments[0].Start.ApproximateEquals(_segments.Last().End);
        public double TotalLength => _segments.Sum(s => s.Length);

        public Polyline2(LineSegment2 singleSegment) {
            if(singleSegment == null) throw new ArgumentException("A polyline must contain at least 1 segment", nameof(singleSegment));
            _segments = new LineSegment2[] { singleSegment };
            Vertices = new[] { singleSegment.Start, singleSegment.End };
        }

        /// <summary>
        /// Needs at least 2 vertices; 4 vertices give 3 segments, where segment i runs from vertex
        /// i to vertex i+1. Vertices are copied into a new array, so later changes to the passed
        /// list do not reach this polyline.
        /// </summary>
        public Polyline2(IList<Vect2> vertices) {
            if(vertices.Count < 2) throw new ArgumentException("Too few vertices for a polyline: " + vertices.Count, nameof(vertices));
            _segments = new LineSegment2[vertices.Count - 1];
            Vertices = new Vect2[vertices.Count];
            for(int i = 0; i < vertices.Count - 1; i++) {
                Vect2 start = vertices[i];
                Vect2 end = vertices[i + 1];
                Vertices[i] = start;
                _segments[i] = new LineSegment2(start, end);
            }
            // The loop stops one short because it only fills segment starts, so the final vertex
            // is stored here.
            Vertices[vertices.Count - 1] = vertices[vertices.Count - 1];
        }

        public double Distance(Vect2 point) => _segments.Min(s => s.Distance(point));

        public LineSegment2 GetSegmentAt(int idx) => _segments[idx];

        /// <summary>
        /// Returns the snap point of the first segment in order that accepts the point, not of the
        /// closest one; on failure snapPoint is left as the last segment's output.
        /// </summary>
        public bool Snap(Vect2 point, double eps, out Vect2 snapPoint) {
            snapPoint = default;
            foreach(var segment in _segments) {
                if(segment.Snap(point, eps, out snapPoint)) {
                    return true;
                }
            }
            return false;
        }

        public bool ContainsPoint(Vect2 point) => _segments.Any(s => s.ContainsPoint(point));
        public bool ApproximateEquals(ICurve2 other) => (other is Polyline2 p) && ApproximateEquals(p);
        public bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx) => (other is Polyline2 p) && ApproximateEquals(p, ref apx);

        public bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx) {
            foreach(var segment in _segments) {
                if(segment.CurveContainsPoint(point, ref apx)) {
                    return true;
                }
            }
            return false;
        }

        #region IEnumerable<T>

        public IEnumerator<LineSegment2> GetEnumerator() => _segments.Cast<LineSegment2>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

        #region IEquatable<T>

        /// <summary>
        /// Exact, ordered comparison of segments: the same polygon started at a different vertex or
        /// walked in reverse is not equal, and neither is a polyline of another class, such as an
        /// orientable one.
        /// </summary>
        public bool Equals(Polyline2 other) => GetType() == other.GetType() && _segments.Length == other._segments.Length && _segments.SequenceEqual(other.Segments);
        /// <summary>
        /// Delegates to the typed overload with the arguments swapped; that overload compares the
        /// classes, so a subclass's polyline is never equal to a plain one.
        /// </summary>
        public override bool Equals(object obj) => (obj is Polyline2 polyline) && polyline.Equals(this);

        /// <summary>
        /// Hashes only the count plus the first and last segment, which stays consistent with
        /// Equals because equal polylines share those exactly.
        /// </summary>
        public override int GetHashCode() {
            HashCodeBuilder hcb = new HashCodeBuilder(_segments.Length); // length not a good hash on its own, consider positions
            hcb.Append(_segments[0]);
            if(_segments.Length > 1) {
                hcb.Append(_segments[_segments.Length - 1]);
            }
            return hcb.Result;
        }

        public bool ApproximateEquals(Polyline2 other) => ApproximateEquals(other, ref ApproximateComparer.Default);

        /// <summary>
        /// Segment-by-segment and order-sensitive like Equals, but each pair is compared within the
        /// tolerance of apx.
        /// </summary>
        public bool ApproximateEquals(Polyline2 other, ref ApproximateComparer apx) {
            if(_segments.Length != other._segments.Length) { return false; }
            for(int i = 0; i < _segments.Length; ++i) {
                if(!_segments[i].ApproximateEquals(other._segments[i], ref apx)) {
                    return false;
                }
            }
            return true;
        }
        #endregion
        /// <summary>Returns the CCW angle between the two segments at (the start of) the given vertex index</summary>
        public double GetVertexAngleAt(int vertexIdx) {
            Vect2 firstVector, secondVector;
            // Index 0 and index SegmentCount both mean the seam vertex of a closed polyline and
            // use the last and first segments; open polylines have no angle there and throw.
            if(vertexIdx < 1) {
                if(!IsClosed) throw new ArgumentOutOfRangeException(nameof(vertexIdx), vertexIdx, "Vertex index (0-based) must be at least 1 for open polylines!");
                if(vertexIdx < 0) throw new ArgumentOutOfRangeException(nameof(vertexIdx), vertexIdx, "Vertex index (0-based) must be positive!");
                firstVector = -_segments.Last().DirectionVector; secondVector = _segments.First().DirectionVector;
            }  else if(vertexIdx >= _segments.Length) {
                if(!IsClosed) throw new ArgumentOutOfRangeException(nameof(vertexIdx), vertexIdx, "Vertex index (0-based) must be less than the number of segments for open polylines!");
                if(vertexIdx > _segments.Length) throw new ArgumentOutOfRangeException(nameof(vertexIdx), vertexIdx, "Vertex index (0-based) must be not be greater than the number of segments for closed polylines!");
                firstVector = -_segments.Last().DirectionVector; secondVector = _segments.First().DirectionVector;
            } else {
                // The incoming segment is reversed so both vectors point away from the vertex; a
                // straight continuation then gives an angle of half a turn.
                firstVector = -_segments[vertexIdx - 1].DirectionVector; secondVector = _segments[vertexIdx].DirectionVector;
            }
            return Vect2.EnclosingAngleCounterClockwise(secondVector, firstVector);
        }

        /// <summary>Checks whether appending the new point to the given points would make the polyline self-intersect.</summary>
        public static bool CausesIntersection(IList<Vect2> points, Vect2 newPoint) {
            // With fewer than 2 points no segment exists yet that the new one could cross.
            if(points.Count < 2) { // no intersection with less than 2 points, adding start point
                return false;
            } else if (ApproximateComparer.Default.Equals(ref newPoint, points[points.Count - 1])) { // duplicate, nothing to do
                return false;
            } 
            // Index 0 is skipped so that snapping back onto the first vertex closes the polygon
            // instead of counting as a crossing; the last index is the new segment's own start.
            for(int i = 1; i < points.Count - 1; i++) { // avoid double-counting points -> first and last vertex are considered equal (but may be stored as seperate objects) for snapping purposes
                if(ApproximateComparer.Default.Equals(ref newPoint, points[i])) { // touches an existing vertex
                    return true;
                }
            }
            LineSegment2 newSegment = new LineSegment2(newPoint, points[points.Count - 1]);
            // The segment ending at the last point is skipped because it always touches the new
            // segment at that shared vertex; so is segment 0 when the new point closes the polygon
            // on the first vertex.
            for(int i = ApproximateComparer.Default.Equals(ref newPoint, points[0]) ? 1 : 0; i < points.Count - 2; i++) {
                if(IntersectionUtil.Intersect(newSegment, new LineSegment2(points[i], points[i + 1])).IntersectionType != IntersectionType.None) {
                    return true;
                }
            }
            return false;
        }

        public LineSegment2 FindSegment(Vect2 posOnCurve, out int segmentIdx) => FindSegment(posOnCurve, ref ApproximateComparer.Default, out segmentIdx);
        
        /// <summary>
        /// Finds the segment containing the given point on the curve closest to posOnCurve. Stores the zero-based index of
        /// the segment containing the start point in segmentIdx.
        /// </summary>
        public LineSegment2 FindSegment(Vect2 posOnCurve, ref ApproximateComparer apx, out int segmentIdx) {
            segmentIdx = -1;
            double minSquaredDist = double.MaxValue;
            LineSegment2 foundLineSegment = null;
            for(int i = 0; i < _segments.Length; i++) {
                LineSegment2 lineSegment = _segments[i];
                double currentDist = lineSegment.Distance(posOnCurve);
                if(currentDist < minSquaredDist) {
                    minSquaredDist = currentDist;
                    foundLineSegment = lineSegment;
                    segmentIdx = i;
                }
            }
            return foundLineSegment;
        }

        /// <returns>Zero-based index of the closest line segment (i.e. the index of its start vertex) for closed and open polylines, -1 if empty</returns>
        public int FindClosestSegmentIndex(Vect2 posOnCurve) {
            int candidateIndex = -1;
            double minSqrDist = double.MaxValue;
            for(int i = 0; i < _segments.Length; i++) {
                // Squared distances are compared, which gives the same order as true distances
                // without a square root.
                double currentDist = _segments[i].SquaredDistance(posOnCurve); // analytic geometry distance solve
                if(currentDist < minSqrDist) { candidateIndex = i; minSqrDist = currentDist; }
            }
            return candidateIndex;
        }

    }

    /// <summary>An polyline with an explicit interior and exterior</summary>
    public sealed class OrientablePolyline2 : Polyline2, IOrientableCurve2, IEquatable<OrientablePolyline2> {

        /// <summary>
        /// Fixed at construction; it decides which side the normals in GetNormal point to.
        /// </summary>
        public bool LeftIsExterior { get; }

        public OrientablePolyline2(LineSegment2 firstSegment, bool leftIsExterior) : base(firstSegment) {
            this.LeftIsExterior = leftIsExterior;
        }

        public OrientablePolyline2(IList<Vect2> vertices, bool leftIsExterior) : base(vertices) {
            this.LeftIsExterior = leftIsExterior;
        }

        public bool Equals(OrientablePolyline2 other) => (other != null) &&
                    (ReferenceEquals(this, other) || ((LeftIsExterior == other.LeftIsExterior) && base.Equals(other)));

        public override bool Equals(object obj) => (obj is OrientablePolyline2 other) && (Equals(other));

        /// <summary>
        /// Mixes the orientation into the base hash so two copies differing only in LeftIsExterior
        /// usually hash apart, matching Equals.
        /// </summary>
        public override int GetHashCode() => (base.GetHashCode() * 397) ^ LeftIsExterior.GetHashCode();

        /// <summary>
        /// Gets the unit normal of this curve at the given point.
        /// </summary>
        /// <param name="pointOnCurve">Point on this curve. Normal will be perpendicular to the touching segment in that point if possible.
        /// Otherwise the normal to both segments sharing that point will be returned.</param>
        /// <param name="kind">The side to which the normal is pointing. Normal will point away from the surrounded area for Exterior, and toward it otherwise</param>
        public Vect2 GetNormal(Vect2 pointOnCurve, PlaneRegionKind kind) => GetNormal(pointOnCurve, kind, ref ApproximateComparer.Default);

        /// <summary>
        /// Gets the unit normal of this curve at the given point.
        /// </summary>
        /// <param name="pointOnCurve">Point on this curve. Normal will be perpendicular to the touching segment in that point if possible.
        /// Otherwise the normal to both segments sharing that point will be returned.</param>
        /// <param name="kind">The side to which the normal is pointing. Normal will point away from the surrounded area for Exterior, and toward it otherwise</param>
        /// <param name="apx">Precision used to compare if pointOnCurve and some other point ARE actually equal for safety</param>
        public Vect2 GetNormal(Vect2 pointOnCurve, PlaneRegionKind kind, ref ApproximateComparer apx) {
            Vect2? result = null;
            // For a closed polyline the segment before index 0 is the last one, so the seam vertex
            // averages both neighbours; an open polyline reuses segment 0, which gives that
            // segment's own normal at the start.
            LineSegment2 prevSegment = IsClosed ? _segments[_segments.Length - 1] : _segments[0];
            for(int segmentIdx = 0; segmentIdx < _segments.Length; segmentIdx++) {
                LineSegment2 currentSegment = _segments[segmentIdx];
                // A vertex match wins over containment, so a point on a shared vertex gets the
                // average of both neighbouring normals rather than the normal of one segment.
                if(apx.Equals(currentSegment.Start, pointOnCurve)) { // point at the start of this segment (but not the end of the last, otherwise we will notice me again later), prefer starting vertex
                                                                     // we want the average orientation of the two segments
                    Vect2 normal = LeftIsExterior ? prevSegment.DirectionVector.Normalized.RotateCounterClockwise90()
                                                  : prevSegment.DirectionVector.Normalized.RotateClockwise90();
                    Vect2 normal1 = LeftIsExterior ? currentSegment.DirectionVector.Normalized.RotateCounterClockwise90()
                                                  : currentSegment.DirectionVector.Normalized.RotateClockwise90();
                    // Sum of two unit normals: at a right-angle corner this yields a diagonal
                    // pointing halfway between them. At a full reversal the sum is zero and
                    // normalizing it is undefined.
                    result = (normal + normal1).Normalized;
                    break;
                } else if(currentSegment.ContainsPoint(pointOnCurve, true, ref apx)) {
                    result = LeftIsExterior ? currentSegment.DirectionVector.Normalized.RotateCounterClockwise90()
                                            : currentSegment.DirectionVector.Normalized.RotateClockwise90();
                    break;
                }
                prevSegment = currentSegment;
            }
            // The end of an open polyline is never the start of any segment, so it gets the last
            // segment's normal here and overrides any match from the loop.
            if(!IsClosed) {
                LineSegment2 lastSegment = _segments[_segments.Length - 1];
                if(apx.Equals(lastSegment.End, pointOnCurve)) {
                    result = LeftIsExterior ? lastSegment.DirectionVector.Normalized.RotateCounterClockwise90()
                                            : lastSegment.DirectionVector.Normalized.RotateClockwise90();
                }
            }
            if(result == null) {
                throw new ArgumentOutOfRangeException(nameof(pointOnCurve), pointOnCurve, "The specified point does not lie on the curve!");
            }
            // The normal built above is treated as the exterior one, and negating it gives the
            // interior one.
            return kind == PlaneRegionKind.Exterior ? result.Value : -result.Value;
        }
    }
    #region Builder

    /// <summary>A builder for polylines that support efficient modification and adding new points to the end (without creating a new builder). Use <see cref="Build(bool)"/> to create a new instance of <see cref="Polyline2"/>.</summary>
    public class Polyline2Builder {

        /// <summary>Underlying list of vertices to build the polyline from, is read-only and defensively copied in the constructor of the <see cref="Polyline2"/> class</summary>
        protected readonly List<Vect2> _vertices;

        public int VertexCount => _vertices.Count;
        public Vect2 LastVertex => _vertices.Last();
        public bool AllowSelfIntersections { get; set; }

        public Polyline2Builder() { _vertices = new List<Vect2>(); }
        public Polyline2 Build(bool allowCollinear = false) {
            EnsureCorrect(allowCollinear);
            return Construct();
        }
        /// <summary>
        /// Each angle turns relative to the direction of the previous edge; with no previous edge
        /// it is measured from the x-axis. Extra lengths or angles beyond the shorter sequence are
        /// ignored.
        /// </summary>
        public Polyline2Builder Append(IEnumerable<double> lengths, IEnumerable<double> deltaAnglesCCW) {
            List<Vect2> newVertices = new List<Vect2>();
            if(_vertices.Count == 0) {
                _vertices.Add(Vect2.Zero);
            }
            Vect2 currentVertex = _vertices.Last();
            double lastRotation;
            if(_vertices.Count > 1) {
                lastRotation = (_vertices[_vertices.Count - 1] - _vertices[_vertices.Count - 2]).Angle;
            } else {
                lastRotation = 0;
            }
            using(var enumerator = deltaAnglesCCW.GetEnumerator()) {
                foreach(double currentLength in lengths) {
                    if(!enumerator.MoveNext()) {
                        break;
                    }
                    double currentAngle = enumerator.Current;
                    PolarCoords coords = new PolarCoords(lastRotation + currentAngle, currentLength);
                    Vect2 currentNewVertex = currentVertex + coords.ToCartesian();
                    newVertices.Add(currentNewVertex);
                    currentVertex = currentNewVertex;
                    lastRotation = coords.Azimuth;
                }
            }
            Append(newVertices);
            return this;
        }
        public Polyline2Builder Append(IEnumerable<Vect2> vertices) {
            // Starts at the old last vertex so a duplicate across the join is removed as well; on
            // an empty list this is -1 and DropDuplicateVertices clamps it to 0.
            int insertIdx = _vertices.Count - 1;
            _vertices.AddRange(vertices);
            // Bulk appends only drop duplicates and do not run the self-intersection check that
            // the single-point Append does.
            DropDuplicateVertices(insertIdx);
            return this;
        }

        public Polyline2Builder Append(Vect2 end) {
            // A point approximately equal to the last one is ignored rather than added as a
            // zero-length segment.
            if(_vertices.Count > 0 && _vertices[_vertices.Count - 1].ApproximateEquals(end)) { // snap to last position
                return this;
            }
            if(!AllowSelfIntersections && Polyline2.CausesIntersection(_vertices, end)) {
                throw new ArgumentException($"Adding point [{end}] would cause the polyline to self-intersect.", nameof(end));
            }
            _vertices.Add(end);
            return this;
        }
        public Polyline2Builder RemoveLast() {
            // Throws on an empty builder.
            _vertices.RemoveAt(_vertices.Count - 1);
            return this;
        }

        public void Reset() => _vertices.Clear(); // clear but don't allocate a new list every time

        protected virtual Polyline2 Construct() => new Polyline2(_vertices);

        /// <summary>
        /// Mutates the vertex list, so vertices removed while building are also gone for later
        /// appends.
        /// </summary>
        protected void EnsureCorrect(bool allowCollinear = false) {
            if(_vertices.Count < 2) {
                throw new InvalidOperationException("Cannot build a polyline from less than 2 vertices. Vertex count: " + _vertices.Count);
            }
            if(!allowCollinear) {
                DropCollinearAdjacentVertices();
            } else {
                DropDuplicateVertices();
            }
            // Dropping duplicates or collinear points can leave a single vertex, for example when
            // all inputs were nearly the same point.
            if(_vertices.Count < 2) { // still correct after dropping collinear points?
                throw new InvalidOperationException("Cannot build a polyline from less than 2 vertices. Vertex count: " + _vertices.Count);
            }
        }

        /// <summary>Removes vertices that are actually approximately equal to their predecessor</summary>
        private void DropDuplicateVertices(int startIndex = 0) {
            for(int i = Math.Max(0, startIndex); i < _vertices.Count - 1; i++) {
                if(_vertices[i].ApproximateEquals(_vertices[i+1])) {
                    // Steps back after removing so the new neighbour at i is compared again; this
                    // removes runs of three or more near-equal points.
                    _vertices.RemoveAt(i); i--;
                }
            }
        }

        /// <summary>Removes vertices that lie on the line between their predecessor and successor (beware: global consistency)</summary>
        private void DropCollinearAdjacentVertices(int startIndex = 0) {
            // For closed lists the modulo wraparound lets the seam vertex be tested against its
            // neighbours on both sides.
            bool isClosed = _vertices[0].ApproximateEquals(_vertices.Last());
            for(int i = startIndex; i < _vertices.Count; i++) {
                Vect2 current = _vertices[i];
                Vect2 next = _vertices[(i + 1) % _vertices.Count];
                if(current.ApproximateEquals(next)) {
                    _vertices.RemoveAt(i); i--; continue;
                }
                if(!isClosed && i >= _vertices.Count - 2) { break; } // skip last vertex for open polylines because it has no successor
                Line2 currentLine = Line2.From2Points(current, next);
                Vect2 nextNext = _vertices[(i + 2) % _vertices.Count];
                // Never shrinks below 2 vertices, so the result can still form a polyline.
                while(_vertices.Count > 2) {
                    // remove collinear points from currentLine, i.e. moving vertices closer to the currentLine without changing it
                    if(i < (isClosed ? _vertices.Count : _vertices.Count - 1) && current.ApproximateEquals(next)) {
                        current = next;
                        _vertices.RemoveAt(i);
                        // go to next vertex
                    } else if (i >= (isClosed ? _vertices.Count : _vertices.Count - 2) || !currentLine.ContainsPoint(nextNext)) {
                        break; // none of the above, stop normally
                    } else {
                        // then remove next along with not possibly seen duplicate points
                        _vertices.RemoveAt((i + 1) % _vertices.Count); 
                        // continue
                    }
                    next = nextNext;
                    nextNext = _vertices[(i + 2) % _vertices.Count]; // move to next triple
                }
            }
        }

    }
    
    public class OrientablePolyline2Builder : Polyline2Builder {

        public bool LeftIsExterior { get; }

        public OrientablePolyline2Builder(bool leftIsExterior) : base() {
            LeftIsExterior = leftIsExterior;
        }
        /// <summary>
        /// The cast holds because Construct is overridden to create an OrientablePolyline2.
        /// </summary>
        public new OrientablePolyline2 Build(bool allowCollinear = false) => (OrientablePolyline2) base.Build(allowCollinear);

        protected override Polyline2 Construct() => new OrientablePolyline2(_vertices, LeftIsExterior);

    }

    #endregion

}
