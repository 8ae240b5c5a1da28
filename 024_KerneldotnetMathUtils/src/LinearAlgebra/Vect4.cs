using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// A vector or point in 3D space with homogeneous coordinates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Serializable]
    public struct Vect4 : IApproximateEquatable<Vect4>, IVector
    {
        /// <summary>
        /// A vector having all components set to zero.
        /// </summary>
        public static readonly Vect4 Zero = new Vect4(0, 0, 0, 0);

        /// <summary>
        /// A vector having x = 1 and all components set to zero.
        /// </summary>
        public static readonly Vect4 UnitX = new Vect4(1, 0, 0, 0);

        /// <summary>
        /// A vector having y = 1 and all components set to zero.
        /// </summary>
        public static readonly Vect4 UnitY = new Vect4(0, 1, 0, 0);

        /// <summary>
        /// A vector having z = 1 and all components set to zero.
        /// </summary>
        public static readonly Vect4 UnitZ = new Vect4(0, 0, 1, 0);

        /// <summary>
        /// A vector having w = 1 and all components set to zero.
        /// </summary>
        public static readonly Vect4 UnitW = new Vect4(0, 0, 0, 1);

        /// <summary>
        /// A vector having all components set to one.
        /// </summary>
        public static readonly Vect4 One = new Vect4(1, 1, 1, 1);

        /// <summary>
        /// A vector representing the color white with all components set to one.
        /// </summary>
        public static readonly Vect4 White = new Vect4(1, 1, 1, 1);

        /// <summary>
        /// A vector representing the color black with all components set to zero and alpha to one.
        /// </summary>
        public static readonly Vect4 Black = new Vect4(0, 0, 0, 1);

        /// <summary>
        /// A vector representing the color red with all components set to zero and alpha to one.
        /// </summary>
        public static readonly Vect4 Red = new Vect4(1, 0, 0, 1);

        /// <summary>
        /// A vector representing the color green with all components set to zero and alpha to one.
        /// </summary>
        public static readonly Vect4 Green = new Vect4(0, 1, 0, 1);

        /// <summary>
        /// A vector representing the color blue with all components set to zero and alpha to one.
        /// </summary>
        public static readonly Vect4 Blue = new Vect4(0, 0, 1, 1);

        /// <summary>
        /// A vector only containing NaN.
        /// </summary>
        public static readonly Vect4 NaN = new Vect4(double.NaN, double.NaN, double.NaN, double.NaN);

        /// <summary>
        /// A vector only containing negative infinities.
        /// </summary>
        public static readonly Vect4 NegativeInfinities =
            new Vect4(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity);

        /// <summary>
        /// A vector only containing positive infinities.
        /// </summary>
        public static readonly Vect4 PositiveInfinities =
            new Vect4(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);

        /// <summary>
        /// Components are public fields in x, y, z, w order; with sequential layout that is also
        /// their memory order, and ToArray, GetCoord and SetCoord keep the same order.
        /// </summary>
        public double x,
                      y,
                      z,
                      w;

        /// <summary>
        /// Returns a Vect3 with x, y, and z components.
        /// </summary>
        public Vect3 XYZ => new Vect3(x, y, z);

        public Vect2 XY => new Vect2(x, y);

        public Vect2 ZW => new Vect2(z, w);

        /// <summary>
        /// The length of this vector.
        /// </summary>
        public double Length => Math.Sqrt(x * x + y * y + z * z + w * w);

        /// <summary>
        /// The normalized version of this vector.
        /// </summary>
        public Vect4 Normalized
        {
            get
            {
                // There is no zero guard here, unlike Normalize(): a zero vector gives 1/0 =
                // infinity, and infinity times 0 yields NaN in every component.
                double invLen = 1d / Math.Sqrt(x * x + y * y + z * z + w * w);
                return new Vect4(x * invLen, y * invLen, z * invLen, w * invLen);
            }
        }

        /// <summary>
        /// Returns a vector with all double.MaxValue values.
        /// </summary>
        public static Vect4 MaxValue => new Vect4(double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue);

        /// <summary>
        /// Returns a vector with all double.MinValue values.
        /// </summary>
        public static Vect4 MinValue => new Vect4(double.MinValue, double.MinValue, double.MinValue, double.MinValue);

        /// <summary>
        /// Returns true if this point is an ideal point (is at infinity).
        /// </summary>
        public bool IsIdealPoint => ApproximateComparer.Default.IsZero(w);

        /// <summary>
        /// Sets all four components, w included, so new Vect4(2) is (2,2,2,2) and not a point with
        /// w = 1.
        /// </summary>
        public Vect4(double uniformValue)
        {
            x = uniformValue;
            y = uniformValue;
            z = uniformValue;
            w = uniformValue;
        }

        /// <summary>
        /// w defaults to 1, so a three-argument call makes a finite point, not a direction. Pass w
        /// = 0 explicitly for a direction, which IsIdealPoint then reports as ideal.
        /// </summary>
        public Vect4(double x, double y, double z, double w = 1)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// As with the four-value constructor, w defaults to 1, so a Vect3 becomes a finite
        /// homogeneous point unless told otherwise.
        /// </summary>
        public Vect4(Vect3 xyz, double w = 1)
        {
            this.x = xyz.x;
            this.y = xyz.y;
            this.z = xyz.z;
            this.w = w;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public Vect4(IVector vector)
        {
            x = vector.X;
            y = vector.Y;
            z = vector.Z;
            w = vector.W;
        }

        public override bool Equals(object obj)
        {
            // Equality is exact, component by component, so it stays consistent with GetHashCode.
            // Use ApproximateEquals for tolerance-based comparison. Under == NaN never equals NaN,
            // so a vector holding NaN is never Equal to itself.
            return obj is Vect4 && EqualsExactly((Vect4) obj);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool ApproximateEquals(Vect4 other)
        {
            return ApproximateComparer.Default.Equals(ref this, ref other);
        }

        public bool ApproximateEquals(ref Vect4 other)
        {
            return ApproximateComparer.Default.Equals(ref this, ref other);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool ApproximateEquals(Vect4 other, ref ApproximateComparer apx)
        {
            return apx.Equals(ref this, ref other);
        }

        public bool ApproximateEquals(ref Vect4 other, ref ApproximateComparer apx)
        {
            return apx.Equals(ref this, ref other);
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool EqualsExactly(Vect4 other)
        {
            return x == other.x && y == other.y && z == other.z && w == other.w;
        }

        public bool EqualsExactly(ref Vect4 other)
        {
            return x == other.x && y == other.y && z == other.z && w == other.w;
        }

        /// <summary>
        /// Returns a string that represents the current Vector4.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2},{1:F2},{2:F2},{3:F2})", x, y, z, w);
        }

        /// <summary>
        /// Returns a string that represents the current Vector4 using the specified formatting.
        /// </summary>
        /// <param name="format">string</param>
        /// <returns>string</returns>
        public string ToString(string format)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", x.ToString(format), y.ToString(format),
                 z.ToString(format), w.ToString(format));
        }

        /// <summary>
        /// Returns a string that represents the current Vector4 using the specified format provider.
        /// </summary>
        /// <param name="provider">IFormatProvider</param>
        /// <returns>string</returns>
        public string ToString(IFormatProvider provider)
        {
            return string.Format("({0},{1},{2},{3})", x.ToString(provider), y.ToString(provider),
                 z.ToString(provider), w.ToString(provider));
        }

        /// <summary>
        /// Returns a string that represents the current Vector4 using the specified formatting and format provider.
        /// </summary>
        /// <param name="format">string</param>
        /// <param name="provider">IFormatProvider</param>
        /// <returns>string</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return string.Format("({0},{1},{2},{3})", x.ToString(format, provider), y.ToString(format, provider),
                 z.ToString(format, provider), w.ToString(format, provider));
        }

        public override int GetHashCode()
        {
            long retVal = 0;
            // Each step mixes one component's hash into the running value with shifts, so
            // component order matters: (1,2,0,0) and (2,1,0,0) usually hash differently. The long
            // is truncated to int at the end.
            retVal ^= x.GetHashCode() + 0x9e3779b9L + (retVal << 6) + (retVal >> 2);
            retVal ^= y.GetHashCode() + 0x9e3779b9L + (retVal << 6) + (retVal >> 2);
            retVal ^= z.GetHashCode() + 0x9e3779b9L + (retVal << 6) + (retVal >> 2);
            return (int)(retVal ^ (w.GetHashCode() + 0x9e3779b9L + (retVal << 6) + (retVal >> 2)));
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public void Add(Vect4 pV)
        {
            x += pV.x;
            y += pV.y;
            z += pV.z;
            w += pV.w;
        }

        public void Add(ref Vect4 pV)
        {
            x += pV.x;
            y += pV.y;
            z += pV.z;
            w += pV.w;
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public void Sub(Vect4 pV)
        {
            x -= pV.x;
            y -= pV.y;
            z -= pV.z;
            w -= pV.w;
        }

        public void Sub(ref Vect4 pV)
        {
            x -= pV.x;
            y -= pV.y;
            z -= pV.z;
            w -= pV.w;
        }

        public void Add(double pT)
        {
            x += pT;
            y += pT;
            z += pT;
            w += pT;
        }

        public void Sub(double pT)
        {
            x -= pT;
            y -= pT;
            z -= pT;
            w -= pT;
        }

        public void Scale(double pT)
        {
            x *= pT;
            y *= pT;
            z *= pT;
            w *= pT;
        }

        public void Normalize()
        {
            // Despite the name, this holds the length until the zero check passes. Only then is it
            // inverted.
            double invLen = Math.Sqrt(x * x + y * y + z * z + w * w);
            // A vector whose length is approximately zero is left unchanged instead of being
            // divided, so Normalize never produces infinities or NaN from a zero vector.
            if (!ApproximateComparer.Default.IsZero(invLen))
            {
                invLen = 1d / invLen;
                x *= invLen;
                y *= invLen;
                z *= invLen;
                w *= invLen;
            }
        }

        /// <summary>
        /// Returns this vector converted to an array.
        /// </summary>
        public double[] ToArray()
        {
            return new[] {x, y, z, w};
        }

        public static Vect4 operator +(Vect4 v1, Vect4 v2)
        {
            return new Vect4(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z, v1.w + v2.w);
        }

        public static Vect4 operator -(Vect4 v1, Vect4 v2)
        {
            return new Vect4(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z, v1.w - v2.w);
        }

        /// <summary>
        /// Returns a copy of the specified Vector4.
        /// </summary>
        public static Vect4 operator +(Vect4 v)
        {
            return new Vect4(v.x, v.y, v.z, v.w);
        }

        public static Vect4 operator -(Vect4 v)
        {
            return new Vect4(-v.x, -v.y, -v.z, -v.w);
        }

        public static Vect4 operator *(Vect4 v, double t)
        {
            return new Vect4(v.x * t, v.y * t, v.z * t, v.w * t);
        }

        public static Vect4 operator *(double t, Vect4 v)
        {
            return new Vect4(v.x * t, v.y * t, v.z * t, v.w * t);
        }

        /// <summary>
        /// Returns the dot product between two vectors.
        /// </summary>
        public static double operator *(Vect4 v1, Vect4 v2)
        {
            return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z + v1.w * v2.w;
        }

        /// <summary>
        /// Divides the vector blade v by t.
        /// </summary>
        /// <param name="v">The vector blade.</param>
        /// <param name="t">The number.</param>
        /// <returns>The vector r = v / t as a new vector blade.</returns>
        public static Vect4 operator /(Vect4 v, double t)
        {
            // The zero check uses the approximate comparer, so a divisor that is tiny but non-zero
            // is also rejected and not just an exact 0.
            if (ApproximateComparer.Default.IsZero(t))
                throw new ArgumentOutOfRangeException("t", "Cannot divide a vector by zero!");
            double invT = 1 / t;
            return new Vect4(v.x * invT, v.y * invT, v.z * invT, v.w * invT);
        }

        /// <summary>
        /// Returns a vector containing the products of the coordinates of the given vectors.
        /// </summary>
        /// <param name="a">The first vector.</param>
        /// <param name="b">The second vector.</param>
        /// <returns>A vector containing the coordinate-wise products of both.</returns>
        public static Vect4 MulCoords(Vect4 a, Vect4 b)
        {
            return new Vect4(a.x * b.x, a.y * b.y, a.z * b.z, a.w * b.w);
        }

        public static Vect4 MulCoords(ref Vect4 a, ref Vect4 b)
        {
            return new Vect4(a.x * b.x, a.y * b.y, a.z * b.z, a.w * b.w);
        }

        /// <summary>
        /// Returns the dot product between two vectors.
        /// </summary>
        /// <param name="a">A vector.</param>
        /// <param name="b">Another vector.</param>
        /// <returns>The dot product between the first and second vectors.</returns>
        public static double Dot(Vect4 a, Vect4 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        public static double Dot(ref Vect4 a, ref Vect4 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        /// <summary>
        /// Returns a vector containing the smallest coordinates of the given vectors.
        /// </summary>
        /// <param name="a">The first vector.</param>
        /// <param name="b">The second vector.</param>
        /// <returns>A vector containing the smallest coordinates of both.</returns>
        public static Vect4 MinCoords(Vect4 a, Vect4 b)
        {
            return new Vect4(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z), Math.Min(a.w, b.w));
        }

        /// <summary>
        /// Returns a vector containing the biggest coordinates of the given vectors.
        /// </summary>
        /// <param name="a">The first vector.</param>
        /// <param name="b">The second vector.</param>
        /// <returns>A vector containing the biggest coordinates of both.</returns>
        public static Vect4 MaxCoords(Vect4 a, Vect4 b)
        {
            return new Vect4(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z), Math.Max(a.w, b.w));
        }

        /// <summary>
        /// Returns a vector containing the smallest coordinates of the given vectors.
        /// </summary>
        /// <param name="a">The first vector.</param>
        /// <param name="b">The second vector.</param>
        /// <returns>A vector containing the smallest coordinates of both.</returns>
        public static Vect4 MinCoords(ref Vect4 a, ref Vect4 b)
        {
            return new Vect4(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z), Math.Min(a.w, b.w));
        }

        /// <summary>
        /// Returns a vector containing the biggest coordinates of the given vectors.
        /// </summary>
        /// <param name="a">The first vector.</param>
        /// <param name="b">The second vector.</param>
        /// <returns>A vector containing the biggest coordinates of both.</returns>
        public static Vect4 MaxCoords(ref Vect4 a, ref Vect4 b)
        {
            return new Vect4(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z), Math.Max(a.w, b.w));
        }

        /// <summary>
        /// Returns a vector containing the smallest coordinates of the given vectors.
        /// </summary>
        /// <param name="source">A sequence of vectors.</param>
        /// <returns>A vector containing the smallest coordinates of the given sequence.</returns>
        public static Vect4 MinCoords(IEnumerable<Vect4> source)
        {
            // Seeding with MaxValue means an empty sequence returns MaxValue in every component,
            // not an error. Any real coordinate is smaller than the seed, so the first element
            // replaces it.
            return source.Aggregate(MaxValue, (vect4, vect5) => MinCoords(ref vect4, ref vect5));
        }

        /// <summary>
        /// Returns a vector containing the biggest coordinates of the given vectors.
        /// </summary>
        /// <param name="source">A sequence of vectors.</param>
        /// <returns>A vector containing the biggest coordinates of the given sequence.</returns>
        public static Vect4 MaxCoords(IEnumerable<Vect4> source)
        {
            // The mirror of MinCoords: an empty sequence returns MinValue (the most negative
            // double), and each element can only raise the result.
            return source.Aggregate(MinValue, (vect4, vect5) => MaxCoords(ref vect4, ref vect5));
        }

        /// <summary>
        /// Returns the length of a given vector.
        /// </summary>
        public static double GetLength(Vect4 v)
        {
            return Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z + v.w * v.w);
        }

        /// <summary>
        /// Returns the distance between two vectors.
        /// </summary>
        public static double Distance(Vect4 v1, Vect4 v2)
        {
            double dx = v2.x - v1.x,
                dy = v2.y - v1.y,
                dz = v2.z - v1.z,
                dw = v2.w - v1.w;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz + dw * dw);
        }

        /// <summary>
        /// Returns the distance between two vectors.
        /// </summary>
        public static double Distance(ref Vect4 v1, ref Vect4 v2)
        {
            double dx = v2.x - v1.x,
                dy = v2.y - v1.y,
                dz = v2.z - v1.z,
                dw = v2.w - v1.w;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz + dw * dw);
        }

        /// <summary>
        /// Returns the squared distance between two vectors.
        /// </summary>
        public static double SquaredDistance(Vect4 v1, Vect4 v2)
        {
            double dx = v2.x - v1.x,
                dy = v2.y - v1.y,
                dz = v2.z - v1.z,
                dw = v2.w - v1.w;
            return dx * dx + dy * dy + dz * dz + dw * dw;
        }

        /// <summary>
        /// Returns the squared distance between two vectors.
        /// </summary>
        public static double SquaredDistance(ref Vect4 v1, ref Vect4 v2)
        {
            double dx = v2.x - v1.x,
                dy = v2.y - v1.y,
                dz = v2.z - v1.z,
                dw = v2.w - v1.w;
            return dx * dx + dy * dy + dz * dz + dw * dw;
        }

        /// <summary>
        /// Returns the normalized version of a given vector.
        /// </summary>
        public static Vect4 Normalize(Vect4 v)
        {
            // Holds the length, not its inverse, until the approximate-zero check passes. A
            // near-zero vector is returned as it is.
            double invLen = GetLength(v);
            if (!ApproximateComparer.Default.IsZero(invLen))
            {
                invLen = 1d / invLen;
                return new Vect4(v.x * invLen, v.y * invLen, v.z * invLen, v.w * invLen);
            }
            return v;
        }

        /// <summary>
        /// Maps 0..255 channel values to 0..1, so Color(255, 128, 0) gives (1, about 0.502, 0, 1).
        /// Values outside 0..255 are not clamped and give components outside 0..1.
        /// </summary>
        public static Vect4 Color(int r, int g, int b, int a = 255)
        {
            double r01 = r / 255d;
            double g01 = g / 255d;
            double b01 = b / 255d;
            double a01 = a / 255d;
            return new Vect4(r01, g01, b01, a01);
        }

        /// <summary>
        /// Returns a vector having all coordinates inversed.
        /// </summary>
        public static Vect4 Inverse(Vect4 v)
        {
            // There is no zero check: a zero component becomes positive or negative infinity,
            // following IEEE division.
            return new Vect4(1 / v.x, 1 / v.y, 1 / v.z, 1 / v.w);
        }

        /// <summary>
        /// Performs an interpolation between the parameters to return an intermediate vector.
        /// </summary>
        public static Vect4 Lerp(Vect4 start, Vect4 end, double t)
        {
            // t is not clamped. t = 0 gives start, t = 1 gives end, and values outside 0..1
            // extrapolate, so t = 2 from (0,..) to (1,..) gives 2.
            double one = 1 - t;
            return new Vect4(start.x * one + end.x * t, start.y * one + end.y * t, start.z * one + end.z * t, start.w * one + end.w * t);
        }

        int IVector.DimensionCount => 4;

        double IVector.SquaredDistanceTo(IVector other)
        {
            // The cast unboxes the interface, so other must actually be a Vect4. Any other IVector
            // implementation throws InvalidCastException.
            return SquaredDistance(this, (Vect4)other);
        }

        double IVector.GetCoord(int idx)
        {
            // Any index other than 0, 1 or 2, including negative or out-of-range ones, reads w
            // rather than throwing.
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
            // Any index other than 0, 1 or 2 writes w. Through a boxed interface reference the
            // change lands on the boxed copy, not on the original struct variable.
            switch (idx)
            {
                case 0: x = value; break;
                case 1: y = value; break;
                case 2: z = value; break;
                default: w = value; break;
            }
        }

        double IVector.X => x;
        double IVector.Y => y;
        double IVector.Z => z;
        double IVector.W => w;

    }

}
