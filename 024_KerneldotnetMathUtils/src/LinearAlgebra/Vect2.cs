using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// A two-component vector.
    /// Vect2 struct implements a vector with 2 dimensions.
    /// </summary>
    [Serializable]
    public struct Vect2 : IEquatable<Vect2>, IApproximateEquatable<Vect2>, IVector
    {
        /// <summary>
        /// X component of the vector, read and write.
        /// </summary>
        public double x;

        /// <summary>
        /// Y component of the vector, read and write.
        /// </summary>
        public double y;

        /// <summary>
        /// Defines an instance of Vect2 with all the zeroed components.
        /// </summary>
        public static readonly Vect2 Zero = new Vect2(0.0, 0.0);

        /// <summary>
        /// Defines the unit-length vector (1, 0)
        /// </summary>
        public static readonly Vect2 UnitX = new Vect2(1.0, 0);

        /// <summary>
        /// Defines the unit-length vector (0, 1)
        /// </summary>
        public static readonly Vect2 UnitY = new Vect2(0, 1.0);

        /// <summary>
        /// Defines an instance of Vect2 with all ones.
        /// </summary>
        public static readonly Vect2 One = new Vect2(1.0, 1.0);

        /// <summary>
        /// Defines a NaN vector
        /// </summary>
        public static readonly Vect2 NaN = new Vect2(double.NaN, double.NaN);

        /// <summary>
        /// Defines infinite vector.
        /// </summary>
        public static readonly Vect2 PositiveInfinities = new Vect2(double.PositiveInfinity, double.PositiveInfinity);

        /// <summary>
        /// Defines infinite vector.
        /// </summary>
        public static readonly Vect2 NegativeInfinities = new Vect2(double.NegativeInfinity, double.NegativeInfinity);

        #region IComparer generators

        /// <summary>
        /// Creates a IComparer to order points (position vectors) ascending according to a direction.
        /// </summary>
        /// <param name="dir">The direction.</param>
        public static IComparer<Vect2> CreatePositionComparer(Vect2 dir, ref ApproximateComparer apx)
        {
            // The direction only decides which coordinate is compared and in which sense; points
            // are never projected onto it.
            if (apx.IsZero(ref dir))
                throw new ArgumentException("Vect2.CreatePositionComparer(): dir is almost zero!");
            // The dominant component picks the axis, and on a tie X is used. Example: dir (-3, 2)
            // compares x with mul -1, so larger x sorts first.
            if (Math.Abs(dir.y) > Math.Abs(dir.x))
            {
                // The sign of the dominant component becomes the multiplier, so a negative
                // direction gives a descending order.
                int mul = Math.Sign(dir.y);
                return new YComparerApx(ref apx, mul);
            }
            else
            {
                int mul = Math.Sign(dir.x);
                return new XComparerApx(ref apx, mul);
            }
        }

        /// <summary>
        /// Same axis and sign selection as the overload above, but comparing the Position of each
        /// vertex.
        /// </summary>
        public static IComparer<TVertex> CreatePositionComparer<TVertex>(Vect2 dir, ref ApproximateComparer apx)
            where TVertex : IVertex2
        {
            if (apx.IsZero(ref dir))
                throw new ArgumentException("Vect2.CreatePositionComparer(): dir is almost zero!");
            if (Math.Abs(dir.y) > Math.Abs(dir.x))
            {
                int mul = Math.Sign(dir.y);
                return new YComparerApx<TVertex>(ref apx, mul);
            }
            else
            {
                int mul = Math.Sign(dir.x);
                return new XComparerApx<TVertex>(ref apx, mul);
            }
        }

        #endregion

        /// <summary>
        /// Returns a normalized values of the Vect2 struct.
        /// </summary>
        public Vect2 Normalized
        {
            get
            {
                // There is no zero check here. A zero vector gives 1/0 = infinity, then 0 *
                // infinity = NaN in both components. Normalize() instead leaves a near-zero vector
                // unchanged.
                double invR = 1.0 / Math.Sqrt(x * x + y * y);
                return new Vect2(x * invR, y * invR);
            }
        }

        /// <summary>
        /// Returns a new Vect2 with inverse components.
        /// </summary>
        public Vect2 Inverse
        {
            // Componentwise reciprocal, e.g. (2,4) gives (0.5,0.25); a zero component becomes
            // infinity.
            get { return Vect2.GetInverse(this); }
        }

        /// <summary>
        /// Length of this instance.
        /// </summary>
        public double Length
        {
            get { return Vect2.GetLength(this); }
        }

        /// <summary>
        /// LengthSquared property returns squared length of the 2D vector object.
        /// </summary>
        public double LengthSquared
        {
            get { return x * x + y * y; }
        }

        /// <summary>
        /// Retrieves a new instance containing the 2 component vector, where every component is double.NaN. Read only.
        /// </summary>
        public static Vect2 NaNValues => new Vect2(double.NaN, double.NaN);

        /// <summary>
        /// Retrieves a new instance containing the 2 component vector, where every component is double.Maxvalue. Read only.
        /// </summary>
        public static Vect2 MaxValues => new Vect2(double.MaxValue, double.MaxValue);

        /// <summary>
        /// Retrieves a new instance containing the 2 component vector, where every component is double.Minvalue. Read only.
        /// </summary>
        public static Vect2 MinValues => new Vect2(double.MinValue, double.MinValue);

        /// <summary>
        /// Gets a value indicating whether the vector is an invalid number.
        /// </summary>
        public bool IsInvalid => double.IsNaN(x) || double.IsNaN(y);

        /// <summary>
        /// Gets a value indicating whether the vector is infinite.
        /// </summary>
        public bool IsInfinite => double.IsInfinity(x) || double.IsInfinity(y);
        /// <summary>
        /// The angle of this vector from the x-axis, in the range [0, 2*Pi).
        /// </summary>
        public double Angle => GetAngle(this);

        /// <summary>
        /// Initializes a new instance of the <see cref="Vect2"/> struct.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public Vect2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vect2"/> struct.
        /// </summary>
        /// <param name="uniformValue">The value.</param>
        public Vect2(double uniformValue)
        {
            x = y = uniformValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vect2"/> struct.
        /// </summary>
        /// <param name="vector">The vector.</param>
        public Vect2(IVector vector)
        {
            // Only X and Y are copied; any other coordinate of the source is dropped.
            x = vector.X;
            y = vector.Y;
        }

        public static Vect2 CreateOnAxis(Orientation orientation, double coord)
        {
            // Any orientation other than Vertical puts the coordinate on the x-axis.
            return orientation != Orientation.Vertical ? new Vect2(coord, 0.0) : new Vect2(0.0, coord);
        }

        #region IMemoryIO

        /// <summary>
        /// Reads X then Y, the same order Write uses; the result is always true.
        /// </summary>
        public bool Read(BRANEREN_MemoryReader buffer)
        {
            x = buffer.readDouble("X");
            y = buffer.readDouble("Y");
            return true;
        }

        public bool Write(BRANEREN_MemoryWriter buffer)
        {
            buffer.writeDouble(x, "X");
            buffer.writeDouble(y, "Y");
            return true;
        }

        #endregion

        #region Comparers

        /// <summary>
        /// Sorts vertices by their distance from a reference point
        /// </summary>
        public class DistanceComparer : IComparer<Vect2>
        {
            private readonly Vect2 _ref;

            public DistanceComparer(Vect2 referencePoint)
            {
                _ref = referencePoint;
            }

            public int Compare(Vect2 v1, Vect2 v2)
            {
                // Squared distances keep the same order as distances and skip the square root.
                double d1 = SquaredDistance(_ref, v1);
                double d2 = SquaredDistance(_ref, v2);
                return d1.CompareTo(d2);
            }
        }

        /// <summary>
        /// Sorts Vertices into counterclockwise order starting from a base angle
        /// </summary>
        public class CounterClockwiseComparer : IComparer<Vect2>
        {
            private readonly double _baseAngle;
            private readonly Vect2 _center;

            public CounterClockwiseComparer(double baseAngle, Vect2 center)
            {
                _baseAngle = baseAngle;
                _center = center;
            }
            public int Compare(Vect2 v1, Vect2 v2)
            {
                // Each angle is measured from the base angle and wrapped into [0, 2*Pi), so a
                // point at the base angle sorts first. Example: base Pi/2 and a point at angle
                // Pi/4 give -Pi/4, wrapped to 7*Pi/4, so that point sorts last.
                double a1 = (v1 - _center).Angle - _baseAngle;
                if (a1 < 0.0) a1 += BaseMath.TwoPI;
                double a2 = (v2 - _center).Angle - _baseAngle;
                if (a2 < 0.0) a2 += BaseMath.TwoPI;
                // Equal angles return 1, so this comparer never reports two points as equal.
                return a1 < a2 ? -1 : 1;
            }
        }

        /// <summary>
        /// Sorts Vertices into order around a specified center position
        /// </summary>
        public class CounterClockwiseAroundPointComparer : IComparer<Vect2>
        {
            private Vect2 _center;
            private readonly ApproximateComparer _apx;

            public CounterClockwiseAroundPointComparer(Vect2 center) : this(center, ref ApproximateComparer.Default) { }

            public CounterClockwiseAroundPointComparer(Vect2 center, ref ApproximateComparer apx)
            {
                _apx = apx;
                _center = center;
            }

            public int Compare(Vect2 v1, Vect2 v2)
            {
                // r1 is taken from v2 and r2 from v1. So cr is positive when v1 lies
                // counterclockwise of v2 as seen from the centre, and v1 then sorts after v2.
                // Swapping these two lines reverses the order.
                Vect2 r1 = v2 - _center;
                Vect2 r2 = v1 - _center;
                double cr = r1.x * r2.y - r1.y * r2.x;
                if (_apx.IsPositive2(cr)) return 1;
                if (_apx.IsNegative2(cr)) return -1;
                // Points on one ray from the centre, or on opposite rays, give a cross product
                // within tolerance of zero. They are ordered by squared distance from the centre,
                // nearer first.
                return _apx.Compare(
                    SquaredDistance(ref _center, ref v1),
                    SquaredDistance(ref _center, ref v2)
                    );
            }
        }

        /// <summary>
        /// Base for single-coordinate comparers: a subclass chooses the coordinate, and mul sets
        /// the sense.
        /// </summary>
        public abstract class Vertex2ComparerBase<TVertex> : IComparer<TVertex>
        {
            protected int _mul;
            protected abstract double GetCoord(TVertex v);
            protected Vertex2ComparerBase(int mul)
            {
                _mul = mul;
            }
            public virtual int Compare(TVertex a, TVertex b)
            {
                // mul -1 reverses the order; mul 0 would make every pair compare equal.
                return _mul * GetCoord(a).CompareTo(GetCoord(b));
            }
        }

        public class XComparer : Vertex2ComparerBase<Vect2>
        {
            public XComparer(int mul = 1)
                : base(mul)
            {
            }

            protected override double GetCoord(Vect2 v)
            {
                return v.x;
            }
        }

        public class YComparer : Vertex2ComparerBase<Vect2>
        {
            public YComparer(int mul = 1)
                : base(mul)
            {
            }

            protected override double GetCoord(Vect2 v)
            {
                return v.y;
            }
        }

        public class XComparer<TVertex> : Vertex2ComparerBase<TVertex> where TVertex : IVertex2
        {
            public XComparer(int mul = 1)
                : base(mul)
            {
            }
            protected override double GetCoord(TVertex v)
            {
                return v.Position.x;
            }
        }

        public class YComparer<TVertex> : Vertex2ComparerBase<TVertex> where TVertex : IVertex2
        {
            public YComparer(int mul = 1)
                : base(mul)
            {
            }
            protected override double GetCoord(TVertex v)
            {
                return v.Position.y;
            }
        }


        /// <summary>
        /// As the base class, but coordinates within the comparer's tolerance compare equal.
        /// </summary>
        public abstract class ApxVertexComparerBase<TVertex> : Vertex2ComparerBase<TVertex>
        {
            protected ApproximateComparer _apx;
            protected ApxVertexComparerBase(ref ApproximateComparer apx, int mul = 1)
                : base(mul)
            {
                _apx = apx;
            }
            public override int Compare(TVertex a, TVertex b)
            {
                return _mul * _apx.Compare(GetCoord(a), GetCoord(b));
            }
        }

        public class XComparerApx : ApxVertexComparerBase<Vect2>
        {
            public XComparerApx(ref ApproximateComparer apx, int mul = 1)
                : base(ref apx, mul)
            {
            }

            protected override double GetCoord(Vect2 v)
            {
                return v.x;
            }
        }

        public class YComparerApx : ApxVertexComparerBase<Vect2>
        {
            public YComparerApx(ref ApproximateComparer apx, int mul = 1)
                : base(ref apx, mul)
            {
            }

            protected override double GetCoord(Vect2 v)
            {
                return v.y;
            }
        }

        /// <summary>
        /// Orders by y first and uses x only when the y values are within tolerance of each other.
        /// </summary>
        public class YXComparerApx : IComparer<Vect2>
        {
            private readonly ApproximateComparer _apx;

            public YXComparerApx(ref ApproximateComparer apx)
            {
                _apx = apx;
            }

            public int Compare(Vect2 v1, Vect2 v2)
            {
                var yCmp = _apx.Compare(v1.y, v2.y);
                if (yCmp != 0) return yCmp;
                return _apx.Compare(v1.x, v2.x);
            }
        }

        public class XComparerApx<TVertex> : ApxVertexComparerBase<TVertex> where TVertex : IVertex2
        {
            public XComparerApx(ref ApproximateComparer apx, int mul = 1)
                : base(ref apx, mul)
            {
            }
            protected override double GetCoord(TVertex v)
            {
                return v.Position.x;
            }
        }

        public class YComparerApx<TVertex> : ApxVertexComparerBase<TVertex> where TVertex : IVertex2
        {
            public YComparerApx(ref ApproximateComparer apx, int mul = 1)
                : base(ref apx, mul)
            {
            }

            protected override double GetCoord(TVertex v)
            {
                return v.Position.y;
            }

        }
        #endregion

        /// <summary>
        /// Checks if Vect2 is equal to another.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns>True if vectors are equal; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode use exact component equality, while == and != use the default
            // approximate comparer. Hashed collections therefore key on exact values.
            return obj is Vect2 && EqualsExactly((Vect2)obj);
        }

        /// <summary>
        /// Indicates whether the current vector is equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is equal to the vector parameter; otherwise, false.</returns>
        public bool Equals(Vect2 other) { return this.EqualsExactly(ref other); }

        /// <summary>
        /// Indicates whether the current vector is approximately equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is approximately equal to the vector parameter; otherwise, false.</returns>
        public bool ApproximateEquals(Vect2 other) { return ApproximateComparer.Default.Equals(ref this, ref other); }

        /// <summary>
        /// Indicates whether the current vector is approximately equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is approximately equal to the vector parameter; otherwise, false.</returns>
        public bool ApproximateEquals(ref Vect2 other) { return ApproximateComparer.Default.Equals(ref this, ref other); }

        /// <summary>
        /// Indicates whether the current vector is approximately equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is approximately equal to the vector parameter; otherwise, false.</returns>
        public bool ApproximateEquals(Vect2 other, ref ApproximateComparer apx) { return apx.Equals(ref this, ref other); }

        /// <summary>
        /// Indicates whether the current vector is approximately equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is approximately equal to the vector parameter; otherwise, false.</returns>
        public bool ApproximateEquals(ref Vect2 other, ref ApproximateComparer apx) { return apx.Equals(ref this, ref other); }

        /// <summary>
        /// Indicates whether the current vector is equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is equal to the vector parameter; otherwise, false.</returns>
        public bool EqualsExactly(Vect2 other) { return x == other.x && y == other.y; }

        /// <summary>
        /// Indicates whether the current vector is equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare with this vector.</param>
        /// <returns>true if the current vector is equal to the vector parameter; otherwise, false.</returns>
        public bool EqualsExactly(ref Vect2 other) { return x == other.x && y == other.y; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString() { return ToString(CultureInfo.InvariantCulture); }

        public string ToString(IFormatProvider formatProvider)
        {
            // The tolerance handed to the formatter follows the provider's decimal digit count.
            // Two digits, as InvariantCulture has, give 10^2 = 100 and eps 0.01. A provider
            // without NumberFormatInfo keeps the default comparer's Eps.
            NumberFormatInfo nfi = (NumberFormatInfo)formatProvider.GetFormat(typeof(NumberFormatInfo));
            double eps = ApproximateComparer.Default.Eps;
            if (nfi != null)
            {
                eps = Math.Pow(10, nfi.NumberDecimalDigits);
                // A power that is not finite falls back to the smallest positive double instead of
                // taking its reciprocal.
                if (double.IsNaN(eps) || double.IsInfinity(eps))
                    eps = double.Epsilon;
                else
                    eps = 1.0 / eps;
            }
            ApproximateComparer apx = new ApproximateComparer(eps);
            return $@"({apx.ToString(x, formatProvider)},{apx.ToString(y, formatProvider)})";
        }

        /// <summary>
        /// Joins the element strings with ", " inside square brackets; an empty list gives "[]".
        /// </summary>
        public static string ToString(IList<Vect2> vertices)
        {
            StringBuilder res = new StringBuilder();
            res.Append("[");
            for (int i = 0; i < vertices.Count; i++)
            {
                res.Append(vertices[i]);
                if (i < vertices.Count - 1)
                    res.Append(", ");
            }
            res.Append("]");
            return res.ToString();
        }

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>A System.Int32 containing the unique hashcode for this instance.</returns>
        public override int GetHashCode()
        {
            // Both components are mixed in with the same constant and shifts in a 64-bit
            // accumulator, then truncated to int. On the first step hashCode is still 0, so that
            // step adds only the hash of x and the constant.
            unchecked
            {
                long hashCode = 0;
                hashCode ^= x.GetHashCode() + unchecked(0x9e3779b9) + (hashCode << 6) + (hashCode >> 2);
                return (int)(hashCode ^ (y.GetHashCode() + unchecked(0x9e3779b9) + (hashCode << 6) + (hashCode >> 2)));
            }
        }

        /// <summary>
        /// Adds the specified instance to this instance.
        /// </summary>
        /// <param name="pV">The Vect2 to add to this instance.</param>
        public void Add(Vect2 pV)
        {
            x += pV.x;
            y += pV.y;
        }

        /// <summary>
        /// Adds the specified instance to this instance.
        /// </summary>
        /// <param name="pV">The Vect2 to add to this instance.</param>
        public void Add(ref Vect2 pV)
        {
            x += pV.x;
            y += pV.y;
        }

        /// <summary>
        /// Subtracts the specified instance from this instance.
        /// </summary>
        /// <param name="pV">The Vect2 to subtract from this instance.</param>
        public void Sub(Vect2 pV)
        {
            x -= pV.x;
            y -= pV.y;
        }

        /// <summary>
        /// Subtracts the specified instance from this instance.
        /// </summary>
        /// <param name="pV">The Vect2 to subtract from this instance.</param>
        public void Sub(ref Vect2 pV)
        {
            x -= pV.x;
            y -= pV.y;
        }

        /// <summary>
        /// Adds the specified instances together and returns the result.
        /// </summary>
        /// <param name="pT">The amount to add to this instance.</param>
        public void Add(double pT)
        {
            x += pT;
            y += pT;
        }

        /// <summary>
        /// Subtracts the specified instances together and returns the result.
        /// </summary>
        /// <param name="pT">The amount to subtract from this instance.</param>
        public void Sub(double pT)
        {
            x -= pT;
            y -= pT;
        }

        /// <summary>
        /// Scales the specified instance by a scalar.
        /// </summary>
        /// <param name="pT">The amount to scale this instance.</param>
        public void Scale(double pT)
        {
            x *= pT;
            y *= pT;
        }

        /// <summary>
        /// Negates vector
        /// </summary>
        public void Negate()
        {
            x *= -1.0;
            y *= -1.0;
        }

        /// <summary>
        /// Scales this instance to a unit vector - in-place.
        /// </summary>
        public void NormalizeInplace()
        {
            // Unlike Normalize(), there is no length check, so a zero vector ends up with NaN
            // components.
            var n = Math.Sqrt(x * x + y * y);
            n = 1.0 / n;
            x *= n;
            y *= n;
        }

        /// <summary>
        /// Scales this instance to a unit vector.
        /// </summary>
        public void Normalize()
        {
            double n = Math.Sqrt(x * x + y * y);
            // A length within the default tolerance of zero leaves the vector as it is, so the
            // result does not always have unit length.
            if (!ApproximateComparer.Default.IsZero(n))
            {
                n = 1.0 / n;
                x *= n;
                y *= n;
            }
        }

        /// <summary>
        /// Rotates <see cref="Vect2"/> on the XY plain, in the counter-clockwise direction - in-place
        /// </summary>
        public void Rotate(double angle)
        {
            // x is overwritten before y is computed, so its old value is kept for the second
            // formula.
            double xOld = x;
            var c = Math.Cos(angle);
            var s = Math.Sin(angle);
            x = c * x - s * y;
            y = s * xOld + c * y;
        }

        /// <summary>
        /// Rotates <see cref="Vect2"/> on the XY plain, in the counter-clockwise direction - in-place
        /// </summary>
        public void Rotate(double angle, Vect2 offset)
        {
            // Shifts so the offset becomes the origin, rotates about it, then shifts back.
            x -= offset.x;
            y -= offset.y;
            Rotate(angle);
            x += offset.x;
            y += offset.y;
        }

        public Vect2 Mirror(Axis axis)
        {
            switch (axis)
            {
                case Axis.X:
                    // Axis.X reflects across the x-axis by negating y; Axis.Y negates x.
                    return new Vect2(x, -y);
                case Axis.Y:
                    return new Vect2(-x, y);
                default:
                    throw new ArgumentOutOfRangeException(nameof(axis), axis, null);
            }
        }

        public Vect2 Mirror(Vect2 axis)
        {
            // axis is a copy, so normalizing it leaves the caller's value alone. The reflection is
            // twice the projection onto the axis minus the vector. Example: axis (1,1) and this
            // (1,0) give projection (0.5,0.5) and result (0,1).
            axis.Normalize();
            Vect2 mp = axis * Vect2.Dot(axis, this);
            return 2.0 * mp - this;
        }

        public double GetCoord(Axis axis)
        {
            // Any value other than Axis.X returns y.
            return axis == Axis.X ? x : y;
        }

        public double CoordOnAxis(Orientation axisOrientation)
        {
            // Any orientation other than Horizontal returns y.
            return axisOrientation == Orientation.Horizontal ? x : y;
        }

        /// <summary>
        /// Example: (1,0) becomes (0,-1).
        /// </summary>
        public Vect2 RotateClockwise90()
        {
            return new Vect2(y, -x);
        }

        /// <summary>
        /// Example: (1,0) becomes (0,1).
        /// </summary>
        public Vect2 RotateCounterClockwise90()
        {
            return new Vect2(-y, x);
        }

        public bool IsParallelTo(Vect2 other, ref ApproximateComparer apx)
        {
            // The tolerance applies to the raw cross product, which grows with both lengths. Long
            // vectors therefore need a smaller angle between them to count as parallel.
            return apx.IsZero(Cross(ref this, ref other));
        }

        public bool IsParallelTo(Vect2 other)
        {
            return IsParallelTo(other, ref ApproximateComparer.Default);
        }

        public bool IsPerpendicularTo(Vect2 other, ref ApproximateComparer apx)
        {
            // As in IsParallelTo, the tolerance applies to the unscaled dot product.
            return apx.IsZero(Vect2.Dot(this, other));
        }

        public bool IsPerpendicularTo(Vect2 other)
        {
            return IsPerpendicularTo(other, ref ApproximateComparer.Default);
        }

        #region Factory

        /// <summary>
        /// Projects a point to a line
        /// </summary>
        /// <param name="line">The line to project to.</param>
        public Vect2 ProjectToLine(LineBase2 line)
        {
            return ProjectToLine(this, line);
        }

        public string ToRubyString()
        {
            return String.Format(CultureInfo.InvariantCulture,
                "[{0},{1}]",
                x, y);
        }

        public double[] ToArray()
        {
            return new double[] { x, y };
        }

        #endregion

        #region Operators

        /// <summary>
        /// Adds two vectors.
        /// </summary>
        /// <param name="v1">The first instance.</param>
        /// <param name="v2">The second instance.</param>
        /// <returns>The result of the addition.</returns>
        public static Vect2 operator +(Vect2 v1, Vect2 v2)
        {
            return new Vect2(v1.x + v2.x, v1.y + v2.y);
        }

        /// <summary>
        /// Subtracts two vectors.
        /// </summary>
        /// <param name="v1">The first instance.</param>
        /// <param name="v2">The second instance.</param>
        /// <returns>The result of the subtraction.</returns>
        public static Vect2 operator -(Vect2 v1, Vect2 v2)
        {
            return new Vect2(v1.x - v2.x, v1.y - v2.y);
        }

        /// <summary>
        /// Clones an instance of Vect2 struct.
        /// </summary>
        /// <param name="v">The left operand.</param>
        /// <returns>The result of the clone.</returns>
        public static Vect2 operator +(Vect2 v)
        {
            return new Vect2(v.x, v.y);
        }

        /// <summary>
        /// Negates an instance of Vect2 struct (-v).
        /// </summary>
        /// <param name="v">The operand.</param>
        /// <returns>The result of the negation.</returns>
        public static Vect2 operator -(Vect2 v)
        {
            return new Vect2(-v.x, -v.y);
        }

        /// <summary>
        /// Multiplies an instance by a scalar.
        /// </summary>
        /// <param name="v">The left operand.</param>
        /// <param name="s">The right operand.</param>
        /// <returns>The result of the multiplication.</returns>
        public static Vect2 operator *(Vect2 v, double s)
        {
            return new Vect2(v.x * s, v.y * s);
        }

        /// <summary>
        /// Multiplies an instance by a scalar.
        /// </summary>
        /// <param name="s">The left operand.</param>
        /// <param name="v">The right operand.</param>
        /// <returns>The result of the multiplication.</returns>
        public static Vect2 operator *(double s, Vect2 v)
        {
            return new Vect2(v.x * s, v.y * s);
        }

        /// <summary>
        /// Computes the dot product of two vectors.
        /// </summary>
        /// <param name="v1">Left operand.</param>
        /// <param name="v2">Right operand.</param>
        /// <returns>Result of multiplication.</returns>
        public static double operator *(Vect2 v1, Vect2 v2)
        {
            return v1.x * v2.x + v1.y * v2.y;
        }

        /// <summary>
        /// Divides an instance by a scalar.
        /// </summary>
        /// <param name="v">The left operand.</param>
        /// <param name="t">The right operand.</param>
        /// <returns>The result of the division.</returns>
        public static Vect2 operator /(Vect2 v, double t)
        {
            // Multiplies by the reciprocal. t = 0 gives infinite components, or NaN for a zero
            // component.
            double s = 1.0 / t;
            return new Vect2(v.x * s, v.y * s);
        }

        /// <summary>
        /// Compares 2 vectors using approximate equals.
        /// </summary>
        /// <see cref="ApproximateEquals(Vect2)"/>
        /// <param name="v1">Left operand.</param>
        /// <param name="v2">Right operand.</param>
        /// <returns>True if v1 is approximately equal to v2; false otherwise.</returns>
        public static bool operator ==(Vect2 v1, Vect2 v2)
        {
            // Uses ApproximateComparer.Default, so this is not the same test as Equals.
            return v1.ApproximateEquals(v2);
        }

        /// <summary>
        /// Compares 2 vectors using approximate equals.
        /// </summary>
        /// <param name="v1">Left operand.</param>
        /// <param name="v2">Right operand.</param>
        /// <returns>True if v1 is not approximately equal to v2; false otherwise.</returns>
        public static bool operator !=(Vect2 v1, Vect2 v2)
        {
            return !(v1 == v2);
        }

        #endregion

        #region Static

        #region Rotating and angles

        /// <summary>
        /// Rotates <see cref="Vect2"/> v on the XY plain, in the counter-clockwise direction
        /// </summary>
        /// <param name="v">The vector to rotate</param>
        /// <param name="angle">The angle</param>
        public static Vect2 Rotate(Vect2 v, double angle)
        {
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            return new Vect2(c * v.x - s * v.y, s * v.x + c * v.y);
        }

        /// <summary>
        /// Rotates <see cref="Vect2"/> v around the point o, in the counter-clockwise direction
        /// </summary>
        /// <param name="v">The vector to rotate</param>
        /// <param name="o">The center of the rotation</param>
        /// <param name="angle">The angle</param>
        public static Vect2 Rotate(Vect2 v, Vect2 o, double angle) { return o + Rotate(v - o, angle); }

        /// <summary>
        /// Rotates <see cref="Vect2"/> v on the XY plain, in the counter-clockwise direction
        /// </summary>
        /// <param name="v">The vector to rotate</param>
        public static Vect2 RotateCounterClockwise90(Vect2 v) { return new Vect2(-v.y, v.x); }

        /// <summary>
        /// Returns location vector taken from the inverse given vector
        /// </summary>
        public static Vect2 GetInverse(Vect2 v) { return new Vect2(1.0 / v.x, 1.0 / v.y); }

        /// <summary>
        /// gets the length of a location vector
        /// </summary>
        public static double GetLength(Vect2 v) { return Math.Sqrt(v.x * v.x + v.y * v.y); }

        /// <summary>
        /// Atan2 returns a value in (-Pi, Pi], and adding 2*Pi to negatives maps it to [0, 2*Pi).
        /// Example: (0,-1) gives -Pi/2, returned as 3*Pi/2. The zero vector gives 0.
        /// </summary>
        public static double GetAngle(Vect2 v)
        {
            double a = Math.Atan2(v.y, v.x);
            if (a < 0.0) a += BaseMath.TwoPI;
            return a;
        }

        #endregion

        #region Distances

        /// <summary>
        /// Calculates the distance between two location vectors
        /// </summary>
        /// <param name="v1">From vector</param>
        /// <param name="v2">To vector</param>
        public static double Distance(Vect2 v1, Vect2 v2)
        {
            double dx = v2.x - v1.x; double dy = v2.y - v1.y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Calculates the distance between two location vectors
        /// </summary>
        /// <param name="v1">From vector</param>
        /// <param name="v2">To vector</param>
        public static double Distance(ref Vect2 v1, ref Vect2 v2)
        {
            double dx = v2.x - v1.x; double dy = v2.y - v1.y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double SquaredDistance(Vect2 v1, Vect2 v2)
        {
            double dx = v2.x - v1.x; double dy = v2.y - v1.y;
            return dx * dx + dy * dy;
        }

        public static double SquaredDistance(ref Vect2 v1, ref Vect2 v2)
        {
            double dx = v2.x - v1.x; double dy = v2.y - v1.y;
            return dx * dx + dy * dy;
        }

        #endregion

        public static Vect2 Normalize(Vect2 v)
        {
            var n = Math.Sqrt(v.x * v.x + v.y * v.y);

            // A near-zero vector is returned unchanged rather than scaled to NaN or very large
            // values.
            if (!ApproximateComparer.Default.IsZero(n))
            {
                n = 1.0 / n;
                return new Vect2(v.x * n, v.y * n);
            }

            return v;
        }

        public static double Cross(Vect2 v1, Vect2 v2) { return v1.x * v2.y - v1.y * v2.x; }

        public static double Cross(ref Vect2 v1, ref Vect2 v2) { return v1.x * v2.y - v1.y * v2.x; }

        public static double Cross(Vect2 a, Vect2 b, ref ApproximateComparer apx) { return apx.MulDiff(a.x, a.y, b.x, b.y); }

        public static double Dot(Vect2 a, Vect2 b) { return a.x * b.x + a.y * b.y; }

        public static double Dot(Vect2 a, Vect2 b, ref ApproximateComparer apx) { return apx.MulSum(a.x, b.x, a.y, b.y); }

        /// <summary>
        /// Calculates the angle 'theta' between 2 vectors
        /// the angle between vectors : cosTheta = Dot(v1,v2) / (v1.Length() * v2.Length())
        /// <see href="http://www.gamedev.net/reference/programming/features/vec2d/"/>
        /// </summary>
        /// <param name="v1">The first vector.</param>
        /// <param name="v2">The second vector.</param>
        /// <returns>The angle (in radians) in the range [0, Pi].</returns>
        public static double EnclosingAngle(Vect2 v1, Vect2 v2)
        {
            // One square root of the product of squared lengths equals the product of the two
            // lengths. A zero-length operand makes the denominator 0 and the result NaN.
            return Math.Acos(v1 * v2 / Math.Sqrt(v1.LengthSquared * v2.LengthSquared));
        }

        public static double EnclosingAngleCounterClockwise(Vect2 from, Vect2 to)
        {
            // Counterclockwise sweep from 'from' to 'to', in [0, 2*Pi). Example: from angle 3*Pi/2
            // to angle Pi/2 gives -Pi, wrapped to Pi.
            double a = GetAngle(to) - GetAngle(from);
            if (a < 0.0) a += BaseMath.TwoPI;
            return a;
        }


        /// <summary>
        /// Transform a vector by the given <see cref="Matrix3x3"/>
        /// </summary>
        /// <param name="v">The source vector</param>
        /// <param name="m">The transform matrix</param>
        /// <returns>A new <see cref="Vect2"/> that is the result of the transformation</returns>
        public static Vect2 Transform(Vect2 v, Matrix3x3 m) { return m.HomogeneTransform(v); }

        /// <summary>
        /// Transform a vector by the given <see cref="Matrix3x3"/>
        /// </summary>
        /// <param name="v">The source vector</param>
        /// <param name="m">The transform matrix</param>
        /// <returns>A new <see cref="Vect2"/> that is the result of the transformation</returns>
        public static Vect2 Transform(Vect2 v, ref Matrix3x3 m) { return m.HomogeneTransform(v); }

        /// <summary>
        /// The expression is Cross(checkedVect, baseVect), which is negative when checkedVect lies
        /// counterclockwise of baseVect. Example: base (1,0) and checked (0,1) give -1, so IsLeft
        /// is true. Collinear vectors are neither left nor right.
        /// </summary>
        public static bool IsLeft(Vect2 checkedVect, Vect2 baseVect) { return checkedVect.x * baseVect.y - baseVect.x * checkedVect.y < 0; }

        public static bool IsLeft(ref Vect2 checkedVect, ref Vect2 baseVect) { return checkedVect.x * baseVect.y - baseVect.x * checkedVect.y < 0; }

        public static bool IsRight(Vect2 checkedVect, Vect2 baseVect) { return checkedVect.x * baseVect.y - baseVect.x * checkedVect.y > 0; }

        public static bool IsRight(ref Vect2 checkedVect, ref Vect2 baseVect) { return checkedVect.x * baseVect.y - baseVect.x * checkedVect.y > 0; }

        public static bool IsOnSideExclusive(ref Vect2 checkedVect, ref Vect2 baseVect, Side side, ref ApproximateComparer apx)
        {
            // Same expression as in IsLeft. Side.Left accepts it only when it is negative beyond
            // tolerance, and any other side only when it is positive beyond tolerance. Example:
            // base (1,0) and checked (0,-1) give 1.
            double c = checkedVect.x * baseVect.y - baseVect.x * checkedVect.y;
            return side == Side.Left ? apx.IsNegative(c) : apx.IsPositive(c);
        }

        public static bool IsOnSideInclusive(ref Vect2 checkedVect, ref Vect2 baseVect, Side side, ref ApproximateComparer apx)
        {
            // Inclusive variant: a value within tolerance of zero satisfies either side.
            double c = checkedVect.x * baseVect.y - baseVect.x * checkedVect.y;
            return side == Side.Left ? apx.IsNegativeOrZero(c) : apx.IsPositiveOrZero(c);
        }

        #endregion

        #region ----- AABB -----

        /// <summary>
        /// Returns a new array; the input array is not changed.
        /// </summary>
        public static Vect2[] OffsetAll(Vect2[] points, Vect2 d)
        {
            Vect2[] ret = new Vect2[points.Length];
            for (int i = 0; i < points.Length; i++)
                ret[i] = points[i] + d;
            return ret;
        }

        public static Vect2 MinCoords(Vect2 p1, Vect2 p2)
        {
            // A comparison involving NaN is false, so when either component is NaN the one from p2
            // is taken.
            return new Vect2 { x = p1.x < p2.x ? p1.x : p2.x, y = p1.y < p2.y ? p1.y : p2.y };
        }

        public static Vect2 MaxCoords(Vect2 p1, Vect2 p2)
        {
            return new Vect2 { x = p1.x > p2.x ? p1.x : p2.x, y = p1.y > p2.y ? p1.y : p2.y };
        }

        public static Vect2 MinCoords(IEnumerable<Vect2> pVertices)
        {
            // The first element seeds both components, because the non-short-circuit | puts the
            // first flag in each test. An empty sequence returns (0,0). Example: (3,5) and (1,7)
            // give (1,5).
            Vect2 min = new Vect2();
            bool first = true;
            foreach (var vertex in pVertices)
            {
                if (vertex.x < min.x | first) min.x = vertex.x;
                if (vertex.y < min.y | first) min.y = vertex.y;
                first = false;
            }
            return min;
        }

        public static Vect2 MaxCoords(IEnumerable<Vect2> pVertices)
        {
            // Seeded the same way as MinCoords; an empty sequence returns (0,0).
            Vect2 max = new Vect2();
            bool first = true;
            foreach (var vertex in pVertices)
            {
                if (vertex.x > max.x | first) max.x = vertex.x;
                if (vertex.y > max.y | first) max.y = vertex.y;
                first = false;
            }
            return max;
        }
        #endregion

        public static List<Vect2> SortOnLine(Vect2 pLineStart, Vect2 pLineEnd, IEnumerable<Vect2> pPoints)
        {
            // Normalized so that t is the distance from pLineStart along the line.
            Vect2 v = Vect2.Normalize(pLineEnd - pLineStart);
            Vect2 o = pLineStart;
            return SortOnLine(pPoints, v, o);
        }

        public static List<Vect2> SortOnLine(Line2 pLine, IEnumerable<Vect2> pPoints)
        {
            // DirectionVector is copied into v, so Normalize does not change the line.
            Vect2 v = pLine.DirectionVector; v.Normalize();
            Vect2 o = pLine.GetAPoint();
            return SortOnLine(pPoints, v, o);
        }

        /// <summary>
        /// Sorts a set of points lying on a line, in increasing order along the axis on which the first two points differ most.
        /// </summary>
        /// <param name="points">The position vectors of the points lying on the line.</param>
        /// <returns>A Vect2[] array of sorted points in ascending order.</returns>
        public static Vect2[] SortOnLine(params Vect2[] points)
        {
            // Test in which axes the two repsective Vect2 are farthest away from each other.
            // The further the vectors, the more precision will be lost while sorting
            // We'll sort along the major axis (there the precision is highest).
            double xDist = System.Math.Abs(points[0].x - points[1].x);
            // Needs at least two points. On a tie the y coordinates are used as keys.
            double yDist = System.Math.Abs(points[0].y - points[1].y);

            double[] keys = new double[points.Length];

            if (xDist > yDist)
            {
                for (int i = 0; i < points.Length; i++)
                    keys[i] = points[i].x;
            }
            else
            {
                for (int i = 0; i < points.Length; i++)
                    keys[i] = points[i].y;
            }

            // Sorts the caller's array in place by the chosen keys and returns that same array.
            Array.Sort(keys, points);

            return points;
        }

        /// <summary>
        /// Each point becomes a parameter t along v from o, computed from the dominant component of
        /// v only; on a tie y is used. The output is o + v*t, so a point off the line is replaced
        /// by the line point sharing that coordinate. Example: o (0,0), v (1,0) and point (2,5)
        /// give t = 2 and (2,0). Duplicates are kept.
        /// </summary>
        private static List<Vect2> SortOnLine(IEnumerable<Vect2> pPoints, Vect2 v, Vect2 o)
        {
            List<double> ts = new List<double>();
            if (Math.Abs(v.x) > Math.Abs(v.y))
                ts.AddRange(pPoints.Select(point => (point.x - o.x) / v.x));
            else
                ts.AddRange(pPoints.Select(point => (point.y - o.y) / v.y));
            ts.Sort();
            return ts.Select(t => o + (v * t)).ToList();
        }

        /// <summary>
        /// Projects a point to a line
        /// </summary>
        /// <param name="point">The point to project.</param>
        /// <param name="line">The line to project to.</param>
        public static Vect2 ProjectToLine(Vect2 point, LineBase2 line)
        {
            var o = line.GetAPoint();
            // Operators bind left to right here. The unit direction times (point - o) is a dot
            // product, a double, which then scales the unit direction again. The result is o plus
            // the projection of (point - o) onto the line. Example: o (0,0), direction (2,0) and
            // point (3,4) give 3 * (1,0), i.e. (3,0).
            return o + line.DirectionVector.Normalized * (point - o) * line.DirectionVector.Normalized;
        }

        /// <summary>
        /// Calculates a vector between the start and end vectors, interpolated by the percent the value.
        /// </summary>
        /// <param name="start">Start Vect2.</param>
        /// <param name="end">End Vect2.</param>
        /// <param name="amount">Value between 0.0 and 1.0 indicating the percent of the interpolation.</param>
        /// <returns>A vector between the start and end vectors.</returns>
        public static Vect2 Lerp(Vect2 start, Vect2 end, double amount)
        {
            return Lerp(ref start, ref end, amount);
        }

        /// <summary>
        /// Calculates a vector between the start and end vectors, interpolated by the percent the value.
        /// </summary>
        /// <param name="start">Start Vect2.</param>
        /// <param name="end">End Vect2.</param>
        /// <param name="amount">Value between 0.0 and 1.0 indicating the percent of the interpolation.</param>
        /// <returns>A vector between the start and end vectors.</returns>
        public static Vect2 Lerp(ref Vect2 start, ref Vect2 end, double amount)
        {
            // amount is not clamped, so values outside [0,1] extrapolate beyond start or end.
            double complement = 1.0 - amount;
            return new Vect2(start.x * complement + end.x * amount, start.y * complement + end.y * amount);
        }

        /// <summary>
        /// Half of the displacement from start to end, not the midpoint. Example: start (2,2) and
        /// end (6,4) give (2,1), while MiddleBetween gives (4,3).
        /// </summary>
        public static Vect2 HalfwayVector(Vect2 start, Vect2 end) { return new Vect2((end.x - start.x) * 0.5, (end.y - start.y) * 0.5); }

        public static Vect2 MiddleBetween(Vect2 start, Vect2 end) { return Vect2.Lerp(ref start, ref end, .5); }

        /// <summary>
        /// When |x| equals |y|, Y is reported.
        /// </summary>
        public Axis MajorAxis => Math.Abs(x) > Math.Abs(y) ? Axis.X : Axis.Y;

        #region IVector Members

        public static explicit operator Vect2(Size size)
        {
            return new Vect2(size.Width, size.Height);
        }

        public static explicit operator Size(Vect2 v)
        {
            // Adds 0.5, then the cast truncates toward zero. Examples: 2.5 gives 3 and 2.4 gives
            // 2, but -1.7 gives -1.
            return new Size((int)(v.x + 0.5), (int)(v.y + 0.5));
        }

        int IVector.DimensionCount
        {
            get { return 2; }
        }

        double IVector.SquaredDistanceTo(IVector other)
        {
            // other is unboxed, so an IVector that is not a boxed Vect2 throws
            // InvalidCastException.
            return SquaredDistance(this, (Vect2)other);
        }

        double IVector.GetCoord(int idx)
        {
            // Any index other than 0 reads y.
            return idx == 0 ? x : y;
        }

        void IVector.SetCoord(int idx, double value)
        {
            // Any index other than 0 writes y.
            if (idx == 0) x = value;
            else y = value;
        }

        double IVector.X => x;

        double IVector.Y => y;

        /// <summary>
        /// Through IVector a Vect2 reports Z as 0 and W as 1.
        /// </summary>
        double IVector.Z => 0;

        double IVector.W => 1;

        #endregion
    }
}
