/*
 * Answers tolerance-based questions about doubles, 2- to 4-component vectors, 3x3 and 4x4 matrices
 * and 2D/3D edges, all against one epsilon fixed at construction. The scalar methods (Compare,
 * IsZero, Equals, IsGreater, IsLess and their OrEqual forms) do the actual tolerance test. Vector
 * and matrix overloads combine them component by component, and the edge tests compare endpoint
 * coordinates. The methods differ in whether a difference of exactly epsilon counts as equal, so
 * swapping one method for another can change results at the boundary. Scaling operators build new
 * comparers rather than changing an existing one, and hashing through the equality-comparer
 * interfaces is unsupported.
 */
namespace Kernel.dotnet.MathUtils
{
    using Geometry;
    using LinearAlgebra;
    using System;
    using System.Collections.Generic;
    using Topology;


    /// <summary>Approximate comparer for doubles, vectors and matrices, using a fixed epsilon.</summary>
    internal struct LWApproximateComparer : IComparer<double>, IComparer<Vect2>, IComparer<Vect3>, IComparer<Vect4>,
        IEqualityComparer<double>, IEqualityComparer<Vect2>, IEqualityComparer<Vect3>, IEqualityComparer<Vect4>, IEqualityComparer<Matrix3x3>, IEqualityComparer<Matrix4x4>
    {
        /// <summary>
        /// A negative epsilon is accepted and its magnitude is used.
        /// Only exactly zero is rejected.
        /// </summary>
        private readonly double _eps;
        /// <summary>
        /// Cached negation of _eps, so lower-bound tests compare against a field rather than
        /// negating each time. Both fields are readonly and are set only in the constructor.
        /// </summary>
        private readonly double _negEps;

        public LWApproximateComparer(double eps)
        {
            // Only an exact zero is rejected; arbitrarily small magnitudes are accepted.
            if (eps == 0.0)
            {
                throw new ArgumentOutOfRangeException(nameof(eps), eps, $"Epsilon must not be exactly zero!");
            }

            _eps = Math.Abs(eps);
            _negEps = -_eps;
        }

        #region Comparison Operators

        /// <summary>
        /// A difference inside the inclusive band [-eps, eps] compares as 0. With eps 0.01,
        /// Compare(1.005, 1) gives 0 and Compare(1.02, 1) gives 1. Tolerance equality is not
        /// transitive: 0 and 0.008 compare equal, as do 0.008 and 0.016, but 0 and 0.016 do not.
        /// </summary>
        public int Compare(double a, double b)
        {
            double diff = a - b;

            if (diff < _negEps)
            {
                return -1;
            }
            else if (diff > _eps)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Lexicographic order: the first component that differs by more than eps decides, and
        /// later components matter only when earlier ones tie within tolerance. The Vect3 and Vect4
        /// overloads below follow the same pattern.
        /// </summary>
        public int Compare(Vect2 a, Vect2 b)
        {
            int order = this.Compare(a.x, b.x);
            if (order != 0)
            {
                return order;
            }
            else
            {
                return this.Compare(a.y, b.y);
            }
        }

        public int Compare(Vect3 a, Vect3 b)
        {
            int order = this.Compare(a.x, b.x);
            if (order != 0)
            {
                return order;
            }

            order = this.Compare(a.y, b.y);
            if (order != 0)
            {
                return order;
            }
            else
            {
                return this.Compare(a.z, b.z);
            }
        }

        public int Compare(Vect4 a, Vect4 b)
        {
            int order = this.Compare(a.x, b.x);
            if (order != 0)
            {
                return order;
            }

            order = this.Compare(a.y, b.y);
            if (order != 0)
            {
                return order;
            }

            order = this.Compare(a.z, b.z);
            if (order != 0)
            {
                return order;
            }
            else
            {
                return this.Compare(a.w, b.w);
            }
        }

        /// <summary>
        /// Inclusive at both ends, so x equal to exactly eps or -eps counts as zero.
        /// </summary>
        public bool IsZero(double x)
        {
            return x <= _eps && x >= _negEps;
        }

        public bool IsZero(Vect4 v)
        {
            return this.IsZero(v.x) && this.IsZero(v.y) && this.IsZero(v.z) && this.IsZero(v.w);
        }

        public bool IsZero(Vect3 v)
        {
            return this.IsZero(v.x) && this.IsZero(v.y) && this.IsZero(v.z);
        }

        public bool IsZero(Vect2 v)
        {
            return this.IsZero(v.x) && this.IsZero(v.y);
        }

        public bool IsZero(ref Vect4 v)
        {
            return this.IsZero(v.x) && this.IsZero(v.y) && this.IsZero(v.z) && this.IsZero(v.w);
        }

        public bool IsZero(ref Vect3 v)
        {
            return this.IsZero(v.x) && this.IsZero(v.y) && this.IsZero(v.z);
        }

        public bool IsZero(ref Vect2 v)
        {
            return this.IsZero(v.x) && this.IsZero(v.y);
        }

        public bool IsZero(ref Matrix3x3 a)
        {
            return this.IsZero(a.m11) && this.IsZero(a.m12) && this.IsZero(a.m13)
                && this.IsZero(a.m21) && this.IsZero(a.m22) && this.IsZero(a.m23)
                && this.IsZero(a.m31) && this.IsZero(a.m32) && this.IsZero(a.m33);
        }

        public bool IsZero(ref Matrix4x4 a)
        {
            return this.IsZero(a.m11) && this.IsZero(a.m12) && this.IsZero(a.m13) && this.IsZero(a.m14)
                && this.IsZero(a.m21) && this.IsZero(a.m22) && this.IsZero(a.m23) && this.IsZero(a.m24)
                && this.IsZero(a.m31) && this.IsZero(a.m32) && this.IsZero(a.m33) && this.IsZero(a.m34)
                && this.IsZero(a.m41) && this.IsZero(a.m42) && this.IsZero(a.m43) && this.IsZero(a.m44);
        }

        /// <summary>
        /// Requires a margin strictly greater than eps. With eps 0.1, IsGreater(1.2, 1) is true and
        /// IsGreater(1.05, 1) is false.
        /// </summary>
        public bool IsGreater(double a, double b)
        {
            return a > b + _eps;
        }

        /// <summary>
        /// Both components must pass, so for pairs such as (2, 0) and (0, 2) neither IsGreater nor
        /// IsLess holds.
        /// </summary>
        public bool IsGreater(Vect2 a, Vect2 b)
        {
            return this.IsGreater(a.x, b.x) && this.IsGreater(a.y, b.y);
        }

        public bool IsLess(double a, double b)
        {
            return a < b - _eps;
        }

        public bool IsLess(Vect2 a, Vect2 b)
        {
            return this.IsLess(a.x, b.x) && this.IsLess(a.y, b.y);
        }

        /// <summary>
        /// Uses strict bounds, unlike IsZero. With eps 0.5, Equals(1.5, 1) is false because the
        /// difference 0.5 is not below 0.5, while IsZero(0.5) is true. The vector overloads below
        /// go through IsZero and are therefore inclusive; the matrix overloads go through this
        /// method and are strict.
        /// </summary>
        public bool Equals(double a, double b)
        {
            double diff = a - b;
            return diff < _eps && diff > _negEps;
        }

        /// <summary>
        /// Each component difference is tested with IsZero, so a difference of exactly eps still
        /// counts as equal.
        /// </summary>
        public bool Equals(Vect2 a, Vect2 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            return this.IsZero(diffX)
                && this.IsZero(diffY);
        }
        public bool Equals(ref Vect2 a, Vect2 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            return this.IsZero(diffX)
                && this.IsZero(diffY);
        }


        public bool Equals(ref Vect2 a, ref Vect2 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            return this.IsZero(diffX)
                && this.IsZero(diffY);
        }


        public bool Equals(Vect3 a, Vect3 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            double diffZ = a.z - b.z;
            return this.IsZero(diffX)
                && this.IsZero(diffY)
                && this.IsZero(diffZ);
        }

        public bool Equals(ref Vect3 a, Vect3 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            double diffZ = a.z - b.z;
            return this.IsZero(diffX)
                && this.IsZero(diffY)
                && this.IsZero(diffZ);
        }

        public bool Equals(ref Vect3 a, ref Vect3 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            double diffZ = a.z - b.z;
            return this.IsZero(diffX)
                && this.IsZero(diffY)
                && this.IsZero(diffZ);
        }

        public bool Equals(Vect4 a, Vect4 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            double diffZ = a.z - b.z;
            double diffW = a.w - b.w;
            return this.IsZero(diffX)
                && this.IsZero(diffY)
                && this.IsZero(diffZ)
                && this.IsZero(diffW);
        }

        public bool Equals(ref Vect4 a, Vect4 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            double diffZ = a.z - b.z;
            double diffW = a.w - b.w;
            return this.IsZero(diffX)
                && this.IsZero(diffY)
                && this.IsZero(diffZ)
                && this.IsZero(diffW);
        }


        public bool Equals(ref Vect4 a, ref Vect4 b)
        {
            double diffX = a.x - b.x;
            double diffY = a.y - b.y;
            double diffZ = a.z - b.z;
            double diffW = a.w - b.w;
            return this.IsZero(diffX)
                && this.IsZero(diffY)
                && this.IsZero(diffZ)
                && this.IsZero(diffW);
        }

        /// <summary>
        /// Value overloads forward to the ref form. The parameters are already copies, so the ref
        /// form cannot affect the caller.
        /// </summary>
        public bool Equals(Matrix3x3 a, Matrix3x3 b)
        {
            return this.Equals(ref a, ref b);
        }

        public bool Equals(ref Matrix3x3 a, Matrix3x3 b)
        {
            return this.Equals(ref a, ref b);
        }

        public bool Equals(ref Matrix3x3 a, ref Matrix3x3 b)
        {
            return this.Equals(a.m11, b.m11) && this.Equals(a.m12, b.m12) && this.Equals(a.m13, b.m13)
                && this.Equals(a.m21, b.m21) && this.Equals(a.m22, b.m22) && this.Equals(a.m23, b.m23)
                && this.Equals(a.m31, b.m31) && this.Equals(a.m32, b.m32) && this.Equals(a.m33, b.m33);
        }

        public bool Equals(Matrix4x4 a, Matrix4x4 b)
        {
            return this.Equals(ref a, ref b);
        }

        public bool Equals(ref Matrix4x4 a, Matrix4x4 b)
        {
            return this.Equals(ref a, ref b);
        }

        public bool Equals(ref Matrix4x4 a, ref Matrix4x4 b)
        {
            return this.Equals(a.m11, b.m11) && this.Equals(a.m12, b.m12) && this.Equals(a.m13, b.m13) && this.Equals(a.m14, b.m14)
                && this.Equals(a.m21, b.m21) && this.Equals(a.m22, b.m22) && this.Equals(a.m23, b.m23) && this.Equals(a.m24, b.m24)
                && this.Equals(a.m31, b.m31) && this.Equals(a.m32, b.m32) && this.Equals(a.m33, b.m33) && this.Equals(a.m34, b.m34)
                && this.Equals(a.m41, b.m41) && this.Equals(a.m42, b.m42) && this.Equals(a.m43, b.m43) && this.Equals(a.m44, b.m44);
        }

        /// <summary>
        /// IsPositive and IsNegative need a margin strictly beyond eps on their side.
        /// </summary>
        public bool IsPositive(double x)
        {
            return x > _eps;
        }

        public bool IsNegative(double x)
        {
            return x < _negEps;
        }

        /// <summary>
        /// Strict at the opposite bound, so this is not the same as IsZero-or-IsPositive. With eps
        /// 0.1, IsPositiveOrZero(-0.1) is false even though IsZero(-0.1) is true. Likewise
        /// IsNegativeOrZero(0.1) is false.
        /// </summary>
        public bool IsPositiveOrZero(double x)
        {
            return x > _negEps;
        }

        public bool IsNegativeOrZero(double x)
        {
            return x < _eps;
        }


        /// <summary>
        /// Lets a fall short of b by up to eps, inclusive; this is the negation of IsLess for
        /// ordinary numbers.
        /// </summary>
        public bool IsGreaterOrEqual(double a, double b)
        {
            return a >= b - _eps;
        }

        public bool IsGreaterOrEqual(Vect2 a, Vect2 b)
        {
            return this.IsGreaterOrEqual(a.x, b.x) && this.IsGreaterOrEqual(a.y, b.y);
        }

        public bool IsGreaterOrEqual(Vect3 a, Vect3 b)
        {
            return this.IsGreaterOrEqual(a.x, b.x) && this.IsGreaterOrEqual(a.y, b.y) && this.IsGreaterOrEqual(a.z, b.z);
        }

        public bool IsGreaterOrEqual(Vect4 a, Vect4 b)
        {
            return this.IsGreaterOrEqual(a.x, b.x) && this.IsGreaterOrEqual(a.y, b.y) && this.IsGreaterOrEqual(a.z, b.z) && this.IsGreaterOrEqual(a.w, b.w);
        }

        /// <summary>
        /// Written as b &gt;= a - eps, meaning a may exceed b by at most eps.
        /// </summary>
        public bool IsLessOrEqual(double a, double b)
        {
            return b >= a - _eps;
        }

        public bool IsLessOrEqual(Vect2 a, Vect2 b)
        {
            return this.IsLessOrEqual(a.x, b.x) && this.IsLessOrEqual(a.y, b.y);
        }

        public bool IsLessOrEqual(Vect3 a, Vect3 b)
        {
            return this.IsLessOrEqual(a.x, b.x) && this.IsLessOrEqual(a.y, b.y) && this.IsLessOrEqual(a.z, b.z);
        }

        public bool IsLessOrEqual(Vect4 a, Vect4 b)
        {
            return this.IsLessOrEqual(a.x, b.x) && this.IsLessOrEqual(a.y, b.y) && this.IsLessOrEqual(a.z, b.z) && this.IsLessOrEqual(a.w, b.w);
        }

        /// <summary>
        /// Checks whether number t is equal or greater then a and equal or smaller then b
        /// </summary>
        public bool InInterval(double t, double a, double b)
        {
            // Widens both ends of [a, b] by eps. With eps 0.1, t = 0.95 lies in [1, 2]. If a
            // exceeds b by more than 2*eps, no t passes.
            return this.IsGreaterOrEqual(t, a) && this.IsLessOrEqual(t, b);
        }      

        /// <summary>
        /// Inclusive at ±eps, unlike IsZero's treatment of that boundary. With eps 0.1, Sign(0.1)
        /// returns 1 although IsZero(0.1) is true; only values strictly inside the band return 0.
        /// </summary>
        public int Sign(double a)
        {
            if (a >= _eps)
            {
                return 1;
            }
            else if (a <= _negEps)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }


        #endregion

        /// <summary>
        /// Horizontal compares the y coordinates. Every other Orientation value takes the default
        /// branch and compares x.
        /// </summary>
        public bool HasOrientation(IEdge2 edge, Orientation orientation)
        {
            Vect2 pos1 = edge.StartVertex.Position;
            Vect2 pos2 = edge.EndVertex.Position;
            switch (orientation)
            {
                case Orientation.Horizontal:
                    return this.Equals(pos1.y, pos2.y);
                default:
                    return this.Equals(pos1.x, pos2.x);
            }
        }

        public bool IsHorizontal(IEdge2 edge)
        {
            Vect2 pos1 = edge.StartVertex.Position;
            Vect2 pos2 = edge.EndVertex.Position;
            return this.Equals(pos1.y, pos2.y);
        }

        public bool IsVertical(IEdge2 edge)
        {
            Vect2 pos1 = edge.StartVertex.Position;
            Vect2 pos2 = edge.EndVertex.Position;
            return this.Equals(pos1.x, pos2.x);
        }

        /// <summary>
        /// For 3D edges, horizontal means equal z. Vertical means the XY projections coincide, with
        /// x and y each within eps inclusive.
        /// </summary>
        public bool IsHorizontal(IEdge3 edge)
        {
            Vect3 pos1 = edge.StartVertex.Coords;
            Vect3 pos2 = edge.EndVertex.Coords;
            return this.Equals(pos1.z, pos2.z);
        }

        public bool IsVertical(IEdge3 edge)
        {
            Vect2 pos1 = edge.StartVertex.Coords.XY;
            Vect2 pos2 = edge.EndVertex.Coords.XY;
            return this.Equals(ref pos1, ref pos2);
        }

        /// <summary>
        /// The % operator keeps the sign of x, hence the Abs. With eps 0.001, 2.9996 gives frac
        /// 0.9996 and 1 - frac = 0.0004, so it is an integer. -3.0004 gives frac 0.0004, also an
        /// integer. Both tests are strict.
        /// </summary>
        public bool IsInteger(double x)
        {
            double frac = Math.Abs(x % 1.0);
            return frac < _eps || 1.0 - frac < _eps;
        }

        /// <summary>
        /// The tolerance applies to the sine, not the angle. Near multiples of π, |sin| is close to
        /// the angular offset, so this roughly accepts offsets up to eps.
        /// </summary>
        public bool IsMultipleOfPI(double angle)
        {
            return this.IsZero(Math.Sin(angle));
        }

        /// <summary>
        /// The sine vanishes at multiples of π and the cosine at odd multiples of π/2, so together
        /// they cover every multiple of π/2.
        /// </summary>
        public bool IsMultipleOfHalfPI(double angle)
        {
            return this.IsZero(Math.Sin(angle)) || this.IsZero(Math.Cos(angle));
        }

        /// <summary>
        /// Snaps the difference to 0 only when it lies strictly inside (-eps, eps). A difference of
        /// exactly ±eps is returned unchanged, although IsZero would call it zero. With eps 0.1,
        /// CDiff0(1.05, 1) is 0 and CDiff0(1.3, 1) is about 0.3.
        /// </summary>
        public double CDiff0(double a, double b)
        {
            double diff = a - b;
            if (_negEps < diff && diff < _eps)
            {
                diff = 0;
            }

            return diff;
        }

        public override string ToString()
        {
            // Formats epsilon with the current culture, unlike ToString(double), which defaults to
            // the invariant culture.
            return "Epsilon: " + _eps.ToString();
        }

        public string ToString(double x)
        {
            return this.ToString(x, System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ToString(double x, IFormatProvider formatProvider)
        {
            // Values that are zero within tolerance but not exactly zero print as "+0" or "-0",
            // keeping the residual's sign. With eps 0.001, -0.0002 prints "-0". Exact 0, and -0.0
            // (which equals 0.0), are formatted normally.
            if (x != 0.0 && this.IsZero(x))
            {
                if (x < 0.0)
                {
                    return "-0";
                }

                return "+0";
            }

            return x.ToString(formatProvider);
        }

        /// <summary>
        /// Explicit interface members are reachable only through an interface reference and forward
        /// to the public overloads.
        /// </summary>
        bool IEqualityComparer<double>.Equals(double x, double y)
        {
            return this.Equals(x, y);
        }

        int IEqualityComparer<double>.GetHashCode(double obj)
        {
            // Hashing is unsupported here and in the other GetHashCode members below. Passing this
            // comparer to a hash-based collection such as Dictionary or HashSet throws on the
            // first hash request.
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Vect2>.Equals(Vect2 x, Vect2 y)
        {
            return this.Equals(ref x, ref y);
        }

        int IEqualityComparer<Vect2>.GetHashCode(Vect2 obj)
        {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Vect3>.Equals(Vect3 x, Vect3 y)
        {
            return this.Equals(ref x, ref y);
        }

        int IEqualityComparer<Vect3>.GetHashCode(Vect3 obj)
        {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Vect4>.Equals(Vect4 x, Vect4 y)
        {
            return this.Equals(ref x, ref y);
        }

        int IEqualityComparer<Vect4>.GetHashCode(Vect4 obj)
        {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Matrix3x3>.Equals(Matrix3x3 x, Matrix3x3 y)
        {
            return this.Equals(ref x, ref y);
        }

        int IEqualityComparer<Matrix3x3>.GetHashCode(Matrix3x3 obj)
        {
            throw new InvalidOperationException();
        }

        bool IEqualityComparer<Matrix4x4>.Equals(Matrix4x4 x, Matrix4x4 y)
        {
            return this.Equals(ref x, ref y);
        }

        int IEqualityComparer<Matrix4x4>.GetHashCode(Matrix4x4 obj)
        {
            throw new InvalidOperationException();
        }


        public static LWApproximateComparer operator *(LWApproximateComparer apx, double s)
        {
            // A zero factor makes epsilon zero and the constructor throws. A negative factor is
            // taken by its magnitude.
            return new LWApproximateComparer(apx._eps * s);
        }

        /// <summary>
        /// Same scaling with the operands reversed, and the same rules: a zero product throws, and
        /// a negative one is taken by its magnitude.
        /// </summary>
        public static LWApproximateComparer operator *(double s, LWApproximateComparer apx)
        {
            return new LWApproximateComparer(apx._eps * s);
        }

        public static LWApproximateComparer operator /(LWApproximateComparer apx, double s)
        {
            // The constructor takes the magnitude of the quotient, so a negative divisor still
            // yields a positive epsilon.
            return new LWApproximateComparer(apx._eps / s);
        }
    }
}
