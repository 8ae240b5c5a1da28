/*
 * Compares doubles, 2D/3D/4D vectors and 3x3/4x4 matrices using an absolute tolerance Eps. It also
 * uses Eps squared and Eps to the power 1.5 for quantities in squared or mixed units, such as
 * cross products and products of coordinates. Each instance computes these thresholds and their
 * negations once in the constructor, and the predicates test a value or a difference against one
 * of those bands. Vector and matrix checks reduce to per-component double tests, and Compare
 * orders lexicographically by x, y, z, then w. Preset instances are built in the static
 * constructor, and operators derive new comparers by scaling Eps; the hash methods of the equality
 * interfaces throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils
{
    /// <summary>
    /// FINAL APPROXIMATE COMPARER
    /// </summary>
    public struct ApproximateComparer : IComparer<double>, IComparer<Vect2>, IComparer<Vect3>, IComparer<Vect4>,
                           IEqualityComparer<double>, IEqualityComparer<Vect2>, IEqualityComparer<Vect3>, IEqualityComparer<Vect4>, IEqualityComparer<Matrix3x3>, IEqualityComparer<Matrix4x4>
    {
        /// <summary>
        /// The negated thresholds are stored so each comparison reads a field instead of negating
        /// Eps, Eps2 or Eps15 on every call.
        /// </summary>
        private readonly double _negEps;
        private readonly double _negEps2;
        private readonly double _negEps15;

        /// <summary>
        /// Eps is always positive, because the constructor takes the absolute value. Eps2 and Eps15
        /// serve the "2" and "15" method families.
        /// </summary>
        public double Eps { get; }
        public double Eps2 { get; }
        public double Eps15 { get; }
        public int RoundingDecimals { get; }
        /// <summary>
        /// These are mutable public statics filled by the static constructor: Default (1e-5),
        /// SmallTolerance (1e-7) and LargeTolerance (1e-3). The presets LargerTolerance,
        /// LargestTolerance and LegacyEpsilonApx are declared at the end of the struct.
        /// </summary>
        public static ApproximateComparer Default;
        public static ApproximateComparer SmallTolerance;
        public static ApproximateComparer LargeTolerance;

        /// <summary>
        /// This assigns all six presets, including the three fields declared after the explicit
        /// interface region.
        /// </summary>
        static ApproximateComparer()
        {
            LegacyEpsilonApx = new ApproximateComparer(0.0001);
            Default = CreateDefault();
            SmallTolerance = CreateSmallToleranceComparer();
            LargeTolerance = CreateLargeToleranceComparer();
            LargerTolerance = new ApproximateComparer(0.01);
            LargestTolerance = new ApproximateComparer(0.1);
        }
        
        public ApproximateComparer(double eps)
        {
            // Only an exact zero is rejected; a negative eps is taken by its magnitude, and a NaN
            // eps still gets through.
            if (0.0 == eps)
            {
                throw new ArgumentOutOfRangeException(nameof(eps), eps, "Epsilon must not be exactly zero!");
            }
            // Worked example: eps = -0.001 gives Eps = 0.001, Eps2 = 1e-6 (the sign vanishes in
            // squaring), Eps15 ≈ 3.16e-5 and RoundingDecimals = 3.
            Eps = Math.Abs(eps);
            Eps2 = eps * eps;
            Eps15 = Math.Pow(Eps, 1.5);
            _negEps = -Eps;
            _negEps2 = -Eps2;
            _negEps15 = -Eps15;
            RoundingDecimals = CalcDecimals(Eps);
        }
        
        public static ApproximateComparer CreateDefault()
        {
            return new ApproximateComparer(0.00001);
        }
        
        public static ApproximateComparer CreateSmallToleranceComparer()
        {
            return new ApproximateComparer(0.0000001);
        }
        
        public static ApproximateComparer CreateLargeToleranceComparer()
        {
            return new ApproximateComparer(0.001);
        }

        /// <summary>
        /// This is the number of decimals matching eps: 1e-5 gives 5, and 0.0003 gives -log10 ≈
        /// 3.52, which rounds to 4. An eps of 1 or more gives 0 or a negative count, and that count
        /// is clamped to 0.
        /// </summary>
        public static int CalcDecimals(double eps)
        {
            return Math.Max(0, (int)Math.Round(-Math.Log10(eps)));
        }

        public override string ToString()
        {
            return "Epsilon: " + this.Eps + ", Rounding decimals: " + this.RoundingDecimals;
        }
        
        public string ToString(double x)
        {
            return ToString(x, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Values within Eps of zero, but not exactly zero, print as "+0" or "-0", keeping the sign
        /// of the tiny value. For example, with Default, 1e-7 prints "+0" and -1e-7 prints "-0". An
        /// exact 0 and any value outside the band use the normal formatting.
        /// </summary>
        public string ToString(double x, IFormatProvider formatProvider)
        {
            //in case of smaller error in -1E-10 value, and rounding, would cause -0 value
            return x == 0 || !IsZero(x) ? x.ToString(formatProvider) : x < 0 ? "-0" : "+0";
        }
        
        /// <summary>
        /// The scaled comparer goes through the constructor, so a factor of 0 throws and a negative
        /// factor still yields a positive Eps. For example, Default * 10 has Eps 1e-4.
        /// </summary>
        public static ApproximateComparer operator *(ApproximateComparer apx, double s)
        {
            return new ApproximateComparer(apx.Eps * s);
        }
        
        public static ApproximateComparer operator *(double s, ApproximateComparer apx)
        {
            return new ApproximateComparer(apx.Eps * s);
        }
        
        /// <summary>
        /// Dividing by 0 gives an infinite eps, which the constructor accepts because only an exact
        /// zero is rejected.
        /// </summary>
        public static ApproximateComparer operator /(ApproximateComparer apx, double s)
        {
            return new ApproximateComparer(apx.Eps / s);
        }
        
        /// <summary>
        /// This returns 0 when |a - b| &lt;= Eps, with both ends inclusive. With Eps 0.001, 1.0 and
        /// 1.0009 compare equal, and so do 1.0009 and 1.0018, while 1.0 and 1.0018 do not;
        /// tolerance ties hold only pair by pair.
        /// </summary>
        public int Compare(double a, double b)
        {
            double d = a - b;
            if (d < _negEps)
            {
                return -1;
            }
            else if (d > Eps)
            {
                return 1;
            }
            return 0;
        }
        
        /// <summary>
        /// Ordering is lexicographic: y is consulted only when x is equal within Eps.
        /// </summary>
        public int Compare(Vect2 a, Vect2 b)
        {
            int i = Compare(a.x, b.x);
            if (i != 0)
            {
                return i;
            }
            return Compare(a.y, b.y);
        }
        
        public int Compare(Vect3 a, Vect3 b)
        {
            int i = Compare(a.x, b.x);
            if (i != 0)
            {
                return i;
            }
            i = Compare(a.y, b.y);
            if (i != 0)
            {
                return i;
            }
            return Compare(a.z, b.z);
        }

        /// <summary>
        /// Components are checked in x, y, z, w order, and the first one that differs beyond Eps
        /// decides the result.
        /// </summary>
        public int Compare(Vect4 a, Vect4 b)
        {
            int i = Compare(a.x, b.x);
            if (i != 0)
            {
                return i;
            }
            i = Compare(a.y, b.y);
            if (i != 0)
            {
                return i;
            }
            i = Compare(a.z, b.z);
            if (i != 0)
            {
                return i;
            }
            return Compare(a.w, b.w);
        }
        
        /// <summary>Returns true if the target vector is to the left of the refecence vector. </summary>
        public bool IsLeft(Vect2 checkedVect, Vect2 baseVect)
        {
            // This is the z component of baseVect × checkedVect. It is positive when checkedVect
            // turns counterclockwise from baseVect. It is compared with Eps2 because a cross
            // product carries squared length units.
            return baseVect.x * checkedVect.y - baseVect.y * checkedVect.x > Eps2;
        }
        
        /// <summary> Returns true if the target vector is to the right of the refecence vector.</summary>
        public bool IsRight(Vect2 checkedVect, Vect2 baseVect)
        {
            // This mirrors IsLeft with the negated squared threshold. Nearly collinear vectors,
            // where |cross| <= Eps2, are neither left nor right.
            return baseVect.x * checkedVect.y - baseVect.y * checkedVect.x < _negEps2;
        }
        
        public bool IsClockwise(Vect2 p1, Vect2 p2, Vect2 p3)
        {
            // This tests the signed area of the triangle. For p1=(0,0), p2=(1,0), p3=(0,-1),
            // base=(1,0) and checked=(0,-1), the cross product is -1, below -Eps2, so the turn is
            // clockwise.
            return IsRight(p3 - p1, p2 - p1);
        }
        
        public bool IsCounterClockwise(Vect2 p1, Vect2 p2, Vect2 p3)
        {
            return IsLeft(p3 - p1, p2 - p1);
        }
        
        public bool IsZero(double x)
        {
            // The band [-Eps, +Eps] is closed here. The double overload of Equals below uses an
            // open band instead.
            return x <= Eps && x >= _negEps;
        }
        public bool IsZero(Vect4 v)
        {
            return IsZero(v.x) && IsZero(v.y) && IsZero(v.z) && IsZero(v.w);
        }
        public bool IsZero(Vect3 v)
        {
            return IsZero(v.x) && IsZero(v.y) && IsZero(v.z);
        }
        public bool IsZero(Vect2 v)
        {
            return IsZero(v.x) && IsZero(v.y);
        }
        /// <summary>
        /// The ref overloads repeat the by-value logic without taking the vector as a value
        /// parameter.
        /// </summary>
        public bool IsZero(ref Vect4 v)
        {
            return IsZero(v.x) && IsZero(v.y) && IsZero(v.z) && IsZero(v.w);
        }
        public bool IsZero(ref Vect3 v)
        {
            return IsZero(v.x) && IsZero(v.y) && IsZero(v.z);
        }
        public bool IsZero(ref Vect2 v)
        {
            return IsZero(v.x) && IsZero(v.y);
        }
        public bool IsZero(ref Matrix3x3 a)
        {
            return IsZero(a.m11) && IsZero(a.m12) && IsZero(a.m13) &&
                   IsZero(a.m21) && IsZero(a.m22) && IsZero(a.m23) &&
                   IsZero(a.m31) && IsZero(a.m32) && IsZero(a.m33);
        }
        public bool IsZero(ref Matrix4x4 a)
        {
            return IsZero(a.m11) && IsZero(a.m12) && IsZero(a.m13) && IsZero(a.m14) &&
                   IsZero(a.m21) && IsZero(a.m22) && IsZero(a.m23) && IsZero(a.m24) &&
                   IsZero(a.m31) && IsZero(a.m32) && IsZero(a.m33) && IsZero(a.m34) &&
                   IsZero(a.m41) && IsZero(a.m42) && IsZero(a.m43) && IsZero(a.m44);
        }
        
        public bool IsGreater(double a, double b)
        {
            // This requires a to exceed b by strictly more than Eps. Values within Eps are neither
            // greater nor less.
            return a > b + Eps;
        }
        
        public bool IsGreater(Vect2 a, Vect2 b)
        {
            // This is true only when every component is strictly greater beyond Eps, so two
            // vectors can be neither greater nor less than each other.
            return IsGreater(a.x, b.x) && IsGreater(a.y, b.y);
        }
        
        public bool IsLess(double a, double b)
        {
            return a < b - Eps;
        }
        
        public bool IsLess(Vect2 a, Vect2 b)
        {
            return IsLess(a.x, b.x) && IsLess(a.y, b.y);
        }
        
        public bool Equals(double a, double b)
        {
            double d = a - b;
            // The bounds are strict, so a difference of exactly Eps is not equal here. It does
            // count as zero for IsZero and as 0 for Compare.
            return d < Eps && d > _negEps;
        }
        
        public bool Equals(Vect2 a, Vect2 b)
        {
            // Vector equality subtracts component-wise and uses IsZero, whose closed band accepts
            // a difference of exactly Eps.
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            return IsZero(dX) && IsZero(dY);
        }
        
        public bool Equals(ref Vect2 a, Vect2 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            return IsZero(dX) && IsZero(dY);
        }
        
        public bool Equals(ref Vect2 a, ref Vect2 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            return IsZero(dX) && IsZero(dY);
        }
        
        public bool Equals(Vect3 a, Vect3 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            return IsZero(dX) && IsZero(dY) && IsZero(dZ);
        }
        
        public bool Equals(ref Vect3 a, Vect3 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            return IsZero(dX) && IsZero(dY) && IsZero(dZ);
        }
        
        public bool Equals(ref Vect3 a, ref Vect3 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            return IsZero(dX) && IsZero(dY) && IsZero(dZ);
        }
        
        public bool Equals(Vect4 a, Vect4 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            double dW = a.w - b.w;
            return IsZero(dX) && IsZero(dY) && IsZero(dZ) && IsZero(dW);
        }
        
        public bool Equals(ref Vect4 a, Vect4 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            double dW = a.w - b.w;
            return IsZero(dX) && IsZero(dY) && IsZero(dZ) && IsZero(dW);
        }
        
        public bool Equals(ref Vect4 a, ref Vect4 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            double dW = a.w - b.w;
            return IsZero(dX) && IsZero(dY) && IsZero(dZ) && IsZero(dW);
        }
        
        public bool Equals(Matrix3x3 a, Matrix3x3 b)
        {
            // The by-value matrix overloads forward to the ref-ref version. That version compares
            // entries with the strict double Equals, stopping at the first mismatch.
            return Equals(ref a, ref b);
        }
        
        public bool Equals(ref Matrix3x3 a, Matrix3x3 b)
        {
            return Equals(ref a, ref b);
        }
        
        public bool Equals(ref Matrix3x3 a, ref Matrix3x3 b)
        {
            return Equals(a.m11, b.m11) && Equals(a.m12, b.m12) && Equals(a.m13, b.m13) && 
                   Equals(a.m21, b.m21) && Equals(a.m22, b.m22) && Equals(a.m23, b.m23) && 
                   Equals(a.m31, b.m31) && Equals(a.m32, b.m32) && Equals(a.m33, b.m33);
        }
        
        public bool Equals(Matrix4x4 a, Matrix4x4 b)
        {
            return Equals(ref a, ref b);
        }
        
        public bool Equals(ref Matrix4x4 a, Matrix4x4 b)
        {
            return Equals(ref a, ref b);
        }
        
        public bool Equals(ref Matrix4x4 a, ref Matrix4x4 b)
        {
            return Equals(a.m11, b.m11) && Equals(a.m12, b.m12) && Equals(a.m13, b.m13) && Equals(a.m14, b.m14) && 
                   Equals(a.m21, b.m21) && Equals(a.m22, b.m22) && Equals(a.m23, b.m23) && Equals(a.m24, b.m24) &&
                   Equals(a.m31, b.m31) && Equals(a.m32, b.m32) && Equals(a.m33, b.m33) && Equals(a.m34, b.m34) && 
                   Equals(a.m41, b.m41) && Equals(a.m42, b.m42) && Equals(a.m43, b.m43) && Equals(a.m44, b.m44);
        }
        
        public bool IsPositive(double x)
        {
            return x > Eps;
        }
        
        public bool IsNegative(double x)
        {
            return x < _negEps;
        }
        
        public bool IsPositiveOrZero(double x)
        {
            // This is true for anything above -Eps, so tiny negative noise counts as zero. Exactly
            // -Eps is excluded.
            return x > _negEps;
        }
        
        public bool IsNegativeOrZero(double x)
        {
            return x < Eps;
        }
        
        public bool IsGreaterOrEqual(double a, double b)
        {
            // This accepts a when it is at least b - Eps. For example, with Eps 0.001, a = 0.9995
            // and b = 1 gives true.
            return a >= b - Eps;
        }
        
        public bool IsGreaterOrEqual(Vect2 a, Vect2 b)
        {
            return IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y);
        }
        
        public bool IsGreaterOrEqual(Vect3 a, Vect3 b)
        {
            return IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y) && IsGreaterOrEqual(a.z, b.z);
        }
        
        public bool IsGreaterOrEqual(Vect4 a, Vect4 b)
        {
            return IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y) && IsGreaterOrEqual(a.z, b.z) && IsGreaterOrEqual(a.w, b.w);
        }
        
        public bool IsLessOrEqual(double a, double b)
        {
            // This is written as b >= a - Eps, which is the same test as a <= b + Eps.
            return b >= a - Eps;
        }
        
        public bool IsLessOrEqual(Vect2 a, Vect2 b)
        {
            return IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y);
        }
        
        public bool IsLessOrEqual(Vect3 a, Vect3 b)
        {
            return IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y) && IsLessOrEqual(a.z, b.z);
        }
        
        public bool IsLessOrEqual(Vect4 a, Vect4 b)
        {
            return IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y) && IsLessOrEqual(a.z, b.z) && IsLessOrEqual(a.w, b.w);
        }
        
        /// <summary>t a b = t in &lt;a,b&gt;</summary>
        public bool InInterval(double t, double a, double b)
        {
            // This accepts t in the widened closed interval [a - Eps, b + Eps]. With Eps 0.001, t
            // = 1.0008 is inside <0,1>, and 1.002 is not.
            return IsGreaterOrEqual(t, a) && IsLessOrEqual(t, b);
        }
        
        /// <summary>if |a| lower ... return 0, if less than zero return -1, if greater then zero return +1</summary>
        public int Sign(double a)
        {
            // Exactly ±Eps yields a nonzero sign, even though IsZero also accepts those two
            // values.
            return a >= Eps ? +1 : a <= _negEps ? -1 : 0;
        }
        
        public bool HasOrientation(IEdge2 edge, Geometry.Orientation orientation)
        {
            Vect2 p0 = edge.StartVertex.Position;
            Vect2 p1 = edge.EndVertex.Position;
            // Any orientation other than Horizontal is treated as vertical, which compares the x
            // coordinates.
            return orientation == Geometry.Orientation.Horizontal ? Equals(p0.y, p1.y) : Equals(p0.x, p1.x);
        }

        public bool IsHorizontal(IEdge2 edge)
        {
            Vect2 p0 = edge.StartVertex.Position;
            Vect2 p1 = edge.EndVertex.Position;
            return Equals(p0.y, p1.y);
        }
        
        public bool IsVertical(IEdge2 edge)
        {
            Vect2 p0 = edge.StartVertex.Position;
            Vect2 p1 = edge.EndVertex.Position;
            return Equals(p0.x, p1.x);
        }
        
        public bool IsHorizontal(IEdge3 edge)
        {
            Vect3 p0 = edge.StartVertex.Coords;
            Vect3 p1 = edge.EndVertex.Coords;
            // In 3D, horizontal means both endpoints have the same z within Eps.
            return Equals(p0.z, p1.z);
        }
        
        public bool IsVertical(IEdge3 edge)
        {
            Vect2 p0 = edge.StartVertex.Coords.XY;
            Vect2 p1 = edge.EndVertex.Coords.XY;
            // In 3D, vertical means both endpoints project to the same XY point, compared with the
            // closed IsZero band per axis.
            return Equals(ref p0, ref p1);
        }
        
        public bool IsZero2(double x)
        {
            // This is an open band of ±Eps2, for quantities in squared units such as dot products
            // or squared lengths.
            return x > _negEps2 && x < Eps2;
        }
        
        public bool IsZero2(Vect3 v)
        {
            return IsZero2(v.x) && IsZero2(v.y) && IsZero2(v.z);
        }
        
        public bool IsZero2(Vect2 v)
        {
            return IsZero2(v.x) && IsZero2(v.y);
        }
        
        public bool IsZero2(ref Vect3 v)
        {
            return IsZero2(v.x) && IsZero2(v.y) && IsZero2(v.z);
        }
        
        public bool IsZero2(ref Vect2 v)
        {
            return IsZero2(v.x) && IsZero2(v.y);
        }
        
        public bool IsGreater2(double a, double b)
        {
            return a > b + Eps2;
        }
        
        public bool IsLess2(double a, double b)
        {
            return a < b - Eps2;
        }

        public bool Equals2(double a, double b)
        {
            double d = a - b;
            return d < Eps2 && d > _negEps2;
        }
        
        public bool Equals2(Vect2 a, Vect2 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            return IsZero2(dX) && IsZero2(dY);
        }
        
        public bool Equals2(ref Vect2 a, ref Vect2 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            return IsZero2(dX) && IsZero2(dY);
        }
        
        public bool Equals2(Vect3 a, Vect3 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            return IsZero2(dX) && IsZero2(dY) && IsZero2(dZ);
        }
        
        public bool Equals2(ref Vect3 a, ref Vect3 b)
        {
            double dX = a.x - b.x;
            double dY = a.y - b.y;
            double dZ = a.z - b.z;
            return IsZero2(dX) && IsZero2(dY) && IsZero2(dZ);
        }
        
        public bool IsPositive2(double x)
        {
            return x > Eps2;
        }
        
        public bool IsNegative2(double x)
        {
            return x < _negEps2;
        }
        
        public bool IsPositive15(double x)
        {
            return x > Eps15;
        }
        
        public bool IsNegative15(double x)
        {
            return x < _negEps15;
        }
        
        public bool IsPositiveOrZero15(double x)
        {
            return x > _negEps15;
        }
        
        public bool IsPositiveOrZero2(double x)
        {
            return x > _negEps2;
        }
        
        public bool IsNegativeOrZero15(double x)
        {
            return x < Eps15;
        }
        
        public bool IsNegativeOrZero2(double x)
        {
            return x < Eps2;
        }
        
        public bool IsGreaterOrEqual2(double a, double b)
        {
            // Unlike IsGreaterOrEqual, this uses a strict > against the squared threshold, so a =
            // b - Eps2 exactly is rejected.
            return a > b - Eps2;
        }
        
        public bool IsLessOrEqual2(double a, double b)
        {
            return b > a - Eps2;
        }
        
        /// <summary>A|&lt;= eps* return 0 , if less than zero return -1, if greater then zero return +1 </summary>
        public int Sign2(double a)
        {
            // The bounds here are strict, so exactly ±Eps2 returns 0. This differs from Sign,
            // which returns ±1 at ±Eps.
            return a > Eps2 ? +1 : a < _negEps2 ? -1 : 0;
        }
        
        public bool IsZero15(double a)
        {
            // The band is closed, giving the same shape as IsZero but with the Eps15 threshold.
            return a >= _negEps15 && a <= Eps15;
        }

        public bool SameNormals(ref Vect3 a, ref Vect3 b)
        {
            // A negative dot product means the vectors point into opposite half-spaces, so they
            // are rejected before the parallel test. A dot product of exactly 0 passes this check.
            if (Vect3.Dot(ref a, ref b) < 0)
            {
                return false;
            }
            Vect3 c = Vect3.Cross(ref a, ref b);
            // The vectors count as parallel when |a × b|² is below Eps2, meaning |a × b| < Eps.
            // Because the cross product grows with both lengths, long vectors must be closer in
            // angle. A zero vector gives a dot product of 0 and a zero cross product, so it
            // matches anything.
            return IsZero2(c.LengthSquared);
        }
        
        public bool SameNormals(Vect3 a, Vect3 b)
        {
            if (Vect3.Dot(ref a, ref b) < 0)
            {
                return false;
            }
            Vect3 c = Vect3.Cross(ref a, ref b);
            return IsZero2(c.LengthSquared);
        }
        
        public bool SameNormalsSafe(Vect3 a, Vect3 b)
        {
            // Normalizing first makes the cross-product test depend only on the angle, not on the
            // input lengths.
            a.Normalize();
            b.Normalize(); //if(..normalized..) normals may set "as same", but they aren't
            if (Vect3.Dot(ref a, ref b) < 0)
            {
                return false;
            }
            Vect3 c = Vect3.Cross(ref a, ref b);
            return IsZero2(c.LengthSquared);
        }
        
        public bool IsInteger(double x)
        {
            // For example, with Default, 2.0000004 is within Eps of 2, so it is an integer. The
            // value 2.00002 is not.
            return Math.Abs(x - Math.Round(x)) < Eps;
        }
        
        public double Round(double x)
        {
            // This rounds to RoundingDecimals using Math.Round's default midpoint-to-even rule.
            // For example, with Default (5 decimals), 1.234567 becomes 1.23457.
            return Math.Round(x, RoundingDecimals);
        }
        
        public Vect2 Round(Vect2 v)
        {
            return new Vect2(Math.Round(v.x, RoundingDecimals), Math.Round(v.y, RoundingDecimals));
        }
        public Vect3 Round(Vect3 v)
        {
            return new Vect3(Math.Round(v.x, RoundingDecimals), Math.Round(v.y, RoundingDecimals),Math.Round(v.z, RoundingDecimals));
        }
        public Vect4 Round(Vect4 v)
        {
            return new Vect4(Math.Round(v.x, RoundingDecimals), Math.Round(v.y, RoundingDecimals), Math.Round(v.z, RoundingDecimals), Math.Round(v.w, RoundingDecimals));
        }

        public bool IsMultipleOfPI(double angle)
        {
            // The tolerance applies to the sine, not to the angle. Near a multiple of π, |sin| is
            // about the angular distance, so the angle must be within about Eps of kπ.
            return IsZero(Math.Sin(angle));
        }
        
        public bool IsMultipleOfHalfPI(double angle)
        {
            // This is true near any kπ/2: the sine is near zero at multiples of π, and the cosine
            // is near zero at odd multiples of π/2.
            return IsZero(Math.Sin(angle)) || IsZero(Math.Cos(angle));
        }

        /// <summary>Returns a*b + c*d, set to zero when it lies within a tolerance scaled by the largest absolute operand.</summary>
        public double MulSum(double a, double b, double c, double d) {
            double m = BaseMath.Max(Math.Abs(a), Math.Abs(b), Math.Abs(c), Math.Abs(d));
            // The snap threshold is Eps15 for operands below 1 in magnitude and grows linearly
            // with the largest operand above that. With Default, Eps15 ≈ 3.16e-8, so operands of
            // size 1000 give a band of about 3.16e-5.
            double eps15 = m < 1 ? Eps15 : m * Eps15;
            // For example, a=b=1000 and c=-1000, d=1000 give an exact 0. A rounding residue of
            // 1e-6 would also be reported as 0, because it is below 3.16e-5.
            double res = a*b + c*d;
            if (res > -eps15 && res < eps15) //temp solution
            {
                res = 0;
            }
            return res;
        }

        /// <summary>Returns a*d - b*c, set to zero when it lies within a tolerance scaled by the largest absolute operand.</summary>
        public double MulDiff(double a, double b, double c, double d) {
            double m = BaseMath.Max(Math.Abs(a), Math.Abs(b), Math.Abs(c), Math.Abs(d));
            double eps15 = m < 1 ? Eps15 : m * Eps15;
            // This is the 2x2 determinant of the rows (a, b) and (c, d). For example, a=2, b=3,
            // c=4, d=6 gives 12 - 12 = 0, and a small rounding residue is likewise snapped to 0.
            double res = a * d - b * c;
            if (res > -eps15 && res < eps15) //temp solution
            {
                res = 0;
            }
            return res;
        }
        
        public double CDiff0(double a, double b) {
            // The difference is snapped to 0 only strictly inside (-Eps, +Eps). A difference of
            // exactly ±Eps is returned unchanged.
            double d = a - b;
            if (_negEps < d && Eps > d) {//temp solution
                d = 0;
            }
            return d;
        }
				
        #region Explicit Interface Implementations

        /// <summary>
        /// The interface Equals for doubles uses the strict band. The vector and matrix interface
        /// methods forward to the ref overloads.
        /// </summary>
        bool IEqualityComparer<double>.Equals(double x, double y) {
            return this.Equals(x, y);
        }

        int IEqualityComparer<double>.GetHashCode(double obj) {
            // Hashing always throws InvalidOperationException, so these comparers cannot back
            // hash-based collections such as Dictionary or HashSet. Only their Equals members are
            // usable there.
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Vect2>.Equals(Vect2 x, Vect2 y) {
            return this.Equals(ref x, ref y);
        }
        
        int IEqualityComparer<Vect2>.GetHashCode(Vect2 obj) {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Vect3>.Equals(Vect3 x, Vect3 y) {
            return this.Equals(ref x, ref y);
        }
        
        int IEqualityComparer<Vect3>.GetHashCode(Vect3 obj) {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Vect4>.Equals(Vect4 x, Vect4 y) {
            return this.Equals(ref x, ref y);
        }
        
        int IEqualityComparer<Vect4>.GetHashCode(Vect4 obj) {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Matrix3x3>.Equals(Matrix3x3 x, Matrix3x3 y) {
            return this.Equals(ref x, ref y);
        }
        
        int IEqualityComparer<Matrix3x3>.GetHashCode(Matrix3x3 obj) {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Matrix4x4>.Equals(Matrix4x4 x, Matrix4x4 y) {
            return this.Equals(ref x, ref y);
        }
        
        int IEqualityComparer<Matrix4x4>.GetHashCode(Matrix4x4 obj) {
            throw new InvalidOperationException();
        }

        #endregion

        /// <summary>
        /// This preset uses Eps 0.01 and is assigned in the static constructor.
        /// </summary>
        public static ApproximateComparer LargerTolerance;

        /// <summary>
        /// This preset uses Eps 0.1 and is also assigned in the static constructor.
        /// </summary>
        public static ApproximateComparer LargestTolerance;

        /// <summary>
        /// This preset uses Eps 0.0001. It is the first preset the static constructor assigns.
        /// </summary>
        public static ApproximateComparer LegacyEpsilonApx;
    }
}
