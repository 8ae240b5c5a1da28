/*
 * Holds a single-precision 4D value that serves as a homogeneous point, a direction or an RGBA
 * color. Instance methods such as Add, Sub, Scale and Normalize change the struct in place, while
 * operators and static helpers return new values. Equality is either exact, comparing components
 * with ==, or tolerant through ApproximateComparerF, whose Default instance also supplies the
 * near-zero threshold used by normalization, division and IsIdealPoint. Conversions to and from
 * Vect4 and access through IVector let it work with the double-precision and dimension-generic
 * parts of the library.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    [Serializable]
    public struct Vect4F : IEquatable<Vect4F>, IApproximateEquatableF<Vect4F>, IVector
    {
        public static readonly Vect4F Zero = new Vect4F(0.0f, 0.0f, 0.0f, 0.0f);
        public static readonly Vect4F UnitX = new Vect4F(1f, 0f, 0f, 0f);
        public static readonly Vect4F UnitY = new Vect4F(0f, 1f, 0, 0);
        public static readonly Vect4F UnitZ = new Vect4F(0, 0, 1f, 0);
        public static readonly Vect4F UnitW = new Vect4F(0, 0, 0, 1f);
        public static readonly Vect4F One = new Vect4F(1);
        /// <summary>
        /// White has the same four components as One, so its alpha (w) is 1.
        /// </summary>
        public static readonly Vect4F White = new Vect4F(1);
        /// <summary>
        /// The color constants keep w at 1, so they are opaque when w is read as alpha.
        /// </summary>
        public static readonly Vect4F Black = new Vect4F(0, 0, 0, 1);
        public static readonly Vect4F Red = new Vect4F(1, 0, 0, 1);
        public static readonly Vect4F Green = new Vect4F(0, 1, 0, 1);
        public static readonly Vect4F Blue = new Vect4F(0, 0, 1, 1);

        /// <summary>
        /// Because NaN compares unequal to everything, EqualsExactly and == return false even when
        /// this value is compared with itself; use IsNaN checks on the components instead.
        /// </summary>
        public static readonly Vect4F NaN = new Vect4F(float.NaN, float.NaN, float.NaN, float.NaN);
        public static readonly Vect4F PositiveInfinities = new Vect4F(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
        public static readonly Vect4F NegativeInfinities = new Vect4F(float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity);

        /// <summary>
        /// The fields are public and mutable. The component constructors default w to 1, but
        /// default(Vect4F) has w = 0, which IsIdealPoint reports as an ideal point.
        /// </summary>
        public float x;
        public float y;
        public float z;
        public float w;

        /// <summary>
        /// Each swizzle builds a new value, so changing the result does not write back into this
        /// vector.
        /// </summary>
        public Vect3F XYZ { get { return new Vect3F(x, y, z); } }
        public Vect2F XY { get { return new Vect2F(x, y); } }
        public Vect2F ZW { get { return new Vect2F(z, w); } }

        /// <summary>
        /// The sum and the square root are taken in single precision, and only the final result is
        /// widened to double.
        /// </summary>
        public double Length
        {
            get { return MathX.Sqrt(x * x + y * y + z * z + w * w); }
        }

        /// <summary>
        /// There is no zero guard here. For the zero vector, 1/0 gives infinity and 0 * infinity
        /// gives NaN, so every component comes out NaN. Normalize() and Normalize(v) leave such
        /// input unchanged instead.
        /// </summary>
        public Vect4F Normalized
        {
            get
            {
                float nc = 1.0f / MathX.Sqrt(x * x + y * y + z * z + w * w);
                return new Vect4F(x * nc, y * nc, z * nc, w * nc);
            }
        }

        /// <summary>
        /// These extremes serve as the starting values for the aggregate MinCoords and MaxCoords.
        /// </summary>
        public static Vect4F MaxValue { get { return new Vect4F(float.MaxValue, float.MaxValue, float.MaxValue, float.MaxValue); } }
        public static Vect4F MinValue { get { return new Vect4F(float.MinValue, float.MinValue, float.MinValue, float.MinValue); } }

        /// <summary>
        /// In homogeneous coordinates, a w near zero marks a point at infinity, that is, a pure
        /// direction. The tolerance comes from ApproximateComparerF.Default.
        /// </summary>
        public bool IsIdealPoint { get { return ApproximateComparerF.Default.IsZero(w); } }

        public Vect4F(float uniformValue)
        {
            x = uniformValue;
            y = uniformValue;
            z = uniformValue;
            w = uniformValue;
        }

        /// <summary>
        /// Because w defaults to 1, a three-argument call builds a homogeneous point rather than a
        /// direction.
        /// </summary>
        public Vect4F(float x, float y, float z, float w = 1f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public Vect4F(double x, double y, double z, double w = 1)
        {
            this.x = (float)x;
            this.y = (float)y;
            this.z = (float)z;
            this.w = (float)w;
        }

        public Vect4F(Vect3F xyz, float w = 1f)
        {
            this.x = xyz.x;
            this.y = xyz.y;
            this.z = xyz.z;
            this.w = w;
        }

        /// <summary>
        /// Reads all four IVector components. For a Vect2F source this gives z = 0 and w = 1,
        /// because that is what Vect2F reports for Z and W.
        /// </summary>
        public Vect4F(IVector vector)
        {
            x = (float)vector.X;
            y = (float)vector.Y;
            z = (float)vector.Z;
            w = (float)vector.W;
        }

        #region Interface comparators

        /// <summary>
        /// Only a boxed Vect4F can match, and the match is exact, so a Vect4 with the same values
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Vect4F && EqualsExactly((Vect4F)obj);
        }

        [Obsolete("Use EqualsExactly()!")]
        public bool Equals(Vect4F other) { return EqualsExactly(ref other); }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool ApproximateEquals(Vect4F other)
        {
            return ApproximateComparerF.Default.Equals(ref this, ref other);
        }

        public bool ApproximateEquals(ref Vect4F other)
        {
            return ApproximateComparerF.Default.Equals(ref this, ref other);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool ApproximateEquals(Vect4F other, ref ApproximateComparerF apx)
        {
            return apx.Equals(ref this, ref other);
        }

        public bool ApproximateEquals(ref Vect4F other, ref ApproximateComparerF apx)
        {
            return apx.Equals(ref this, ref other);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool EqualsExactly(Vect4F other)
        {
            return x == other.x && y == other.y && z == other.z && w == other.w;
        }

        /// <summary>
        /// Exact float comparison: +0 equals -0, values that differ by one rounding step are
        /// unequal, and NaN never matches.
        /// </summary>
        public bool EqualsExactly(ref Vect4F other)
        {
            return x == other.x && y == other.y && z == other.z && w == other.w;
        }

        #endregion

        #region String conversions
        /// <summary>
        /// Uses the invariant culture, so the decimal point is always '.'. The separators are fixed
        /// commas, for example "(1,2.5,0,1)".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", x, y, z, w);
        }

        public string ToString(string format)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", x.ToString(format), y.ToString(format), z.ToString(format), w.ToString(format));
        }

        public string ToString(IFormatProvider provider)
        {
            // Only the components are formatted with the provider. The separators stay commas, so
            // with a provider that uses a decimal comma, x = 1.5 appears as "1,5" inside the
            // tuple.
            return string.Format("({0},{1},{2},{3})", x.ToString(provider), y.ToString(provider), z.ToString(provider), w.ToString(provider));
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return string.Format("({0},{1},{2},{3})", x.ToString(format, provider), y.ToString(format, provider), z.ToString(format, provider), w.ToString(format, provider));
        }
        #endregion

        /// <summary>
        /// Folds the components in the order x, y, z, w. Each step XORs a component's hash with a
        /// constant and shifted copies of the running value, so swapping components usually changes
        /// the hash. On the first step hsh is zero, so the shifts add nothing.
        /// </summary>
        public override int GetHashCode()
        {
            long hsh = 0x000000000000000L;
            hsh ^= x.GetHashCode() + 0x9e3779b9 + (hsh << 6) + (hsh >> 2);
            hsh ^= y.GetHashCode() + 0x9e3779b9 + (hsh << 6) + (hsh >> 2);
            hsh ^= z.GetHashCode() + 0x9e3779b9 + (hsh << 6) + (hsh >> 2);
            return (int)(hsh ^ w.GetHashCode() + 0x9e3779b9 + (hsh << 6) + (hsh >> 2));
        }

        /// <summary>
        /// Mutates in place. Calling it on a copy, such as a value read from a property or a
        /// readonly field, changes only that copy.
        /// </summary>
        public void Add(ref Vect4F pV)
        {
            x += pV.x;
            y += pV.y;
            z += pV.z;
            w += pV.w;
        }

        public void Sub(ref Vect4F pV)
        {
            x -= pV.x;
            y -= pV.y;
            z -= pV.z;
            w -= pV.w;
        }

        /// <summary>
        /// The scalar is added to all four components, including w, so a point with w = 1 stops
        /// having w = 1.
        /// </summary>
        public void Add(float pT)
        {
            x += pT;
            y += pT;
            z += pT;
            w += pT;
        }

        public void Sub(float pT)
        {
            x -= pT;
            y -= pT;
            z -= pT;
            w -= pT;
        }

        public void Scale(float pT)
        {
            x *= pT;
            y *= pT;
            z *= pT;
            w *= pT;
        }

        /// <summary>
        /// When the length is within the default tolerance of zero, the vector is left untouched
        /// rather than divided, so no NaN or infinity is produced.
        /// </summary>
        public void Normalize()
        {
            float l = MathX.Sqrt(x * x + y * y + z * z + w * w);
            if (ApproximateComparerF.Default.IsZero(l))
                return;
            l = 1.0f / l;
            x *= l;
            y *= l;
            z *= l;
            w *= l;
        }

        public float[] ToArray()
        {
            return new[] {x, y, z, w};
        }

        #region Operators
        public static Vect4F operator +(Vect4F v1, Vect4F v2)
        {
            return new Vect4F(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z, v1.w + v2.w);
        }

        public static Vect4F operator -(Vect4F v1, Vect4F v2)
        {
            return new Vect4F(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z, v1.w - v2.w);
        }

        public static Vect4F operator +(Vect4F v)
        {
            return new Vect4F(v.x, v.y, v.z, v.w);
        }

        public static Vect4F operator -(Vect4F v)
        {
            return new Vect4F(-v.x, -v.y, -v.z, -v.w);
        }

        /// <summary>
        /// Multiplicación por escalar
        /// </summary>
        public static Vect4F operator *(Vect4F v, float t)
        {
            return new Vect4F(v.x * t, v.y * t, v.z * t, v.w * t);
        }

        public static Vect4F operator *(float t, Vect4F v)
        {
            return new Vect4F(v.x * t, v.y * t, v.z * t, v.w * t);
        }

        /// <summary>
        /// The dot product is accumulated in float and only widened to double on return.
        /// </summary>
        public static double operator *(Vect4F v1, Vect4F v2)
        {
            return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z + v1.w * v2.w;
        }

        /// <summary>
        /// Operador de división por escalar
        /// </summary>
        public static Vect4 operator /(Vect4F v, float t)
        {
            // The check uses the default comparer's tolerance, so very small nonzero divisors are
            // rejected too. The operator returns a double-precision Vect4, not a Vect4F.
            if (ApproximateComparerF.Default.IsZero(t))
                throw new ArgumentOutOfRangeException("t", "Cannot divide a vector by zero!");
            // Multiplies by the reciprocal; for example, dividing by 4 multiplies each component
            // by 0.25.
            float n = 1.0f / t;
            return new Vect4(v.x * n, v.y * n, v.z * n, v.w * n);
        }
        #endregion

        /// <summary>
        /// Component-wise product: for example, (1,2,3,4) and (2,2,2,0.5) give (2,4,6,2).
        /// </summary>
        public static Vect4F MulCoords(ref Vect4F a, ref Vect4F b)
        {
            return new Vect4F(a.x * b.x, a.y * b.y, a.z * b.z, a.w * b.w);
        }

        public static float Dot(ref Vect4F a, ref Vect4F b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public static Vect4F MinCoords(Vect4F a, Vect4F b)
        {
            return new Vect4F(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z), Math.Min(a.w, b.w));
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public static Vect4F MaxCoords(Vect4F a, Vect4F b)
        {
            return new Vect4F(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z), Math.Max(a.w, b.w));
        }

        public static Vect4F MinCoords(ref Vect4F a, ref Vect4F b)
        {
            return new Vect4F(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z), Math.Min(a.w, b.w));
        }

        public static Vect4F MaxCoords(ref Vect4F a, ref Vect4F b)
        {
            return new Vect4F(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z), Math.Max(a.w, b.w));
        }

        public static Vect4F MinCoords(IEnumerable<Vect4F> source)
        {
            // The seed is MaxValue, so the first element wins every component. An empty sequence
            // returns MaxValue itself, and a NaN component in any element makes that component of
            // the result NaN.
            return source.Aggregate(MaxValue, (f, vect4F) => MinCoords(ref f, ref vect4F));
        }

        public static Vect4F MaxCoords(IEnumerable<Vect4F> source)
        {
            // The seed is MinValue, so an empty sequence returns MinValue itself.
            return source.Aggregate(MinValue, (f, vect4F) => MaxCoords(ref f, ref vect4F));
        }

        public static float GetLength(Vect4F v)
        {
            return MathX.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z + v.w * v.w);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public static float Distance(Vect4F v1, Vect4F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            float dz = v2.z - v1.z;
            float dw = v2.w - v1.w;
            return MathX.Sqrt(dx * dx + dy * dy + dz * dz + dw * dw);
        }

        public static float Distance(ref Vect4F v1, ref Vect4F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            float dz = v2.z - v1.z;
            float dw = v2.w - v1.w;
            return MathX.Sqrt(dx * dx + dy * dy + dz * dz + dw * dw);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public static float SquaredDistance(Vect4F v1, Vect4F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            float dz = v2.z - v1.z;
            float dw = v2.w - v1.w;
            return dx * dx + dy * dy + dz * dz + dw * dw;
        }

        public static float SquaredDistance(ref Vect4F v1, ref Vect4F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            float dz = v2.z - v1.z;
            float dw = v2.w - v1.w;
            return dx * dx + dy * dy + dz * dz + dw * dw;
        }

        /// <summary>
        /// Returns the input unchanged when its length is approximately zero.
        /// </summary>
        public static Vect4F Normalize(Vect4F v)
        {
            float l = GetLength(v);
            if (ApproximateComparerF.Default.IsZero(l))
                return v;
            l = 1.0f / l;
            return new Vect4F(v.x * l, v.y * l, v.z * l, v.w * l);
        }

        /// <summary>
        /// Crea un color RGBA normalizado a partir de componentes entre 0 y 255
        /// </summary>
        public static Vect4F Color(int r, int g, int b, int a = 255)
        {
            var red = r / 255f;
            var green = g / 255f;
            var blue = b / 255f;
            var alpha = a / 255f;

            return new Vect4F(red, green, blue, alpha);
        }

        #region Helpers

        public static Vect4F Inverse(Vect4F v)
        {
            // Each component is inverted on its own, so a zero component becomes positive or
            // negative infinity instead of raising an error.
            return new Vect4F(1.0f / v.x, 1.0f / v.y, 1.0f / v.z, 1.0f / v.w);
        }

        public static Vect4F Lerp(Vect4F start, Vect4F end, float t)
        {
            // t is not clamped: t = 0 gives start, t = 1 gives end, and t = 0.25 between 0 and 10
            // gives 2.5. Values outside 0..1 extrapolate beyond the endpoints.
            float oneMinus = 1 - t;
            return new Vect4F(start.x * oneMinus + end.x * t, start.y * oneMinus + end.y * t, start.z * oneMinus + end.z * t, start.w * oneMinus + end.w * t);
        }

        #endregion

        #region IVector support
        int IVector.DimensionCount { get { return 4; } }

        double IVector.SquaredDistanceTo(IVector other)
        {
            // Unboxing from IVector throws InvalidCastException unless other really holds a
            // Vect4F.
            return SquaredDistance(this, (Vect4F)other);
        }

        double IVector.GetCoord(int idx)
        {
            // Indices 0, 1 and 2 map to x, y and z. Every other index, including negative ones,
            // reads w.
            switch (idx)
            {
                case 0: return x;
                case 1: return y;
                case 2: return z;
                default: return w;
            }
        }

        void IVector.SetCoord(int idx, double value)
        {
            // As in GetCoord, any index other than 0, 1 or 2 writes w. The value is narrowed to
            // float.
            switch (idx)
            {
                case 0:
                    x = (float)value;
                    break;
                case 1:
                    y = (float)value;
                    break;
                case 2:
                    z = (float)value;
                    break;
                default:
                    w = (float)value;
                    break;
            }
        }
        #endregion

        #region IVector members implementation

        double IVector.X { get { return x; } }
        double IVector.Y { get { return y; } }
        double IVector.Z { get { return z; } }
        double IVector.W { get { return w; } }

        #endregion

        #region Implicit conversions

        /// <summary>
        /// Each component is cast to float, so digits beyond single precision are dropped and
        /// magnitudes beyond the float range become infinity, all without any warning because the
        /// conversion is implicit.
        /// </summary>
        public static implicit operator Vect4F(Vect4 v)
        {
            return new Vect4F((float)v.x, (float)v.y, (float)v.z, (float)v.w);
        }

        /// <summary>
        /// Widening to Vect4 is exact, since every float fits in a double.
        /// </summary>
        public static implicit operator Vect4(Vect4F v)
        {
            return new Vect4(v.x, v.y, v.z, v.w);
        }

        #endregion

    }
}
