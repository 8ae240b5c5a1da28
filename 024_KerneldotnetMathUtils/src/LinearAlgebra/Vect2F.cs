using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Kernel.dotnet.MathUtils.Geometry;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// Clase base para manejar puntos y vectores 2D con precisión simple.
    /// </summary>
    [Serializable]
    public struct Vect2F : IComparable<Vect2F>, IEquatable<Vect2F>, IApproximateEquatableF<Vect2F>, IVector
    {
        public static readonly Vect2F Zero = new Vect2F(0.0f, 0.0f);
        public static readonly Vect2F UnitX = new Vect2F(1f, 0f);
        public static readonly Vect2F UnitY = new Vect2F(0f, 1f);
        public static readonly Vect2F One = new Vect2F(1f);

        public static readonly Vect2F NaN = new Vect2F(float.NaN, float.NaN);
        public static readonly Vect2F PositiveInfinities = new Vect2F(float.PositiveInfinity, float.PositiveInfinity);
        public static readonly Vect2F NegativeInfinities = new Vect2F(float.NegativeInfinity, float.NegativeInfinity);

        public float x;
        public float y;

        public Vect2F Normalized
        {
            get
            {
                // No zero check is made, so a zero vector gives NaN components; use Normalize()
                // when a zero vector is possible.
                float nc = 1.0f / MathX.Sqrt(x * x + y * y);
                return new Vect2F(x * nc, y * nc);
            }
        }

        public Vect2F Inverse { get { return GetInverse(this); } }

        public float Length { get { return GetLength(this); } }
        public float LengthSquared { get { return x * x + y * y; } }
        public float Angle { get { return GetAngle(this); } }

        public static Vect2F NaNValues { get { return new Vect2F(float.NaN, float.NaN); } }
        public static Vect2F MaxValues { get { return new Vect2F(float.MaxValue, float.MaxValue); } }
        public static Vect2F MinValues { get { return new Vect2F(float.MinValue, float.MinValue); } }

        public bool IsInvalid { get { return float.IsNaN(x) || float.IsNaN(y); } }
        public bool IsInfinite { get { return float.IsInfinity(x) || float.IsInfinity(y); } }

        public Axis MajorAxis
        {
            get
            {
                var absX = Math.Abs(x);
                var absY = Math.Abs(y);
                // A tie, including the zero vector, reports Y; X is returned only when |x| is
                // strictly larger.
                return !(absX > absY) ? Axis.Y : Axis.X;
            }
        }

        public Vect2F(IVector vector) { x = (float)vector.X; y = (float)vector.Y; }
        public Vect2F(float uniformValue) { x = uniformValue; y = uniformValue; }
        public Vect2F(float x, float y) { this.x = x; this.y = y; }
        public Vect2F(double x, double y) { this.x = (float)x; this.y = (float)y; }
        public Vect2F(Vect2 v) { x = (float)v.x; y = (float)v.y; }

        /// <summary>
        /// Crea un vector en la dirección dada y respecto del otro eje cero
        /// </summary>
        public static Vect2F CreateOnAxis(Orientation orientation, float coord)
        {
            return orientation == Orientation.Vertical
                ? new Vect2F(0f, coord)
                : new Vect2F(coord, 0f);
        }

        #region Interface comparers

        public override bool Equals(object obj)
        {
            // Only a boxed Vect2F can match, and the comparison is exact rather than
            // tolerance-based.
            return obj is Vect2F && EqualsExactly((Vect2F)obj);
        }

        bool IEquatable<Vect2F>.Equals(Vect2F other) { return EqualsExactly(ref other); }

        [Obsolete("Use EqualsExactly()!")]
        public bool Equals(Vect2F other) { return EqualsExactly(ref other); }

        public bool ApproximateEquals(Vect2F other) { return ApproximateComparerF.Default.Equals(ref this, ref other); }
        public bool ApproximateEquals(ref Vect2F other) { return ApproximateComparerF.Default.Equals(ref this, ref other); }
        public bool ApproximateEquals(Vect2F other, ref ApproximateComparerF apx) { return apx.Equals(ref this, ref other); }
        public bool ApproximateEquals(ref Vect2F other, ref ApproximateComparerF apx) { return apx.Equals(ref this, ref other); }
        public bool EqualsExactly(Vect2F other) { return x == other.x && y == other.y; }
        public bool EqualsExactly(ref Vect2F other) { return x == other.x && y == other.y; }

        #endregion

        #region String conversions
        public override string ToString()
        {
            return ToString(CultureInfo.InvariantCulture);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            // The provider's decimal digits set the comparison tolerance, for example 2 digits
            // gives 10^2 = 100, so eps becomes 0.01.
            var numberFormatInfo = (NumberFormatInfo)formatProvider.GetFormat(typeof(NumberFormatInfo));
            var eps = 0.00001f;
            if (numberFormatInfo != null)
            {
                eps = (float)Math.Pow(10.0, numberFormatInfo.NumberDecimalDigits);
                // An overflowing power of ten falls back to the smallest positive float instead of
                // producing a zero tolerance.
                eps = float.IsNaN(eps) || float.IsInfinity(eps) ? float.Epsilon : 1.0f / eps;
            }
            var approximate = new ApproximateComparerF(eps);
            return string.Format(formatProvider, "({0},{1})", approximate.ToString(x, formatProvider), approximate.ToString(y, formatProvider));
        }

        public static string ToString(IList<Vect2F> vertices)
        {
            var sb = new StringBuilder();
            sb.Append("[");
            for (var i = 0; i < vertices.Count; i++)
            {
                // Each element is appended through its own ToString(), so it uses the invariant
                // culture.
                sb.Append(vertices[i]);
                if (i < vertices.Count - 1) sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }
        #endregion

        public override int GetHashCode()
        {
            // Same folding scheme as Vect4F: swapping x and y usually changes the hash.
            long hsh = 0x000000000000000L;
            hsh ^= x.GetHashCode() + 0x9e3779b9 + (hsh << 6) + (hsh >> 2);
            return (int)(hsh ^ y.GetHashCode() + 0x9e3779b9 + (hsh << 6) + (hsh >> 2));
        }

        public void Add(Vect2F pV)
        {
            x += pV.x;
            y += pV.y;
        }

        public void Add(ref Vect2F pV)
        {
            x += pV.x;
            y += pV.y;
        }

        public void Sub(Vect2F pV)
        {
            x -= pV.x;
            y -= pV.y;
        }

        public void Sub(ref Vect2F pV)
        {
            x -= pV.x;
            y -= pV.y;
        }

        public void Add(float pT)
        {
            x += pT;
            y += pT;
        }

        public void Sub(float pT)
        {
            x -= pT;
            y -= pT;
        }

        public void Scale(float pT)
        {
            x *= pT;
            y *= pT;
        }

        public void Negate()
        {
            x *= -1f;
            y *= -1f;
        }

        public void Normalize()
        {
            float l = MathX.Sqrt(x * x + y * y);
            // A near-zero length leaves the vector as it is rather than producing NaN.
            if (ApproximateComparerF.Default.IsZero(l)) return;
            l = 1.0f / l;
            x *= l;
            y *= l;
        }

        public void Rotate(float angle)
        {
            // x is overwritten before y is computed, so y needs the pre-rotation x kept here.
            float tmp = x;
            float c = MathX.Cos(angle);
            float s = MathX.Sin(angle);
            x = c * x - s * y;
            y = s * tmp + c * y;
        }

        /// <summary>
        /// Rotates about offset rather than the origin by shifting to it, rotating, and shifting
        /// back; the order of these steps is required.
        /// </summary>
        public void Rotate(float angle, Vect2F offset)
        {
            x -= offset.x;
            y -= offset.y;
            this.Rotate(angle);
            x += offset.x;
            y += offset.y;
        }

        /// <summary>
        /// Devuelve el valor actual reflejado a través del eje suministrado (se entiende que son ejes centrados en el cero).
        /// </summary>
        public Vect2F Mirror(Axis axis)
        {
            switch (axis)
            {
                case Axis.X:
                    return new Vect2F(x, -y);
                case Axis.Y:
                    return new Vect2F(-x, y);
                default:
                    throw new ArgumentOutOfRangeException("axis", axis, null);
            }
        }

        /// <summary>
        /// Devuelve el reflejo de hacia dónde apunta el vector sobre el eje dado (va desde cero a la coordenada dada).
        /// </summary>
        public Vect2F Mirror(Vect2F axis)
        {
            // axis is a copy, so normalizing it does not affect the caller. A zero axis stays zero
            // and the result is then -this. Example: axis (2,0) and this (1,1) give a projection
            // of (1,0) and a result of (1,-1).
            axis.Normalize();
            Vect2F projectedVector = axis * Dot(axis, this);
            return 2 * projectedVector - this;
        }

        /// <summary>
        /// Devuelve el componente del vector respecto del eje de la orientación suministrada.
        /// </summary>
        public float CoordOnAxis(Orientation axisOrientation)
        {
            // Any orientation other than Horizontal selects y.
            return axisOrientation == Orientation.Horizontal ? x : y;
        }

        /// <summary>
        /// Devuelve un vector igual al inicial rotado 90 grados en el sentido de las agujas de un reloj.
        /// </summary>
        public Vect2F RotateClockwise90() { return new Vect2F(y, -x); }

        /// <summary>
        /// Devuelve un vector igual al inicial rotado 90 grados en el sentido contrario a las agujas de un reloj.
        /// </summary>
        public Vect2F RotateCounterClockwise90() { return new Vect2F(-y, x); }

        /// <summary>
        /// Devuelve <i>true</i> si los vectores son paralelos (aplica producto vectorial y comprueba si es aprox 0)
        /// </summary>
        public bool IsParallelTo(Vect2F other, ref ApproximateComparerF apx)
        {
            // The cross product scales with both lengths, so the fixed tolerance is stricter for
            // long vectors and looser for short ones; a zero vector counts as parallel to
            // anything.
            return apx.IsZero(Cross(this, other));
        }

        /// <summary>
        /// Devuelve <i>true</i> si los vectores son paralelos (aplica producto vectorial y comprueba si es aprox 0), usando
        /// la precisión por defecto. Approximate comparer.
        /// </summary>
        public bool IsParallelTo(Vect2F other)
        {
            return IsParallelTo(other, ref ApproximateComparerF.Default);
        }

        /// <summary>
        /// Devuelve <i>true</i> si los vectores son perpendiculares (aplica producto escalar y comprueba si es aprox 0)
        /// </summary>
        public bool IsPerpendicularTo(Vect2F other, ref ApproximateComparerF apx)
        {
            // As with IsParallelTo, the tolerance applies to the unnormalized dot product, and a
            // zero vector counts as perpendicular to anything.
            return apx.IsZero(Dot(this, other));
        }

        /// <summary>
        /// Devuelve <i>true</i> si los vectores son perpendiculares (aplica producto escalar y comprueba si es aprox 0),
        /// usando la precisión por defecto. Approximate comparer.
        /// </summary>
        public bool IsPerpendicularTo(Vect2F other)
        {
            return IsPerpendicularTo(other, ref ApproximateComparerF.Default);
        }

        public string ToRubyString() { return string.Format(CultureInfo.InvariantCulture, "[{0},{1}]", x, y); }

        #region Array mapping
        public float[] ToArray() { return new[] {x, y}; }
        #endregion

        #region Operators
        public static Vect2F operator +(Vect2F v1, Vect2F v2) { return new Vect2F(v1.x + v2.x, v1.y + v2.y); }
        public static Vect2F operator -(Vect2F v1, Vect2F v2) { return new Vect2F(v1.x - v2.x, v1.y - v2.y); }
        public static Vect2F operator +(Vect2F v) { return new Vect2F(v.x, v.y); }
        public static Vect2F operator -(Vect2F v) { return new Vect2F(-v.x, -v.y); }
        public static Vect2F operator *(Vect2F v, float s) { return new Vect2F(v.x * s, v.y * s); }
        public static Vect2F operator *(float s, Vect2F v) { return new Vect2F(v.x * s, v.y * s); }
        public static float operator *(Vect2F v1, Vect2F v2) { return v1.x * v2.x + v1.y * v2.y; }
        /// <summary>
        /// There is no zero check, unlike the Vect4F division; t = 0 gives infinite or NaN
        /// components.
        /// </summary>
        public static Vect2F operator /(Vect2F v, float t) { var n = 1.0f / t; return new Vect2F(v.x * n, v.y * n); }
        /// <summary>
        /// == and != compare exactly, with no tolerance.
        /// </summary>
        public static bool operator ==(Vect2F v1, Vect2F v2) { return v1.EqualsExactly(ref v2); }
        public static bool operator !=(Vect2F v1, Vect2F v2) { return !(v1 == v2); }
        #endregion

        public static Vect2F Rotate(Vect2F v, float angle)
        {
            var c = MathX.Cos(angle);
            var s = MathX.Sin(angle);
            return new Vect2F(c * v.x - s * v.y, s * v.x + c * v.y);
        }

        public static Vect2F Rotate(Vect2F v, Vect2F o, float angle)
        {
            // Rotates v about the pivot o; for example, v (2,1) about o (1,1) by pi/2 gives about
            // (1,2).
            return o + Rotate(v - o, angle);
        }

        public static Vect2F RotateCounterClockwise90(Vect2F v)
        {
            return new Vect2F(-v.y, v.x);
        }

        /// <summary>
        /// Devuelve la inversa del vector. Útil para la conversión de una escala.
        /// </summary>
        public static Vect2F GetInverse(Vect2F v) { return new Vect2F(1.0f / v.x, 1.0f / v.y); }
        /// <summary>
        /// Devuelve la magnitud del vector.
        /// </summary>
        public static float GetLength(Vect2F v) { return MathX.Sqrt(v.x * v.x + v.y * v.y); }

        /// <summary>
        /// Devuelve el ángulo que forma el vector respecto del eje horizontal (de 0 a 2Pi).
        /// </summary>
        public static float GetAngle(Vect2F v)
        {
            // Atan2 returns a value in (-pi, pi]; negative results are shifted by 2pi so the angle
            // falls in [0, 2pi). For example, -pi/2 becomes 3pi/2.
            var angle = MathX.Atan2(v.y, v.x);
            if (angle < 0.0f) angle += 6.2831855f;
            return angle;
        }

        /// <summary>
        /// Distancia entre dos vértices
        /// </summary>
        public static float Distance(Vect2F v1, Vect2F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            return MathX.Sqrt(dx * dx + dy * dy);
        }

        public static float Distance(ref Vect2F v1, ref Vect2F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            return MathX.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Distancia al cuadrado entre dos vértices
        /// </summary>
        public static float SquaredDistance(Vect2F v1, Vect2F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            return dx * dx + dy * dy;
        }

        public static float SquaredDistance(ref Vect2F v1, ref Vect2F v2)
        {
            float dx = v2.x - v1.x;
            float dy = v2.y - v1.y;
            return dx * dx + dy * dy;
        }

        /// <summary>
        /// Devuelve un vector igual al suministrado pero normalizado
        /// </summary>
        public static Vect2F Normalize(Vect2F v)
        {
            float l = MathX.Sqrt(v.x * v.x + v.y * v.y);
            if (ApproximateComparerF.Default.IsZero(l)) return v;
            l = 1.0f / l;
            return new Vect2F(v.x * l, v.y * l);
        }

        /// <summary>
        /// Devuelve la coordenada Z del producto vectorial de los dos vectores suministrados.
        /// </summary>
        public static float Cross(Vect2F v1, Vect2F v2)
        {
            return (v1.x * v2.y) - (v1.y * v2.x);
        }

        /// <summary>
        /// Devuelve la coordenada Z del producto vectorial usando el comparador aproximado suministrado.
        /// </summary>
        public static float Cross(Vect2F a, Vect2F b, ref ApproximateComparerF apx)
        {
            return apx.MulDiff(a.x, a.y, b.x, b.y);
        }

        /// <summary>
        /// Devuelve el producto escalar de los dos vectores suministrados
        /// </summary>
        public static float Dot(Vect2F v1, Vect2F v2)
        {
            return v1.x * v2.x + v1.y * v2.y;
        }

        public static float Dot(Vect2F a, Vect2F b, ref ApproximateComparerF apx)
        {
            return apx.MulSum(a.x, b.x, a.y, b.y);
        }

        /// <summary>
        /// Devuelve el menor ángulo que forman los dos vectores (sin ángulo de signo).
        /// </summary>
        public static double EnclosingAngle(Vect2 v1, Vect2 v2)
        {
            // A zero-length vector makes the denominator zero and the result NaN. Rounding can
            // also push the ratio slightly past ±1, which Acos turns into NaN.
            return Math.Acos(v1 * v2 / Math.Sqrt(v1.LengthSquared * v2.LengthSquared));
        }

        /// <summary>
        /// Dado un vector de referencia y otro al que se le aplicará rotación (actuando éste como de referencia también) calcula
        /// el ángulo de giro para el segundo vector para que quede alineado con el primero. Angulo de signo.
        /// </summary>
        public static float EnclosingAngleCounterClockwise(Vect2F from, Vect2F to)
        {
            // The result is in [0, 2pi). For example, from an angle of 3pi/2 to an angle of pi/2
            // the difference is -pi, which becomes pi.
            float angle = GetAngle(to) - GetAngle(from);
            if (angle < 0) angle += 6.2831855f;
            return angle;
        }

        #region Matrices transformations
        /// <summary>
        /// Aplica una proyección homogénea del vector v con la matriz suministrada (perspectiva).
        /// </summary>
        public static Vect2F Transform(Vect2F v, Matrix3F m) { return m.HomogeneTransform(v); }
        /// <summary>
        /// Aplica una proyección homogénea del vector v con la matriz suministrada (perspectiva).
        /// </summary>
        public static Vect2F Transform(Vect2F v, ref Matrix3F m) { return m.HomogeneTransform(v); }
        #endregion

        /// <summary>
        /// True when the cross product of pTest and pRef is negative; for example, pTest (0,1) and
        /// pRef (1,0) give -1. Collinear vectors are neither left nor right.
        /// </summary>
        public static bool IsLeft(Vect2F pTest, Vect2F pRef) { return (pTest.x * pRef.y) - (pRef.x * pTest.y) < 0; }
        public static bool IsRight(Vect2F pTest, Vect2F pRef) { return (pTest.x * pRef.y) - (pRef.x * pTest.y) > 0; }


        public static Vect2F[] OffsetAll(Vect2F[] points, Vect2F d)
        {
            var offsetted = new Vect2F[points.Length];
            for (int i = 0; i < points.Length; i++) offsetted[i] = points[i] + d;
            return offsetted;
        }

        public static Vect2F MinCoords(Vect2F p1, Vect2F p2)
        {
            return new Vect2F(p1.x < p2.x ? p1.x : p2.x, p1.y < p2.y ? p1.y : p2.y);
        }

        public static Vect2F MaxCoords(Vect2F p1, Vect2F p2)
        {
            return new Vect2F(p1.x > p2.x ? p1.x : p2.x, p1.y > p2.y ? p1.y : p2.y);
        }

        /// <summary>
        /// The first element seeds both components through the non-short-circuit "| first" test; an
        /// empty sequence returns (0,0).
        /// </summary>
        public static Vect2F MinCoords(IEnumerable<Vect2F> pVertices)
        {
            var min = new Vect2F();
            var first = true;
            foreach (Vect2F v in pVertices)
            {
                if (v.x < min.x | first) min.x = v.x;
                if (v.y < min.y | first) min.y = v.y;
                first = false;
            }
            return min;
        }

        /// <summary>
        /// As in MinCoords, an empty sequence returns (0,0) rather than an extreme value.
        /// </summary>
        public static Vect2F MaxCoords(IEnumerable<Vect2F> pVertices)
        {
            var max = new Vect2F();
            var first = true;
            foreach (Vect2F v in pVertices)
            {
                if (v.x > max.x | first) max.x = v.x;
                if (v.y > max.y | first) max.y = v.y;
                first = false;
            }
            return max;
        }

        public static Vect2F Lerp(Vect2F start, Vect2F end, float amount)
        {
            var oneMinAmo = 1f - amount;
            return new Vect2F(start.x * oneMinAmo + end.x * amount, start.y * oneMinAmo + end.y * amount);
        }

        public static Vect2F Lerp(ref Vect2F start, ref Vect2F end, float amount)
        {
            var oneMinAmo = 1f - amount;
            return new Vect2F(start.x * oneMinAmo + end.x * amount, start.y * oneMinAmo + end.y * amount);
        }

        /// <summary>
        /// This returns half the difference, not the midpoint. For start (2,2) and end (4,6) it
        /// gives (1,2), whereas MiddleBetween gives (3,4).
        /// </summary>
        public static Vect2F HalfwayVector(Vect2F start, Vect2F end)
        {
            return new Vect2F((end.x - start.x) * 0.5f, (end.y - start.y) * 0.5f);
        }

        public static Vect2F MiddleBetween(Vect2F start, Vect2F end)
        {
            return Lerp(ref start, ref end, 0.5f);
        }

        #region IVector interface implementation
        int IVector.DimensionCount { get { return 2; } }

        double IVector.SquaredDistanceTo(IVector other)
        {
            // The cast unboxes, so an IVector that is not a Vect2F throws InvalidCastException.
            return SquaredDistance(this, (Vect2F)other);
        }

        double IVector.GetCoord(int idx)
        {
            // Any index other than 0 reads y.
            return idx == 0 ? x : y;
        }

        void IVector.SetCoord(int idx, double value)
        {
            if (idx == 0) x = (float)value;
            else y = (float)value;
        }
        #endregion

        #region IVector members implementation

        double IVector.X { get { return x; } }
        double IVector.Y { get { return y; } }
        /// <summary>
        /// Through IVector the vector appears as a point with z 0 and homogeneous w 1.
        /// </summary>
        double IVector.Z { get { return 0; } }
        double IVector.W { get { return 1; } }

        #endregion

        #region Implicit conversions

        public static implicit operator Vect2F(Vect2 v)
        {
            return new Vect2F((float)v.x, (float)v.y);
        }

        public static implicit operator Vect2(Vect2F v)
        {
            return new Vect2(v.x, v.y);
        }

        #endregion

        #region Array maping

        public static Vect2F[] ToVect2FArray(Vect2[] vertices)
        {
            var ret = new Vect2F[vertices.Length];
            for (int i = 0; i < vertices.Length; i++) ret[i] = vertices[i];
            return ret;
        }

        public static Vect2[] ToVect2Array(Vect2F[] verticesF)
        {
            var ret = new Vect2[verticesF.Length];
            for (int i = 0; i < verticesF.Length; i++) ret[i] = verticesF[i];
            return ret;
        }

        #endregion

        /// <summary>
        /// Sorts by y first and uses x only to break ties, so (5,1) comes before (0,2).
        /// </summary>
        public int CompareTo(Vect2F other)
        {
            var res = y.CompareTo(other.y);
            return res == 0 ? x.CompareTo(other.x) : res;
        }
    }
}
