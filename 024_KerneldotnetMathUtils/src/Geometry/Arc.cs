/*
 * Represents a circular arc as a center and radius from CircleBase plus a start angle and a
 * counterclockwise sweep, both in radians. Endpoints, the base chord and the drag are derived on
 * demand from these four values, and the drag constructor inverts the drag computation, which
 * Transform and Arrange use to rebuild an arc from new endpoints. Point queries such as
 * containment, distance, snapping and projection first test IsInSweepAngle, then use the full
 * circle inside the sweep or the nearest endpoint outside it. Subdivide and Union work on
 * unwrapped angles, adding 2π to any angle below StartAngle so that all angles compare on one
 * range.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry {

	public class Arc : CircleBase, IEquatable<Arc>, IBoundedCurve2 {
        public double StartAngle { get; set; }

		public double SweepAngle { get; set; }

		/// <summary>
		/// Not wrapped, so it can exceed 2π: StartAngle 5 and SweepAngle 2 give 7.
		/// </summary>
		public double EndAngle => StartAngle + SweepAngle;

		public double StartAngleDeg {
			get { return BaseMath.Rad2Deg(StartAngle); }
			set { StartAngle = BaseMath.Deg2Rad(value); }
		}

		public double SweepAngleDeg {
			get { return BaseMath.Rad2Deg(SweepAngle); }
			set { SweepAngle = BaseMath.Deg2Rad(value); }
		}

        #region IBoundedCurve2 Members

        /// <summary>
        /// The unbounded form is the full circle through the same center and radius.
        /// </summary>
        ICurve2 IBoundedCurve2.UnboundedCurve {
            get { return Circle; }
        }
        #endregion

        public Circle Circle => new Circle(Center, Radius);

		/// <summary>
		/// Uses the same unwrapped end as EndAngle, so the interval's upper bound can pass 2π.
		/// </summary>
		public Interval AngleInterval => new Interval(StartAngle, StartAngle + SweepAngle);

		public Vect2 StartVect => mCenter + new PolarCoords(StartAngle, mRadius).ToCartesian();

		public Vect2 EndVect => mCenter + new PolarCoords(EndAngle, mRadius).ToCartesian();

		#region GetDrag()

		/// <summary>
		/// Drag of the arc considering a curvature from the base line segment. If
		/// the drag is negative the arc center is on the side of the positive normal
		/// vector of the base line segment.
		/// </summary>
		public double Drag {
			get {
				// The chord runs from EndVect to StartVect, so the sign of the cross product tells
				// on which side of it the center lies. Example: radius 1, StartAngle 0, sweep π/2
				// gives a chord (0,1)→(1,0), d≈0.7071, a negative cross product and so a drag of
				// 1−0.7071≈0.2929.
				LineSegment2 baseSeg = new LineSegment2(EndVect, StartVect);
				var d = new Line2(baseSeg).Distance(mCenter);
				if (Vect2.Cross(baseSeg.DirectionVector, mCenter - baseSeg.End) > 0) {
					return d + mRadius;
				} else {
					return mRadius - d;
				}
			}
		}
		#endregion

		public override AABB2 BoundingBox {
			get { throw new NotSupportedException(); }
		}

		public LineSegment2 BaseSegment => new LineSegment2(StartVect, EndVect);

		#region ctor

		/// <summary>
		/// A start angle in [2π, 4π) is reduced once by 2π; the sweep is only checked to lie in [0,
		/// 2π].
		/// </summary>
		public Arc(Vect2 pCenter, Double pRadius, Double pStartAngle, double pSweepAngle) : base(pCenter, pRadius) {
			if (pStartAngle >= BaseMath.TwoPI)
				pStartAngle -= BaseMath.TwoPI;

			Utils.DebugUtils.Expect.ShouldBeTrue(pSweepAngle >= 0, "Sweep angle must be >= 0");
			Utils.DebugUtils.Expect.ShouldBeTrue(pSweepAngle <= BaseMath.TwoPI, "Sweep angle must be <= PI*2");

			StartAngle = pStartAngle;
			SweepAngle = pSweepAngle;
		}

		public Arc(CircleBase pCircle, Double pStartAngle, Double pSweepAngle)
			: this(pCircle.Center, pCircle.Radius, pStartAngle, pSweepAngle) { }

		public Arc(Arc pOther)
			: this(pOther.mCenter, pOther.mRadius, pOther.StartAngle, pOther.SweepAngle) { }

		public Arc(LineSegment2 baseSegment, double drag) {
			// The copy may be reversed below, so the caller's segment stays untouched.
			var baseSeg = (LineSegment2)baseSegment.Clone(); // Always keep a copy to prevent modifications
			if (drag < 0) {
				baseSeg.Revert();
				drag = -drag;
			}
			var baseLength = baseSeg.Length / 2;
			// Circle through the chord ends with height drag above the chord midpoint, from r =
			// (drag² + h²) / (2·drag) with h half the chord: drag 0.2929 and h 0.7071 give r ≈ 1.
			mRadius = (drag * drag + baseLength * baseLength) * 0.5 / Math.Abs(drag);
			var cDist = mRadius - drag;

			Vect2 uNormal = baseSeg.NormalVector;
			mCenter = (baseSeg.Start + baseSeg.End) * 0.5 - cDist * uNormal;
			Vect2 startRadial = baseSeg.Start - mCenter;
			Vect2 endRadial = baseSeg.End - mCenter;
			// The arc starts at the segment's end and runs counterclockwise to its start, so after
			// a reversal for negative drag it runs from the caller's start to the caller's end.
			StartAngle = endRadial.Angle;
			SweepAngle = Vect2.EnclosingAngleCounterClockwise(endRadial, startRadial);
		}

		public Arc(Vect2 baseSegStart, Vect2 baseSegEnd, double drag)
			: this(new LineSegment2(baseSegStart, baseSegEnd), drag) { }

		public override string ToString() => $"[Arc center={mCenter} StartAngle={StartAngle} SweepAngle={SweepAngle} StartVect={StartVect} EndVect={EndVect}]";

		#endregion

		#region Geometric Members

		public override bool ContainsPoint(Vect2 pPoint) {
			if (IsInSweepAngle(pPoint))
				return ApproximateComparer.Default.Equals(mRadius, (pPoint - mCenter).Length);
			return false;
		}

		public override bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx) {
			// Endpoints are accepted first with the caller's tolerance, before the angle and
			// radius tests.
			if (apx.Equals(ref point, StartVect) ||
				apx.Equals(ref point, EndVect))
				return true;
			return IsInSweepAngle(point) && apx.Equals(mRadius, Vect2.Distance(point, mCenter));

		}

		public override double Distance(Vect2 pPoint) {
			// Inside the sweep the closest point lies on the arc itself, so the circle's distance
			// applies; outside it the nearest point is an endpoint.
			if (IsInSweepAngle(pPoint))
				return Circle.Distance(pPoint);
			else
				return Math.Min(Vect2.Distance(pPoint, StartVect), Vect2.Distance(pPoint, EndVect));
		}

		public override double SquaredDistance(Vect2 pPoint) {
			if (IsInSweepAngle(pPoint))
				return Circle.SquaredDistance(pPoint);
			else
				return Math.Min(Vect2.SquaredDistance(pPoint, StartVect), Vect2.SquaredDistance(pPoint, EndVect));
		}

		/// <summary>
		/// Check if point projects in sweep angle
		/// </summary>
		/// <param name="pPoint">point to project</param>
		/// <param name="pProjectedPoint">projected point</param>
		public bool ProjectPoint(Vect2 pPoint, out Vect2 pProjectedPoint) {
			double tAngle = Vect2.GetAngle(pPoint - mCenter);
			// The projected point lies on the full circle even when the returned flag is false.
			pProjectedPoint = PointAtAngle(tAngle);
			return IsInSweepAngle(tAngle);
		}

		public override bool Snap(Vect2 pPoint, double eps, out Vect2 snapPoint) {
			if (IsInSweepAngle(pPoint)) {
				return Circle.Snap(pPoint, eps, out snapPoint);
			} else {
				Vect2 sPoint = StartVect, ePoint = EndVect;
				double sDist = Vect2.Distance(pPoint, sPoint), eDist = Vect2.Distance(pPoint, ePoint);
				// An endpoint snaps only if it is within eps and strictly nearer than the other;
				// equal distances fall through to no snap.
				if (sDist < eps && sDist < eDist) {
					snapPoint = sPoint;
					return true;
				} else if (eDist < eps && eDist < sDist) {
					snapPoint = ePoint;
					return true;
				} else {
					snapPoint = new Vect2();
					return false;
				}
			}
		}

		public override GeometricObject2 Clone() {
			return new Arc(mCenter, mRadius, StartAngle, SweepAngle);
		}

		public override void Transform(ref Matrix3x3 trans) {
			Vect2 start = trans.HomogeneTransform(Start);
			Vect2 end = trans.HomogeneTransform(End);
			// Negating the drag reverses the chord in the drag constructor, so the transformed
			// Start stays the arc's start and the counterclockwise sweep is rebuilt from the
			// mapped endpoints.
			Arc transformed = new Arc(start, end, -Drag);

			mCenter = transformed.mCenter;
			mRadius = transformed.mRadius;
			StartAngle = transformed.StartAngle;
			SweepAngle = transformed.SweepAngle;
		}
		#endregion

		#region Methods

		public List<Vect2> SortPointsOnArc(IEnumerable<Vect2> pPoints) {
			List<Vect2> pointList = new List<Vect2>(pPoints);
			// The reference angle sits 0.00002 rad before StartAngle, so a point exactly at the
			// start is not at the comparer's reference angle.
			pointList.Sort(new Vect2.CounterClockwiseComparer(StartAngle - 0.00002, mCenter));
			return pointList;
		}

		/// <summary>
		/// Subdivides the arc at the given point which needs to lie on the arc.
		/// </summary>
		/// <param name="pPoint">Point on the arc.</param>
		/// <param name="arc1">First part of the subdivided arc.</param>
		/// <param name="arc2">Second part of the subdivided arc.</param>
		public void Subdivide(Vect2 pPoint, out Arc arc1, out Arc arc2) {
			double tAngle = (pPoint - mCenter).Angle;

			// Unwraps the angle to compare it with StartAngle on one range.
			if (tAngle < StartAngle) {
				tAngle += BaseMath.TwoPI;
			}

			// Comparison is strict, so a point at either endpoint throws instead of yielding an
			// empty piece.
			if (StartAngle < tAngle && tAngle < StartAngle + SweepAngle) {
				arc1 = new Arc(mCenter, mRadius, StartAngle, tAngle - StartAngle);
				arc2 = new Arc(mCenter, mRadius, tAngle, StartAngle + SweepAngle - tAngle);
			} else
				throw new Exception("Point is not inside Arc!");
		}

		/// <summary>
		/// Subdivides the arc at the given points which need to lie on the arc.
		/// </summary>
		/// <param name="pPoints">Points on the arc.</param>
		/// <param name="pNeedSortPoints">Points need to be sorted ccw.</param>
		public List<Arc> Subdivide(IEnumerable<Vect2> pPoints, bool pNeedSortPoints) {
			List<Vect2> pPointsOnArc;
			// Without sorting, the points must already be in counterclockwise order from the
			// start, because each piece spans to the next angle in the list.
			if (pNeedSortPoints) {
				pPointsOnArc = SortPointsOnArc(pPoints);
			} else {
				pPointsOnArc = new List<Vect2>(pPoints);
			}

			List<double> tAngleList = new List<double>();
			double tEndAngle = StartAngle + SweepAngle;

			foreach (var tPoint in pPointsOnArc) {
				var tCurAngle = (tPoint - mCenter).Angle;
				if (tCurAngle < StartAngle) {
					tCurAngle += BaseMath.TwoPI;
				}

				// Points off the sweep are dropped silently.
				if (ApproximateComparer.Default.IsLessOrEqual(StartAngle, tCurAngle)
					&& ApproximateComparer.Default.IsLessOrEqual(tCurAngle, tEndAngle)) {
					tAngleList.Add(tCurAngle);
				}
			}

			// Bracketing with the arc's own ends makes the pieces cover the whole sweep:
			// StartAngle 0, SweepAngle π and one point at π/2 give angles [0, π/2, π] and two
			// arcs.
			tAngleList.Insert(0, StartAngle);
			tAngleList.Add(tEndAngle);

			var tArcList = new List<Arc>(tAngleList.Count);

			for (int i = 0; i < tAngleList.Count - 1; i++) {
				var tDist = tAngleList[i + 1] - tAngleList[i];

				// Skipping near-zero spans drops duplicate points and points at the endpoints
				// without producing empty arcs.
				if (!ApproximateComparer.Default.IsZero(tDist)) {
					tArcList.Add(new Arc(mCenter, mRadius, tAngleList[i], tDist));
				}
			}

			return tArcList;
		}

		/// <summary>
		/// Equal pieces of SweepAngle / n each; n of 0 returns an empty list.
		/// </summary>
		public List<Arc> Subdivide(int n) {
			double fullAngle = SweepAngle / n;
			List<Arc> arcList = new List<Arc>();
			double tempAngle = StartAngle;
			for (int i = 0; i < n; i++) {
				arcList.Add(new Arc(mCenter, mRadius, tempAngle, fullAngle));
				tempAngle += fullAngle;
			}
			return arcList;
		}

		/// <summary>
		/// Calculates how often an arc can be segmented at maximum so that the
		/// resulting segments are still have length greater than
		/// <paramref name="pMinimalSubdivisionSegmentLength"/>.
		/// </summary>
		public int GetSegmentationCountByMinimalLength(Double pMinimalSubdivisionSegmentLength) {
			int recursions = 1;
			// The chord of angle θ on radius r is 2·r·sin(θ/2).
			double tAngle = SweepAngle, tSubRadius = mRadius, tSegLen = Math.Sin(tAngle / 2) * 2 * tSubRadius;

			// Grows the piece count until the chord of one piece is no longer above the minimum,
			// then steps back one. Example: r 1, sweep π, minimum 0.8 give chords 2, 1.414, 1 and
			// 0.765, stopping at 4 and returning 3; the result is never below 1.
			while (tSegLen > pMinimalSubdivisionSegmentLength) {
				recursions++;
				tSegLen = Math.Sin(tAngle / (2 * recursions)) * 2 * tSubRadius;
			}

			if (recursions > 1) {
				recursions--;
			}

			return recursions;
		}

		public bool IsInSweepAngle(double ang) {
			// Builds a point at unit distance from the center; only its direction matters to the
			// angle test.
			return IsInSweepAngle(new Vect2(Math.Cos(ang), Math.Sin(ang)) + mCenter);
		}

		public bool IsInSweepAngle(Vect2 vec) {
			// Endpoints count as inside even when rounding would put their angle just outside the
			// range.
			if (StartVect.ApproximateEquals(ref vec) ||
				EndVect.ApproximateEquals(ref vec))
				return true;

			double tAngle = (vec - mCenter).Angle;
			if (tAngle < StartAngle)
				tAngle += BaseMath.TwoPI;
			return ApproximateComparer.Default.IsLessOrEqual(StartAngle, tAngle) && ApproximateComparer.Default.IsLessOrEqual(tAngle, StartAngle + SweepAngle);
		}
		#endregion

		#region Operator Overloads

		public bool Equals(Arc other) {
			// Exact comparison, matching the fields hashed in GetHashCode; use ApproximateEquals
			// for tolerant checks.
			return other != null
				&& mCenter.EqualsExactly(ref other.mCenter)
				&& mRadius == other.mRadius
				&& StartAngle == other.StartAngle
				&& SweepAngle == other.SweepAngle;
		}

		public override bool Equals(object obj) {
			return (obj is Arc) && ((Arc)obj).Equals(this);
		}

		public override int GetHashCode() {
			return HashCodeUtil.Hash(mRadius, StartAngle, SweepAngle, mCenter.x, mCenter.y);
		}

		/// <summary>
		/// Ignores the angles; only center and radius are compared, with the default tolerance.
		/// </summary>
		public bool IsOnSameCircle(Arc other) {
			var res = ApproximateComparer.Default.Equals(ref mCenter, ref other.mCenter)
				&& ApproximateComparer.Default.Equals(mRadius, other.mRadius);
			return res;
		}
		#endregion

		public static Arc Union(Arc arc1, Arc arc2) {
			Arc l, r; // First, arrange these to be in ascending arc angle
			double arc1EndAngle = arc1.EndAngle;
			// End angles are wrapped into [0, 2π) only for the overlap test that picks the left
			// arc.
			if (arc1EndAngle >= BaseMath.TwoPI) arc1EndAngle -= BaseMath.TwoPI;
			double arc2EndAngle = arc2.EndAngle;
			if (arc2EndAngle >= BaseMath.TwoPI) arc2EndAngle -= BaseMath.TwoPI;

			// The left arc is the one whose wrapped end reaches the other's start; if neither
			// does, the arcs are taken as disjoint.
			if (ApproximateComparer.Default.IsLessOrEqual(arc2.StartAngle, arc1EndAngle)) {
				l = arc1;
				r = arc2;
			} else if (ApproximateComparer.Default.IsLessOrEqual(arc1.StartAngle, arc2EndAngle)) {
				l = arc2;
				r = arc1;
			} else {
				throw new Exception("No intersection between arcs!");
			}

			double rStartAngle, rEndAngle;

			// When the left arc wraps past 2π, the right arc is shifted by 2π to sit on the same
			// unwrapped range. Example: arc1 5.5 + 1.5 and arc2 0.5 + 1 give a right range of
			// 6.783 to 7.783 and a union from 5.5 to 7.783.
			if (l.EndAngle >= BaseMath.TwoPI && r.StartAngle < BaseMath.TwoPI) {
				rStartAngle = r.StartAngle + BaseMath.TwoPI;
				rEndAngle = r.EndAngle + BaseMath.TwoPI;
			} else {
				rStartAngle = r.StartAngle;
				rEndAngle = r.EndAngle;
			}
			arc1EndAngle = l.EndAngle;
			arc2EndAngle = rEndAngle;
			double startAngle = Math.Min(l.StartAngle, rStartAngle);
			double endAngle = Math.Max(arc1EndAngle, arc2EndAngle);

			if (endAngle <= startAngle) endAngle += BaseMath.TwoPI;

			// The result uses arc1's circle, so arc2 is expected to share it.
			return new Arc(arc1.Circle, startAngle, endAngle - startAngle);
		}

		public Arc Arrange(Vect2 start, Vect2 end, double eps = 1e-05) {
			// With start at the current Start, the negated drag keeps that point as the start, as
			// in Transform; otherwise the positive drag gives the same counterclockwise arc for
			// the points in reverse order.
			double sign = BaseMath.NearZero(start - Start, eps) ? -1 : 1;
			return new Arc(start, end, sign * Drag);
		}

		IBoundedCurve2 IBoundedCurve2.TryMerge(IBoundedCurve2 other, ref ApproximateComparer apx) {
			throw new NotSupportedException();
		}

		public Vect2 Start => StartVect;

		public Vect2 End => EndVect;

		public override Intersection Intersect(ICurve2 other, ref ApproximateComparer apx) {
			// Double dispatch: the other curve's overload that takes an Arc performs the
			// intersection.
			return other.Intersect(this, ref apx);
		}

		public override Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx) {
			return IntersectionUtil.Intersect(this, segment, ref apx);
		}

		public override Intersection Intersect(Line2 line, ref ApproximateComparer apx) {
			return IntersectionUtil.Intersect(this, line, ref apx);
		}

		public override Intersection Intersect(Ray2 ray, ref ApproximateComparer apx) {
			return IntersectionUtil.Intersect(this, ray);
		}

		public override Intersection Intersect(Circle circle, ref ApproximateComparer apx) {
			return IntersectionUtil.Intersect(this, circle);
		}

		public override Intersection Intersect(Arc arc, ref ApproximateComparer apx) {
			return IntersectionUtil.Intersect(this, arc);
		}

		public override bool ApproximateEquals(ICurve2 other) {
			return ApproximateEquals(other, ref ApproximateComparer.Default);
		}

		public override bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx) {
			var otherA = other as Arc;
			// Center and radius use the given tolerance; angles use the large tolerance.
			return otherA != null && apx.Equals(mCenter, otherA.mCenter) &&
				apx.Equals(mRadius, otherA.mRadius) &&
				AnglesApproximateEquals(otherA);
		}

		/// <summary>
		/// Raw angle values are compared, so arcs whose start angles differ by 2π are not equal.
		/// </summary>
		private bool AnglesApproximateEquals(Arc other) {
			return ApproximateComparer.LargeTolerance.Equals(StartAngle, other.StartAngle) &&
				ApproximateComparer.LargeTolerance.Equals(SweepAngle, other.SweepAngle);
		}
	}
}
