/*
 * Models a mutable 3D segment by its two end points and answers distance, snapping, containment
 * and pose queries on it. Distance and Snap rely on ProjectPointOnSegment, which clamps a point's
 * projection onto the segment. The containment tests rely on ContainsPoint, which checks that the
 * distances to both ends add up to the length within an ApproximateComparer tolerance.
 * ContainsPointInside also rules out the end points, and the T, X and hook tests combine it with
 * the parallel and perpendicular checks. Equality ignores direction, so a reverted segment still
 * equals the original.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry {
  /// <summary>
  /// 3D line segment.
  /// </summary>
  public class LineSegment3 : LineBase3, IEquatable<LineSegment3> {
    private Vect3 mStart;
    private Vect3 mEnd;

    public Vect3 Start {
      get { return mStart; }
      set { mStart = value; }
    }
    /// <summary>
    /// The midpoint: for example, (0,0,0) to (2,4,6) gives (1,2,3).
    /// </summary>
    public Vect3 Center { get { return (mStart + mEnd) * 0.5; } }

    public Vect3 End {
      get { return mEnd; }
      set { mEnd = value; }
    }

    public double Length {
      get { return Vect3.Distance(ref mStart, ref mEnd); }
    }

    public double SquaredLength {
      get { return Vect3.SquaredDistance(ref mStart, ref mEnd); }
    }

    public bool IsNullSegment {
      // Uses the default tolerance, so a very short segment whose ends coincide within it also
      // counts as null.
      get { return ApproximateComparer.Default.Equals(ref mStart, ref mEnd); }
    }

    /// <summary>
    /// Line-based members that need an anchor point use the start.
    /// </summary>
    public override Vect3 PointOnLine {
      get { return Start; }
    }

    public LineSegment3(Vect3 start, Vect3 end) {
      this.mStart = start;
      this.mEnd = end;
    }

    /// <summary>
    /// Create a 3D line segment from the end points of a 2D bounded curve using the given 3D transformation.
    /// </summary>
    public LineSegment3(IBoundedCurve2 ls2, ref Matrix4x4 transform) {
      // Each 2D end point is lifted to z = 0 before the transform, and only the end points are
      // used, so a curved input is replaced by its chord.
      this.mStart = transform.HomogeneTransform(new Vect3(ls2.Start, default(double)));
      this.mEnd = transform.HomogeneTransform(new Vect3(ls2.End, default(double)));
    }

    public LineSegment3(IEdge3 edge) : this(edge.StartVertex.Coords, edge.EndVertex.Coords) {
    }

    public LineSegment3(IVertex3 start, IVertex3 end) : this(start.Coords, end.Coords) {
    }

    public LineSegment3(double x1, double y1, double z1, double x2, double y2, double z2) : this(new Vect3(x1, y1, z1), new Vect3(x2, y2, z2)){}

    /// <summary>
    /// Not normalized: its length is the segment length, and it is the zero vector for a null
    /// segment.
    /// </summary>
    public override Vect3 DirectionVector { get {
        return mEnd - mStart;
      }
    }

    public Interval IntervalOnAxis(Axis axis) {
      switch (axis) {
        case Axis.X: return new Interval(Start.x, End.x);
        case Axis.Y: return new Interval(Start.y, End.y);
        case Axis.Z: return new Interval(Start.z, End.z);
        // An axis other than X, Y or Z throws.
        default: throw new ArgumentOutOfRangeException("axis", axis, null);
      }
    }

    /// <summary>
    /// Compute the 'projection' of the segment on the given coordinate axis, as an Interval.
    /// </summary>
    public Interval IntervalOnAxis(Axis axis, out bool swapStartEndOrder) {
      // Interval.Create sets swapStartEndOrder from the two coordinates, which it gets in
      // start-then-end order.
      switch (axis) {
        case Axis.X: return Interval.Create(Start.x, End.x, out swapStartEndOrder);
        case Axis.Y: return Interval.Create(Start.y, End.y, out swapStartEndOrder);
        case Axis.Z: return Interval.Create(Start.z, End.z, out swapStartEndOrder);
        default: throw new ArgumentOutOfRangeException("axis", axis, null);
      }
    }

    /// <summary>
    /// This is the distance to the nearest point of the segment, not of the infinite line: past
    /// either end it is the distance to that end.
    /// </summary>
    public override double Distance(Vect3 point) {
      Vect3 projection = ProjectPointOnSegment(point);
      return Vect3.Distance(ref projection, ref point);
    }

    public override bool Snap(Vect3 point, double eps, out Vect3 snapPoint) {
      Vect3 projection = ProjectPointOnSegment(point);
      // The tolerance is inclusive; on failure snapPoint is the input point unchanged.
      if (Vect3.Distance(ref projection, ref point) <= eps) {
        snapPoint = projection;
        return true;
      }
      snapPoint = point;
      return false;
    }

    public override bool ContainsPoint(Vect3 point) {
      return ContainsPoint(point, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// For (0,0,0)–(10,0,0) and the point (4,3,0), both dot products are positive (40 and 60), so
    /// the result is (4,0,0). For (-2,1,0) the first dot product is -20, so the start is returned.
    /// </summary>
    public Vect3 ProjectPointOnSegment(Vect3 point) {
      Vect3 ab = mEnd - mStart;
      Vect3 sp = point - mStart;
      // A non-positive dot product means the point lies at or behind the start. For a null segment
      // ab is zero, so this returns the start before the normalization below is reached.
      if (Vect3.Dot(ab, sp) <= 0.0) return mStart;
      Vect3 ep = point - mEnd;
      // The same test mirrored at the end: the point lies at or beyond the end.
      if (Vect3.Dot(-ab, ep) <= 0.0) return mEnd;
      var it = ab.Normalized;
      return mStart + Vect3.Dot(sp, it) * it;
    }

    /// <summary>
    /// The segments must be perpendicular. If an end of other lies strictly inside this segment,
    /// this segment is the crossbar and isStem is false. If one of this segment's ends lies
    /// strictly inside other, this segment is the stem. Ends touching ends, as at an L corner,
    /// never count.
    /// </summary>
    public bool MeetInTPose(LineSegment3 other, ref ApproximateComparer apx, out bool isStem) {
      if (!IsPerpendicularTo(other)) {
        isStem = default(bool);
        return false;
      }
      if (ContainsPointInside(other.mStart, ref apx) || ContainsPointInside(other.mEnd, ref apx)) {
        isStem = default(bool);
        return true;
      }
      if (other.ContainsPointInside(mStart, ref apx) || other.ContainsPointInside(mEnd, ref apx)) {
        isStem = true;
        return true;
      }
      isStem = default(bool);
      return false;
    }

    /// <summary>
    /// Only this segment's interior is checked for the intersection point, not other's.
    /// </summary>
    public bool MeetInXPose(LineSegment3 other, ref ApproximateComparer apx) {
      Intersection result = IntersectionUtil.Intersect(this, other);
      Vect3 p;
      return result.TryGetVect3(out p) && ContainsPointInside(p, ref apx);
    }

    public bool ContainsSegment(LineSegment3 other) {
      return ContainsSegment(other, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Both ends of other lying on this segment is enough, because every point between them then
    /// lies on it too.
    /// </summary>
    public bool ContainsSegment(LineSegment3 other, ref ApproximateComparer apx) {
      return ContainsPoint(other.mStart, ref apx) && ContainsPoint(other.mEnd, ref apx);
    }

    public bool ContainedInSegment(LineSegment3 other, ref ApproximateComparer apx) {
      return other.ContainsPoint(mStart, ref apx) && other.ContainsPoint(mEnd, ref apx);
    }

    /// <summary>
    /// Detects a partial overlap of parallel segments: one end lies strictly inside the other
    /// segment while the far end lies off it. On the x axis, 0..10 against 5..15 is true. 0..10
    /// against 2..8 is false, because both ends lie on this segment. Sharing only an end point is
    /// also false.
    /// </summary>
    public bool HooksInSegment(LineSegment3 other, ref ApproximateComparer apx) {
      if (!IsParallelTo(other)) return false;
      if ((ContainsPointInside(other.mStart, ref apx) && !ContainsPoint(other.mEnd, ref apx)) ||
          (ContainsPointInside(other.mEnd, ref apx) && !ContainsPoint(other.mStart, ref apx)) ||
          (other.ContainsPointInside(mStart, ref apx) && !other.ContainsPoint(mEnd, ref apx)) ||
          (other.ContainsPointInside(mEnd, ref apx) && !other.ContainsPoint(mStart, ref apx))) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// By the triangle inequality d2 + d3 equals d1 only on the segment. For (0,0,0)–(10,0,0) and
    /// the point (4,3,0), the sum is 5 + 6.708 = 11.708, not 10, so the result is false. The
    /// tolerance applies to this sum, not to the perpendicular offset.
    /// </summary>
    public bool ContainsPoint(Vect3 point, ref ApproximateComparer apx) {
      double d1 = Length;
      double d2 = Vect3.Distance(ref mStart, ref point);
      double d3 = Vect3.Distance(ref mEnd, ref point);
      double d2_3 = d2 + d3;
      return apx.Equals(d1, d2_3);
    }

    public bool ContainsPointInside(Vect3 point) {
      return ContainsPointInside(point, ref ApproximateComparer.Default);
    }

    public bool ContainsPointInside(Vect3 point, ref ApproximateComparer apx) {
      return !apx.Equals(ref point, ref mStart) && !apx.Equals(ref point, ref mEnd) && ContainsPoint(point, ref apx);
    }

    /// <summary>
    /// End-point hits are checked first, so a point on an end reports EndPointOnEndPoint rather
    /// than EndPointOnInnerPoint.
    /// </summary>
    public bool ContainsPoint(Vect3 point, ref ApproximateComparer apx, out IntersectionInfo intersectionInfo) {
      if (apx.Equals(ref point, ref mStart) || apx.Equals(ref point, ref mEnd)) {
        intersectionInfo = IntersectionInfo.EndPointOnEndPoint;
        return true;
      }
      else {
        // Reached only when the point matches neither end, so a hit here lies in the interior.
        bool contained = ContainsPoint(point, ref apx);
        intersectionInfo = contained
          ? IntersectionInfo.EndPointOnInnerPoint
          : IntersectionInfo.Nothing;
        return contained;
      }
    }

    /// <summary>
    /// Intersect the line segment with the given plane. The remaining part of the
    /// segment in the same halfspace as the normal is returned as the result.
    /// </summary>
    public bool CutByPlane(Plane3 pPlane, out LineSegment3 pCutLine) {
      Vect3 ev = Vect3.Normalize(mEnd - mStart);
      Intersection inters = IntersectionUtil.Intersect(pPlane, this);
      if (inters.IntersectionType == IntersectionType.Point) {
        Vect3 p = inters.GetVect3();
        // Normal · direction >= 0 means the segment runs toward the normal's side, so the part
        // from the cut point to End is kept. Otherwise the part from Start to the cut point is
        // kept.
        pCutLine = pPlane.Normal * ev >= 0 ? new LineSegment3(p, mEnd) : new LineSegment3(mStart, p);
        return true;
      }
      
      // With no single-point intersection, the start's side decides: if the start is on or in
      // front of the plane, the whole segment is kept and false is returned.
      if ((mStart - pPlane.NearestPointToOrigo) * pPlane.Normal >= 0) {
        pCutLine = this;
        return false;
      }

      // The segment lies behind the plane. A zero-length segment at the origin stands for the
      // empty remainder, and true is returned.
      pCutLine = new LineSegment3(Vect3.Zero, Vect3.Zero);
      return true;
    }

    public LineSegment3 Subtract(LineSegment3 parallelSegment) {
      return Subtract(parallelSegment, ref ApproximateComparer.Default);
    }

    public LineSegment3 Transform(Matrix4x4 transform) {
      return new LineSegment3(transform.HomogeneTransform(Start), transform.HomogeneTransform(End));
    }

    public LineSegment3 Transform(ref Matrix4x4 transform) {
      return new LineSegment3(transform.HomogeneTransform(Start), transform.HomogeneTransform(End));
    }

    /// <summary>
    /// Throws unless the two are parallel. When an end matches, the result runs from this segment's
    /// free end to parallelSegment's free end. On the x axis, 0..10 minus 0..4 gives the segment 10
    /// to 4. With no shared end, the same instance is returned.
    /// </summary>
    public LineSegment3 Subtract(LineSegment3 parallelSegment, ref ApproximateComparer apx) {
      if (!this.IsParallelTo(parallelSegment))
        throw new ArgumentException("The specified 3D segment is not parallel to 'this segment'.", "parallelSegment");
      if (apx.Equals(Start, parallelSegment.Start))
        return new LineSegment3(End, parallelSegment.End);
      else if (apx.Equals(End, parallelSegment.Start))
        return new LineSegment3(Start, parallelSegment.End);
      else if (apx.Equals(End, parallelSegment.End))
        return new LineSegment3(Start, parallelSegment.Start);
      else if (apx.Equals(Start, parallelSegment.End))
        return new LineSegment3(End, parallelSegment.Start);
      else return this;
    }

    /// <summary>
    /// Revert the direction of the segment.
    /// </summary>
    public void Revert() {
      // Swaps the ends in place, changing this instance instead of returning a new one.
      Vect3 temp = mStart;
      mStart = mEnd;
      mEnd = temp;
    }

    /// <summary>
    /// Equality uses the default tolerance and accepts either end order.
    /// </summary>
    public bool Equals(LineSegment3 other) {
      return ApproximateEquals(other, ref ApproximateComparer.Default);
    }

    public bool ApproximateEquals(LineSegment3 other) {
      return ApproximateEquals(other, ref ApproximateComparer.Default);
    }

    public bool ApproximateEquals(LineSegment3 other, ref ApproximateComparer apx) {
      return (apx.Equals(ref mStart, ref other.mStart) && apx.Equals(ref mEnd, ref other.mEnd)) ||
        (apx.Equals(ref mEnd, ref other.mStart) && apx.Equals(ref mStart, ref other.mEnd));
    }

    public override bool Equals(object obj) {
      var lineSeg3 = obj as LineSegment3;
      if (lineSeg3 == null) return false;
      else return lineSeg3.Equals(this);
    }

    public override int GetHashCode() {
      // XOR does not depend on order, so a reverted segment keeps its hash.
      return mStart.GetHashCode() ^ mEnd.GetHashCode();
    }

    public override string ToString() {
      return String.Format("[LineSegment3 {0} -> {1}]", mStart, mEnd);
    }
  }
}
