/*
 * Represents a mutable 2D segment by two endpoint fields that every query reads directly.
 * Transform, Revert and Offset(Vect2) change those fields in place, while Offseted and Clone build
 * new segments. Distance, SquaredDistance and Snap all go through the clamped projection in
 * GetClosesPointTo. Containment compares the distances to both endpoints with the segment length,
 * and the side tests judge the sign of one shared cross-product expression. Union and
 * SubtractDisjunct project segments onto a single axis, work on intervals, and map the results
 * back onto one segment's line. Equals ignores direction, while EqualsExactly and ExactComparer
 * compare endpoints in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// <summary>
	/// 2D line segment between two points
	/// </summary>
	public class LineSegment2 : LineBase2, IEquatable<LineSegment2>, IBoundedCurve2
	{
		#region Properties

		/// <summary>
		/// Matches segments only when start equals start and end equals end, unlike Equals. It
		/// hashes with the direction-independent GetHashCode, which stays consistent because
		/// segments equal in order also hash equal.
		/// </summary>
		private static readonly IEqualityComparer<LineSegment2> exactComparer = new ExactEqualityComparer();
		public static IEqualityComparer<LineSegment2> ExactComparer { get { return exactComparer; } }

		private Vect2 mStart;
		public Vect2 Start { get { return mStart; } set { mStart = value; } }

		private Vect2 mEnd;
		public Vect2 End { get { return mEnd; } set { mEnd = value; } }

		/// <summary>
		/// Middle and Center (below) give the same point, computed in two forms.
		/// </summary>
		public Vect2 Middle { get { return new Vect2((mStart.x + mEnd.x) / 2.0, (mStart.y + mEnd.y) / 2.0); } }
		public double Length { get { return Vect2.Distance(mStart, mEnd); } }
		internal double SquaredLength { get { return Vect2.SquaredDistance(mStart, mEnd); } }
		public Line2 Line { get { return new Line2(this); } }
		/// <summary>
		/// Endpoints that coincide within the default tolerance make a degenerate segment whose
		/// direction is near zero, so its normal and slopes are not meaningful.
		/// </summary>
		public bool IsNullSegmentByDefaultApx { get { return ApproximateComparer.Default.Equals(ref mStart, ref mEnd); } }
		public bool IsNullSegment(ref ApproximateComparer apx) { return apx.Equals(ref mStart, ref mEnd); }
		public Vect2 Center { get { return (mStart + mEnd) * 0.5; } }

		ICurve2 IBoundedCurve2.UnboundedCurve { get { return new Line2(this); } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a 2D line between two points
		/// </summary>
		/// <param name="start">the start point</param>
		/// <param name="end">the end point</param>
		public LineSegment2(Vect2 start, Vect2 end)
		{
			mStart = start;
			mEnd = end;
		}

		/// <summary>
		/// Creates a 2D line between two points
		/// </summary>
		public LineSegment2(IEdge2 edge) : this(edge.StartVertex.Position, edge.EndVertex.Position) { }

		/// <summary>
		/// Creates a 2D line between two points
		/// </summary>
		public LineSegment2(IVertex2 start, IVertex2 end) : this(start.Position, end.Position) { }

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other">Other line segment</param>
		public LineSegment2(IBoundedCurve2 other) : this(other.Start, other.End) { }

		/// <summary>
		/// Creates a 2D line between two points
		/// </summary>
		/// <param name="x1">the x value of the start point</param>
		/// <param name="y1">the y value of the start point</param>
		/// <param name="x2">the x value of the end point</param>
		/// <param name="y2">the y value of the end point</param>
		public LineSegment2(double x1, double y1, double x2, double y2) : this(new Vect2(x1, y1), new Vect2(x2, y2)) { }
		#endregion

		#region Methods

		/// <summary>
		/// Slope divides by the x difference, so a vertical segment gives an infinite or NaN result
		/// under double division. RevSlope does the same with the y difference for a horizontal
		/// segment.
		/// </summary>
		public override double Slope { get { return (mEnd.y - mStart.y) / (mEnd.x - mStart.x); } }
		public override double RevSlope { get { return (mEnd.x - mStart.x) / (mEnd.y - mStart.y); } }
		public override Vect2 DirectionVector { get { return mEnd - mStart; } }
		public Vect2 NormalizedDirectionVector { get { return Vect2.Normalize(mEnd - mStart); } }
		public override Vect2 NormalVector
		{
			get
			{
				var dirV = mEnd - mStart;
				// Rotates the direction 90° counterclockwise, so it points to the left of
				// start->end. Example: (0,0)->(2,0) gives (0,1).
				return Vect2.Normalize(new Vect2(-dirV.y, dirV.x));
			}
		}

		public override AABB2 BoundingBox
		{
			get
			{
				// Takes per-coordinate min and max, so the box is valid whichever endpoint comes
				// first.
				var minx = Math.Min(mStart.x, mEnd.x);
				var miny = Math.Min(mStart.y, mEnd.y);
				var maxx = Math.Max(mStart.x, mEnd.x);
				var maxy = Math.Max(mStart.y, mEnd.y);
				return new AABB2(new Vect2(minx, miny), new Vect2(maxx, maxy));
			}
		}

		public override double Distance(Vect2 pPoint)
		{
			Vect2 c = GetClosesPointTo(pPoint);
			return Vect2.Distance(c, pPoint);
		}

		public override double SquaredDistance(Vect2 pPoint)
		{
			Vect2 c = GetClosesPointTo(pPoint);
			return Vect2.SquaredDistance(c, pPoint);
		}

		public override bool Snap(Vect2 pPoint, double eps, out Vect2 snapPoint)
		{
			// snapPoint is set even when the check fails; the return value only tells whether it
			// lies within eps of pPoint.
			snapPoint = GetClosesPointTo(pPoint);
            return BaseMath.NearZero(snapPoint - pPoint, eps);
		}

		public bool OrientationNear(Orientation orientation, ref ApproximateComparer apx)
		{
			// Horizontal tests the slope for zero; any other orientation tests RevSlope, which is
			// zero for a vertical segment. A vertical segment's Slope is infinite, so it never
			// counts as horizontal.
			return apx.IsZero(orientation == Orientation.Horizontal ? Slope : RevSlope);
		}

		public bool ContainsPoint(Vect2 pPoint, double eps)
		{
		    return ContainsPoint(pPoint, eps, false);
		}

		public bool ContainsPoint(Vect2 pPoint, double eps, bool pWithoutBorders)
		{
			if (pWithoutBorders)
			{
				// The distance uses the caller's eps, but endpoint exclusion uses the default
				// comparer's tolerance, not eps.
				return Distance(pPoint) <= eps && !ApproximateComparer.Default.Equals(ref pPoint, ref mStart) && !ApproximateComparer.Default.Equals(ref pPoint, ref mEnd);
			}

			return Distance(pPoint) <= eps;
		}

		public static bool ContainsPoint(Vect2 start, Vect2 end, Vect2 point)
		{
			return ContainsPoint(start, end, point, false);
		}

		public static bool ContainsPoint(Vect2 start, Vect2 end, Vect2 p, bool withoutEndpoints)
		{
			return ContainsPoint(start, end, p, withoutEndpoints, ref ApproximateComparer.Default);
		}

		/// <summary>
		/// By the triangle inequality d1 + d2 &gt;= leng, with equality only for points on the
		/// segment. Example: start (0,0), end (4,0), p (2,0) gives 2 + 2 - 4 = 0. The tolerance
		/// bounds this length excess rather than the perpendicular distance, and near the middle
		/// the excess grows roughly with the square of the offset.
		/// </summary>
		public static bool ContainsPoint(Vect2 start, Vect2 end, Vect2 p, bool withoutEndpoints, ref ApproximateComparer apx)
		{
			//Inside test: this == d1 + d2 <=> triangle ineqiality
			double d1 = Vect2.Distance(p, start);
			double d2 = Vect2.Distance(p, end);
			double leng = Vect2.Distance(start, end);
			
			if (withoutEndpoints)
			{
				// Endpoint rejection runs before the length test, so a point at an endpoint fails
				// even though its length difference is zero.
				if (apx.Equals(ref p, ref start) || apx.Equals(ref p, ref end)) return false;
			}
			return apx.IsZero(leng - (d1 + d2));
		}
		
		public override bool ContainsPoint(Vect2 pPoint)
		{
			return ContainsPoint(pPoint, false, ref ApproximateComparer.Default);
		}

		public override bool CurveContainsPoint(Vect2 pPoint, ref ApproximateComparer apx)
		{
			return ContainsPoint(pPoint, false, ref apx);
		}

		/// <summary>
		/// The same length-sum test as the static overload, applied to this segment's endpoints
		/// with Length.
		/// </summary>
		public bool ContainsPoint(Vect2 p, bool withoutBorders, ref ApproximateComparer apx)
		{
			//Inside test: this == d1 + d2 <=> triangle ineqiality
			double d1 = Vect2.Distance(p, mStart);
			double d2 = Vect2.Distance(p, mEnd);

			if (withoutBorders)
			{
				return apx.Equals(Length, d1 + d2) && !apx.Equals(ref p, ref mStart) && !apx.Equals(ref p, ref mEnd);
			}
			return apx.Equals(Length, d1 + d2);
		}

		public override void Transform(ref Matrix3x3 trans)
		{
			// Each endpoint goes through the homogeneous transform, and the segment is modified in
			// place.
			mStart = trans.HomogeneTransform(mStart);
			mEnd = trans.HomogeneTransform(mEnd);
		}

		public override string ToString()
		{
			return string.Format("[Segment2: {0} -> {1}]", mStart, mEnd);
		}

		/// <summary>
		/// The parameterless overloads use the SlopeApx comparer rather than
		/// ApproximateComparer.Default.
		/// </summary>
		public bool IsHorizontal() { return IsHorizontal(ref SlopeApx); }
		public bool IsHorizontal(ref ApproximateComparer apx)
		{
			return apx.Equals(mStart.y, mEnd.y);
		}
		
		public bool IsVertical() { return IsVertical(ref SlopeApx); }
		public bool IsVertical(ref ApproximateComparer apx)
		{
			return apx.Equals(mStart.x, mEnd.x);
		}

		/// <summary>
		/// Determines whether point p0 is on the left side of the line (s -> e)
		/// </summary>
		public bool IsLeft(Vect2 p0)
		{
			// Cross product of (start - p0) and (end - p0); it is positive when p0 is left of
			// start->end. Example: (0,0)->(2,0) with p0 (1,1) gives (-1)(-1) - (1)(-1) = 2.
			var res = ((mStart.x - p0.x) * (mEnd.y - p0.y) - (mEnd.x - p0.x) * (mStart.y - p0.y));
			return ApproximateComparer.Default.IsPositive(res);
		}

		/// <summary>
		/// Determines whether point p0 is on the right side of the line (s -> e)
		/// </summary>
		public bool IsRight(Vect2 p0)
		{
			var res = ((mStart.x - p0.x) * (mEnd.y - p0.y) - (mEnd.x - p0.x) * (mStart.y - p0.y));
			return ApproximateComparer.Default.IsNegative(res);
		}

		/// <summary>
		/// Determines whether point p0 is on the left side of the line (s -> e)
		/// </summary>
		public bool IsLeft(Vect2 p0, ref ApproximateComparer apx)
		{			
			var res = ((mStart.x - p0.x) * (mEnd.y - p0.y) - (mEnd.x - p0.x) * (mStart.y - p0.y));
			return apx.IsPositive(res);
		}

		/// <summary>
		/// Determines whether point p0 is on the right side of the line (s -> e)
		/// </summary>
		public bool IsRight(Vect2 p0, ref ApproximateComparer apx)
		{			
			var res = (mStart.x - p0.x) * (mEnd.y - p0.y) - (mEnd.x - p0.x) * (mStart.y - p0.y);
			return apx.IsNegative(res);
		}

		/// <summary>
		/// A point on the line (result near zero) fails the exclusive test for both sides but
		/// passes the inclusive test for both.
		/// </summary>
		public bool IsOnSideExclusive(Vect2 p0, Side side, ref ApproximateComparer apx)
		{
			var res = (mStart.x - p0.x) * (mEnd.y - p0.y) - (mEnd.x - p0.x) * (mStart.y - p0.y);
			return side == Side.Left ? apx.IsPositive(res) : apx.IsNegative(res);
		}

		public bool IsOnSideInclusive(Vect2 p0, Side side, ref ApproximateComparer apx)
		{
			var res = ((mStart.x - p0.x) * (mEnd.y - p0.y) - (mEnd.x - p0.x) * (mStart.y - p0.y));
			return side == Side.Left ? apx.IsPositiveOrZero(res) : apx.IsNegativeOrZero(res);
		}

		#region Axis Stuff

		public Interval IntervalOnAxis(Axis axis)
		{
			switch (axis)
			{
				case Axis.X:
					// Start and end are passed in segment order, so for a segment that runs
					// backwards the values arrive descending.
					return new Interval(Start.x, End.x);
				case Axis.Y:
					return new Interval(Start.y, End.y);
				default:
					throw new ArgumentOutOfRangeException("axis", axis, null);
			}
		}
		public Interval IntervalOnAxis(Axis axis, out bool swapStartEndOrder)
		{
			switch (axis)
			{
				case Axis.X:
					// The out flag comes from Interval.Create and reports on the order of the
					// start and end coordinates along the axis.
					return Interval.Create(Start.x, End.x, out swapStartEndOrder);
				case Axis.Y:
					return Interval.Create(Start.y, End.y, out swapStartEndOrder);
				default:
					throw new ArgumentOutOfRangeException("axis", axis, null);
			}
		}

		/// <summary>
		/// Uses the axis chosen by the direction vector's MajorAxis.
		/// </summary>
		public Interval IntervalOnMajorAxis { get { return IntervalOnAxis(DirectionVector.MajorAxis); } }

		#endregion

		/// <summary>
		/// Reverts (changes the direction of) the line segment by swapping the start- and endpoints
		/// </summary>
		public void Revert()
		{
			// Only the endpoint order changes; the point set, Length and equality under Equals
			// stay the same, but normals and left/right results flip.
			var tmp = mStart;
			mStart = mEnd;
			mEnd = tmp;
		}

		[Obsolete("This method exists only for compatibility reasons! Use LineSegment2.Offseted(double) instead!")]
		public LineSegment2 Offset(double offset)
		{
			return Offseted(offset);
		}

		public void Offset(Vect2 offset)
		{
			// Translates this segment in place; Offseted(Vect2) below does the same on a copy and
			// leaves this segment unchanged.
			mStart += offset;
			mEnd += offset;
		}

		public LineSegment2 Offseted(Vect2 offset)
		{
			var ls = new LineSegment2(this);
			ls.Offset(offset);
			return ls;
		}

		public LineSegment2 Offseted(double offset)
		{
			// The unit direction is scaled and then rotated 90° counterclockwise, so a positive
			// offset moves to the left. Example: (0,0)->(2,0) with offset 1 gives (0,1)->(2,1).
			var norm = DirectionVector.Normalized * offset;
			norm = new Vect2(-norm.y, norm.x);

			return new LineSegment2(mStart + norm, mEnd + norm);
		}

		internal override Vect2 GetAPoint()
		{
			return mStart;
		}
		
		public Vect2 GetClosesPointTo(Vect2 point)
		{
			double l2 = SquaredLength;
			// A degenerate segment would make the division below by l2 undefined, so its start
			// point is returned instead.
			if (ApproximateComparer.Default.IsZero2(l2)) return mStart;  // mStart == mEnd Case
			Vect2 v = DirectionVector;
			// t is the projection measured in segment lengths, and clamping to [0,1] snaps points
			// beyond an end to that endpoint. Example: (0,0)->(4,0) and point (6,3): dot 24 / 16 =
			// 1.5, clamped to 1, giving (4,0).
			double t = Vect2.Dot(point - mStart, v) / l2;
			t = Math.Max(0.0, Math.Min(1, t)); 
			return mStart + t*v;
		}

		public double GetParameterFromPoint(Vect2 p)
		{
			// Returns the plain distance from Start, not a signed projection, so points off the
			// line or behind Start still give positive values.
			return (p-Start).Length;
		}

		public Vect2 GetPointFromParameter(double t)
		{
			// Walks t units along the unit direction, so it inverts GetParameterFromPoint for
			// points on the segment. Example: (1,1)->(1,5) with t = 2 gives (1,3).
			return Start + (t * NormalizedDirectionVector);
		}

		public static LineSegment2 Offseted(LineSegment2 segment, double offset)
		{
			// rotate offset with angle of the line segement and 90 to get its normal vector
			Vect2 norm = Vect2.Rotate(new Vect2(offset, 0), segment.Angle - (Math.PI / 2));

			return new LineSegment2(segment.Start + norm, segment.End + norm);
		}

		#endregion

		#region "Extensions"

		public static List<LineSegment2> SubtractDisjunct(LineSegment2 subject, IEnumerable<LineSegment2> substrahend, ref ApproximateComparer apx)
		{
			var ret = new List<LineSegment2>();
			// Degenerate subjects are judged with the default comparer, not apx, and give an empty
			// list.
			if (subject.IsNullSegmentByDefaultApx)
			{
				return ret;
			}

			var line = new Line2(subject);
			// Projects onto X unless the subject is vertical; a vertical segment would collapse to
			// a single x value. Subtrahends count only through their projections, so their
			// distance from the subject's line is ignored.
			if (!subject.IsVertical(ref ApproximateComparer.Default))
			{
				var subjectIv = subject.IntervalOnAxis(Axis.X);
				var substrahendIvs = substrahend.Select(s => s.IntervalOnAxis(Axis.X)).ToList();
				var subtractDisjunctIvs = Interval.SubtractDisjuncts(subjectIv, substrahendIvs, ref apx);
				// Each remaining interval is mapped back onto the subject's line. Example: subject
				// (0,0)->(10,0) and remaining interval [4,10] give (4,0)->(10,0).
				ret.AddRange(subtractDisjunctIvs.Select(iv => new LineSegment2(line.PointAtX(iv.Min), line.PointAtX(iv.Max))));
				return ret;
			}

			var subjIvY = subject.IntervalOnAxis(Axis.Y);
			var substrahendIvsY = substrahend.Select(s => s.IntervalOnAxis(Axis.Y)).ToList();
			var subtractPls = Interval.SubtractDisjuncts(subjIvY, substrahendIvsY, ref apx);
			ret.AddRange(subtractPls.Select(iv => new LineSegment2(line.PointAtY(iv.Min), line.PointAtY(iv.Max))));
			return ret;
		}

		public static List<LineSegment2> Union(IEnumerable<LineSegment2> segments)
		{
			var ret = new List<LineSegment2>();
			// The enumerator only peeks at the first segment, whose line becomes the target for
			// every result. The Select calls enumerate segments again, so the sequence must give
			// the same items each time.
			var e = segments.GetEnumerator();
			if (!e.MoveNext()) return ret;
			var l = new Line2(e.Current);
			// Only horizontal lines project onto X; every other slope, including slanted ones,
			// projects onto Y.
			if (e.Current.IsHorizontal(ref ApproximateComparer.Default))
			{
				var onHor = segments.Select(s => s.IntervalOnAxis(Axis.X)).ToList();
				var ivls = Interval.Union(onHor);
				ret.AddRange(ivls.Select(iv => new LineSegment2(l.PointAtX(iv.Min), l.PointAtX(iv.Max))));
				return ret;
			}
			else
			{
				var onHor = segments.Select(s => s.IntervalOnAxis(Axis.Y)).ToList();
				var ivls = Interval.Union(onHor);
				ret.AddRange(ivls.Select(iv => new LineSegment2(l.PointAtY(iv.Min), l.PointAtY(iv.Max))));
				return ret;
			}
		}

		IBoundedCurve2 IBoundedCurve2.TryMerge(IBoundedCurve2 other, ref ApproximateComparer apx)
		{
			var otherSegment = other as LineSegment2;
			if (otherSegment == null) return null;
			var intersection = Intersect(otherSegment, ref apx);
			// Merges only when the segments meet as a point on their common line or overlap in a
			// segment; the result spans the extreme two of the four endpoints once they are sorted
			// along the line. Anything else, including a curve that is not a segment, gives null.
			if (intersection.IsPointOnCommonLine() || intersection.IntersectionType == IntersectionType.LineSegment)
			{
				var pnts = new[] { this.Start, this.End, other.Start, other.End };
				Vect2.SortOnLine(pnts);
				return new LineSegment2(pnts.First(), pnts.Last());
			}

			return null;
		}

		public override bool ApproximateEquals(ICurve2 other)
		{
			var segment = other as LineSegment2;
			// Matches either orientation, so a reversed segment is approximately equal.
			return segment != null && ((ApproximateComparer.Default.Equals(ref mStart, ref segment.mStart) && ApproximateComparer.Default.Equals(ref mEnd, ref segment.mEnd))
									|| (ApproximateComparer.Default.Equals(ref mStart, ref segment.mEnd) && ApproximateComparer.Default.Equals(ref mEnd, ref segment.mStart)));
		}

		public override bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx)
		{
			var segment = other as LineSegment2;
			return segment != null && ((apx.Equals(ref mStart, ref segment.mStart) && apx.Equals(ref mEnd, ref segment.mEnd))
									|| (apx.Equals(ref mStart, ref segment.mEnd) && apx.Equals(ref mEnd, ref segment.mStart)));
		}

		public bool Equals(LineSegment2 other)
		{
			// Exact endpoint equality in either orientation.
			return !ReferenceEquals(other, null)
				   && ((mStart.EqualsExactly(ref other.mStart) && mEnd.EqualsExactly(ref other.mEnd))
				   || (mStart.EqualsExactly(ref other.mEnd) && mEnd.EqualsExactly(ref other.mStart)));
		}

		public override bool Equals(object obj)
		{
			var other = obj as LineSegment2;
			return other != null && other.Equals(this);
		}

		public override int GetHashCode()
		{
			// XOR of the hashes of both endpoint orders gives reversed segments the same hash,
			// which Equals needs because it ignores direction.
			return HashCodeUtil.Hash(mStart.x, mEnd.x, mStart.y, mEnd.y) ^ HashCodeUtil.Hash(mEnd.x, mStart.x, mEnd.y, mStart.y);
		}

		public bool EqualsExactly(LineSegment2 other)
		{
			// Compares in order, so a reversed segment is not equal here.
			return this.mStart.EqualsExactly(other.mStart) && this.mEnd.EqualsExactly(other.mEnd);
		}

		#endregion


		#region Generic Geometry Implementation
		public override GeometricObject2 Clone()
		{
			return new LineSegment2(mStart, mEnd);
		}

		#region Intersection

		public override Intersection Intersect(Arc arc, ref ApproximateComparer apx)
		{
			return IntersectionUtil.Intersect(this, arc, ref apx);
		}

		public override Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx)
		{
			return IntersectionUtil.Intersect(this, segment, ref apx);
		}

		public override Intersection Intersect(Line2 line, ref ApproximateComparer apx)
		{
			return IntersectionUtil.Intersect(this, line, ref apx);
		}

		public override Intersection Intersect(Ray2 ray, ref ApproximateComparer apx)
		{
			return IntersectionUtil.Intersect(this, ray, ref apx);
		}

		public override Intersection Intersect(Circle circle, ref ApproximateComparer apx)
		{
			return IntersectionUtil.Intersect(this, circle, ref apx);
		}

		public override Intersection Intersect(ICurve2 other, ref ApproximateComparer apx)
		{
			// Double dispatch: the other curve's own Intersect(LineSegment2) overload picks the
			// matching routine.
			return other.Intersect(this, ref apx);
		}
		#endregion

		private class ExactEqualityComparer : IEqualityComparer<LineSegment2>
		{
			public bool Equals(LineSegment2 x, LineSegment2 y)
			{
				return x.EqualsExactly(y);
			}

			public int GetHashCode(LineSegment2 obj)
			{
				return obj.GetHashCode();
			}
		}

		#endregion
	}
}
