/*
 * Models a circle as a center and a radius, both held in CircleBase's fields, and answers
 * geometric queries on it: area, box, distance, containment, snapping, normals and equality.
 * Distance and ContainsPoint treat the circle as a filled disk, while CurveContainsPoint, Snap and
 * GetNormal work on the outline only. Snap uses the base class's SquaredDistance, which squares
 * Distance, and then IntersectionUtil to cut a line through the center with the circle. The typed
 * Intersect overloads hand their work to IntersectionUtil. FromCenterLineAndPoints builds a circle
 * from closed-form algebra and returns null when the inputs give no single center.
 */
using System;
using System.Linq;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public class Circle : CircleBase, IEquatable<Circle>, IClosedCurve2, IOrientableCurve2, ICurve2
    {
        #region Constructions
        /// <summary>
        /// Create a circle
        /// </summary>
        /// <param name="center">center of the circle</param>
        /// <param name="radius">radius of the circle</param>
        public Circle(Vect2 center, double radius)
        {
            this.mCenter = center;
            // This is a debug expectation; the stored radius is whatever was passed. The
            // parameterless constructor and the Radius setter skip this check altogether.
            Utils.DebugUtils.Expect.ShouldBeTrue(radius > 0, "radius must be positive!");
            this.mRadius = radius;
        }

        /// <summary>
        /// Create a circle with radius =0.0,center=default(Vect2);
        /// </summary>
        public Circle()
        {
            // A degenerate circle: with radius 0, Area is 0 and BoundingBox collapses to the
            // center point.
            this.mCenter = default(Vect2);
            this.mRadius = 0.0;
        }
        #endregion

        /// <summary>
        /// Static factory method that return a new circle from the middle point of 2 points, a line ,and the line
        /// that cross the provided points where the center must lie.
        /// </summary>
        /// <param name="centerLine">the line where the cneter must lie</param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns>a new circle or null</returns>
        public static Circle FromCenterLineAndPoints(Line2 centerLine, Vect2 p1, Vect2 p2)
        {
            // Point p1 is (a, b), point p2 is (c, d), and the center line is e*x + f*y + g = 0.
            double Xa, rd, x, y;
            double xd1;

            double a = p1.x; double b = p1.y;
            double c = p2.x; double d = p2.y;
            double e = centerLine.A;
            double f = centerLine.B;
            double g = centerLine.C;

            // xd1 = f*(c-a) - e*(d-b) is zero when the line's direction (-f, e) is perpendicular
            // to p1p2. The line is then parallel to or the same as the perpendicular bisector, so
            // there is no single center and the divisions below give an infinity or NaN.
            xd1 = f * c - e * d - f * a + e * b;
            // (x, y) is the point on the center line that is equally far from p1 and p2. Example:
            // line y = 0 (e=0, f=1, g=0), p1 (0,1), p2 (2,1) gives xd1 = 2, x = -(-4)/2/2 = 1 and
            // y = 0, so the center is (1,0).
            x = -(-f * c * c - f * d * d + f * a * a + f * b * b - 2 * g * d + 2 * g * b) / xd1 / 2;
            y = (-e * c * c - 2 * g * c - e * d * d + e * a * a + 2 * g * a + e * b * b) / xd1 / 2;

            Xa = -0.5;

            // The square root of rd, halved and divided by xd1, gives the radius with a sign. In
            // the example above every term with e or g drops out, and rd = 16+1+1+8+8-2 = 32.
            rd = (
                e * e * c * c * c * c
                + 4 * g * g * c * c
                - 4 * e * c * c * g * a
                + 4 * g * c * e * d * d
                - 4 * g * c * e * a * a
                + 4 * g * c * e * b * b
                + 4 * e * d * d * g * a
                + 4 * g * a * e * b * b
                + 4 * g * g * a * a
                + e * e * b * b * b * b
                + 4 * e * c * c * c * g
                + 2 * e * e * c * c * d * d
                - 2 * e * e * c * c * a * a
                + 2 * e * e * c * c * b * b
                - 8 * g * g * c * a
                + 2 * e * e * d * d * a * a
                + 6 * e * e * d * d * b * b
                + 4 * e * a * a * a * g
                + 2 * e * e * a * a * b * b
                + e * e * d * d * d * d
                + e * e * a * a * a * a
                + c * c * c * c * f * f
                + f * f * b * b * b * b
                + f * f * d * d * d * d
                + f * f * a * a * a * a
                + 4 * g * g * d * d
                + 4 * g * g * b * b
                - 4 * d * d * d * e * e * b
                - 4 * d * e * e * b * b * b
                + 4 * c * c * f * g * d
                - 4 * c * c * c * f * f * a
                + 4 * c * c * c * e * f * b
                - 4 * c * c * e * e * d * b
                + 6 * c * c * f * f * a * a
                + 2 * c * c * f * f * d * d
                - 4 * c * f * f * a * a * a
                + 2 * c * c * f * f * b * b
                + 4 * c * e * f * b * b * b
                + 2 * f * f * d * d * a * a
                - 2 * f * f * d * d * b * b
                + 2 * f * f * a * a * b * b
                + 4 * g * f * d * d * d
                + 4 * g * f * b * b * b
                - 8 * g * g * d * b
                + 4 * d * d * d * e * f * a
                + 4 * d * e * a * a * a * f
                - 4 * d * e * e * a * a * b
                + 4 * c * c * e * d * f * a
                - 8 * c * c * e * f * a * b
                + 4 * c * c * f * g * b
                - 4 * c * f * f * d * d * a
                + 4 * c * e * f * d * d * b
                - 8 * c * e * f * a * a * d
                + 4 * c * e * f * a * a * b
                - 8 * c * f * g * a * d
                - 8 * c * f * g * a * b
                - 8 * c * e * f * b * b * d
                - 4 * c * f * f * b * b * a
                - 8 * c * e * g * d * b
                - 4 * g * f * d * d * b
                + 4 * g * f * a * a * d
                + 4 * g * f * a * a * b
                - 4 * g * f * b * b * d
                - 8 * d * d * e * f * a * b
                - 8 * d * e * g * a * b
                + 4 * d * e * b * b * f * a
                );
            rd = Math.Sqrt(rd);

            // The reciprocal of the same denominator. The sign of Xa follows xd1, which is why
            // Math.Abs is applied when the circle is built.
            xd1 = 1 / (f * c - e * d - f * a + e * b);
            rd = rd * xd1;
            Xa = Xa * rd;
            // This catches a zero xd1 (an infinity or NaN) and a negative rd (Math.Sqrt gives
            // NaN). The center is never checked on its own.
            if (double.IsNaN(Xa) || double.IsInfinity(Xa))
            {
                return null;
            }

            // The example finishes as sqrt(32) = 4*sqrt(2), times 1/2, times -0.5, giving
            // -sqrt(2); the radius is sqrt(2), which is the distance from (1,0) to either point.
            return new Circle(new Vect2(x, y), Math.Abs(Xa));
        }

        public override string ToString()
        {
            return String.Format("[Circle, center={0} r={1}]", this.mCenter, this.mRadius);
        }

        #region IBoundable<Vect2> Members

        public double Area
        {
            get { return mRadius * mRadius * Math.PI; }
        }

        public override AABB2 BoundingBox
        {
            // The box spans center ± (r, r). Center (1,1) with r = 2 gives corners (-1,-1) and
            // (3,3).
            get { return new AABB2(mCenter - new Vect2(mRadius, mRadius), mCenter + new Vect2(mRadius, mRadius)); }
        }

        #endregion

        #region IGeometricObject<Vect2> Members

        public override double Distance(Vect2 pPoint)
        {
            // Points inside the disk clamp to 0. For center (0,0) and r = 2, point (5,0) gives 3
            // and (1,0) gives 0.
            return Math.Max(Vect2.Distance(mCenter, pPoint) - mRadius, 0);
        }

        public override bool Snap(Vect2 point, double eps, out Vect2 snapPoint)
        {
            // Interior points have distance 0 and so always pass this test. They fail later unless
            // they lie within eps of the outline.
            if (this.SquaredDistance(point) > eps * eps)
            {
                snapPoint = default(Vect2);
                return false;
            }
            // At the center, the line to the point has no direction, so there is nothing to snap
            // along.
            if (mCenter.ApproximateEquals(ref point))
            {
                snapPoint = default(Vect2);
                return false;
            }
            // A line through the center and the point cuts the circle at two opposite points,
            // which come back as a segment.
            var segment = new Line2(new LineSegment2(mCenter, point));

            // Only a two-point LineSegment result is used; any other intersection type means no
            // snap.
            var isec = IntersectionUtil.Intersect(this, segment);
            if (isec != IntersectionType.LineSegment)
            {
                IntersectionUtil.Intersect(this, segment);
                snapPoint = default(Vect2); return false;
            }
            // Whichever chord endpoint BaseMath.NearZero judges within eps of the point is
            // returned. Example: center (0,0), r = 2, point (2.05,0), eps 0.1 snaps to (2,0).
            var lineSeg = isec.GetLineSegment2();
            if (BaseMath.NearZero(lineSeg.Start - point, eps))
            {
                snapPoint = lineSeg.Start;
            }
            else if (BaseMath.NearZero(lineSeg.End - point, eps))
            {
                snapPoint = lineSeg.End;
            }
            else
            {
                snapPoint = default(Vect2);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the distance from the center is at most the radius, or equal to it
        /// within the default tolerance.
        /// </summary>
        public override bool ContainsPoint(Vect2 pPoint)
        {
            double dist = Vect2.Distance(mCenter, pPoint);
            double d = mRadius - dist;
            // The boundary counts as inside. With center (0,0) and r = 2, point (2.0000001,0)
            // gives a tiny negative d, which the default comparer accepts as zero.
            return (d > 0.0) || ApproximateComparer.Default.IsZero(d);
        }

        public override bool CurveContainsPoint(Vect2 p, ref ApproximateComparer apx)
        {
            double dist = Vect2.Distance(mCenter, p);
            double d = mRadius - dist;
            // Unlike ContainsPoint, interior points are rejected; only |r - distance| within apx
            // counts.
            return apx.IsZero(d);
        }
        #endregion
        #region IGeometricPrimitive Members

        public override void Transform(ref Matrix3x3 trans)
        {
            // Only the center goes through the homogeneous transform. The radius stays as it is,
            // so a scaling matrix moves the circle but does not resize it.
            mCenter = trans.HomogeneTransform(mCenter);
        }
        #endregion
        #region IGeometricObject Members

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns></returns>
        public override GeometricObject2 Clone()
        {
            // This goes through the checking constructor, so the radius is expected to be
            // positive.
            return new Circle(this.mCenter, this.mRadius);
        }

        #endregion

        #region IEquatable<Circle> Members

        public bool Equals(Circle other)
        {
            // Exact comparison with no tolerance; use ApproximateEquals to allow for rounding.
            return (mCenter.EqualsExactly(ref other.mCenter)) && mRadius == other.mRadius;
        }

        #endregion

        public override Intersection Intersect(ICurve2 other, ref ApproximateComparer apx)
        {
            throw new NotImplementedException();
        }

        public override Intersection Intersect(Arc arc, ref ApproximateComparer apx)
        {
            return IntersectionUtil.Intersect(this, arc);
        }

        public Vect2 GetNormal(Vect2 pointOnCurve, PlaneRegionKind kind)
        {
            // A point at, or within the squared tolerance of, the center has no defined normal, so
            // it throws.
            Vect2 d = pointOnCurve - mCenter;
            if (ApproximateComparer.Default.IsZero2(d.LengthSquared)) throw new ArgumentOutOfRangeException("pointOnCurve", pointOnCurve, "Must provide a point different from the center of the circle.");
            
            d.NormalizeInplace();
            // Any kind other than Exterior gets the inward normal. Center (0,0) and point (0,2)
            // give (0,1) for Exterior and (0,-1) otherwise.
            if (kind != PlaneRegionKind.Exterior) return -d;
            else return d;
        }

        public override Intersection Intersect(Circle circle, ref ApproximateComparer apx)
        {
            // apx is not passed on here, nor in the arc and ray overloads. Only the line and
            // segment overloads forward it.
            return IntersectionUtil.Intersect(this, circle);
        }
        public override Intersection Intersect(Line2 line, ref ApproximateComparer apx)
        {
            return IntersectionUtil.Intersect(this, line, ref apx);
        }
        public override Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx)
        {
            return IntersectionUtil.Intersect(this, segment, ref apx);
        }
        public override Intersection Intersect(Ray2 ray, ref ApproximateComparer apx)
        {
            return IntersectionUtil.Intersect(this, ray);
        }

        public override bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx)
        {
            // The runtime types must match exactly, so a line or another curve type compares as
            // not equal.
            if (GetType() != other.GetType())
                return false;

            var c = (Circle)other;
            // Both the center and the radius must match within apx.
            return apx.Equals(ref this.mCenter, ref c.mCenter) && apx.Equals(mRadius, c.mRadius);
        }

        public override bool ApproximateEquals(ICurve2 other)
        {
            return ApproximateEquals(other,ref ApproximateComparer.Default);
        }
    }
}
