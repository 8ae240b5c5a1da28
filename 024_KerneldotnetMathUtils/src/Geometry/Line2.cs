/*
 * Represents an unbounded line by the coefficients of a*x + b*y + c = 0. They are stored unscaled,
 * so any nonzero multiple of a triple is the same line. Constructors and factories turn points,
 * directions, slopes, orientations, segments and edges into coefficients, and the other members
 * read geometry back out: direction (-b, a), normal (a, b), sample points, slopes and distances.
 * Equals tests exact proportionality of two triples, while ApproximateEquals rescales both with
 * Normalize and compares them within a tolerance. The typed Intersect overloads go to
 * IntersectionUtil, and the ICurve2 overload dispatches back through the other curve.
 */
using System;
using System.Linq;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using System.Globalization;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry
{
    /// <summary>
    /// Representation of a line in a two-dimensional space
    /// </summary>
    public class Line2 : LineBase2, IEquatable<Line2>
    {
        #region Fields
        /// <summary>
        /// a and b are expected not both to be zero. Transform overwrites all three in place.
        /// </summary>
        double a;
        double b;
        double c;
        #endregion

        #region Properties
        public double A { get { return this.a; } }
        public double B { get { return this.b; } }
        public double C { get { return this.c; } }
        /// <summary>
        /// return a point that belongs to this line
        /// </summary>
        public Vect2 PointOnLine
        {
            get
            {
                // Returns the y-intercept (0, -c/b) unless b is near zero (a vertical line); then
                // it returns the x-intercept (-c/a, 0). For x - y + 1 = 0 it gives (0,1).
                if (!ApproximateComparer.Default.IsZero(b))
                    return new Vect2(0, -c / b);
                return new Vect2(-c / a, 0);
            }
        }
        #endregion

        #region Constructions
        /// <summary>
        /// Create a line from the equation of the line
        /// a.x+b.y+c=0
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        public Line2(double a, double b, double c)
        {
            // This is only a debug expectation; the coefficients are stored as given, with no
            // scaling.
            Utils.DebugUtils.Expect.ShouldBeTrue(!ApproximateComparer.Default.IsZero(a) || !ApproximateComparer.Default.IsZero(b), "Direction vector of a line can not be zero!");
            this.a = a;
            this.b = b;
            this.c = c;
        }

        /// <summary>
        /// Create a line with the start point and a director vector
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="dir"></param>
        public Line2(Vect2 p0, Vect2 dir)
        {
            // Setting a = dir.y and b = -dir.x makes DirectionVector return dir itself, and c puts
            // p0 on the line. Example: p0 (1,2) and dir (1,1) give x - y + 1 = 0, and 1 - 2 + 1 =
            // 0.
            this.a = dir.y;
            this.b = -dir.x;

            Utils.DebugUtils.Expect.ShouldBeTrue(!ApproximateComparer.Default.IsZero(a) || !ApproximateComparer.Default.IsZero(b), "Direction vector of a line can not be zero!");

            this.c = p0.y * dir.x - p0.x * dir.y;
        }

        /// <summary>
        /// Vertical uses direction UnitY; any other orientation uses UnitX.
        /// </summary>
        public Line2(Vect2 p0, Orientation orientation)
            : this(p0, orientation == Orientation.Vertical ? Vect2.UnitY : Vect2.UnitX)
        {
        }

        /// <summary>
        /// Create a line with the slope and a offset
        ///m: slope ,offset: y
        /// </summary>
        /// <param name="m"></param>
        /// <param name="offset"></param>
        public Line2(double m, double offset)
            : this(m, -1, offset)
        {
        }
        ///on cree en point avec m
        public Line2(Vect2 p0, double m)
        {
            // An infinite slope stands for the vertical line x = p0.x. This constructor runs no
            // expectation check.
            if (double.IsInfinity(m))
            {
                this.a = 1;
                this.b = 0;
                this.c = -p0.x;
            }
            else
            {
                // The point-slope form y - p0.y = m*(x - p0.x), rearranged. p0 (2,3) with m = 2
                // gives 2x - y - 1 = 0.
                this.a = m;
                this.b = -1;
                this.c = p0.y - m * p0.x;
            }
        }

        /// <summary>
        /// Create a line with a orientation and a offset
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="orientation"></param>
        public Line2(Orientation orientation, double offset)
        {
            // Vertical gives x = offset; any other orientation gives y = offset.
            if (orientation == Orientation.Vertical)
            {
                this.a = 1;
                this.b = 0;
                this.c = -offset;
            }
            else
            {
                this.a = 0;
                this.b = 1;
                this.c = -offset;
            }
        }

        /// <summary>
        /// Create a line from a line segment
        /// </summary>
        /// <param name="segment"></param>
        public Line2(LineSegment2 segment)
            : this(segment.Start, segment.DirectionVector)
        {
        }

        /// <summary>
        /// The line runs through the edge's start vertex position along the edge's Direction().
        /// </summary>
        public Line2(IEdge2 edge)
            : this(edge.StartVertex.Position, edge.Direction())
        {
        }

        #endregion

        public static Line2 CreateHorizontal(double offset)
        {
            return new Line2(Orientation.Horizontal, offset);
        }

        public static Line2 CreateVertical(double offset)
        {
            return new Line2(Orientation.Vertical, offset);
        }

        /// <summary>
        /// Creates a line drawing through the given point and crossing the axis opposing the given orientation
        /// for example if Vertical is given, the line is drawn vertically through position 
        /// (so the line intersects Orientation.Horizontal
        /// </summary>
        public static Line2 CreateAt(Vect2 position, Orientation orientation)
        {
            // The offset is the position's coordinate on the axis opposite the orientation. For
            // Vertical that is the horizontal coordinate, so the line passes through position.
            return new Line2(orientation, position.CoordOnAxis(orientation.OppositeOrientation()));
        }

        /// <summary>
        /// Static factory method to create the line that go through the 2 provided points
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns>a new line containing the 2 given points</returns>
        public static Line2 From2Points(Vect2 p1, Vect2 p2)
        {
            // Two equal points give a zero direction, which fails the constructor's expectation.
            return new Line2(p1, p2 - p1);
        }

        #region IDirectedCurve2 members

        public override AABB2 BoundingBox // axes aligned bounding box
        {
            // A line is unbounded, so asking for its box always throws.
            get { throw new Exception("Invalid method for a line"); }
        }

        #endregion

        #region ILine2 members

        public override double Slope
        {
            // This is dy per dx. With b zero the division follows IEEE rules, so a vertical line
            // gives an infinity or NaN rather than an exception.
            get { return -a / b; }
        }

        public override double RevSlope
        {
            // This is the inverse slope, dx per dy; it is infinite for a horizontal line.
            get { return -(b / a); }
        }
        public override Vect2 DirectionVector
        {
            // (-b, a) is perpendicular to the normal (a, b). Its length is sqrt(a*a + b*b), not 1.
            get { return new Vect2(-b, a); }
        }

        public override Vect2 NormalVector
        {
            get { return new Vect2(a, b); }
        }

        public bool IsHorizontal()
        {
            return this.IsHorizontal(ref LineBase2.SlopeApx);
        }

        public bool IsHorizontal(ref ApproximateComparer apx)
        {
            // A horizontal line has no x term. The parameterless overload uses LineBase2.SlopeApx.
            return apx.IsZero(a);
        }

        public bool IsVertical()
        {
            return this.IsVertical(ref LineBase2.SlopeApx);
        }

        public bool IsVertical(ref ApproximateComparer apx)
        {
            // A vertical line has no y term.
            return apx.Equals(b, 0);
        }

        public Vect2 PointAtX(double x)
        {
            // A vertical line has no single y for a given x.
            if (ApproximateComparer.Default.IsZero(b))
                throw new Exception("b==0 !");
            return new Vect2(x, -(a * x + c) / b);
        }

        public Vect2 PointAtY(double y)
        {
            // A horizontal line has no single x for a given y.
            if (ApproximateComparer.Default.IsZero(a))
                throw new Exception("a==0 !");
            return new Vect2(-(b * y + c) / a, y);
        }
        #endregion

        #region IGeometricObject2 members

        /// <summary>
        /// Compute the distance to a Line2
        /// </summary>
        /// <param name="pPoint"></param>
        /// <returns></returns>
        public override double Distance(Vect2 pPoint)
        {
            // |a * p1.x + b * p1.y + c| / sqrt(a * a + b * b)
            return Math.Abs((a * pPoint.x + b * pPoint.y + c) / Math.Sqrt(a * a + b * b));
        }

        public override double SquaredDistance(Vect2 pPoint)
        {
            // This equals Distance squared but skips the square root.
            double n = a * pPoint.x + b * pPoint.y + c;
            double d = a * a + b * b;
            return n * n / d;
        }

        public double SignedDistance(Vect2 pPoint)
        {
            // The result is positive on the side the normal (a, b) points to. For x - y + 1 = 0,
            // point (0,0) gives 1/sqrt(2).
            return (a * pPoint.x + b * pPoint.y + c) / Math.Sqrt(a * a + b * b);
        }

        public override bool Snap(Vect2 pPoint, double eps, out Vect2 snapPoint)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Return true if p is on the line2
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override bool ContainsPoint(Vect2 point)
        {
            double d = (a * point.x + b * point.y + c);
            // The threshold is fixed on the squared distance, which is about 0.00316 in distance,
            // and does not depend on any comparer.
            return (d * d / (a * a + b * b)) < 0.00001;
        }

        public override bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx)
        {
            double d = (a * point.x + b * point.y + c);
            // The squared distance is compared with apx.Eps2 rather than a fixed threshold.
            return (d * d / (a * a + b * b)) < apx.Eps2;
        }

        /// <summary>
        /// Projection perpendiculaire d'un point sur le line.
        /// </summary>
        /// <param name="pPoint"></param>
        /// <returns></returns>
        public Vect2 ProjectPoint(Vect2 pPoint)
        {
            double d = (a * pPoint.x + b * pPoint.y + c) / Math.Sqrt(a * a + b * b);
            // The point moves back by its signed distance along the unit normal. For y = 0 stored
            // as (0,1,0), point (3,4) has d = 4 and projects to (3,0).
            return pPoint - NormalVector.Normalized * d;
        }

        /// <summary>
        /// Miroir d'un point sur le line2
        /// </summary>
        /// <param name="pPoint"></param>
        /// <returns></returns>
        public Vect2 MirrorPoint(Vect2 pPoint)
        {
            double d = (a * pPoint.x + b * pPoint.y + c) / Math.Sqrt(a * a + b * b);
            // The point moves twice the signed distance, so in the same example (3,4) mirrors to
            // (3,-4).
            return pPoint - NormalVector.Normalized * 2 * d;
        }

        #endregion

        #region IGeometricPrimitive Members

        public override void Transform(ref Matrix3x3 trans)
        {
            // The line is rebuilt from a point and that point plus the direction vector. Both go
            // through the segment's Transform and are turned back into coefficients, which replace
            // this line's own.
            Vect2 start = GetAPoint();
            var ls = new LineSegment2(start, start + DirectionVector);
            ls.Transform(ref trans);
            var l = new Line2(ls);
            this.a = l.a;
            this.b = l.b;
            this.c = l.c;
        }
        #endregion

        internal LineSegment2 GetALineSegment2()
        {
            Vect2 start = GetAPoint();
            // The segment's length is sqrt(a*a + b*b), not 1.
            var end = start + DirectionVector;
            return new LineSegment2(start, end);
        }

        internal override Vect2 GetAPoint()
        {
            double x, y;
            // This makes the same choice as PointOnLine: the y-intercept unless b is near zero.
            if (!ApproximateComparer.Default.IsZero(b))
            {
                x = 0.0;
                y = -c / b;
            }
            else
            {
                y = 0.0;
                x = -c / a;
            }

            return new Vect2(x, y);
        }

        public override string ToString()
        {
            double y;
            // A non-vertical line prints as y = slope*x + intercept, and a vertical one as x = ...
            // .
            if (!ApproximateComparer.Default.IsZero(b))
            {
                y = -c / b;
                string str = (y >= 0) ? "+" + y.ToString() : y.ToString(CultureInfo.InvariantCulture);
                if (-a / b == 0)
                    return String.Format("[Line: y={0}]", str);
                else
                    return String.Format("[Line: y={0}*x{1}]", -a / b, str);
            }
            else
            {
                double x = -c / a;
                string str = (x > 0) ? "+" + x.ToString() : x.ToString(CultureInfo.InvariantCulture);
                if (-b / a == 0)
                    return String.Format("[Line: x={0}]", str);
                else
                    return String.Format("[Line: x={0}*y{1}]", -b / a, str);
            }
        }

        public bool Equals(Line2 other)
        {
            double m1;
            // Equals tests exact proportionality: m1, m2 and t are the ratios this/other for a, b
            // and c. A zero coefficient in other requires the same zero here, and its ratio is
            // then taken from a neighbouring term; m1 is NaN when a is zero in both lines.
            if (other.a == 0)
            {
                if (this.a != 0)
                    return false;
                m1 = double.NaN;
            }
            else
                m1 = this.a / other.a;

            double m2;
            if (other.b == 0)
            {
                if (this.b != 0)
                    return false;
                m2 = m1;
            }
            else
                m2 = this.b / other.b;

            // Example: (2,-2,2) against (1,-1,1) gives 2, 2, 2, so they are equal. (0,1,-3)
            // against (0,2,-6) gives NaN, 0.5, 0.5, also equal. A factor of -1 counts as equal
            // too, and no tolerance is used.
            if (double.IsNaN(m1) || m1 == m2)
            {
                //check the term C
                double t;
                if (other.c == 0)
                {
                    if (this.c != 0)
                        return false;
                    // When c is zero in both lines, t copies m2 so that the final test passes.
                    t = m2;
                }
                else
                    t = this.c / other.c;

                return m2 == t;
            }
            else
                return false;
        }

        public override GeometricObject2 Clone()
        {
            return new Line2(this.a, this.b, this.c);
        }

        public Line2 Normalize(ref ApproximateComparer apx)
        {
            double ri;
            // This divides by a when a is not near zero, otherwise by b, so that coefficient
            // becomes 1. Triples that differ by a factor, sign included, then match: (-2,2,-2) and
            // (1,-1,1) both give (1,-1,1).
            if (!apx.IsZero(a))
                ri = 1.0 / a;
            else if (!apx.IsZero(b))
                ri = 1.0 / b;
            else
                return new Line2(0, 0, c);

            return new Line2(a * ri, b * ri, c * ri);
        }

        public override Intersection Intersect(ICurve2 other, ref ApproximateComparer apx)
        {
            // Double dispatch: the other curve's Intersect(Line2) overload picks the matching
            // IntersectionUtil routine.
            return other.Intersect(this, ref apx);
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
            // IntersectionUtil takes the ray first for this pair.
            return IntersectionUtil.Intersect(ray, this, ref apx);
        }
        public override Intersection Intersect(Circle circle, ref ApproximateComparer apx)
        {
            // apx is not passed on for circles or arcs.
            return IntersectionUtil.Intersect(this, circle);
        }
        public override Intersection Intersect(Arc arc, ref ApproximateComparer apx)
        {
            return IntersectionUtil.Intersect(this, arc);
        }


        /// <see cref="ICurve2.ApproximateEquals(ICurve2,ref ApproximateComparer)"/>
        public override bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx)
        {
            // The runtime types must match exactly before the coefficients are compared.
            if (GetType() != other.GetType())
                return false;

            // Normalizing first lets scaled triples of the same line compare as equal.
            var thisLine = this.Normalize(ref apx);
            var otherLine = (Line2)other; otherLine = otherLine.Normalize(ref apx);
            return apx.Equals(thisLine.a, otherLine.a) && apx.Equals(thisLine.b, otherLine.b) && apx.Equals(thisLine.c, otherLine.c);
        }

        public override bool ApproximateEquals(ICurve2 other)
        {
            return ApproximateEquals(other, ref ApproximateComparer.Default);
        }
    }
}
