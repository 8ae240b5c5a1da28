/*
 * Double-precision 3D vector value type used for points and directions. Exact equality goes
 * through ==, Equals and EqualsExactly, while tolerance checks go through an ApproximateComparer,
 * either the shared Default or one the caller passes by ref. Instance methods such as Add, Scale,
 * Normalize and Rotate change the struct in place; operators and static methods return new
 * vectors. An in-place call on a copy, such as a value read from a property, therefore leaves the
 * original untouched. Read and Write move X, Y and Z in that fixed order through the memory buffer
 * types, and the explicit IVector implementation exposes coordinates by index with W reported as
 * 1.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MemoryBuffer;

#endregion

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
  /// <summary>3-dimensional vector.</summary>
  [Serializable]
  public struct Vect3 : IEquatable<Vect3>, IApproximateEquatable<Vect3>, IVector
  {
    /// <summary>
    /// 3D vector (0, 0, 0).
    /// </summary>
    public static readonly Vect3 Zero = new Vect3(0.0, 0.0, 0.0);

    /// <summary>
    /// 3D vector (1, 0, 0).
    /// </summary>
    public static readonly Vect3 UnitX = new Vect3(1.0, 0.0, 0.0);

    /// <summary>
    /// 3D vector (0, 1, 0).
    /// </summary>
    public static readonly Vect3 UnitY = new Vect3(0.0, 1.0, 0.0);

    /// <summary>
    /// 3D vector (0, 0, 1).
    /// </summary>
    public static readonly Vect3 UnitZ = new Vect3(0.0, 0.0, 1.0);

    /// <summary>
    /// 3D vector (1, 1, 1).
    /// </summary>
    public static readonly Vect3 One = new Vect3(1.0, 1.0, 1.0);

    /// <summary>
    /// 3D vector (NaN, NaN, NaN).
    /// </summary>
    public static readonly Vect3 NaN = new Vect3(double.NaN, double.NaN, double.NaN);

    /// <summary>
    /// 3D vector (PositiveInfinity, PositiveInfinity, PositiveInfinity).
    /// </summary>
    public static readonly Vect3 PositiveInfinities = new Vect3(
        double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);

    /// <summary>
    /// 3D vector (NegativeInfinity, NegativeInfinity, NegativeInfinity).
    /// </summary>
    public static readonly Vect3 NegativeInfinities = new Vect3(
        double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity);
  
    /// <summary>
    /// Public mutable fields: every in-place method below writes them directly, and the struct adds
    /// no invariant such as unit length.
    /// </summary>
    public double x, y, z;

    /// <summary>
    /// Each setter overwrites only the two named coordinates: (1, 2, 3) with XZ set to (7, 8)
    /// becomes (7, 2, 8).
    /// </summary>
    public Vect2 YZ { get { return new Vect2(y, z); } set { y = value.x; z = value.y; } }
    public Vect2 XZ { get { return new Vect2(x, z); } set { x = value.x; z = value.y; } }
    public Vect2 XY { get { return new Vect2(x, y); } set { x = value.x; y = value.y; } }

    /// <summary>
    /// Skips the square root, so it suits length comparisons where only the ordering matters.
    /// </summary>
    public double LengthSquared { get { return x * x + y * y + z * z; } }

    public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }

    /// <summary>
    /// Unlike Normalize(), this has no zero check. For a zero vector 1/0 gives infinity and 0 *
    /// infinity gives NaN, so the result is (NaN, NaN, NaN). For (3, 0, 4) the reciprocal is 0.2,
    /// giving (0.6, 0, 0.8).
    /// </summary>
    public Vect3 Normalized
    {
      get
      {
        double len = 1.0 / Length;
        return new Vect3(x * len, y * len, z * len);
      }
    }

    public double MaxCoordinate
    {
      get
      {
        // On a tie the strict test fails and Math.Max decides, which still returns the largest
        // value: (5, 5, 1) gives 5.
        if (x > y && x > z) return x;
        return Math.Max(y, z);
      }
    }

    public double MinCoordinate
    {
      get
      {
        // Mirrors MaxCoordinate. Ties fall through to Math.Min, so (2, 2, 9) gives 2.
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
        // Any single infinite or NaN coordinate makes this false.
        return !double.IsInfinity(x) && !double.IsInfinity(y) && !double.IsInfinity(z) && !double.IsNaN(x) && !double.IsNaN(y) && !double.IsNaN(z);
      }
    }

    public Axis MajorAxis
    {
      get
      {
        // Picks the coordinate with the largest absolute value, and the strict comparisons settle
        // ties. (-4, 2, 3) gives X; (3, 1, 3) gives X because z is not strictly larger; (2, 2, 1)
        // and (1, 2, 2) both give Y.
        return Math.Abs(x) > Math.Abs(y) ? (Math.Abs(z) > Math.Abs(x) ? Axis.Z : Axis.X) : (Math.Abs(z) > Math.Abs(y) ? Axis.Z : Axis.Y);
      }
    }

    public Vect3(double uniformValue)
    {
      x = uniformValue;
      y = uniformValue;
      z = uniformValue;
    }

    /// <summary>
    /// z defaults to 0, so a two-argument call gives a point in the XY plane.
    /// </summary>
    public Vect3(double x, double y, double z = 0)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public Vect3(Vect2 xy, double z = 0)
    {
      x = xy.x;
      y = xy.y;
      this.z = z;
    }

    /// <summary>
    /// Copies X, Y and Z from any IVector; its W is ignored.
    /// </summary>
    public Vect3(IVector vector)
    {
      x = vector.X;
      y = vector.Y;
      z = vector.Z;
    }

    public override bool Equals(object obj)
    {
      // Only a boxed Vect3 can match, and it is compared exactly, the same way as ==.
      if (obj is Vect3) return EqualsExactly((Vect3)obj);
      return false;
    }

    /// <summary>
    /// Still the IEquatable entry point, so generic collections use exact comparison through it.
    /// </summary>
    [Obsolete("Use EqualsExactly()!")]
    public bool Equals(Vect3 other) { return EqualsExactly(ref other); }

    /// <summary>
    /// All four overloads delegate to a comparer; the ref forms avoid copying the other vector or
    /// the comparer.
    /// </summary>
    public bool ApproximateEquals(Vect3 other) { return ApproximateComparer.Default.Equals(ref this, ref other); }
    public bool ApproximateEquals(ref Vect3 other) { return ApproximateComparer.Default.Equals(ref this, ref other); }
    public bool ApproximateEquals(Vect3 other, ref ApproximateComparer apx) { return apx.Equals(ref this, ref other); }
    public bool ApproximateEquals(ref Vect3 other, ref ApproximateComparer apx) { return apx.Equals(ref this, ref other); }

    /// <summary>
    /// Exact IEEE comparison: a vector holding NaN never equals itself, and 0.0 equals -0.0.
    /// </summary>
    public bool EqualsExactly(Vect3 other) { return x == other.x && y == other.y && z == other.z; }
    public bool EqualsExactly(ref Vect3 other) { return x == other.x && y == other.y && z == other.z; }

    /// <summary>
    /// Invariant culture with two decimals, so (1.234, 2, 3.5) prints as "(1.23, 2.00, 3.50)". The
    /// format and provider overloads below build the same shape from each coordinate's own
    /// ToString.
    /// </summary>
    public override string ToString() { return String.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    public string ToString(string format) { return "(" + x.ToString(format) + ", " + y.ToString(format) + ", " + z.ToString(format) + ")"; }
    public string ToString(IFormatProvider provider) { return "(" + x.ToString(provider) + ", " + y.ToString(provider) + ", " + z.ToString(provider) + ")"; }

    /// <summary>
    /// Folds the three coordinate hashes into a long using a fixed constant and shifts of the
    /// running value. The result is truncated to int, and exactly equal vectors give equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
      long uHash = 0;
      uHash ^= x.GetHashCode() + 0x9e3779b9 + (uHash << 6) + (uHash >> 2);
      uHash ^= y.GetHashCode() + 0x9e3779b9 + (uHash << 6) + (uHash >> 2);
      // Here + binds tighter than ^, so z's term is summed first and then XORed into the running
      // hash.
      return (int)(uHash ^ z.GetHashCode() + 0x9e3779b9 + (uHash << 6) + (uHash >> 2));
    }

    /// <summary>
    /// In-place form of operator +; the ref overload below avoids copying the argument.
    /// </summary>
    public void Add(Vect3 pV)
    {
      x += pV.x;
      y += pV.y;
      z += pV.z;
    }
    public void Add(ref Vect3 pV)
    {
      x += pV.x;
      y += pV.y;
      z += pV.z;
    }
    public void Sub(Vect3 pV)
    {
      x -= pV.x;
      y -= pV.y;
      z -= pV.z;
    }
    public void Sub(ref Vect3 pV)
    {
      x -= pV.x;
      y -= pV.y;
      z -= pV.z;
    }
    /// <summary>
    /// Adds the same scalar to each coordinate, not to the length.
    /// </summary>
    public void Add(double pT)
    {
      x += pT;
      y += pT;
      z += pT;
    }
    public void Sub(double pT)
    {
      x -= pT;
      y -= pT;
      z -= pT;
    }
    public void Scale(double pT)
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
    /// <summary>Normalizes in place; a zero vector stays zero (callers test Length == 0 afterwards).</summary>
    public void Normalize()
    {
      // Only an exact zero length is skipped, so tiny non-zero vectors are still scaled up. A zero
      // vector stays (0, 0, 0) rather than turning into NaN.
      double len = Length;
      if (len == 0) return;
      len = 1.0 / len;
      x *= len;
      y *= len;
      z *= len;
    }

    /// <summary>Normalizes in place; a zero vector stays as it is.</summary>
    public void NormalizeInplace()
    {
      // Same zero rule as Normalize, but it divides three times instead of multiplying by one
      // reciprocal, so results can differ in the last bit.
      double len = Length;
      if (len == 0) return;
      x /= len;
      y /= len;
      z /= len;
    }

    /// <summary>Reads X, Y then Z, the order Write uses.</summary>
    public bool Read(BRANEREN_MemoryReader buffer)
    {
      // The field order must match Write. The method returns true whatever the buffer read.
      x = buffer.readDouble("X");
      y = buffer.readDouble("Y");
      z = buffer.readDouble("Z");
      return true;
    }

    public bool Write(BRANEREN_MemoryWriter buffer)
    {
      // Writes in the X, Y, Z order that Read expects, each under its name label.
      buffer.writeDouble(x, "X");
      buffer.writeDouble(y, "Y");
      buffer.writeDouble(z, "Z");
      return true;
    }

    /// <summary>Transforms a point by the given <see cref="Matrix4x4"/>.</summary>
    public static Vect3 Transform(Vect3 v, Matrix4x4 m) { return m.HomogeneTransform(v); }

    /// <summary>This point transformed by the given <see cref="Matrix4x4"/>.</summary>
    public Vect3 Transformed(Matrix4x4 m) { return m.HomogeneTransform(this); }

    /// <summary>Transforms a direction: rotation and scale of the matrix, no translation.</summary>
    public static Vect3 TransformNormal(Vect3 v, Matrix4x4 m) { return m.AffineTransformWithoutTranslation(v); }

    /// <summary>
    /// Negating x and y is a half turn about Z; z is unchanged.
    /// </summary>
    public void Rotate180AroundZ()
    {
      x = -x;
      y = -y;
    }

    /// <summary>
    /// In-place rotation about a coordinate axis. With Axis.Z, (1, 0, 0) turned by pi/2 gives x = 0
    /// and y = -1, so a positive angle turns clockwise when seen from the positive axis. An axis
    /// value that matches no case leaves the vector unchanged.
    /// </summary>
    public void Rotate(double angle, Axis axis)
    {
      double coord;
      double c = Math.Cos(angle);
      double s = Math.Sin(angle);
      switch (axis)
      {
        case Axis.X:
          // The old y is saved because the next line overwrites it before the new z needs it.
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
    /// Rotates about a line parallel to the axis through offset: shift offset to the origin,
    /// rotate, then shift back.
    /// </summary>
    public void Rotate(double angle, Axis axis, Vect3 offset)
    {
      x -= offset.x;
      y -= offset.y;
      z -= offset.z;
      Rotate(angle, axis);
      x += offset.x;
      y += offset.y;
      z += offset.z;
    }

    /// <summary>
    /// Computes this × v with the same formula as the static Cross and operator |.
    /// </summary>
    public Vect3 Cross(Vect3 v) { return new Vect3(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x); }

    /// <summary>
    /// Reflects this vector across the line through the origin along axis: the part along axis is
    /// kept and the perpendicular part is negated. With this = (1, 1, 0) and axis = (1, 0, 0), the
    /// projection is (1, 0, 0) and the result is (1, -1, 0). Axis is a copy, so the caller's vector
    /// is not normalized. A zero axis gives -this.
    /// </summary>
    public Vect3 Mirror(Vect3 axis)
    {
      axis.Normalize();                 // Normalize the surface normal to make it a unit vector
      Vect3 projectionOfThisOntoAxis = axis * Vect3.Dot(axis, this);
      return 2 * projectionOfThisOntoAxis - this;
    }

    /// <summary>
    /// Any value other than X or Y returns z.
    /// </summary>
    public double GetCoord(Axis axis)
    {
      switch (axis)
      {
        case Axis.X: return x;
        case Axis.Y: return y;
        default: return z;
      }
    }

    /// <summary>
    /// The cross-product test accepts opposite directions, and it accepts a zero vector as parallel
    /// to anything. The cross length grows with both lengths, so the tolerance acts on
    /// |a||b|sin(angle).
    /// </summary>
    public bool IsParallelTo(Vect3 other, ref ApproximateComparer apx)
    {
      Vect3 vcro = Cross(this, other);
      return apx.IsZero(vcro);
    }

    public bool IsParallelTo(Vect3 other)
    {
      return IsParallelTo(other, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// A zero vector counts as perpendicular to every vector, since its dot product is zero.
    /// </summary>
    public bool IsPerpendicularTo(Vect3 other, ref ApproximateComparer apx)
    {
      return apx.IsZero(Dot(this, other));
    }

    public bool IsPerpendicularTo(Vect3 other)
    {
      return IsPerpendicularTo(other, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Drops the named axis. For Y the first 2D coordinate is -x, so in each case the 2D u and v
    /// directions cross to the positive dropped axis: Y × Z = X, -X × Z = Y, X × Y = Z.
    /// </summary>
    public Vect2 Project(Axis axis)
    {
      switch (axis)
      {
        case Axis.X:
          return new Vect2(y, z);
        case Axis.Y:
          return new Vect2(-x, z);
        case Axis.Z:
          return new Vect2(x, y);
      }
      // Reached only for an axis value that matches no case; it falls back to the X projection.
      return new Vect2(y, z);
    }

    /// <summary>
    /// Invariant culture, full precision and no spaces: (1, 2.5, 0) gives "[1,2.5,0]".
    /// </summary>
    public string ToRubyString() { return String.Format(CultureInfo.InvariantCulture, "[{0},{1},{2}]", x, y, z); }

    public double[] ToArray() { return new[] { x, y, z }; }

    public static Vect3 operator +(Vect3 v1, Vect3 v2) { return new Vect3(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z); }
    public static Vect3 operator -(Vect3 v1, Vect3 v2) { return new Vect3(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z); }

    public static Vect3 operator +(Vect3 v) { return new Vect3(v.x, v.y, v.z); }
    public static Vect3 operator -(Vect3 v) { return new Vect3(-v.x, -v.y, -v.z); }

    public static Vect3 operator *(Vect3 v, double t) { return new Vect3(v.x * t, v.y * t, v.z * t); }
    public static Vect3 operator *(double t, Vect3 v) { return new Vect3(v.x * t, v.y * t, v.z * t); }
    /// <summary>
    /// Throws when t is within the default comparer's zero tolerance, not only at exact zero.
    /// Otherwise it multiplies by the reciprocal.
    /// </summary>
    public static Vect3 operator /(Vect3 v, double t)
    {
      if (ApproximateComparer.Default.IsZero(t)) throw new ArgumentOutOfRangeException("t", "Cannot divide a vector by zero!");
      double inv_t = 1.0 / t;
      return new Vect3(v.x * inv_t, v.y * inv_t, v.z * inv_t);
    }

    /// <summary>
    /// Vector * vector is the dot product and returns a scalar, the same as Dot.
    /// </summary>
    public static double operator *(Vect3 v1, Vect3 v2)
    {
      return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z;
    }

    /// <summary>
    /// Operator | is the cross product u × v.
    /// </summary>
    public static Vect3 operator |(Vect3 u, Vect3 v) { return new Vect3(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x); }

    /// <summary>
    /// Exact comparison, so a vector with a NaN coordinate is never == itself.
    /// </summary>
    public static bool operator ==(Vect3 v1, Vect3 v2) { return v1.EqualsExactly(ref v2); }
    public static bool operator !=(Vect3 v1, Vect3 v2) { return !(v1 == v2); }

    /// <summary>
    /// The ref overload below avoids copying both arguments.
    /// </summary>
    public static double Dot(Vect3 v1, Vect3 v2) { return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z; }
    public static double Dot(ref Vect3 v1, ref Vect3 v2) { return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z; }

    public static Vect3 Cross(Vect3 u, Vect3 v) { return new Vect3(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x); }
    public static Vect3 Cross(ref Vect3 u, ref Vect3 v) { return new Vect3(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x); }

    /// <summary>
    /// Returns a new vector and uses the same clockwise sign convention as the in-place
    /// Rotate(angle, axis). An axis value that matches no case returns v unchanged.
    /// </summary>
    public static Vect3 Rotate(Vect3 v, double angle, Axis axis)
    {
      double c = Math.Cos(angle);
      double s = Math.Sin(angle);
      switch (axis)
      {
        case Axis.X: return new Vect3(v.x, c * v.y + s * v.z, -s * v.y + c * v.z);
        case Axis.Y: return new Vect3(-s * v.z + c * v.x, v.y, c * v.z + s * v.x);
        case Axis.Z: return new Vect3(c * v.x + s * v.y, -s * v.x + c * v.y, v.z);
        default: return v;
      }
    }

    /// <summary>
    /// Rotates point about the line through origin along axis using an expanded axis-angle formula.
    /// The axis need not be unit: terms are divided by its squared length and the sine term carries
    /// its length. With the origin at zero, axis (0, 0, 1) and pi/2, (1, 0, 0) becomes (0, 1, 0), a
    /// counterclockwise turn and the opposite sense of Rotate(v, angle, Axis.Z). A zero axis gives
    /// 0/0, so NaN coordinates.
    /// </summary>
    public static Vect3 Rotate(Vect3 point, Vect3 origin, double angle, Vect3 axis)
    {
      double px = point.x, py = point.y, pz = point.z;
      double ox = origin.x, oy = origin.y, oz = origin.z;
      double ax = axis.x, ay = axis.y, az = axis.z;

      double c = Math.Cos(angle);
      double s = Math.Sin(angle);
      double axisLengthSquared = ax * ax + ay * ay + az * az;
      double axisLength = Math.Sqrt(axisLengthSquared);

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

      return new Vect3(distX, distY, distZ);
    }

    /// <summary>
    /// Rotation about a line through the world origin.
    /// </summary>
    public static Vect3 Rotate(Vect3 point, double angle, Vect3 axis) { return Rotate(point, Vect3.Zero, angle, axis); }

    /// <summary>
    /// Takes the smaller value per coordinate. If either compared value is NaN the test is false
    /// and p2's value is taken, whereas the list overload uses Math.Min, which returns NaN.
    /// </summary>
    public static Vect3 MinCoords(Vect3 p1, Vect3 p2)
    {
      return new Vect3(
          p1.x < p2.x ? p1.x : p2.x,
          p1.y < p2.y ? p1.y : p2.y,
          p1.z < p2.z ? p1.z : p2.z);
    }

    public static Vect3 MaxCoords(Vect3 p1, Vect3 p2)
    {
      return new Vect3(
          p1.x > p2.x ? p1.x : p2.x,
          p1.y > p2.y ? p1.y : p2.y,
          p1.z > p2.z ? p1.z : p2.z);
    }

    public static Vect3 MinCoords(ref Vect3 p1, ref Vect3 p2)
    {
      return new Vect3(
          p1.x < p2.x ? p1.x : p2.x,
          p1.y < p2.y ? p1.y : p2.y,
          p1.z < p2.z ? p1.z : p2.z);
    }

    public static Vect3 MaxCoords(ref Vect3 p1, ref Vect3 p2)
    {
      return new Vect3(
          p1.x > p2.x ? p1.x : p2.x,
          p1.y > p2.y ? p1.y : p2.y,
          p1.z > p2.z ? p1.z : p2.z);
    }

    /// <summary>
    /// An empty list returns Zero rather than an empty-bounds marker, and one vertex returns
    /// itself. A null list throws when Count is read.
    /// </summary>
    public static Vect3 MinCoords(IList<Vect3> vertices)
    {
      if (vertices.Count == 0) return Vect3.Zero;
      Vect3 min = vertices[0];
      for (int i = 1; i < vertices.Count; i++)
      {
        Vect3 v = vertices[i];
        min.x = Math.Min(min.x, v.x);
        min.y = Math.Min(min.y, v.y);
        min.z = Math.Min(min.z, v.z);
      }
      return min;
    }

    public static Vect3 MaxCoords(IList<Vect3> vertices)
    {
      if (vertices.Count == 0) return Vect3.Zero;
      Vect3 max = vertices[0];
      for (int i = 1; i < vertices.Count; i++)
      {
        Vect3 v = vertices[i];
        max.x = Math.Max(max.x, v.x);
        max.y = Math.Max(max.y, v.y);
        max.z = Math.Max(max.z, v.z);
      }
      return max;
    }

    /// <summary>
    /// Static form of Length.
    /// </summary>
    public static double GetLength(Vect3 v) { return Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }

    /// <summary>
    /// Euclidean distance; argument order does not affect the result.
    /// </summary>
    public static double Distance(Vect3 v1, Vect3 v2)
    {
      double dx = v2.x - v1.x;
      double dy = v2.y - v1.y;
      double dz = v2.z - v1.z;
      return Math.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    public static double Distance(ref Vect3 v1, ref Vect3 v2)
    {
      double dx = v2.x - v1.x;
      double dy = v2.y - v1.y;
      double dz = v2.z - v1.z;
      return Math.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    /// <summary>
    /// Distance without the square root, for comparisons.
    /// </summary>
    public static double SquaredDistance(Vect3 v1, Vect3 v2)
    {
      double dx = v2.x - v1.x;
      double dy = v2.y - v1.y;
      double dz = v2.z - v1.z;
      return dx * dx + dy * dy + dz * dz;
    }

    public static double SquaredDistance(ref Vect3 v1, ref Vect3 v2)
    {
      double dx = v2.x - v1.x;
      double dy = v2.y - v1.y;
      double dz = v2.z - v1.z;
      return dx * dx + dy * dy + dz * dz;
    }

    /// <summary>
    /// v is a copy, so the caller's vector is unchanged and a zero vector comes back as zero.
    /// </summary>
    public static Vect3 Normalize(Vect3 v)
    {
      v.Normalize();
      return v;
    }

    /// <summary>
    /// True only when all three coordinates are NaN; a single NaN returns false, while IsFinite
    /// rejects any one.
    /// </summary>
    public static bool IsNaN(Vect3 v) { return double.IsNaN(v.x) && double.IsNaN(v.y) && double.IsNaN(v.z); }

    /// <summary>Computes angle (in radians) between two 3D vectors.</summary>
    public static double EnclosingAngle(Vect3 v1, Vect3 v2)
    {
      // One square root of the product of squared lengths replaces two separate lengths. The
      // result lies in [0, pi], and a zero-length input gives 0/0, so NaN.
      return Math.Acos(v1 * v2 / Math.Sqrt(v1.LengthSquared * v2.LengthSquared));
    }

    /// <summary>
    /// Computes angle (in radians) in overlapping part of 2 half planes.
    /// v1 and v2 are normals to the planes, axis is common rotation axis obeying right-hand rule.
    /// Returns value from [0; 2*pi).
    /// </summary>
    public static double EnclosingAngleCounterClockwise(Vect3 v1, Vect3 v2, Vect3 axis)
    {
      // v1 and v2 are copies, so normalizing does not affect the caller.
      v1.Normalize();
      v2.Normalize();
      double angle = Math.Acos(v1 * v2);
      // Acos gives only [0, pi], so rotating v1 by that angle about axis (right-hand rule) tests
      // the turn direction. If v1 does not land on v2 the turn went the long way. For v1 = (1, 0,
      // 0), v2 = (0, -1, 0) and axis (0, 0, 1): angle = pi/2, the rotation gives (0, 1, 0), which
      // is not v2, so 3pi/2 is returned.
      if (Rotate(v1, angle, axis).ApproximateEquals(ref v2)) return angle;
      return 2.0 * Math.PI - angle;
    }

    /// <summary>
    /// A coordinate within tolerance of zero maps to double.MaxValue whatever its sign: (2, 0, -4)
    /// gives (0.5, MaxValue, -0.25).
    /// </summary>
    public static Vect3 InverseSafe(Vect3 v, ref ApproximateComparer apx)
    {
      return new Vect3(
          apx.IsZero(v.x) ? double.MaxValue : 1.0 / v.x,
          apx.IsZero(v.y) ? double.MaxValue : 1.0 / v.y,
          apx.IsZero(v.z) ? double.MaxValue : 1.0 / v.z
        );
    }

    /// <summary>
    /// No zero test, so IEEE rules apply: 0 gives positive infinity and -0 gives negative infinity.
    /// </summary>
    public static Vect3 InverseUnsafe(Vect3 v) { return new Vect3(1.0 / v.x, 1.0 / v.y, 1.0 / v.z); }

    /// <summary>
    /// Returns the feet of the points on the line, not the points themselves, ordered by signed
    /// distance from pLineStart toward pLineEnd. For a line from (0, 0, 0) to (10, 0, 0), the
    /// points (5, 3, 0) and (2, 0, 0) give (2, 0, 0) then (5, 0, 0). If the start equals the end
    /// the direction stays zero, so every result equals pLineStart.
    /// </summary>
    public static List<Vect3> SortOnLine(Vect3 pLineStart, Vect3 pLineEnd, IEnumerable<Vect3> pPoints)
    {
      Vect3 lineDirNormalized = Normalize(pLineEnd - pLineStart);
      List<double> distances = pPoints.Select(point => (point - pLineStart) * lineDirNormalized).ToList();
      distances.Sort();
      return distances.Select(distance => pLineStart + lineDirNormalized * distance).ToList();
    }

    /// <summary>Interpolates between start and end by t.</summary>
    public static Vect3 Lerp(ref Vect3 start, ref Vect3 end, double t)
    {
      // t is not clamped: 0 gives start, 1 gives end exactly because start is weighted by 0, and 2
      // extrapolates past end.
      double invT = 1 - t;
      return new Vect3(
          start.x * invT + end.x * t,
          start.y * invT + end.y * t,
          start.z * invT + end.z * t);
    }

    /// <summary>
    /// Computes unit vector with polar coordinates described by specified arguments.
    /// </summary>
    public static Vect3 SphericalDirection(double azimuth, double inclination)
    {
      // The first argument is measured from the +Z axis and the second turns about Z from +X. So
      // (pi/2, 0) gives (1, 0, 0), and a first argument of 0 gives (0, 0, 1) whatever the second.
      // The result has unit length since sin²(cos² + sin²) + cos² = 1.
      double sa = Math.Sin(azimuth);
      double ca = Math.Cos(azimuth);
      double si = Math.Sin(inclination);
      double ci = Math.Cos(inclination);
      return new Vect3(sa * ci, sa * si, ca);
    }

    /// <summary>
    /// Computes unit vector with polar coordinates described by specified arguments in degrees.
    /// </summary>
    public static Vect3 SphericalDirectionDeg(double azimuthInDeg, double inclinationInDeg)
    {
      // Converts both angles to radians before delegating.
      double azimuth = azimuthInDeg * Math.PI / 180.0;
      double inclination = inclinationInDeg * Math.PI / 180.0;
      return SphericalDirection(azimuth, inclination);
    }

    public static bool EqualNormals(ref Vect3 n1, ref Vect3 n2) { return EqualNormals(ref n1, ref n2, ref ApproximateComparer.Default); }

    /// <summary>
    /// Same direction only: the positive dot rejects opposite normals, and the squared cross length
    /// must be near zero. Lengths are not compared, so (1, 0, 0) and (5, 0, 0) are equal.
    /// </summary>
    public static bool EqualNormals(ref Vect3 n1, ref Vect3 n2, ref ApproximateComparer apx)
    {
      double dot = Vect3.Dot(ref n1, ref n2);
      double cross = Vect3.Cross(ref n1, ref n2).LengthSquared;
      return dot > 0 && apx.IsZero2(cross);
    }

    /// <summary>Checks if cos(angle between n1 and n2) &gt; 0.</summary>
    public static bool AcuteAngle(ref Vect3 n1, ref Vect3 n2) { return Dot(ref n1, ref n2) > 0; }


    #region IVector implementation

    int IVector.DimensionCount { get { return 3; } }
    /// <summary>
    /// Casting the interface to Vect3 unboxes, so another IVector type throws InvalidCastException
    /// and null throws NullReferenceException.
    /// </summary>
    double IVector.SquaredDistanceTo(IVector other) { return SquaredDistance(this, (Vect3)other); }
    /// <summary>
    /// Indexes 0 and 1 give x and y; any other index, including a negative one, gives z.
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
    /// Called through the interface, this writes into the boxed copy, so a Vect3 variable that was
    /// cast to IVector is not changed.
    /// </summary>
    void IVector.SetCoord(int idx, double value)
    {
      if (idx == 0) x = value;
      else if (idx == 1) y = value;
      else z = value;
    }

    double IVector.X { get { return x; } }
    double IVector.Y { get { return y; } }
    double IVector.Z { get { return z; } }
    /// <summary>
    /// A fixed W of 1 marks the vector as a homogeneous point.
    /// </summary>
    double IVector.W { get { return 1; } }

    #endregion
  }
}
