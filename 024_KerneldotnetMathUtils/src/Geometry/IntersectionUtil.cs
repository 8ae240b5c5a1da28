using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// <summary>
	/// Contains intersection methods for various geometry types.
	/// </summary>
	public static class IntersectionUtil
	{
		#region arc with line, segment, arc

		public static Intersection Intersect(Line2 line, Arc arc)
		{
			return Intersect(arc, line);
		}
		public static Intersection Intersect(LineSegment2 segment, Arc arc)
		{
			return Intersect(arc, segment, ref ApproximateComparer.Default);
		}
		public static Intersection Intersect(LineSegment2 segment, Arc arc, ref ApproximateComparer apx)
		{
			return Intersect(arc, segment, ref apx);
		}

		public static Intersection Intersect(Arc arc, Line2 line)
		{
			return Intersect(arc, line, ref ApproximateComparer.Default);
		}
		public static Intersection Intersect(Arc arc, Line2 line, ref ApproximateComparer apx)
		{
			Intersection circleIsec = Intersect(arc.Circle, line, ref apx);
			return Arc2LineOrSegmentHelper(circleIsec, arc, ref apx);
		}
		public static Intersection Intersect(Arc arc, LineSegment2 segment)
		{
			return Intersect(arc, segment, ref ApproximateComparer.Default);
		}
		public static Intersection Intersect(Arc arc, LineSegment2 segment, ref ApproximateComparer apx)
		{
			Intersection circleIsec = Intersect(arc.Circle, segment, ref apx);

			return Arc2LineOrSegmentHelper(circleIsec, arc, ref apx);
		}

		/// <summary>
		/// Shared tail of arc/line and arc/segment. It keeps the parts of the circle result that
		/// fall within the arc's sweep angle. A tangent point is either kept whole or dropped.
		/// </summary>
		private static Intersection Arc2LineOrSegmentHelper(Intersection circleIsec, Arc arc, ref ApproximateComparer apx)
		{
			if (circleIsec.IntersectionType == IntersectionType.None)
				return circleIsec;

			// In case the line only touches the circle
			if (circleIsec.IntersectionType == IntersectionType.Point)
			{
				Vect2 isecPoint = circleIsec.GetVect2();

				// do the intersection point fall on the arc?
				if (arc.IsInSweepAngle(isecPoint))
					return circleIsec;
				else
					return Intersection.None;
			}

			// so circleIsec is circle line or segment
			LineSegment2 circleIsecSeg = circleIsec.GetLineSegment2();

			// do the intersection segment's endpoints fall on the arc?
			bool firstOn = arc.IsInSweepAngle(circleIsecSeg.Start);
			bool secondOn = arc.IsInSweepAngle(circleIsecSeg.End);

			// first endpoint is not on arc, second is not as well, so intersection failed
			if (!firstOn && !secondOn)
				return Intersection.None;
			// first endpoint is not on arc, but second is -- so segment is severed
			if (!firstOn && secondOn)
				return Intersection.Point(circleIsecSeg.End);
			// second endpoint is not on arc, but first is -- so segment is severed
			if (firstOn && !secondOn)
				return Intersection.Point(circleIsecSeg.Start);

			// both on arc, so return segment
			return circleIsec;
		}
		#endregion

		#region intersect arcs with arcs

		/// <summary>
		/// Starts from the two full circles and then keeps only what lies inside both sweep angles.
		/// A one-point or two-point circle result is filtered point by point.
		/// </summary>
		public static Intersection Intersect(Arc arc1, Arc arc2)
		{
			// get intersection with the circles
			Intersection circleIsec = Intersect(arc1.Circle, arc2.Circle);

			// exit with point if point is on both arcs
			if (circleIsec == IntersectionType.Point)
			{
				var point = circleIsec.GetVect2();
				if (arc1.IsInSweepAngle(point) && arc2.IsInSweepAngle(point))
					return circleIsec;
				else
					return Intersection.None;
			}

			// grab this since circle-circle does not have info about common segment
			if (circleIsec == IntersectionType.LineSegment)
			{
				LineSegment2 seg = circleIsec.GetLineSegment2();
				bool s = arc1.IsInSweepAngle(seg.Start) && arc2.IsInSweepAngle(seg.Start);
				bool e = arc1.IsInSweepAngle(seg.End) && arc2.IsInSweepAngle(seg.End);

				// both points are in both arcs
				if (s && e)
					return circleIsec;

				// we found the first endpoint is in both
				if (s)
					return Intersection.Point(seg.Start);

				// we found tha the second endpoint is in both
				if (e)
					return Intersection.Point(seg.End);

				return Intersection.None;
			}

			// since we got circles as intersection type, the Circle's center is coinciding any way.
			// now we check if the start angle or end angles are coincident:
			if (circleIsec == IntersectionType.Circle)
			{
				if (ApproximateComparer.Default.Equals(arc1.StartAngle, arc2.StartAngle) && ApproximateComparer.Default.Equals(arc1.SweepAngle, arc2.SweepAngle))
				{
					// the two arcs are coincident, since center and radius are coincident, as well as the angle
					return Intersection.Arc(arc1.Clone() as Arc);
				}
				else
				{
					// here we handle the corner-case, in which
					// START      arc1.End------------arc2.Start
					// END   arc2.End------------arc1.Start      END

					// in this case find it out...
					Vect2 arc1Start = arc1.StartVect;
					Vect2 arc1End = arc1.EndVect;
					Vect2 arc2Start = arc2.StartVect;
					Vect2 arc2End = arc2.EndVect;

					// Two arcs whose starts and ends are swapped meet only at their two ends. Both
					// points are returned packed as a segment, not as an arc.
					if (arc1Start.ApproximateEquals(ref arc2End) && arc1End.ApproximateEquals(ref arc2Start))
					{
						return Intersection.LineSegment(new LineSegment2(arc1Start, arc1End));
					}

					Interval interval1 = arc1.AngleInterval;
					Interval interval2 = arc2.AngleInterval;

					// Angle intervals can differ by a full turn for the same arc. Trying interval2
					// shifted by 0, +2π and -2π catches an overlap across the 0/2π seam. Example:
					// [350°, 370°] against [0°, 20°] overlaps only after the +2π shift. Only the
					// first overlap found is returned, so an arc pair with two separate overlaps
					// reports one of them.
					Interval[] toCheck = new[] { interval2, interval2 + (2 * Math.PI), interval2 - (2 * Math.PI) };
					foreach (Interval checkerIvl in toCheck)
					{
						Interval isec = Interval.Intersect(interval1, checkerIvl);
						if (!isec.IsEmpty())
						{
							// A zero-length overlap means the arcs only touch end to end. It is
							// reported as a point tagged CommonCircle.
							if (isec.IsZeroInterval())
							{
								var point = arc1.PointAtAngle(isec.Min);
								return new Intersection(IntersectionType.Point, point, IntersectionInfo.CommonCircle);
							}
							else
							{
								// The overlap keeps arc1's centre and radius. Start is isec.Min
								// and sweep is the overlap length.
								var arc = new Arc(arc1.Center, arc1.Radius, isec.Min, isec.Length);
								return new Intersection(IntersectionType.Arc, arc);
							}
						}
					}

					// When the arcs share a circle but nothing else, the result is None with
					// CommonCircle set. This lets callers tell a shared circle apart from arcs on
					// different circles.
					return new Intersection(IntersectionType.None, null, IntersectionInfo.CommonCircle);
				}
			}

			return Intersection.None;
		}
		#endregion

		#region intersect line with circle
		/// <summary>
		/// Evaluates the intersection of a line and a circle.
		/// </summary>
		/// <param name="line">The line to check for intersections.</param>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Line2 line, Circle circle)
		{
			return Intersect(circle, line);
		}
		/// <summary>
		/// Evaluates the intersection of a segment and a circle.
		/// </summary>
		/// <param name="segment">The segment to check for intersections.</param>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(LineSegment2 segment, Circle circle)
		{
			return Intersect(circle, segment, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a segment and a circle.
		/// </summary>
		/// <param name="segment">The segment to check for intersections.</param>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <param name="apx">Equality evaluator for intersection purposes.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(LineSegment2 segment, Circle circle, ref ApproximateComparer apx)
		{
			return Intersect(circle, segment, ref apx);
		}
		/// <summary>
		/// Evaluates the intersection of a circle and a line.
		/// </summary>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <param name="line">The line to check for intersections.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Circle circle, Line2 line)
		{
			return Intersect(circle, line, ref ApproximateComparer.Default);
		}

		/// <summary>
		/// Evaluates the intersection of a circle and a line.
		/// </summary>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <param name="line">The line to check for intersections.</param>
		/// <param name="apx">Equality evaluator for intersection purposes.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Circle circle, Line2 line, ref ApproximateComparer apx)
		{
			// Move the circle to zero, so whenever the math uses the circle center, it is always null
			// however the line is also moved here, to be in the same "relation" as before the transformation
			// applied to the circle, meaning: distance of the original circle center and line is the
			// distance of the moved circle and moved line.
			Vect2 moveVector = -circle.Center;
			Circle cc = circle.Clone() as Circle;
			Line2 ln = line.Clone() as Line2;

			// move circle center to zero
			cc.Center = cc.Center + moveVector;

			// move line parallel so, it is in the same relation to the moved circle, as
			// it was for the original circle
			LineSegment2 segment = ln.GetALineSegment2();
			segment.Offset(moveVector);
			ln = new Line2(segment);

			double radius = cc.Radius;
			Vect2 pointOnLine = ln.GetAPoint();
			Vect2 ldir = ln.DirectionVector;
			Vect2 otherPointOnLine = pointOnLine + ldir;

			double dx = ldir.x;
			double dy = ldir.y;
			double dr = Math.Sqrt(dx * dx + dy * dy);
			// D is the 2D cross product of two points on the moved line. Its absolute value
			// divided by dr is the distance from the line to the origin.
			double D = pointOnLine.x * otherPointOnLine.y - otherPointOnLine.x * pointOnLine.y;

			double dr2 = dr * dr;

			// A negative discriminant means the line misses the circle, zero means it touches, and
			// positive means two crossings. It equals (r² - dist²)·dr², so its sign is the sign of
			// r² - dist².
			double discriminant = radius * radius * dr2 - D * D;

			// The tolerance is scaled by the radius only when the radius is below 1. For r = 0.1
			// and Eps = 1e-6 it becomes 1e-7, while larger circles keep Eps.
			double epsilon = Math.Min(cc.Radius * apx.Eps, apx.Eps);
			// there is an intersection, but it is quite hard to tell if there is one point or two lines
			// depending on the level of precision we want
			if (BaseMath.NearZero(discriminant, epsilon))
			{
				// The touching point is the foot of the perpendicular from the origin to the line,
				// at (D·dy, -D·dx)/dr².
				double x = (D * dy) / (dr * dr);
				double y = (-D * dx) / (dr * dr);
				// the intersection is an (x,y) point calculated as such
				return Intersection.Tangent(new Vect2(x, y) + circle.Center);
			}
			else if (discriminant < 0)
			{
				return Intersection.None;
			}
			else
			{
				// Sgn_ returns +1 for zero, so a horizontal line (dy = 0) still splits x into two
				// different roots. A sign function that returned 0 there would collapse both
				// points onto one.
				double common = Sgn_(dy) * dx * Math.Sqrt(discriminant);

				double x1 = (D * dy + common) / dr2;
				double x2 = (D * dy - common) / dr2;

				double common2 = Math.Abs(dy) * Math.Sqrt(discriminant);

				double y1 = (-D * dx + common2) / dr2;
				double y2 = (-D * dx - common2) / dr2;

				Vect2 pt1 = new Vect2(x1, y1) + circle.Center;
				Vect2 pt2 = new Vect2(x2, y2) + circle.Center;

				// The two crossing points are returned as the ends of a segment, which is the
				// chord. Callers read LineSegment as "two points on the circle", not as a shared
				// stretch of curve.
				return Intersection.LineSegment(new LineSegment2(pt1, pt2));
			}
		}

		/// <summary>
		/// Evaluates the intersection of a circle and a segment.
		/// </summary>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <param name="segment">The segment to check for intersections.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Circle circle, LineSegment2 segment)
		{
			return Intersect(circle, segment, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a circle and a segment.
		/// </summary>
		/// <param name="circle">The circle to check for intersections.</param>
		/// <param name="segment">The segment to check for intersections.</param>
		/// <param name="apx">Equality evaluator for intersection purposes.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Circle circle, LineSegment2 segment, ref ApproximateComparer apx)
		{
			// Intersects the circle with the segment's full line first, then keeps only the chord
			// ends that lie on the segment. With exactly one end on the segment the result becomes
			// that single point.
			Intersection circleIsec = Intersect(circle, new Line2(segment), ref apx);

			if (circleIsec.IntersectionType == IntersectionType.None)
				return circleIsec;

			// In case the line only touches the circle
			if (circleIsec.IntersectionType == IntersectionType.Point && circleIsec.Has(IntersectionInfo.Tangent))
			{
				Vect2 isecPoint = circleIsec.GetVect2();

				if (segment.CurveContainsPoint(isecPoint, ref apx))
					return circleIsec;
				else
					return Intersection.None;
			}

			// so circleIsec is circle line or segment
			LineSegment2 circleIsecSeg = circleIsec.GetLineSegment2();

			// do the intersection segment's endpoints fall on the arc?
			bool firstOn = segment.CurveContainsPoint(circleIsecSeg.Start, ref apx);
			bool secondOn = segment.CurveContainsPoint(circleIsecSeg.End, ref apx);

			// first endpoint is not on arc, second is not as well, so intersection failed
			if (!firstOn && !secondOn)
				return Intersection.None;
			// first endpoint is not on arc, but second is -- so segment is severed
			if (!firstOn && secondOn)
				return Intersection.Point(circleIsecSeg.End);
			// second endpoint is not on arc, but first is -- so segment is severed
			if (firstOn && !secondOn)
				return Intersection.Point(circleIsecSeg.Start);

			// both on arc, so return segment
			return circleIsec;
		}

		/// <summary>
		/// Helper method for circle-line intersection evaluation.
		/// </summary>
		/// <param name="x">Value.</param>
		private static double Sgn_(double x)
		{
			return x < 0 ? -1 : 1;
		}
		#endregion

		#region circle with circle
		/// <summary>
		/// Evaluates the intersection of two circles.
		/// </summary>
		/// <param name="circle1">The first circle to check for intersections.</param>
		/// <param name="circle2">The second circle to check for intersections.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Circle circle1, Circle circle2)
		{
			// Clones are taken because the centres are overwritten below, and the callers' circles
			// must stay unchanged.
			Circle c1 = circle1.Clone() as Circle;
			Circle c2 = circle2.Clone() as Circle;

			// handle the case when the circles are the same
			if (ApproximateComparer.Default.Equals(c1.Center, c2.Center) && ApproximateComparer.Default.Equals(c1.Radius, c2.Radius))
			{
				return Intersection.Circle(c1);
			}

			// direction
			Vect2 dir = c2.Center - c1.Center;
			// dir is the unit vector from centre1 to centre2, and ortho is it turned by 90°.
			// Together they form the rows of the rotation R.
			dir.NormalizeInplace();
			Vect2 ortho = new Vect2(-dir.y, dir.x);
			ortho.NormalizeInplace();

			// rotation matrix
			Matrix3x3 R = new Matrix3x3(new double[,] {
					{ dir.x, dir.y, 0 },
					{ ortho.x, ortho.y, 0 },
					{ 0, 0, 1 } });
			Matrix3x3 T = R.Transposed;
			// transformation is done in from RIGHT to LEFT, so first rotate, then translate back
			Matrix3x3 T1 = Matrix3x3.CreateTranslation(-c1.Center) * T;
			Matrix3x3 T2 = R * Matrix3x3.CreateTranslation(c1.Center);

			c1.Center = T1.HomogeneTransform(c1.Center);
			c2.Center = T1.HomogeneTransform(c2.Center);

			// general solution:
			double d = c2.Center.x; // == distance from the origin, since y is 0
			double r1 = c1.Radius;
			double r2 = c2.Radius;

			// x is the distance along the centre line to the chord. Example: r1 = r2 = 5, d = 6
			// gives x = (36 - 25 + 25)/12 = 3.
			double x = (d * d - r2 * r2 + r1 * r1) / (2 * d);

			// This product equals (chord length · d)². For the example it is (-6)(-6)(4)(16) =
			// 2304, so the chord is √2304/6 = 8 and the points are (3, ±4). A negative product
			// means the circles are apart or one lies inside the other.
			double D = (-d + r2 - r1) * (-d - r2 + r1) * (-d + r2 + r1) * (d + r2 + r1);

			if (ApproximateComparer.Default.IsNegative(D))
			{
				return Intersection.None;
			}

			// Abs guards against a tiny negative value that survived the tolerance check above,
			// which would make Sqrt return NaN.
			D = Math.Sqrt(Math.Abs(D)) / d;

			// if the height parameter is zero (only one intersection point, size is equal to zero)
			if (ApproximateComparer.Default.IsZero(D))
			{
				var pt = new Vect2(x, 0);

				// move back
				return Intersection.Point(T2.HomogeneTransform(pt));
			}

			Vect2 pt1 = new Vect2(x, D / 2);
			Vect2 pt2 = new Vect2(x, -D / 2);

			// transform back
			pt1 = T2.HomogeneTransform(pt1);
			pt2 = T2.HomogeneTransform(pt2);

			return Intersection.LineSegment(new LineSegment2(pt1, pt2));
		}
		#endregion

		#region curves contain point
		/// <summary>
		/// Evaluates whether a given point is fully contained by the curve.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="point">The point to check.</param>
		/// <returns>True if the point is fully contained by the curve, otherwise false.</returns>
		public static bool CurveContainsPoint(this ICurve2 curve, Vect2 point)
		{
			return curve.CurveContainsPoint(point, ref ApproximateComparer.Default);
		}
		#endregion

		#region intersection with ICurve2
		/// <summary>
		/// Evaluates the intersection of two curves.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="other">The other curve to inspect.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(this ICurve2 curve, ICurve2 other)
		{
			return curve.Intersect(other, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a curve and a segment.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="segment">The segment to inspect.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(this ICurve2 curve, LineSegment2 segment)
		{
			return curve.Intersect(segment, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a curve and a line.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="line">The line to inspect.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(this ICurve2 curve, Line2 line)
		{
			return curve.Intersect(line, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a curve and a ray.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="ray">The line to inspect.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(this ICurve2 curve, Ray2 ray)
		{
			return curve.Intersect(ray, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a curve and a circle.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="circle">The circle to inspect.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(this ICurve2 curve, Circle circle)
		{
			return curve.Intersect(circle, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Evaluates the intersection of a curve and an arc.
		/// </summary>
		/// <param name="curve">The curve this method extendes.</param>
		/// <param name="arc">The arc to inspect.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(this ICurve2 curve, Arc arc)
		{
			return curve.Intersect(arc, ref ApproximateComparer.Default);
		}
		#endregion

		#region line with line

		/// <summary>
		/// Evaluates the intersection of two lines.
		/// </summary>
		/// <param name="a1">The first value of the implicit form of the first line: x*a1 + y*b1 + c1 = 0</param>
		/// <param name="b1">The second value of the implicit form of the first line: x*a1 + y*b1 + c1 = 0</param>
		/// <param name="c1">The third value of the implicit form of the first line: x*a1 + y*b1 + c1 = 0</param>
		/// <param name="a2">The first value of the implicit form of the second line: x*a2 + y*b2 + c2 = 0</param>
		/// <param name="b2">The second value of the implicit form of the second line: x*a2 + y*b2 + c2 = 0</param>
		/// <param name="c2">The third value of the implicit form of the second line: x*a2 + y*b2 + c2 = 0</param>
		/// <param name="apx">Equality evaluator for intersection purposes.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		private static Intersection Intersect(double a1, double b1, double c1, double a2, double b2, double c2, ref ApproximateComparer apx)
		{
			// Solves the two implicit lines by eliminating x with row 1, which is possible only
			// when a1 ≠ 0. Example: x - y = 0 and x + y - 2 = 0 give Dx = 2, D = 2, beta = y = 1
			// and x = (1 - 0)/1 = 1, so the point is (1,1).
			double D, Dx, beta;

			if (apx.IsZero(a1) == false)
			{
				Dx = (a2 / a1) * c1 - c2;
				D = b2 - ((a2 / a1) * b1);

				// D ≈ 0 means the lines are parallel. In that case Dx ≈ 0 separates the same line
				// from distinct parallel lines.
				if (!apx.IsZero(D))
				{
					beta = Dx / D;

					return Intersection.Point(new Vect2((-b1 * beta - c1) / a1, beta));
				}
				else
				{
					if (!apx.IsZero(Dx))
						// no intersection
						return Intersection.None;

					// all points of intersection are valid
					return Intersection.Line(new Line2(a1, b1, c1));
				}
			}
			else
			{
				// When a1 ≈ 0 the first line is horizontal (y = -c1/b1), so b1 must be non-zero.
				// Both a1 and b1 at zero do not form a line, and an exception is thrown.
				if (apx.IsZero(b1))
					// direction vector of a line is (0,0)
					throw new Exception("Direction vector of a line can not be zero!");

				double alpha = -c1 / b1;
				// Dx / compensate for precision loss
				double Dx_ = ((b2 / b1) * c1) - c2;

				// a2 ≈ 0 here means both lines are horizontal, so the result is either the same
				// line or no point.
				if (!apx.IsZero(a2))
				{
					return Intersection.Point(new Vect2((Dx_ / a2), alpha));
				}
				else
				{
					if (!apx.IsZero(Dx_))
						// no intersection
						return Intersection.None;

					// all points of intersection are valid
					return Intersection.Line(new Line2(a1, b1, c1));
				}
			}
		}
		#endregion

		#region segment with line
		/// <summary>
		/// Evaluates the intersection of a segment and a horizontal/vertical line.
		/// </summary>
		/// <param name="segment">The segment to check for intersections.</param>
		/// <param name="lineOrientation">The orientation of the line to check for.</param>
		/// <param name="lineOffset">The offset of the line to check for.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(LineSegment2 segment, Orientation lineOrientation, double lineOffset)
		{
			// start and end points of le segment
			Vect2 a, b;

			// For a vertical line x = lineOffset, the segment's ends are ordered by x so that the
			// range test below is a simple pair of comparisons.
			if (lineOrientation == Orientation.Vertical)
			{
				// find the one, that is the left and the one that is the right
				if (segment.Start.x < segment.End.x)
				{
					a = segment.Start;
					b = segment.End;
				}
				else
				{
					a = segment.End;
					b = segment.Start;
				}

				// line lies outwards of segment
				if (ApproximateComparer.Default.IsLess(lineOffset, a.x) || ApproximateComparer.Default.IsGreater(lineOffset, b.x))
				{
					return Intersection.None;
				}

				// the common point to both the line and the segment 
				if (ApproximateComparer.Default.Equals(lineOffset, a.x) && ApproximateComparer.Default.Equals(lineOffset, b.x))
				{
					return Intersection.LineSegment(segment.Clone() as LineSegment2);
				}

				// from the quations (y-y1)/(y2-y1) = (x-x1)/(x2-x1) and x = l
				// y1 (or a.y in this case) is subtracted from the return value for correct offset
				double ret = ((b.y - a.y) * (lineOffset - a.x)) / (b.x - a.x) + a.y;

				return Intersection.Point(new Vect2(lineOffset, ret));
			}
			// similar to above, but is vertical flag is false
			// this implictly means that it is a horizontal line
			else
			{
				// find the one that is the upper, and the one that is lower
				if (segment.Start.y < segment.End.y)
				{
					a = segment.Start;
					b = segment.End;
				}
				else
				{
					a = segment.End;
					b = segment.Start;
				}

				if (ApproximateComparer.Default.IsLess(lineOffset, a.y) || ApproximateComparer.Default.IsGreater(lineOffset, b.y))
				{
					return Intersection.None;
				}

				if (ApproximateComparer.Default.Equals(lineOffset, a.y) && ApproximateComparer.Default.Equals(lineOffset,b.y))
				{
					return Intersection.LineSegment(segment.Clone() as LineSegment2);
				}

				// y is constant, so put this in the (y-y2)/(y1-y2) = (x-x1)/(x2-x1) form
				// x1(a.x) is added for offset
				double ret = ((b.x - a.x) * (lineOffset - a.y)) / (b.y - a.y) + a.x;

				return Intersection.Point(new Vect2(ret, lineOffset));
			}
		}
		#endregion

		#region line and line
		/// <summary>
		/// Determines the intersection of 2 <see cref="Line2"/>s
		/// </summary>
		/// <param name="l1">First <see cref="Line2"/>.</param>
		/// <param name="l2">Second <see cref="Line2"/>.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Line2 l1, Line2 l2)
		{
			return Intersect(l1, l2, ref ApproximateComparer.Default);
		}

		/// <summary>
		/// Determines the intersection of 2 <see cref="Line2"/>s
		/// </summary>
		/// <param name="l1">First <see cref="Line2"/>.</param>
		/// <param name="l2">Second <see cref="Line2"/>.</param>
		/// <param name="apx">Tolerance of intersection</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Line2 l1, Line2 l2, ref ApproximateComparer apx)
		{
			return Intersect(l1.A, l1.B, l1.C, l2.A, l2.B, l2.C, ref apx);
		}
		/// <summary>
		/// Determines the intersection of a <see cref="Line2"/> and a <see cref="LineSegment2"/>.
		/// </summary>
		/// <param name="l">The <see cref="Line2"/> in the evaluation.</param>
		/// <param name="s">The <see cref="LineSegment2"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Line2 l, LineSegment2 s)
		{
			return Intersect(s, l, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Determines the intersection of a <see cref="Line2"/> and a <see cref="LineSegment2"/>.
		/// </summary>
		/// <param name="l">The <see cref="Line2"/> in the evaluation.</param>
		/// <param name="s">The <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="apx"></param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Line2 l, LineSegment2 s, ref ApproximateComparer apx)
		{
			return Intersect(s, l, ref apx);
		}
		/// <summary>
		/// Calculates the intersection between two <see cref="Line3"/> objects.
		/// </summary>
		/// <param name="line1">The first <see cref="Line3"/> of the intersection evaluation.</param>
		/// <param name="line2">The second <see cref="Line3"/> of the intersection evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Line3 line1, Line3 line2)
		{
			// candidates:
			// http://stackoverflow.com/questions/2824478/shortest-distance-between-two-lines-in-3d
			// http://mathworld.wolfram.com/Line-LineIntersection.html

			Vect3 v1 = line1.DirectionVector;
			Vect3 v2 = line2.DirectionVector;
			Vect3 w0 = line1.PointOnLine - line2.PointOnLine;

			double a = v1 * v1;
			double b = v1 * v2;
			double c = v2 * v2;
			double d = v1 * w0;
			double e = v2 * w0;
			const double tolerance = 0.0000001d;

			// denom = |v1|²|v2|² - (v1·v2)², which is zero for parallel directions. The 1e-7 bound
			// is absolute, so it is not scaled by the lengths of the direction vectors. Parallel
			// and coincident lines both return None here.
			double denom = a * c - b * b;

			if (denom < tolerance) // parallel -> may be coincident or no intersection
			{
				return Intersection.None;
			}

			// t1 and t2 place the closest points on line1 and line2. The check below measures w0 +
			// t1·v1 - t2·v2, the gap between them.
			double t1 = (b * e - c * d) / denom;
			double t2 = (a * e - b * d) / denom;

			if (Vect3.GetLength(w0 + (t1 * v1) - (t2 * v2)) < 0.00001)
			{
				return Intersection.Point(line1.PointOnLine + t1 * line1.DirectionVector);
			}

			return Intersection.None;
		}
		#endregion

		#region line and curve
		/// <summary>
		/// Determines the intersection of two line-like objects.
		/// </summary>
		/// <param name="l1">The first <see cref="LineBase2"/> in the evaluation.</param>
		/// <param name="l2">
		/// The second <see cref="LineBase2"/> in the evaluation.
		/// </param>
		/// <returns>
		/// An instance representing
		/// the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(LineBase2 l1, LineBase2 l2)
		{
			return Intersect(l1, l2 as ICurve2);
		}

		/// <summary>
		/// Determines the intersection between a <see cref="LineBase2"/> and a
		/// <see cref="Circle"/>.
		/// </summary>
		/// <param name="line">The <see cref="LineBase2"/> in the evaluation.</param>
		/// <param name="circle">The <see cref="Circle"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing
		/// the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(LineBase2 line, Circle circle)
		{
			return Intersect(line as ICurve2, circle);
		}
		/// <summary>
		/// Determines the intersection between a <see cref="Circle"/> and a
		/// <see cref="LineBase2"/>.
		/// </summary>
		/// <param name="circle">The <see cref="Circle"/> in the evaluation.</param>
		/// <param name="line">The <see cref="LineBase2"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing
		/// the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(Circle circle, LineBase2 line)
		{
			return Intersect(line as ICurve2, circle);
		}
		/// <summary>
		/// Determines the intersection between a <see cref="LineBase2"/> and a
		/// <see cref="Arc"/>.
		/// </summary>
		/// <param name="line">The <see cref="LineBase2"/> in the evaluation.</param>
		/// <param name="arc">The <see cref="Arc"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing
		/// the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(LineBase2 line, Arc arc)
		{
			return Intersect(line as ICurve2, arc);
		}
		/// <summary>
		/// Determines the intersection between an <see cref="Arc"/> and a
		/// <see cref="LineBase2"/>.
		/// </summary>
		/// <param name="arc">The <see cref="Arc"/> in the evaluation.</param>
		/// <param name="line">The <see cref="LineBase2"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing
		/// the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(Arc arc, LineBase2 line)
		{
			return Intersect(line as ICurve2, arc);
		}
		#endregion

		#region segment and segment
		/// <summary>
		/// Determines the intersection between two <see cref="LineSegment2"/>
		/// </summary>
		/// <param name="s1">
		/// The first <see cref="LineSegment2"/> in the
		/// evaluation.
		/// </param>
		/// <param name="s2">The second <see cref="LineSegment2"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(LineSegment2 s1, LineSegment2 s2)
		{
			return Intersect(s1, s2, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Determines the intersection between two <see cref="LineSegment2"/>
		/// </summary>
		/// <param name="s1">
		/// The first <see cref="LineSegment2"/> in the
		/// evaluation.
		/// </param>
		/// <param name="s2">The second <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="apx">The tolerance for intersection.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(LineSegment2 s1, LineSegment2 s2, ref ApproximateComparer apx)
		{
			double x1 = s1.Start.x;
			double x2 = s1.End.x;
			double x3 = s2.Start.x;
			double x4 = s2.End.x;
			double y1 = s1.Start.y;
			double y2 = s1.End.y;
			double y3 = s2.Start.y;
			double y4 = s2.End.y;

			// see http://mathworld.wolfram.com/Line-LineIntersection.html for formulas

			double denominator = apx.MulDiff((x1 - x2), (y1 - y2), (x3 - x4), (y3 - y4));

			// if denominator is zero, then lines must be parallel
			if (denominator == 0)
			{
				Vect2 parallelTest1 = s1.Start - s2.Start;
				Vect2 parallelTest2 = s1.End - s2.Start;

				// parallel and not coincident
				if (Vect2.Cross(parallelTest1, parallelTest2, ref apx) != 0)
					return Intersection.None;

				// coincident
				return CommonLineIntersection(s1, s2, ref apx);
			}
			// else if no commonline can be found
			else
			{

				double leftSide = x1 * y2 - y1 * x2;
				double rightSide = x3 * y4 - y3 * x4;
				double px = (leftSide * (x3 - x4) - rightSide * (x1 - x2)) / denominator;
				double py = (leftSide * (y3 - y4) - rightSide * (y1 - y2)) / denominator;

				Vect2 ptIsec = new Vect2(px, py);

				// The point solves the two infinite lines, so it must also lie on both segments.
				if (!s1.CurveContainsPoint(ptIsec, ref apx) || !s2.CurveContainsPoint(ptIsec, ref apx))
					return Intersection.None;

				return Intersection.Point(ptIsec);
			}
		}
		#endregion

		#region segment and line
		/// <summary>
		/// Determines the intersection of a <see cref="LineSegment2"/> and a <see cref="Line2"/>.
		/// </summary>
		/// <param name="s">The <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="l">The <see cref="Line2"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(LineSegment2 s, Line2 l)
		{
			return Intersect(s, l, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Determines the intersection of a <see cref="LineSegment2"/> and a <see cref="Line2"/>.
		/// </summary>
		/// <param name="s">The <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="l">The <see cref="Line2"/> in the evaluation.</param>
		/// <param name="apx"></param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(LineSegment2 s, Line2 l, ref ApproximateComparer apx)
		{
			Intersection lineIsec = Intersect(new Line2(s), l, ref apx);

			// there is either no intersection between the line of the segment and the line, or
			// the segment's line contains the given line
			switch (lineIsec.IntersectionType)
			{
				case IntersectionType.Line:
					// therefore the segment itself is contained fully by the given line
					return Intersection.LineSegment(s);

				case IntersectionType.Point:
					Vect2 point = lineIsec.GetVect2();

					// touches at an endpoint, so it is an intersection between a line and a segment
					// but since it is an endpoint, those two are the same
					if (s.Start.ApproximateEquals(ref point, ref apx) || s.End.ApproximateEquals(ref point, ref apx))
						return lineIsec;

					// now the line intersects the segment's line somewhere, but we have to find out
					// whether this intersection point is on the segment's line
					double segLength = s.Length;
					double startDist = Vect2.Distance(s.Start, point);
					double endDist = Vect2.Distance(s.End, point);

					// both the start and the end is near the line[first condition]
					// and the intersection point does not lie outbound of the segment itself
					if (!apx.IsLessOrEqual(startDist, segLength) || !apx.IsLessOrEqual(endDist, segLength))
						return Intersection.None;

					return lineIsec;

				default:
					return lineIsec;
			}
		}
		#endregion

		#region segment and segment helpers
		private static LineSegment2 OrientByX(LineSegment2 s)
		{
			if (s.End.x < s.Start.x)
				return new LineSegment2(s.End, s.Start);
			return s;
		}
		private static LineSegment2 OrientByY(LineSegment2 s)
		{
			if (s.End.y < s.Start.y)
				return new LineSegment2(s.End, s.Start);
			return s;
		}
		/// <summary>
		/// Collinear segments are oriented along x, or along y when vertical, to test for
		/// disjointness. The four ends are then sorted along the line, and the middle two bound the
		/// overlap. Equal middle points mean the segments touch end to end.
		/// </summary>
		private static Intersection CommonLineIntersection(LineSegment2 s1, LineSegment2 s2, ref ApproximateComparer apx)
		{
			// once sorted, they represent a line segment
			Vect2 mins;
			Vect2 maxs;

			if (!s1.IsVertical(ref apx))
			{
				s1 = OrientByX(s1);
				s2 = OrientByX(s2);

				// check for disjoint-ness -- cannot have intersection then
				if (s1.End.x < s2.Start.x || s2.End.x < s1.Start.x)
					return Intersection.None;

				if (s1.Start.x < s2.Start.x)
					mins = s1.Start;
				else
					mins = s2.Start;

				if (s1.End.x > s2.End.x)
					maxs = s1.End;
				else
					maxs = s2.End;
			}
			else
			{
				s1 = OrientByY(s1);
				s2 = OrientByY(s2);

				// check for disjoint-ness -- cannot have intersection then
				if (s1.End.y < s2.Start.y || s2.End.y < s1.Start.y)
					return Intersection.None;

				if (s1.Start.y < s2.Start.y)
					mins = s1.Start;
				else
					mins = s2.Start;

				if (s1.End.y > s2.End.y)
					maxs = s1.End;
				else
					maxs = s2.End;
			}

			// sort points, return the middle two
			List<Vect2> sorted = Vect2.SortOnLine(mins, maxs, new[] { s1.Start, s1.End, s2.Start, s2.End });

			if (!apx.Equals(sorted[1], sorted[2]))
				return Intersection.LineSegment(new LineSegment2(sorted[1], sorted[2]));

			return Intersection.PointOnCommonLine(sorted[1]);

		}
		#endregion

		#region segment segment, general method
		/// <summary>
		/// Determines the intersection of two segments.
		/// </summary>
		/// <param name="segment1">The first <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="segment2">The second <see cref="LineSegment2"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection IntersectByLevi(this LineSegment2 segment1, LineSegment2 segment2)
		{
			return IntersectByLevi(segment1, segment2, ref SegmentIntersectionApx);
		}
		/// <summary>
		/// Determines the intersection of two segments.
		/// </summary>
		/// <param name="segment1">The first <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="segment2">The second <see cref="LineSegment2"/> in the evaluation.</param>
		/// <param name="apx">The tolerance for intersection.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection IntersectByLevi(this LineSegment2 segment1, LineSegment2 segment2, ref ApproximateComparer apx)
		{
			if (segment1.IsNullSegmentByDefaultApx)
				return PointAndSegment(segment1.Start, segment2, ref apx);

			if (segment2.IsNullSegmentByDefaultApx)
				return SegmentAndPoint(segment1, segment2.Start, ref apx);

			var P = segment1.Start;
			var P1 = segment1.End;
			var DP = P1 - P;
			var Q = segment2.Start;
			var Q1 = segment2.End;
			var DQ = Q1 - Q;
			var PmQ = P - Q;

			// Parallelism is judged with the default comparer and not with apx. Near-parallel
			// segments therefore take the collinear path only when they are parallel by the
			// default tolerance.
			if (DP.IsParallelTo(DQ, ref ApproximateComparer.Default))
			{
				return ParallelSegments(segment1, segment2, DP, ref apx);
			}
			else
			{
				// When DQ.x ≈ 0, the x row reads PmQ.x + r·DP.x = 0, so r follows directly. DP.x
				// cannot also be near zero, because the segments are not parallel.
				if (ApproximateComparer.Default.IsZero(DQ.x))
				{
					// both denominators are zero -> not possible
					// one denominator is zero -> r is fixed
					var r = -PmQ.x / DP.x;
					// Converts the distance tolerance into a parameter tolerance, floored at 1e-7.
					// Example: Eps 0.01 on a segment of length 10 gives 0.001 in r.
					var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (r.IsOutOfBounds(ref not_apx_r))
						return Intersection.None;

					var t = (PmQ.y + DP.y * r) / DQ.y;
					var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (t.IsOutOfBounds(ref not_apx_t))
						return Intersection.None;

					return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
				}
				else if (ApproximateComparer.Default.IsZero(DQ.y))
				{
					// both denominators are zero -> not possible
					// one denominator is zero -> r is fixed
					var r = -PmQ.y / DP.y;
					var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (r.IsOutOfBounds(ref not_apx_r))
						return Intersection.None;

					var t = (PmQ.x + DP.x * r) / DQ.x;
					var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (t.IsOutOfBounds(ref not_apx_t))
						return Intersection.None;

					return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
				}
				else
				{
					// both denominators are non-zero
					// so both segments intersect with their line

					// num is the numerator of r = ...
					var num = DQ.y * DP.x - DQ.x * DP.y;

					var r = (DQ.x * PmQ.y - DQ.y * PmQ.x) / num;
					var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (r.IsOutOfBounds(ref not_apx_r))
						return Intersection.None;

					// calculate t similarly, based on the denominator not being zero
					var t = (PmQ.x + DP.x * r) / DQ.x;
					var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (t.IsOutOfBounds(ref not_apx_t))
						return Intersection.None;

					return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
				}
			}
		}
		/// <summary>
		/// A parameter within the tolerance of 0 or 1 still counts as inside, so endpoint hits are
		/// kept.
		/// </summary>
		private static bool IsOutOfBounds(this double parameter, ref LWApproximateComparer apx)
		{
			return apx.IsLess(parameter, 0.0) || apx.IsGreater(parameter, 1.0);
		}
		/// <summary>
		/// Being on a bound marks an endpoint. IntersectsInPoint uses this to set the
		/// EndPoint/InnerPoint flags.
		/// </summary>
		private static bool IsOnBounds(this double parameter, ref LWApproximateComparer apx)
		{
			return apx.IsZero(parameter) || apx.Equals(1.0, parameter);
		}
		/// <summary>
		/// segment1 has shrunk to a point. Its "endpoint" lies either on an inner point or on an
		/// endpoint of segment2, and the flags are ordered first-argument-first.
		/// </summary>
		private static Intersection PointAndSegment(Vect2 singularPoint, LineSegment2 segment, ref ApproximateComparer apx)
		{

			if (segment.ContainsPoint(singularPoint, apx.Eps))
			{
				if (!apx.Equals(singularPoint, segment.Start) && !apx.Equals(singularPoint, segment.End))
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.EndPointOnInnerPoint);
				else
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.EndPointOnEndPoint);
			}
			else
			{
				return Intersection.None;
			}
		}
		/// <summary>
		/// Mirror of PointAndSegment. Here the second segment is the point, so the flag reads
		/// InnerPointOnEndPoint.
		/// </summary>
		private static Intersection SegmentAndPoint(LineSegment2 segment, Vect2 singularPoint, ref ApproximateComparer apx)
		{
			if (segment.ContainsPoint(singularPoint, apx.Eps))
			{
				if (!apx.Equals(singularPoint, segment.Start) && !apx.Equals(singularPoint, segment.End))
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.InnerPointOnEndPoint);
				else
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.EndPointOnEndPoint);
			}
			else
			{
				return Intersection.None;
			}
		}
		/// <summary>
		/// Handles parallel segments. They overlap only when they share a line, and then the
		/// overlap is found by projecting both onto the axis where the direction changes most. That
		/// axis avoids a degenerate projection.
		/// </summary>
		private static Intersection ParallelSegments(LineSegment2 segment1, LineSegment2 segment2, Vect2 commonDir, ref ApproximateComparer apx)
		{
			if (segment1.Line.CurveContainsPoint(segment2.Start, ref apx))
			{
				// I. the segments lie in the same lines

				// establish the max coordinate axis of the common directional vector:
				// the axis of the linesegments with the larger ranges
				Axis majorAxis = commonDir.MajorAxis;

				// I/a: find common linelbe
				bool segment1Flipped;
				Interval s1 = segment1.IntervalOnAxis(majorAxis, out segment1Flipped);
				Interval s2 = segment2.IntervalOnAxis(majorAxis);

				Interval common = Interval.Intersect(s1, s2, ref ApproximateComparer.Default);
				if (common.IsEmpty())
					return new Intersection(IntersectionType.None, null, IntersectionInfo.CommonLine);
				else
				{
					// I/b search for endpoints
					var origin = segment1Flipped ? segment1.End : segment1.Start;
					double originAxisVal = origin.GetCoord(majorAxis);
					// Scales the direction so that its major-axis coordinate is 1. A change of k
					// along that axis then moves k·dir. Example: dir (2,1) with major axis x gives
					// (1, 0.5). From origin (0,0), the overlap [1,3] maps to (1, 0.5)–(3, 1.5).
					var samplingDirNormalizedAlongMajorAxis = commonDir / commonDir.GetCoord(majorAxis);
					if (common.IsZeroInterval(ref apx))
					{
						// I/b intersection is truly a point
						var traverse = common.Min - originAxisVal;
						return new Intersection(IntersectionType.Point, origin + samplingDirNormalizedAlongMajorAxis * traverse,
														IntersectionInfo.EndPointOnEndPoint | IntersectionInfo.CommonLine);
					}
					else
					{
						// I/c find endpoints
						var traverse1 = common.Min - originAxisVal;
						var traverse2 = common.Max - originAxisVal;
						var startVect = origin + traverse1 * samplingDirNormalizedAlongMajorAxis;
						var endVect = origin + traverse2 * samplingDirNormalizedAlongMajorAxis;
						var commonSegment = new LineSegment2(startVect, endVect);

						return new Intersection(IntersectionType.LineSegment, commonSegment, IntersectionInfo.CommonLine);
					}
				}
			}
			else
			{
				// II. The segments are parallel, but do not lie in the same lines
				return Intersection.None;
			}
		}
		/// <summary>
		/// Builds the point from segment1's parameter r and tags it by whether r and t sit on
		/// segment ends. The order of the flags is segment1 first, then segment2.
		/// </summary>
		private static Intersection IntersectsInPoint(Vect2 P, Vect2 Dir, double r, double t, ref LWApproximateComparer apxR, ref LWApproximateComparer apxT)
		{
			Vect2 point = P + (r * Dir);

			if (IsOnBounds(r, ref apxR))
			{
				// r is 0 or 1-ish
				if (IsOnBounds(t,ref apxT))
				{
					// r is 0 or 1-ish and t is 0 or 1-ish
					return new Intersection(IntersectionType.Point, point, IntersectionInfo.EndPointOnEndPoint);
				}
				else
				{
					// r is 0 or 1-ish , t is not
					return new Intersection(IntersectionType.Point, point, IntersectionInfo.EndPointOnInnerPoint);
				}
			}
			else if (IsOnBounds(t, ref apxT))
			{
				// t is 0 or 1-ish
				return new Intersection(IntersectionType.Point, point, IntersectionInfo.InnerPointOnEndPoint);
			}
			else
			{
				// simple inner point
				return new Intersection(IntersectionType.Point, point);
			}

		}
		#endregion

		#region segment segment, 3D method
		/// <summary>
		/// Determines the intersection of two segments.
		/// </summary>
		/// <param name="segment1">The first <see cref="LineSegment3"/> in the evaluation.</param>
		/// <param name="segment2">The second <see cref="LineSegment3"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(this LineSegment3 segment1, LineSegment3 segment2)
		{
			return Intersect(segment1, segment2, ref SegmentIntersectionApx);
		}
		/// <summary>
		/// Determines the intersection of two segments.
		/// </summary>
		/// <param name="segment1">The first <see cref="LineSegment3"/> in the evaluation.</param>
		/// <param name="segment2">The second <see cref="LineSegment3"/> in the evaluation.</param>
		/// <param name="apx">The tolerance for intersection.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(this LineSegment3 segment1, LineSegment3 segment2, ref ApproximateComparer apx)
		{
			if (segment1.IsNullSegment)
				return PointAndSegment(segment1.Start, segment2, ref apx);

			if (segment2.IsNullSegment)
				return SegmentAndPoint(segment1, segment2.Start, ref apx);

			var P = segment1.Start;
			var P1 = segment1.End;
			var DP = P1 - P;
			var Q = segment2.Start;
			var Q1 = segment2.End;
			var DQ = Q1 - Q;
			var PmQ = P - Q;

			if (DP.IsParallelTo(DQ, ref apx))
			{
				return ParallelSegments(segment1, segment2, DP, ref apx);
			}
			else
			{
				if (ApproximateComparer.Default.IsZero(DQ.x))
				{
					// Both direction components are zero on x, so the segments stay in parallel
					// planes x = const. They can meet only if those planes coincide. The code then
					// falls through to test the next axis.
					if (ApproximateComparer.Default.IsZero(DP.x))
					{
						if (!apx.IsZero(PmQ.x))
						{
							return Intersection.None;
						}
					}
					else
					{
						// up to this point both denominators are zero -> not possible
						// now )one denominator is zero -> r is fixed
						var r = -PmQ.x / DP.x;
						var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
						if (r.IsOutOfBounds(ref not_apx_r))
							return Intersection.None;
						// from the above, r is okay, but to have a intersection for sure, the rest of the quations must also be satisfied, if they are denominators
						var t = 0.0;
						if (ApproximateComparer.Default.IsZero(DQ.y))
						{
							t = (PmQ.z + DP.z * r) / DQ.z;
							if (!apx.Equals(DQ.y * t, PmQ.y + DP.y * r))
								return Intersection.None;
						}
						else
						{
							// t is taken from the larger of the two remaining components for
							// accuracy, and the other row checks that it fits.
							if (Math.Abs(DQ.z) > Math.Abs(DQ.y))
							{
								t = (PmQ.z + DP.z * r) / DQ.z;
								if (!apx.Equals(DQ.y * t, PmQ.y + DP.y * r))
									return Intersection.None;
							}
							else
							{
								t = (PmQ.y + DP.y * r) / DQ.y;
								if (!apx.Equals(DQ.z * t, PmQ.z + DP.z * r))
									return Intersection.None;
							}
						}
						var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
						if (t.IsOutOfBounds(ref not_apx_t))
							return Intersection.None;

						return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
					}
				}
				if (ApproximateComparer.Default.IsZero(DQ.y))
				{
					if (ApproximateComparer.Default.IsZero(DP.y))
					{
						if (!apx.IsZero(PmQ.y))
						{
							return Intersection.None;
						}
					}
					else
					{
						// up to this point both denominators are zero -> not possible
						// now )one denominator is zero -> r is fixed
						var r = -PmQ.y / DP.y;
						var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
						if (r.IsOutOfBounds(ref not_apx_r))
							return Intersection.None;
						// from the above, r is okay, but to have a intersection for sure, the rest of the quations must also be satisfied, if they are denominators
						var t = 0.0;
						if (ApproximateComparer.Default.IsZero(DQ.x))
						{
							t = (PmQ.z + DP.z * r) / DQ.z;
							if (!apx.Equals(DQ.x * t, PmQ.x + DP.x * r))
								return Intersection.None;
						}
						else
						{
							if (Math.Abs(DQ.z) > Math.Abs(DQ.x))
							{
								t = (PmQ.z + DP.z * r) / DQ.z;
								if (!apx.Equals(DQ.x * t, PmQ.x + DP.x * r))
									return Intersection.None;
							}
							else
							{
								t = (PmQ.x + DP.x * r) / DQ.x;
								if (!apx.Equals(DQ.z * t, PmQ.z + DP.z * r))
									return Intersection.None;
							}
							
						}
						var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
						if (t.IsOutOfBounds(ref not_apx_t))
							return Intersection.None;

						return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
					}
				}
				if (ApproximateComparer.Default.IsZero(DQ.z))
				{
					if (ApproximateComparer.Default.IsZero(DP.z))
					{
						if (!apx.IsZero(PmQ.z))
						{
							return Intersection.None;
						}
					}
					else
					{
						// up to this point both denominators are zero -> not possible
						// now )one denominator is zero -> r is fixed
						var r = -PmQ.z / DP.z;
						var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
						if (r.IsOutOfBounds(ref not_apx_r))
							return Intersection.None;
						// from the above, r is okay, but to have a intersection for sure, the rest of the quations must also be satisfied, if they are denominators
						var t = 0.0;
						if (ApproximateComparer.Default.IsZero(DQ.x))
						{
							t = (PmQ.y + DP.y * r) / DQ.y;
							if (!apx.Equals(DQ.x * t, PmQ.x + DP.x * r))
								return Intersection.None;
						}
						else
						{
							if (Math.Abs(DQ.y) > Math.Abs(DQ.x))
							{
								t = (PmQ.y + DP.y * r) / DQ.y;
								if (!apx.Equals(DQ.x * t, PmQ.x + DP.x * r))
									return Intersection.None;
							}
							else
							{
								t = (PmQ.x + DP.x * r) / DQ.x;
								if (!apx.Equals(DQ.y * t, PmQ.y + DP.y * r))
									return Intersection.None;
							}

						}
						var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
						if (t.IsOutOfBounds(ref not_apx_t))
							return Intersection.None;

						return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
					}
				}

				// both denominators are non-zero
				// so both segments intersect with their plane
				// if there is an intersection point in general

				// num is the numerator of r = ...
				double num;
				if (ApproximateComparer.Default.IsZero(DQ.x))
				{
					num = DQ.y * DP.z - DQ.z * DP.y;

					var r = (DQ.z * PmQ.y - DQ.y * PmQ.z) / num;
					var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (r.IsOutOfBounds(ref not_apx_r))
						return Intersection.None;
					// calculate t by the expression above, since the denominator is not zero

					var t = (PmQ.y + DP.y * r) / DQ.y;
					var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (t.IsOutOfBounds(ref not_apx_t))
						return Intersection.None;

					return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
				}
				else if (ApproximateComparer.Default.IsZero(DQ.y))
				{
					num = DQ.x * DP.z - DQ.z * DP.x;

					var r = (DQ.z * PmQ.x - DQ.x * PmQ.z) / num;
					var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (r.IsOutOfBounds(ref not_apx_r))
						return Intersection.None;

					// calculate t by the expression above, since the denominator is not zero
					var t = (PmQ.x + DP.x * r) / DQ.x;
					var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (t.IsOutOfBounds(ref not_apx_t))
						return Intersection.None;

					return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
				}
				else if (ApproximateComparer.Default.IsZero(DQ.z))
				{
					num = DQ.y * DP.x - DQ.x * DP.y;

					var r = (DQ.x * PmQ.y - DQ.y * PmQ.x) / num;
					var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (r.IsOutOfBounds(ref not_apx_r))
						return Intersection.None;

					// calculate t by the expression above, since the denominator is not zero
					var t = (PmQ.x + DP.x * r) / DQ.x;
					var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (t.IsOutOfBounds(ref not_apx_t))
						return Intersection.None;

					return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
				}
				else
				{
					// All denominators are non-zero
					// so we need to check if the three denominators are linearly dependant
					// There are three denominators: 
					// v1.x, v1.y
					// v2.x, v2.y
					// v1.y, v1.z
					// v2.y, v2.z
					// v1.z, v1.x
					// v2.z, v2.x
					//  -> two of them are needed to dependency check

					  // choose the first two denominators

					// num is the numerator of r = ...
					num = DQ.y * DP.x - DQ.x * DP.y;

					// determine something that can be p.I and compare it with other two denominators

					// first case
					if (ApproximateComparer.Default.IsZero(num))
					{
						// second case
						num = DQ.z * DP.x - DQ.x * DP.z;
						var r = (DQ.x * PmQ.z - DQ.z * PmQ.x) / num;
						var not_apx_r = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
						if (r.IsOutOfBounds(ref not_apx_r))
							return Intersection.None;
						var t = (PmQ.x + DP.x * r) / DQ.x;
						if (!apx.Equals(DQ.y * t, PmQ.y + DP.y * r))
							return Intersection.None;
						var not_apx_t = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
						if (t.IsOutOfBounds(ref not_apx_t))
							return Intersection.None;

						return IntersectsInPoint(P, DP, r, t, ref not_apx_r, ref not_apx_t);
					}

					// calculate r by the expression above
					var tr = (DQ.x * PmQ.y - DQ.y * PmQ.x) / num;
					var not_apx_tr = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DP.Length));
					if (tr.IsOutOfBounds(ref not_apx_tr))
						return Intersection.None;

					// calculate t by the expression above, since the denominator is not zero
					var tt = (PmQ.x + DP.x * tr) / DQ.x;
					var not_apx_tt = new LWApproximateComparer(Math.Max(1e-7, apx.Eps / DQ.Length));
					if (tt.IsOutOfBounds(ref not_apx_tt))
						return Intersection.None;

					// The z row has not been used to solve for r and t, so it must agree here.
					// Skew segments fail this test.
					if (!apx.Equals(DQ.z * tt, PmQ.z + DP.z * tr))
						return Intersection.None;

					return IntersectsInPoint(P, DP, tr, tt, ref not_apx_tr, ref not_apx_tt);
				}
			}
		}

		private static Intersection PointAndSegment(Vect3 singularPoint, LineSegment3 segment, ref ApproximateComparer apx)
		{
			
			if (segment.ContainsPoint(singularPoint, ref apx))
			{
				if (!apx.Equals(singularPoint, segment.Start) && !apx.Equals(singularPoint, segment.End))
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.EndPointOnInnerPoint);
				else
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.EndPointOnEndPoint);
			}
			else
			{
				return Intersection.None;
			}
		}
		private static Intersection SegmentAndPoint(LineSegment3 segment, Vect3 singularPoint, ref ApproximateComparer apx)
		{
			if (segment.ContainsPoint(singularPoint, ref apx))
			{
				if (!apx.Equals(singularPoint, segment.Start) && !apx.Equals(singularPoint, segment.End))
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.InnerPointOnEndPoint);
				else
					return new Intersection(IntersectionType.Point, singularPoint, IntersectionInfo.EndPointOnEndPoint);
			}
			else
			{
				return Intersection.None;
			}
		}
		private static Intersection ParallelSegments(LineSegment3 segment1, LineSegment3 segment2, Vect3 commonDir, ref ApproximateComparer apx)
		{
			if (segment1.Line.ContainsPoint(segment2.Start, ref apx))
			{
				// I. the segments lie in the same lines

				// establish the max coordinate axis of the common directional vector:
				// the axis of the linesegments with the larger ranges
				Axis majorAxis = commonDir.MajorAxis;

				// I/a: find common linelbe
				bool segment1Flipped;
				Interval s1 = segment1.IntervalOnAxis(majorAxis, out segment1Flipped);
				Interval s2 = segment2.IntervalOnAxis(majorAxis);

				Interval common = Interval.Intersect(s1, s2, ref ApproximateComparer.Default);
				if (common.IsEmpty())
					return new Intersection(IntersectionType.None, null, IntersectionInfo.CommonLine);
				else
				{
					// I/b search for endpoints
					var origin = segment1Flipped ? segment1.End : segment1.Start;
					double originAxisVal = origin.GetCoord(majorAxis);
					var samplingDirNormalizedAlongMajorAxis = commonDir / commonDir.GetCoord(majorAxis);
					if (common.IsZeroInterval(ref apx))
					{
						// I/b intersection is truly a point
						var traverse = common.Min - originAxisVal;
						return new Intersection(IntersectionType.Point, origin + samplingDirNormalizedAlongMajorAxis * traverse,
														IntersectionInfo.EndPointOnEndPoint | IntersectionInfo.CommonLine);
					}
					else
					{
						// I/c find endpoints
						var traverse1 = common.Min - originAxisVal;
						var traverse2 = common.Max - originAxisVal;
						var startVect = origin + traverse1 * samplingDirNormalizedAlongMajorAxis;
						var endVect = origin + traverse2 * samplingDirNormalizedAlongMajorAxis;
						var commonSegment = new LineSegment3(startVect, endVect);

						return new Intersection(IntersectionType.LineSegment, commonSegment, IntersectionInfo.CommonLine);
					}
				}
			}
			else
			{
				// II. The segments are parallel, but do not lie in the same lines
				return Intersection.None;
			}
		}
		private static Intersection IntersectsInPoint(Vect3 P, Vect3 Dir, double r, double t, ref LWApproximateComparer apxR, ref LWApproximateComparer apxT)
		{
			Vect3 point = P + (r * Dir);

			if (IsOnBounds(r, ref apxR))
			{
				// r is 0 or 1-ish
				if (IsOnBounds(t, ref apxT))
				{
					// r is 0 or 1-ish and t is 0 or 1-ish
					return new Intersection(IntersectionType.Point, point, IntersectionInfo.EndPointOnEndPoint);
				}
				else
				{
					// r is 0 or 1-ish , t is not
					return new Intersection(IntersectionType.Point, point, IntersectionInfo.EndPointOnInnerPoint);
				}
			}
			else if (IsOnBounds(t, ref apxT))
			{
				// t is 0 or 1-ish
				return new Intersection(IntersectionType.Point, point, IntersectionInfo.InnerPointOnEndPoint);
			}
			else
			{
				// simple inner point
				return new Intersection(IntersectionType.Point, point);
			}
		}
		#endregion

		#region planar simple polygon with line segment
		/// <summary>
		/// Evaluates the intersection of a planar simple polygon and a line segment.
		/// </summary>
		/// <param name="pPolygon">The planar simple polygon to evaluate.</param>
		/// <param name="pSegment">The line segment to evaluate.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(PlanarSimplePolygon3 pPolygon, LineSegment3 pSegment)
		{
			// Moves the segment into the polygon's frame, where the polygon lies in z = 0. Ends
			// with the same positive z sign are both on one side of it.
			Matrix4x4 ToXY = pPolygon.BasePlane.ToXY;
			var transformedSegment = new LineSegment3(ToXY.HomogeneTransform(pSegment.Start), ToXY.HomogeneTransform(pSegment.End));
			// segments in the same z sign are not intersecting
			if (ApproximateComparer.Default.IsPositive(transformedSegment.End.z * transformedSegment.Start.z)) return Intersection.None;
			// A segment with constant z is either in the plane (handled in 2D) or parallel to it
			// (no hit).
			if (transformedSegment.IsHorizontal())
			{
				if (ApproximateComparer.Default.IsZero(transformedSegment.Start.z))
				{
					  // we have either none, point, or segment intersection
					  // we handle zeros specifically by 'collapsing' them to the xy plane
					  var planarSegment = new LineSegment2(transformedSegment.Start.XY, transformedSegment.End.XY);
					// In the plane, the result is the first contour edge the segment meets. A
					// segment lying wholly inside the polygon touches no edge and falls through to
					// the code below.
					var isec = Intersect(pPolygon.Polygon2D, planarSegment);
					if (isec.IntersectionType != IntersectionType.None)
					{
						if (isec.IntersectionType == IntersectionType.Point)
							// the vect 2 point was 'lifted up' to the xy plane, so we bring it back to the polygon's base plane
							return new Intersection(IntersectionType.Point, pPolygon.BasePlane.FromXY.HomogeneTransform(isec.GetVect2().ToVect3()));
						else
							// since the query segment is in the plane, the result can be a segment and not a line
							return isec;
					}
				}
				else
				{
					return Intersection.None;
				}
			}
			// from the expression z=z0+t(z1-z0)
			// t = (z - z0) / (z1 - z0)
			// since z = 0: t = - z0 / (z1 - z0)
			var t = -transformedSegment.Start.z / (transformedSegment.End.z - transformedSegment.Start.z);
			var isecPointInPlane = transformedSegment.Start + transformedSegment.DirectionVector * t;
			// acutally test whether the intersected point is in the polygon
			if (!pPolygon.Polygon2D.ContainsPoint(isecPointInPlane.XY))
				return Intersection.None;
			// the result is a point transformed back to the base plane
			return new Intersection(IntersectionType.Point, pPolygon.BasePlane.FromXY.HomogeneTransform(isecPointInPlane));
		}
		#endregion

		#region overloads
		public static Intersection Intersect(LineSegment3 pSegment, PlanarSimplePolygon3 pPolygon)
		{
			return Intersect(pPolygon, pSegment);
		}
		#endregion

		#region plane & line segment

		public static Intersection Intersect(Plane3 plane, LineSegment3 lineSegment)
		{
			return Intersect(plane, lineSegment.Start, lineSegment.End);
		}

		public static Intersection Intersect(LineSegment3 lineSegment, Plane3 plane)
		{
			return Intersect(plane, lineSegment);
		}
		public static Intersection Intersect(Plane3 plane, Topology.IEdge3 edge)
		{
			return Intersect(plane, edge.StartVertex.Coords, edge.EndVertex.Coords);
		}

		/// <summary>
		/// Solves n·(pStart + t·dir - p0) = 0, so t = n·(p0 - pStart)/(n·dir). A hit needs t in
		/// [0,1] within the default tolerance.
		/// </summary>
		public static Intersection Intersect(Plane3 plane, Vect3 pStart, Vect3 pEnd)
		{
			var segmentDir = pEnd - pStart;

			var p0_P = pStart - plane.NearestPointToOrigo;

			double vn = plane.Normal * segmentDir;
			double vn0 = -plane.Normal * p0_P;

			if (ApproximateComparer.Default.IsZero(vn))
			{
				// A segment parallel to the plane lies in it only when vn0 is exactly 0. No
				// tolerance is applied to that test.
				if (vn0 != 0)
					return Intersection.None;
				return Intersection.LineSegment(new LineSegment3(pStart,pEnd));
			}
			else
			{
				double t = vn0 / vn;
				if (ApproximateComparer.Default.IsNegative(t) || ApproximateComparer.Default.IsGreater(t, 1.0))
					return Intersection.None;
				return Intersection.Point(pStart + t * segmentDir);
			}
		}
		#endregion

		#region plane & ray
		/// <summary>
		/// Determines the intersection point of a plane and a ray.
		/// </summary>
		/// <param name="plane">The <see cref="Plane3"/> in the evaluation.</param>
		/// <param name="pRay">The <see cref="Ray3"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Plane3 plane, Ray3 pRay)
		{
			return Intersect(plane, pRay, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Determines the intersection point of a plane and a ray.
		/// </summary>
		/// <param name="plane">The <see cref="Plane3"/> in the evaluation.</param>
		/// <param name="pRay">The <see cref="Ray3"/> in the evaluation.</param>
		/// <param name="apx">The tolerance for intersection.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Plane3 plane, Ray3 pRay, ref ApproximateComparer apx)
		{
			var rayVec = pRay.Direction;

			var p0_P = pRay.Start - plane.NearestPointToOrigo;

			double vn = plane.Normal * rayVec;
			double vn0 = -plane.Normal * p0_P;

			if (apx.IsZero(vn))
			{
				if (vn0 != 0)
					return Intersection.None;
				return Intersection.Ray(pRay);
			}
			else
			{
				double t = vn0 / vn;
				// Negative t lies behind the ray start. Unlike a segment, there is no upper limit.
				if (apx.IsNegative(t))
				{
					// ray points away from the plane
					return Intersection.None;
				}
				return Intersection.Point(pRay.Start + t * rayVec);
			}
		}
		/// <summary>
		/// Determines the intersection point of a plane and a ray.
		/// </summary>
		/// <param name="pRay">The <see cref="Ray3"/> in the evaluation.</param>
		/// <param name="plane">The <see cref="Plane3"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray3 pRay, Plane3 plane)
		{
			return Intersect(plane, pRay, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Determines the intersection point of a plane and a ray.
		/// </summary>
		/// <param name="plane">The <see cref="Plane3"/> in the evaluation.</param>
		/// <param name="pRay">The <see cref="Ray3"/> in the evaluation.</param>
		/// <param name="apx">The tolerance for intersection.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray3 pRay, Plane3 plane, ref ApproximateComparer apx)
		{
			return Intersect(plane, pRay, ref apx);
		}
		#endregion

		#region line and  plane 
		/// <summary>
		/// Determines the intersection point of a plane and a line.
		/// </summary>
		/// <param name="plane">The <see cref="Plane3"/> in the evaluation.</param>
		/// <param name="line">The <see cref="Line3"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(Plane3 plane, Line3 line)
		{
			var lineVec = line.DirectionVector;

			var p0_P = line.PointOnLine - plane.NearestPointToOrigo;

			double vn = plane.Normal * lineVec;
			double vn0 = -plane.Normal * p0_P;

			if (ApproximateComparer.Default.IsZero(vn))
			{
				if (vn0 != 0)
					return Intersection.None;
				return Intersection.Line(line);
			}
			else
			{
				double t = vn0 / vn;
				return Intersection.Point(line.PointOnLine + t * lineVec);
			}
		}
		/// <summary>
		/// Determines the intersection point of a plane and a line.
		/// </summary>
		/// <param name="line">The <see cref="Line3"/> in the evaluation.</param>
		/// <param name="plane">The <see cref="Plane3"/> in the evaluation.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(Line3 line, Plane3 plane)
		{
			return Intersect(plane, line);
		}
		#endregion

		#region plane and plane
		/// <summary>
		/// Calculates the intersection between two <see cref="Plane3"/> objects.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The intersection is either a plane, an infinite line, or none.
		/// </para>
		/// <para>
		/// <a href="http://mathworld.wolfram.com/Plane-PlaneIntersection.html">
		/// http://mathworld.wolfram.com/Plane-PlaneIntersection.html.
		/// </a>
		/// </para>
		/// <para>
		/// <a href="http://paulbourke.net/geometry/planeplane/">
		/// http://paulbourke.net/geometry/planeplane/
		/// </a>
		/// </para>
		/// </remarks>
		/// <param name="plane1">The first <see cref="Plane3"/> of the intersection.</param>
		/// <param name="plane2">The second <see cref="Plane3"/> of the intersection.</param>
		/// <returns>
		/// An instance representing the result of the evaluation.
		/// </returns>
		public static Intersection Intersect(Plane3 plane1, Plane3 plane2)
		{
			double n1n2 = plane1.Normal * plane2.Normal;
			double d1 = -plane1.D;
			double d2 = -plane2.D;

			// For unit normals, det = |n1 × n2|², which is zero for parallel planes. The formulas
			// below take the normals to be of unit length.
			double det = 1.0 - n1n2 * n1n2;

			if (ApproximateComparer.Default.IsZero(det))
			{
				if (plane1.ApproximateEquals(plane2))
					return Intersection.Plane(new Plane3(plane1));
				else
					return Intersection.None;
			}

			// The line's point is c1·n1 + c2·n2 with plane offsets d1 = -D1 and d2 = -D2. This is
			// the point of the intersection line closest to the origin when the normals are unit
			// length.
			double p1 = (d1 - d2 * n1n2) / det;
			double p2 = (d2 - d1 * n1n2) / det;

			var point = p1 * plane1.Normal + p2 * plane2.Normal;
			var vector = Vect3.Cross(ref plane1.Normal, ref plane2.Normal);

			return Intersection.Line(new Line3(point, vector));
		}
		#endregion

		#region ray vs segment
		/// <summary>
		/// Determines the intersection point of a ray and a line-segment.
		/// </summary>
		/// <param name="pRay">The <see cref="Ray2"/> in the evaluation.</param>
		/// <param name="pSegment">
		/// The <see cref="LineSegment2"/> in the
		/// evaluation.
		/// </param>
		/// <param name="apx">Approximate comparer for math operations.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray2 pRay, LineSegment2 pSegment, ref ApproximateComparer apx)
		{
			// Intersects the ray's full line with the segment, then drops a point that lies behind
			// the ray start. Segment and None results are returned unchanged.
			Intersection isec = Intersect(new Line2(pRay), pSegment, ref apx);
			if (isec != IntersectionType.Point)
				return isec;

			if (!ToRay(isec.GetVect2(), pRay))
				return Intersection.None;

			return isec;
		}
		#endregion

		#region ray with circle, arc
		/// <summary>
		/// Determines the intersection point of a ray and a circle.
		/// </summary>
		/// <param name="ray">The <see cref="Ray2"/> in the evaluation.</param>
		/// <param name="circle">The <see cref="Circle"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray2 ray, Circle circle)
		{
			return EvalRayIsec(Intersect(new Line2(ray), circle), ray);
		}
		/// <summary>
		/// Determines the intersection point of a ray and a circle.
		/// </summary>
		/// <param name="circle">The <see cref="Circle"/> in the evaluation.</param>
		/// <param name="ray">The <see cref="Ray2"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Circle circle, Ray2 ray)
		{
			return Intersect(ray, circle);
		}
		/// <summary>
		/// Determines the intersection point of a ray and an arc.
		/// </summary>
		/// <param name="ray">The <see cref="Ray2"/> in the evaluation.</param>
		/// <param name="arc">The <see cref="Arc"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray2 ray, Arc arc)
		{
			return EvalRayIsec(Intersect(new Line2(ray), arc), ray);
		}
		/// <summary>
		/// Determines the intersection point of a ray and an arc.
		/// </summary>
		/// <param name="arc">The <see cref="Arc"/> in the evaluation.</param>
		/// <param name="ray">The <see cref="Ray2"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Arc arc, Ray2 ray)
		{
			return Intersect(ray, arc);
		}

		/// <summary>
		/// Trims a line/circle or line/arc result down to the part lying on the ray. Single points
		/// must pass ToRay. For a two-point result, the points that fail are dropped. Any other
		/// result type comes out as None.
		/// </summary>
		private static Intersection EvalRayIsec(Intersection ci, Ray2 ray)
		{
			if (ci == IntersectionType.Point)
			{
				if (!ToRay(ci.GetVect2(), ray))
					return Intersection.None;
				return ci;
			}
			else if (ci == IntersectionType.LineSegment)
			{
				LineSegment2 seg = ci.GetLineSegment2();
				bool c0 = ToRay(seg.Start, ray);
				bool c1 = ToRay(seg.End, ray);

				// first endpoint is in the ray's direction from the ray's start, but not the second.
				// since this is a segment, it means that the second point is back-tracking, so there is
				// a chance that one of the segment's endpoint located on the ray's base.
				if (c0 && !c1)
				{
					return Intersection.Point(seg.Start);
				}
				// same case as the above, but for the end point
				else if (!c0 && c1)
				{
					return Intersection.Point(seg.End);
				}
				else if (c0 && c1)
				{
					// there is no negative intersection
					return ci;
				}
			}
			return Intersection.None;
		}
		/// <summary>
		/// Treats a point as lying on the ray when the unit vector from the ray start to the point
		/// matches the ray's unit direction within the default tolerance. A point exactly at the
		/// start gives a zero vector here, so whether it counts depends on what Normalize does with
		/// zero length.
		/// </summary>
		private static bool ToRay(Vect2 ip, Ray2 ray)
		{
			// this bool determines whether a line or segment does cut from a ray (on the ray itself)
			// or the intersection only happens on the retro ray, which is the
			// exact opposity of the actual ray
			Vect2 rayDirection = ray.DirectionVector;
			Vect2 pointDirection = ip - ray.Start;
			rayDirection.NormalizeInplace();
			pointDirection.Normalize();
			return rayDirection.ApproximateEquals(ref pointDirection);
		}
		#endregion

		#region ray with line
		/// <summary>
		/// Determines the intersection point of a ray and a line.
		/// </summary>
		/// <param name="ray">The <see cref="Ray2"/> in the evaluation.</param>
		/// <param name="line">The <see cref="Line2"/> in the evaluation.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray2 ray, Line2 line)
		{
			return Intersect(ray, line, ref ApproximateComparer.Default);
		}
		/// <summary>
		/// Determines the intersection point of a ray and a line.
		/// </summary>
		/// <param name="ray">The <see cref="Ray2"/> in the evaluation.</param>
		/// <param name="line">The <see cref="Line2"/> in the evaluation.</param>
		/// <param name="apx">Equality evaluator for intersection purposes.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray2 ray, Line2 line, ref ApproximateComparer apx)
		{
			// ray only touches the line at the base of the ray
			if (line.CurveContainsPoint(ray.Start, ref apx))
				return new Intersection(IntersectionType.Point, ray.Start);

			// the line containing the ray might intersect the given line in such a way that the intersection is located
			// back to the base of the ray, thus marked for deletion
			var isec = Intersect(new Line2(ray), line, ref apx);
			if (isec != IntersectionType.Point)
				return isec;

			Vect2 ipPoint = isec.GetVect2();

			// check if the intersection is on the valid side of the ray
			// for this, we create two direction vectors: the ray's and an intersection point-ray vector
			// they should have the same direcion:
			// - if they have, that means the angle enclosed by the direction vectors is zero
			// - - if the angle is 0, the DOT product of the vectors is positive
			// - - for any other angle type, the DOT product is either lower or equal to 0
			Vect2 rayDir = ray.End - ray.Start;
			Vect2 ptDir = ipPoint - ray.Start;

			rayDir.NormalizeInplace();
			ptDir.Normalize();

			// A positive dot product means the point lies ahead of the ray start. A point exactly
			// at the start was already handled above.
			if (Vect2.Dot(rayDir, ptDir) > 0)
				return isec;

			return Intersection.None;
		}
		#endregion

		#region simple polygon with line segment
		/// <summary>
		/// Evaluates the intersection of a simple polygon and a line segment.
		/// </summary>
		/// <param name="pPolygon">The simple polygon to evaluate.</param>
		/// <param name="pSegment">The line segment to evaluate.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(SimplePolygon2 pPolygon, LineSegment2 pSegment)
		{
			// Returns the first contour edge that the segment meets, in ContourLines order. Later
			// hits are not reported.
			foreach (LineSegment2 line in pPolygon.ContourLines)
			{
				Intersection isec = Intersect(pSegment, line);
				if (isec.IntersectionType != IntersectionType.None)
					return isec;
			}
			return Intersection.None;
		}
		#endregion

		#region overloads
		public static Intersection Intersect(LineSegment2 pSegment, SimplePolygon2 pPolygon)
		{
			return Intersect(pPolygon, pSegment);
		}
		#endregion

		#region simple polygon with line segment 3D
		/// <summary>
		/// Evaluates the intersection of a simple polygon and a line segment.
		/// </summary>
		/// <param name="pPolygon">The simple polygon to evaluate.</param>
		/// <param name="pSegment">The line segment to evaluate.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		[Obsolete("SimplePolygon3 is full of mathematical errors. If you just want a planar 3D polygon, " +
			"use PlanarSimplePolygon3 instead!")]
		public static Intersection Intersect(SimplePolygon3 pPolygon, LineSegment3 pSegment)
		{
			LineSegment3 transformed = new LineSegment3(
				Vect3.Transform(pSegment.Start, pPolygon.InverseTransformation),
				Vect3.Transform(pSegment.End, pPolygon.InverseTransformation));

			// segments in the same z sign are not intersecting
			if (transformed.End.z * transformed.Start.z > 0) return Intersection.None;

			if (transformed.End.z == transformed.Start.z)
			{
				if (ApproximateComparer.Default.IsZero(transformed.Start.z))
				{
					// we have either none, point, or segment intersection
					// we handle zeros specifically by 'collapsing' them to the xy plane
					var planarSegment = new LineSegment2(transformed.Start.XY, transformed.End.XY);
					var isec = Intersect(pPolygon.Polygon2, planarSegment);
					if (isec.IntersectionType != IntersectionType.None)
					{
						if (isec.IntersectionType == IntersectionType.Point)
							// the vect 2 point was 'lifted up' to the xy plane, so we bring it back to the 
							// transformed, true 3d coordinates
							return new Intersection(IntersectionType.Point,
								Vect3.Transform(new Vect3(isec.GetVect2(),0.0),pPolygon.Transformation));
						else
							// since the query segment is in the plane, the result can be a segment and not a line
							return isec;
					}
				}
				else
				{
					return Intersection.None;
				}
			}
			// from the expression z=z0+t(z1-z0)
			// t = (z - z0) / (z1 - z0)
			// since z = 0: t = - z0 / (z1 - z0)
			var t = -transformed.Start.z / (transformed.End.z - transformed.Start.z);
			var isecPointInPlane = transformed.Start + transformed.DirectionVector * t;
			// acutally test whether the intersected point is in the polygon
			if (!pPolygon.Polygon2.ContainsPoint(isecPointInPlane.XY))
				return Intersection.None;
			// the result is a point transformed back to the base plane
			return new Intersection(IntersectionType.Point, Vect3.Transform(isecPointInPlane, pPolygon.Transformation));
		}
		#endregion

		#region overloads
		[Obsolete("SimplePolygon3 is full of mathematical errors. If you just want a planar 3D polygon, " +
			"use PlanarSimplePolygon3 instead!")]
		public static Intersection Intersect(LineSegment3 pSegment, SimplePolygon3 pPolygon)
		{
			return Intersect(pPolygon, pSegment);
		}
		#endregion

		#region ray vs sphere
		/// <summary>
		/// Evaluates the intersection of a ray and a sphere.
		/// 
		/// https://www.scratchapixel.com/lessons/3d-basic-rendering/minimal-ray-tracer-rendering-simple-shapes/ray-sphere-intersection
		/// </summary>
		/// <param name="ray">The ray to evaluate.</param>
		/// <param name="sphere">The sphere to evaluate.</param>
		/// <returns>An instance representing the result of the evaluation.</returns>
		public static Intersection Intersect(Ray3 ray, Sphere sphere)
		{
			// Ray is a parameter copy of a value that is then shifted by the centre. Solving |s +
			// t·d|² = r² gives a·t² + b·t + c = 0.
			ray.Start -= sphere.Center;
			double a = Vect3.Dot(ref ray.Direction, ref ray.Direction);
			double b = 2 * Vect3.Dot(ref ray.Direction, ref ray.Start);
			double c = Vect3.Dot(ref ray.Start, ref ray.Start) - sphere.Radius * sphere.Radius;
			double disc = b * b - 4 * a * c;

			if (disc < 0.0) return Intersection.None;

			double discr = Math.Sqrt(disc);
			// q = -(b ± √disc)/2 with the sign of b avoids subtracting nearly equal numbers. The
			// roots are then q/a and c/q. Example: start (-5,0,0) relative to the centre,
			// direction (1,0,0) and r = 1 give a = 1, b = -10, c = 24 and disc = 4. Then q = 6, so
			// t0 = 6 and t1 = 4, and after the swap the hit is at t = 4.
			double q;
			if (b < 0)
				q = (-b - discr) / 2;
			else
				q = (-b + discr) / 2;

			double t0 = q / a;
			double t1 = c / q;

			if (t0 > t1)
			{
				double tmp = t0;
				t0 = t1;
				t1 = tmp;
			}

			if (t1 < 0.0) return Intersection.None;

			// A start inside the sphere gives t0 < 0, so the far exit point is returned. Otherwise
			// the nearer entry point is returned.
			if (t0 < 0.0)
			{
				return new Intersection(IntersectionType.Point, ray.Start + t1 * ray.Direction + sphere.Center);
			}
			else
			{
				return new Intersection(IntersectionType.Point, ray.Start + t0 * ray.Direction + sphere.Center);
			}
		}
		#endregion

		/// <summary>
		/// The default tolerance for segment/segment tests is 1e-2, coarser than the comparer used
		/// elsewhere.
		/// </summary>
		public static readonly double SegmentIntersectionEps = 1e-2;
		public static ApproximateComparer SegmentIntersectionApx = new ApproximateComparer(SegmentIntersectionEps);
	}
}
