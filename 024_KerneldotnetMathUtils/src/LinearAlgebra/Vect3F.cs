/*
 * Single-precision 3D vector used in two ways. Instance methods such as Add, Scale, Normalize and
 * Rotate change the fields of the variable they are called on. Static helpers and operators return
 * new vectors instead. Exact comparison backs Equals and ==, while the approximate, parallel,
 * perpendicular and normal tests defer to an ApproximateComparerF. Conversions with the
 * double-based Vect3 narrow through float casts, and the IVector members expose coordinates as
 * doubles.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

#endregion

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
  /// <summary>3-dimensional vector.</summary>
  [Serializable]
  public partial struct Vect3F : IEquatable<Vect3F>, IApproximateEquatableF<Vect3F>, IVector
  {
    /// <summary>
    /// Public mutable fields; since this is a struct, calling an in-place method on a copy, such as
    /// a list element, leaves the stored value unchanged.
    /// </summary>
    public float x, y, z;

    /// <summary>
    /// The swizzle setters write only the two named coordinates and leave the third untouched.
    /// </summary>
    public Vect2F YZ { get { return new Vect2F(y, z); } set { y = value.x; z = value.y; } }
    public Vect2F XZ { get { return new Vect2F(x, z); } set { x = value.x; z = value.y; } }
    public Vect2F XY { get { return new Vect2F(x, y); } set { x = value.x; y = value.y; } }

    public float LengthSquared { get { return x * x + y * y + z * z; } }

    public float Length { get { return MathX.Sqrt(x * x + y * y + z * z); } }

    public Vect3F Normalized
    {
      get
      {
        // Divides once and multiplies, so a zero vector gives 1/0 = infinity and then NaN
        // coordinates rather than an exception.
        float len = 1.0f / Length;
        return new Vect3F(x * len, y * len, z * len);
      }
    }

    public float MaxCoordinate
    {
      get
      {
        // Ties fall through to Math.Max(y, z): for (5, 5, 1), x is not strictly greater, yet the
        // result is still 5.
        if (x > y && x > z) return x;
        return Math.Max(y, z);
      }
    }

    public float MinCoordinate
    {
      get
      {
        if (x < y && x < z) return x;
        return Math.Min(y, z);
      }
    }

    /// <summary>
    /// Checks if values of all coordinates are finite numbers (i.e. all coordinates are neither infinities nor NaN).
    /// </summary>
    public bool IsFinite
    {
      get
      {
        return !float.IsInfinity(x) && !float.IsInfinity(y) && !float.IsInfinity(z) && !float.IsNaN(x) && !float.IsNaN(y) && !float.IsNaN(z);
      }
    }

    public Axis MajorAxis
    {
      get
      {
        // Compares absolute values, and Z never wins a tie: (3, -3, 1) gives Y, (2, 0, 2) gives X
        // and (0, 2, 2) gives Y.
        return Math.Abs(x) > Math.Abs(y) ? (Math.Abs(z) > Math.Abs(x) ? Axis.Z : Axis.X) : (Math.Abs(z) > Math.Abs(y) ? Axis.Z : Axis.Y);
      }
    }

    public Vect3F(float uniformValue)
    {
      x = uniformValue;
      y = uniformValue;
      z = uniformValue;
    }

    public Vect3F(double x, double y, double z = 0)
    {
      this.x = (float)x;
      this.y = (float)y;
      this.z = (float)z;
    }

    public Vect3F(float x, float y, float z = 0)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public Vect3F(Vect2F xy, float z = 0)
    {
      x = xy.x;
      y = xy.y;
      this.z = z;
    }

    /// <summary>
    /// Reads X, Y and Z through the interface and narrows them to float; W is ignored.
    /// </summary>
    public Vect3F(IVector vector)
    {
      x = (float)vector.X;
      y = (float)vector.Y;
      z = (float)vector.Z;
    }

    public override bool Equals(object obj)
    {
      // Any argument that is not a Vect3F, including null, compares unequal; the match is exact,
      // so NaN coordinates never equal themselves.
      if (obj is Vect3F) return EqualsExactly((Vect3F)obj);
      return false;
    }

    [Obsolete("Use EqualsExactly()!")]
    public bool Equals(Vect3F other) { return EqualsExactly(ref other); }

    /// <summary>
    /// The approximate overloads pass both vectors by ref to the comparer; those without a comparer
    /// use ApproximateComparerF.Default.
    /// </summary>
    public bool ApproximateEquals(Vect3F other) { return ApproximateComparerF.Default.Equals(ref this, ref other); }
    public bool ApproximateEquals(ref Vect3F other) { return ApproximateComparerF.Default.Equals(ref this, ref other); }
    public bool ApproximateEquals(Vect3F other, ref ApproximateComparerF apx) { return apx.Equals(ref this, ref other); }
    public bool ApproximateEquals(ref Vect3F other, ref ApproximateComparerF apx) { return apx.Equals(ref this, ref other); }

    public bool EqualsExactly(Vect3F other) { return x == other.x && y == other.y && z == other.z; }
    public bool EqualsExactly(ref Vect3F other) { return x == other.x && y == other.y && z == other.z; }

    /// <summary>
    /// Always two decimals in the invariant culture; the format and provider overloads below apply
    /// the current culture or the given provider to each coordinate instead.
    /// </summary>
    public override string ToString() { return String.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    public string ToString(string format) { return "(" + x.ToString(format) + ", " + y.ToString(format) + ", " + z.ToString(format) + ")"; }
    public string ToString(IFormatProvider provider) { return "(" + x.ToString(provider) + ", " + y.ToString(provider) + ", " + z.ToString(provider) + ")"; }

    public override int GetHashCode()
    {
      // Folds the x, y and z hashes into a long accumulator in that order, adding shifted copies
      // of the running value, then keeps the low 32 bits; (1, 2, 3) and (3, 2, 1) generally hash
      // differently.
      long uHash = 0;
      uHash ^= x.GetHashCode() + 0x9e3779b9 + (uHash << 6) + (uHash >> 2);
      uHash ^= y.GetHashCode() + 0x9e3779b9 + (uHash << 6) + (uHash >> 2);
      // ^ binds more loosely than +, so z's hash and the shifted terms are summed before the final
      // xor.
      return (int)(uHash ^ z.GetHashCode() + 0x9e3779b9 + (uHash << 6) + (uHash >> 2));
    }

    /// <summary>
    /// In-place arithmetic: Add, Sub, Scale and Negate change this vector and return nothing, and
    /// the scalar overloads shift every coordinate equally, so (1, 2, 3).Add(1) gives (2, 3, 4).
    /// </summary>
    public void Add(Vect3F pV)
    {
      x += pV.x;
      y += pV.y;
      z += pV.z;
    }
    public void Add(ref Vect3F pV)
    {
      x += pV.x;
      y += pV.y;
      z += pV.z;
    }
    public void Sub(Vect3F pV)
    {
      x -= pV.x;
      y -= pV.y;
      z -= pV.z;
    }
    public void Sub(ref Vect3F pV)
    {
      x -= pV.x;
      y -= pV.y;
      z -= pV.z;
    }
    public void Add(float pT)
    {
      x += pT;
      y += pT;
      z += pT;
    }
    public void Sub(float pT)
    {
      x -= pT;
      y -= pT;
      z -= pT;
    }
    public void Scale(float pT)
    {
      x *= pT;
      y *= pT;
      z *= pT;
    }
    public void Negate()
    {
      x = -x;
      y = -y;
      z = -z;
    }
    public void Normalize()
    {
      // A zero vector gives 1/0 = infinity, and 0 * infinity leaves NaN in each coordinate.
      float len = Length;
      len = 1.0f / len;
      x *= len;
      y *= len;
      z *= len;
    }

    /// <summary>
    /// Only x and y change sign, which matches Rotate(π, Axis.Z) without the rounding of cos and
    /// sin.
    /// </summary>
    public void Rotate180AroundZ()
    {
      x = -x;
      y = -y;
    }

    /// <summary>
    /// Rotates in place about a coordinate axis through the origin; coord holds the value
    /// overwritten first. For example, angle π/2 about X takes (0, 1, 0) to (0, 0, -1).
    /// </summary>
    public void Rotate(float angle, Axis axis)
    {
      float coord;
      float c = MathX.Cos(angle);
      float s = MathX.Sin(angle);
      switch (axis)
      {
        case Axis.X:
          coord = y;
          y = c * y + s * z;
          z = -s * coord + c * z;
          break;
        case Axis.Y:
          coord = z;
          z = c * z + s * x;
          x = -s * coord + c * x;
          break;
        case Axis.Z:
          coord = x;
          x = c * x + s * y;
          y = -s * coord + c * y;
          break;
      }
    }

    /// <summary>
    /// Rotates about the line through offset parallel to the axis: translate by -offset, rotate,
    /// then translate back.
    /// </summary>
    public void Rotate(float angle, Axis axis, Vect3F offset)
    {
      x -= offset.x;
      y -= offset.y;
      z -= offset.z;
      Rotate(angle, axis);
      x += offset.x;
      y += offset.y;
      z += offset.z;
    }

    public Vect3F Cross(Vect3F v) { return new Vect3F(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x); }

    /// <summary>
    /// Reflects through the line along axis, not a plane: (1, 1, 0) with axis (1, 0, 0) gives (1,
    /// -1, 0). axis is a copy, so the caller's vector is not normalized.
    /// </summary>
    public Vect3F Mirror(Vect3F axis)
    {
      axis.Normalize();                 // Normalize the surface normal to make it a unit vector
      Vect3F projectionOfThisOntoAxis = axis * Vect3F.Dot(axis, this);
      return 2 * projectionOfThisOntoAxis - this;
    }

    public float GetCoord(Axis axis)
    {
      switch (axis)
      {
        case Axis.X: return x;
        case Axis.Y: return y;
        default: return z;
      }
    }

    /// <summary>
    /// Tests the cross product with the comparer's zero test, so vectors pointing in opposite
    /// directions also count as parallel.
    /// </summary>
    public bool IsParallelTo(Vect3F other, ref ApproximateComparerF apx)
    {
      Vect3F vcro = Cross(this, other);
      return apx.IsZero(vcro);
    }

    public bool IsParallelTo(Vect3F other)
    {
      return IsParallelTo(other, ref ApproximateComparerF.Default);
    }

    public bool IsPerpendicularTo(Vect3F other, ref ApproximateComparerF apx)
    {
      // Tests the raw dot product, not a cosine, so the tolerance applies to |a||b|cos θ.
      return apx.IsZero(Dot(this, other));
    }

    public bool IsPerpendicularTo(Vect3F other)
    {
      return IsPerpendicularTo(other, ref ApproximateComparerF.Default);
    }

    /// <summary>
    /// Drops the given axis; for Y the remaining x is negated, so (1, 2, 3) projects to (-1, 3).
    /// Unknown axis values fall back to the X projection.
    /// </summary>
    public Vect2F Project(Axis axis)
    {
      switch (axis)
      {
        case Axis.X:
          return new Vect2F(y, z);
        case Axis.Y:
          return new Vect2F(-x, z);
        case Axis.Z:
          return new Vect2F(x, y);
      }
      return new Vect2F(y, z);
    }

    /// <summary>
    /// Brackets without spaces, in the invariant culture with default precision, e.g. [1,2.5,3].
    /// </summary>
    public string ToRubyString() { return String.Format(CultureInfo.InvariantCulture, "[{0},{1},{2}]", x, y, z); }

    public float[] ToArray() { return new[] { x, y, z }; }

    public static Vect3F operator +(Vect3F v1, Vect3F v2) { return new Vect3F(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z); }
    public static Vect3F operator -(Vect3F v1, Vect3F v2) { return new Vect3F(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z); }

    public static Vect3F operator +(Vect3F v) { return new Vect3F(v.x, v.y, v.z); }
    public static Vect3F operator -(Vect3F v) { return new Vect3F(-v.x, -v.y, -v.z); }

    public static Vect3F operator *(Vect3F v, float t) { return new Vect3F(v.x * t, v.y * t, v.z * t); }
    public static Vect3F operator *(float t, Vect3F v) { return new Vect3F(v.x * t, v.y * t, v.z * t); }
    public static Vect3F operator /(Vect3F v, float t)
    {
      // Divisors that are near zero under the default comparer throw; any other divisor is applied
      // as one reciprocal multiplied into each coordinate.
      if (ApproximateComparerF.Default.IsZero(t)) throw new ArgumentOutOfRangeException("t", "Cannot divide a vector by zero!");
      float inv_t = 1.0f / t;
      return new Vect3F(v.x * inv_t, v.y * inv_t, v.z * inv_t);
    }

    public static float operator *(Vect3F v1, Vect3F v2)
    {
      return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z;
    }

    /// <summary>
    /// Vector * vector above is the dot product; this operator is the cross product.
    /// </summary>
    public static Vect3F operator |(Vect3F u, Vect3F v) { return new Vect3F(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x); }

    /// <summary>
    /// Exact coordinate comparison, so a vector containing NaN is unequal to itself.
    /// </summary>
    public static bool operator ==(Vect3F v1, Vect3F v2) { return v1.EqualsExactly(ref v2); }
    public static bool operator !=(Vect3F v1, Vect3F v2) { return !(v1 == v2); }

    public static float Dot(Vect3F v1, Vect3F v2) { return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z; }
    public static float Dot(ref Vect3F v1, ref Vect3F v2) { return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z; }

    public static Vect3F Cross(Vect3F u, Vect3F v) { return new Vect3F(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x); }
    public static Vect3F Cross(ref Vect3F u, ref Vect3F v) { return new Vect3F(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x); }

    /// <summary>
    /// Uses the same sign convention as the in-place Rotate but returns a new vector; an unlisted
    /// axis value returns v unchanged.
    /// </summary>
    public static Vect3F Rotate(Vect3F v, float angle, Axis axis)
    {
      float c = MathX.Cos(angle);
      float s = MathX.Sin(angle);
      switch (axis)
      {
        case Axis.X: return new Vect3F(v.x, c * v.y + s * v.z, -s * v.y + c * v.z);
        case Axis.Y: return new Vect3F(-s * v.z + c * v.x, v.y, c * v.z + s * v.x);
        case Axis.Z: return new Vect3F(c * v.x + s * v.y, -s * v.x + c * v.y, v.z);
        default: return v;
      }
    }

    /// <summary>
    /// Rotates point about the line through origin along axis, which need not be unit length.
    /// Positive angles follow the right-hand rule, opposite to the Axis overloads: (1, 0, 0) about
    /// (0, 0, 1) by π/2 gives (0, 1, 0). Trig is done in double and narrowed at the end.
    /// </summary>
    public static Vect3F Rotate(Vect3F point, Vect3F origin, float angle, Vect3F axis)
    {
      float px = point.x, py = point.y, pz = point.z;
      float ox = origin.x, oy = origin.y, oz = origin.z;
      float ax = axis.x, ay = axis.y, az = axis.z;

      double c = Math.Cos(angle);
      double s = Math.Sin(angle);
      float axisLengthSquared = ax * ax + ay * ay + az * az;
      double axisLength = Math.Sqrt(axisLengthSquared);

      // Each numerator is |a|² times the origin coordinate plus a(a·(p−o)), then the perpendicular
      // remainder times cos, then |a| times (a × (p−o)) times sin; dividing by |a|² normalizes the
      // axis.
      double distX = (
          ox * (ay * ay + az * az) +
          ax * (-oy * ay - oz * az + ax * px + ay * py + az * pz) +
          ((px - ox) * (ay * ay + az * az) + ax * (oy * ay + oz * az - ay * py - az * pz)) * c +
          axisLength * (oy * az - oz * ay - az * py + ay * pz) * s)
          / axisLengthSquared;

      double distY = (
          oy * (ax * ax + az * az) +
          ay * (-ox * ax - oz * az + ax * px + ay * py + az * pz) +
          ((py - oy) * (ax * ax + az * az) + ay * (ox * ax + oz * az - ax * px - az * pz)) * c +
          axisLength * (-ox * az + oz * ax + az * px - ax * pz) * s)
          / axisLengthSquared;

      double distZ = (
          oz * (ax * ax + ay * ay) +
          az * (-ox * ax - oy * ay + ax * px + ay * py + az * pz) +
          ((pz - oz) * (ax * ax + ay * ay) + az * (ox * ax + oy * ay - ax * px - ay * py)) * c +
          axisLength * (ox * ay - oy * ax - ay * px + ax * py) * s)
          / axisLengthSquared;

      return new Vect3F(distX, distY, distZ);
    }

    public static Vect3F Rotate(Vect3F point, float angle, Vect3F axis) { return Rotate(point, Vect3F.Zero, angle, axis); }

    /// <summary>
    /// Pairwise minimum per coordinate, e.g. (1, 5, 2) and (3, 0, 2) give (1, 0, 2); on ties, or
    /// when either value is NaN, the p2 coordinate is taken.
    /// </summary>
    public static Vect3F MinCoords(Vect3F p1, Vect3F p2)
    {
      return new Vect3F(
          p1.x < p2.x ? p1.x : p2.x,
          p1.y < p2.y ? p1.y : p2.y,
          p1.z < p2.z ? p1.z : p2.z);
    }

    public static Vect3F MaxCoords(Vect3F p1, Vect3F p2)
    {
      return new Vect3F(
          p1.x > p2.x ? p1.x : p2.x,
          p1.y > p2.y ? p1.y : p2.y,
          p1.z > p2.z ? p1.z : p2.z);
    }

    public static Vect3F MinCoords(ref Vect3F p1, ref Vect3F p2)
    {
      return new Vect3F(
          p1.x < p2.x ? p1.x : p2.x,
          p1.y < p2.y ? p1.y : p2.y,
          p1.z < p2.z ? p1.z : p2.z);
    }

    public static Vect3F MaxCoords(ref Vect3F p1, ref Vect3F p2)
    {
      return new Vect3F(
          p1.x > p2.x ? p1.x : p2.x,
          p1.y > p2.y ? p1.y : p2.y,
          p1.z > p2.z ? p1.z : p2.z);
    }

    /// <summary>
    /// An empty list returns Zero rather than throwing; otherwise the result starts from the first
    /// vertex and folds in the rest with Math.Min per coordinate.
    /// </summary>
    public static Vect3F MinCoords(IList<Vect3F> vertices)
    {
      if (vertices.Count == 0) return Vect3F.Zero;
      Vect3F min = vertices[0];
      for (int i = 1; i < vertices.Count; i++)
      {
        Vect3F v = vertices[i];
        min.x = Math.Min(min.x, v.x);
        min.y = Math.Min(min.y, v.y);
        min.z = Math.Min(min.z, v.z);
      }
      return min;
    }

    public static Vect3F MaxCoords(IList<Vect3F> vertices)
    {
      if (vertices.Count == 0) return Vect3F.Zero;
      Vect3F max = vertices[0];
      for (int i = 1; i < vertices.Count; i++)
      {
        Vect3F v = vertices[i];
        max.x = Math.Max(max.x, v.x);
        max.y = Math.Max(max.y, v.y);
        max.z = Math.Max(max.z, v.z);
      }
      return max;
    }

    public static float GetLength(Vect3F v) { return MathX.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }

    public static float Distance(Vect3F v1, Vect3F v2)
    {
      float dx = v2.x - v1.x;
      float dy = v2.y - v1.y;
      float dz = v2.z - v1.z;
      return MathX.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    public static float Distance(ref Vect3F v1, ref Vect3F v2)
    {
      float dx = v2.x - v1.x;
      float dy = v2.y - v1.y;
      float dz = v2.z - v1.z;
      return MathX.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    public static float SquaredDistance(Vect3F v1, Vect3F v2)
    {
      float dx = v2.x - v1.x;
      float dy = v2.y - v1.y;
      float dz = v2.z - v1.z;
      return dx * dx + dy * dy + dz * dz;
    }

    public static float SquaredDistance(ref Vect3F v1, ref Vect3F v2)
    {
      float dx = v2.x - v1.x;
      float dy = v2.y - v1.y;
      float dz = v2.z - v1.z;
      return dx * dx + dy * dy + dz * dz;
    }

    public static Vect3F Normalize(Vect3F v)
    {
      v.Normalize();
      return v;
    }

    /// <summary>
    /// True only when all three coordinates are NaN; a single NaN coordinate gives false, unlike
    /// IsFinite.
    /// </summary>
    public static bool IsNaN(Vect3F v) { return float.IsNaN(v.x) && float.IsNaN(v.y) && float.IsNaN(v.z); }

    /// <summary>Computes angle (in radians) between two 3D vectors.</summary>
    public static float EnclosingAngle(Vect3F v1, Vect3F v2)
    {
      // Takes one square root of the product of the squared lengths; (1, 0, 0) and (1, 1, 0) give
      // acos(1/√2) = π/4.
      return MathX.Acos(v1 * v2 / MathX.Sqrt(v1.LengthSquared * v2.LengthSquared));
    }

    /// <summary>
    /// Computes angle (in radians) in overlapping part of 2 half planes.
    /// v1 and v2 are normals to the planes, axis is common rotation axis obeying right-hand rule.
    /// Returns value from [0; 2*pi).
    /// </summary>
    public static float EnclosingAngleCounterClockwise(Vect3F v1, Vect3F v2, Vect3F axis)
    {
      // Works on normalized copies, then chooses between angle and 2π − angle by rotating v1
      // right-handedly about axis and testing whether it lands on v2. With v1 (1, 0, 0) and v2 (0,
      // 1, 0), axis (0, 0, 1) gives π/2 and axis (0, 0, -1) gives 3π/2.
      v1.Normalize();
      v2.Normalize();
      float angle = MathX.Acos(v1 * v2);
      if (Rotate(v1, angle, axis).ApproximateEquals(ref v2)) return angle;
      return 2.0f * (float)Math.PI - angle;
    }

    /// <summary>
    /// Near-zero coordinates map to float.MaxValue regardless of sign: (2, 0, -4) gives (0.5,
    /// MaxValue, -0.25).
    /// </summary>
    public static Vect3F InverseSafe(Vect3F v, ref ApproximateComparerF apx)
    {
      return new Vect3F(
          apx.IsZero(v.x) ? float.MaxValue : 1.0f / v.x,
          apx.IsZero(v.y) ? float.MaxValue : 1.0f / v.y,
          apx.IsZero(v.z) ? float.MaxValue : 1.0f / v.z
        );
    }

    public static Vect3F InverseUnsafe(Vect3F v) { return new Vect3F(1.0f / v.x, 1.0f / v.y, 1.0f / v.z); }

    public static List<Vect3F> SortOnLine(Vect3F pLineStart, Vect3F pLineEnd, IEnumerable<Vect3F> pPoints)
    {
      // Returns the projections of the points onto the line, not the input points, in ascending
      // order from start toward end. For example, start (0, 0, 0), end (2, 0, 0) and points (3, 1,
      // 0) and (1, 5, 0) give (1, 0, 0) then (3, 0, 0).
      Vect3F lineDirNormalized = Normalize(pLineEnd - pLineStart);
      List<float> distances = pPoints.Select(point => (point - pLineStart) * lineDirNormalized).ToList();
      distances.Sort();
      return distances.Select(distance => pLineStart + lineDirNormalized * distance).ToList();
    }

    /// <summary>Interpolates between start and end by t.</summary>
    public static Vect3F Lerp(ref Vect3F start, ref Vect3F end, float t)
    {
      // t is not clamped, so values outside [0, 1] extrapolate; t = 0.25 between (0, 0, 0) and (4,
      // 8, 0) gives (1, 2, 0).
      float invT = 1 - t;
      return new Vect3F(
          start.x * invT + end.x * t,
          start.y * invT + end.y * t,
          start.z * invT + end.z * t);
    }

    /// <summary>
    /// Computes unit vector with polar coordinates described by specified arguments.
    /// </summary>
    public static Vect3F SphericalDirection(float azimuth, float inclination)
    {
      float sa = MathX.Sin(azimuth);
      float ca = MathX.Cos(azimuth);
      float si = MathX.Sin(inclination);
      float ci = MathX.Cos(inclination);
      // Azimuth is measured from +Z, and inclination turns within the XY plane from +X. Azimuth 0
      // gives (0, 0, 1) for any inclination, and azimuth π/2 with inclination 0 gives (1, 0, 0).
      return new Vect3F(sa * ci, sa * si, ca);
    }

    /// <summary>
    /// Computes unit vector with polar coordinates described by specified arguments in degrees.
    /// </summary>
    public static Vect3F SphericalDirectionDeg(float azimuthInDeg, float inclinationInDeg)
    {
      float azimuth = MathX.Deg2Rad(azimuthInDeg);
      float inclination = MathX.Deg2Rad(inclinationInDeg);
      return SphericalDirection(azimuth, inclination);
    }

    public static bool EqualNormals(ref Vect3F n1, ref Vect3F n2) { return EqualNormals(ref n1, ref n2, ref ApproximateComparerF.Default); }

    public static bool EqualNormals(ref Vect3F n1, ref Vect3F n2, ref ApproximateComparerF apx)
    {
      // Requires a positive dot product and a squared cross length near zero under the comparer's
      // IsZero2, so n and −n are rejected even though they are parallel.
      float dot = Vect3F.Dot(ref n1, ref n2);
      float cross = Vect3F.Cross(ref n1, ref n2).LengthSquared;
      return dot > 0 && apx.IsZero2(cross);
    }

    /// <summary>Checks if cos(angle between n1 and n2) &gt; 0.</summary>
    public static bool AcuteAngle(ref Vect3F n1, ref Vect3F n2) { return Dot(ref n1, ref n2) > 0; }

    /// <summary>
    /// Implicit in both directions, although Vect3 to Vect3F narrows each double to float.
    /// </summary>
    public static implicit operator Vect3F(Vect3 v) { return new Vect3F((float)v.x, (float)v.y, (float)v.z); }
    public static implicit operator Vect3(Vect3F v) { return new Vect3(v.x, v.y, v.z); }
    public static Vect3F[] ToVect3FArray(Vect3[] vertices)
    {
      var ret = new Vect3F[vertices.Length];
      for (int i = 0; i < vertices.Length; i++)
        ret[i] = (Vect3F)vertices[i];
      return ret;
    }
    public static Vect3[] ToVect3Array(Vect3F[] verticesF)
    {
      var ret = new Vect3[verticesF.Length];
      for (int i = 0; i < verticesF.Length; i++)
        ret[i] = verticesF[i];
      return ret;
    }

    #region IVector implementation

    int IVector.DimensionCount { get { return 3; } }
    /// <summary>
    /// other must be a boxed Vect3F; the unboxing cast throws InvalidCastException for any other
    /// IVector.
    /// </summary>
    double IVector.SquaredDistanceTo(IVector other) { return SquaredDistance(this, (Vect3F)other); }
    /// <summary>
    /// Indices other than 0 and 1, including negative ones, read z; W below is fixed at 1.
    /// </summary>
    double IVector.GetCoord(int idx)
    {
      switch (idx)
      {
        case 0: return x;
        case 1: return y;
        default: return z;
      }
    }

    /// <summary>
    /// Same mapping as GetCoord: any index other than 0 or 1 writes z, after narrowing to float.
    /// </summary>
    void IVector.SetCoord(int idx, double value)
    {
      if (idx == 0) x = (float)value;
      else if (idx == 1) y = (float)value;
      else z = (float)value;
    }

    double IVector.X { get { return x; } }
    double IVector.Y { get { return y; } }
    double IVector.Z { get { return z; } }
    double IVector.W { get { return 1; } }

    #endregion
  }
}
