/*
 * Represents a 3D plane as the coefficients (Normal, D) of Normal·p + D = 0 and provides
 * construction from points, serialization, equality tests, transforms, projection and point
 * queries. Most queries use SignedDistance, which gives a true distance only when Normal has unit
 * length. Some constructors normalize Normal and others store it as given, and Normalized or
 * NormalizeInplace rescale both Normal and D. The static helpers AreCoplanar and
 * TryGet3NonCollinearPoints read one enumerator once: they first search it for three points that
 * span a plane, then test the remaining points against that plane.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.MathUtils.Geometry {

    /// <summary>
    /// 3D Plane with Normal*p+D=0 implicit function.
    /// </summary>
    [Serializable]
    public class Plane3 : AGeometricObject<Vect3>, IEquatable<Plane3>, IApproximateEquatable<Plane3>, IVector {

        /// <summary>
        /// Each access builds a new instance, so mutating the returned plane never changes what
        /// later calls return; two Vect3 arguments select the point-and-normal constructor, giving
        /// a plane through the origin.
        /// </summary>
        public static Plane3 XY => new Plane3(Vect3.Zero, Vect3.UnitZ);
        public static Plane3 XZ => new Plane3(Vect3.Zero, Vect3.UnitY);
        public static Plane3 YZ => new Plane3(Vect3.Zero, Vect3.UnitX);

        /// <summary>
        /// Public and mutable; a point p lies on the plane when Normal·p + D is zero, so scaling
        /// Normal and D together keeps the same plane.
        /// </summary>
        public Vect3 Normal;
        public double D;

        /// <summary>
        /// Gives the foot of the perpendicular from the origin only when Normal is unit length; for
        /// N=(0,0,1), D=-5 it yields (0,0,5).
        /// </summary>
        public Vect3 NearestPointToOrigo => Normal * -D;

        /// <summary>
        /// Stores the coefficients unchanged, without normalizing, so the normal may have any
        /// length, including zero.
        /// </summary>
        public Plane3(double nx, double ny, double nz, double d) {
            Normal.x = nx;
            Normal.y = ny;
            Normal.z = nz;
            D = d;
        }

        public Plane3() : this(0, 0, 0, 0) { }

        /// <summary>
        /// Normalizes the normal but keeps D as passed, so D is not rescaled with it.
        /// </summary>
        public Plane3(Vect3 normal, double d = 0) {
            Normal = Vect3.Normalize(normal);
            D = d;
        }

        /// <summary>
        /// The copy keeps Normal and D exactly as they are, so it is the same plane.
        /// </summary>
        public Plane3(Plane3 other) : this(other.Normal.x, other.Normal.y, other.Normal.z, other.D) {
        }

        /// <summary>
        /// D is chosen so the given point satisfies the equation: point (0,0,5) with normal (0,0,2)
        /// gives Normal (0,0,1) and D=-5.
        /// </summary>
        public Plane3(Vect3 point, Vect3 normal) {
            Normal = Vect3.Normalize(normal);
            D = -(Normal.x * point.x + Normal.y * point.y + Normal.z * point.z);
        }

        /// <summary>
        /// The normal is (p2-p1)×(p3-p1), so it follows the right-hand rule over the point order;
        /// for points that may be collinear use CreateChecked or CreateRobust.
        /// </summary>
        public Plane3(Vect3 p1, Vect3 p2, Vect3 p3) : this(p1, Vect3.Cross(p2 - p1, p3 - p1)) {
        }
        public Plane3(ref Vect3 p1, ref Vect3 p2, ref Vect3 p3) : this(p1, Vect3.Cross(p2 - p1, p3 - p1)) {
        }

        /// <summary>
        /// For N=(0,0,2), D=-10 the result is N=(0,0,1), D=-5, which is the same plane with a unit
        /// normal.
        /// </summary>
        public Plane3 Normalized {
            get {
                var ret = new Plane3(this);
                ret.NormalizeInplace();
                return ret;
            }
        }

        /// <summary>
        /// Built from a rotation defined by UnitZ and Normal and a translation to
        /// NearestPointToOrigo, which assumes a unit normal.
        /// </summary>
        public Matrix4x4 FromXY =>
            Matrix4x4.CreateRotation(new Quat(Vect3.UnitZ, Normal)) *
            Matrix4x4.CreateTranslation(NearestPointToOrigo);

        /// <summary>
        /// Reverses FromXY: the negated translation comes first, and the rotation is built with its
        /// two vectors swapped.
        /// </summary>
        public Matrix4x4 ToXY =>
            Matrix4x4.CreateTranslation(-NearestPointToOrigo) *
            Matrix4x4.CreateRotation(new Quat(Normal, Vect3.UnitZ));

        public Axis MajorAxisOfNormal => Normal.MajorAxis;

        /// <summary>
        /// Writes Normal before D; Read must consume them in the same order. The result reports the
        /// buffer's error state after writing.
        /// </summary>
        public bool Write(BRANEREN_MemoryWriter buffer) {
            if (buffer.error())
                return false;

            Normal.Write(buffer);
            buffer.writeDouble(D, "D");

            return !buffer.error();
        }

        /// <summary>
        /// Overwrites this plane in place and returns false if the buffer was already in error or
        /// fails while reading.
        /// </summary>
        public bool Read(BRANEREN_MemoryReader buffer) {
            if (buffer.error())
                return false;

            Normal.Read(buffer);
            D = buffer.readDouble("D");

            return !buffer.error();
        }

        /// <summary>
        /// The normal is divided by the cross-product length before D is computed, so the result
        /// has a unit normal. For example, (0,0,1), (1,0,1), (0,1,1) give N=(0,0,1), D=-1, the
        /// plane z=1; collinear points throw NearZeroException.
        /// </summary>
        public static Plane3 CreateChecked(ref Vect3 p1, ref Vect3 p2, ref Vect3 p3,
            ref ApproximateComparer apx) {
            var plvect = (p2 - p1).Cross(p3 - p1);
            var len = plvect.Length;
            if (apx.IsZero2(len)) {
                throw new NearZeroException(
                    $"Plane3 ctr failed: colinear vertices! {p1}, {p2}, {p3}");
            }
            plvect.Scale(1 / len);
            var d = -(p1 * plvect);
            return new Plane3(plvect, d);
        }
        /// <summary>
        /// Same computation, but collinear input returns false and an all-zero plane instead of
        /// throwing.
        /// </summary>
        public static bool CreateChecked(ref Vect3 p1, ref Vect3 p2, ref Vect3 p3,
            ref ApproximateComparer apx, out Plane3 p) {
            var plvect = (p2 - p1).Cross(p3 - p1);
            var len = plvect.Length;
            if (apx.IsZero2(len)) {
                p = new Plane3(0, 0, 0, 0);
                return false;
            }
            plvect.Scale(1 / len);
            var d = -(p1 * plvect);
            p = new Plane3(plvect, d);
            return true;
        }
        /// <summary>
        /// Cyclic rotations of the points give the same normal direction in exact arithmetic, so
        /// the three results can be averaged without cancelling. If any build fails, the &amp;&amp;
        /// skips the remaining ones and an all-zero plane is returned.
        /// </summary>
        public static bool CreateRobust(ref Vect3 p1, ref Vect3 p2, ref Vect3 p3,
            ref ApproximateComparer apx, out Plane3 result) {
            if (CreateChecked(ref p1, ref p2, ref p3, ref apx, out var p01) &&
                CreateChecked(ref p2, ref p3, ref p1, ref apx, out var p02) &&
                CreateChecked(ref p3, ref p1, ref p2, ref apx, out var p03)) {
                result = new Plane3(
                    (p01.Normal + p02.Normal + p03.Normal) * (1.0 / 3),
                    (p01.D + p02.D + p03.D) * (1.0 / 3));
                result.NormalizeInplace();
                return true;
            } else {
                result = new Plane3(0, 0, 0, 0);
                return false;
            }
        }

        /// <summary>
        /// Equality compares the stored coefficients bit for bit, and GetHashCode hashes the same
        /// two values, which keeps the two consistent.
        /// </summary>
        public override bool Equals(object obj) {
            var p = obj as Plane3;
            return p != null && ExactEquals(p);
        }

        bool IEquatable<Plane3>.Equals(Plane3 other) {
            return ExactEquals(other);
        }

        /* Does not represent the same plane! */
        public bool ExactEquals(Plane3 other) {
            return D == other.D && Normal.EqualsExactly(ref other.Normal);
        }

        /// <summary>
        /// For planes not through the origin, Normal/D cancels any common scale: (0,0,2,-10) and
        /// (0,0,1,-5) both give (0,0,-0.2), and negating both N and D also matches. For planes
        /// through the origin, the normalized normals are compared, so opposite normals do not
        /// match.
        /// </summary>
        public bool ApproximateEquals(Plane3 other) {
            if (ApproximateComparer.Default.IsZero(D)) {
                return ApproximateComparer.Default.IsZero(other.D) &&
                       Normal.Normalized.ApproximateEquals(other.Normal.Normalized);
            } else {
                return !ApproximateComparer.Default.IsZero(other.D) &&
                       ApproximateComparer.Default.Equals(Normal / D, other.Normal / other.D);
            }
        }

        public bool ApproximateEquals(Plane3 other, ref ApproximateComparer apx) {
            if (apx.IsZero(D)) {
                return apx.IsZero(other.D) &&
                       apx.Equals(Normal.Normalized, other.Normal.Normalized);
            } else {
                return !apx.IsZero(other.D) &&
                       apx.Equals(Normal / D, other.Normal / other.D);
            }
        }

        public bool ApproximateEquals(ref Plane3 other) {
            if (ApproximateComparer.Default.IsZero(D)) {
                return ApproximateComparer.Default.IsZero(other.D) &&
                       Normal.Normalized.ApproximateEquals(other.Normal.Normalized);
            } else {
                return !ApproximateComparer.Default.IsZero(other.D) &&
                       ApproximateComparer.Default.Equals(Normal / D, other.Normal / other.D);
            }
        }

        public bool ApproximateEquals(ref Plane3 other, ref ApproximateComparer apx) {
            if (apx.IsZero(D)) {
                return apx.IsZero(other.D) &&
                       apx.Equals(Normal.Normalized, other.Normal.Normalized);
            } else {
                return !apx.IsZero(other.D) &&
                       apx.Equals(Normal / D, other.Normal / other.D);
            }
        }

        public override string ToString() {
            return $"Plane, N={Normal} D={D}";
        }

        public override int GetHashCode() {
            return Normal.GetHashCode() * 31 + D.GetHashCode();
        }

        /// <summary>
        /// Divides Normal and D by the normal's length; a zero normal gives an infinite factor, so
        /// the components become NaN.
        /// </summary>
        void NormalizeInplace() {
            var invLen = 1 / Math.Sqrt(Normal.x * Normal.x +
                                       Normal.y * Normal.y +
                                       Normal.z * Normal.z);
            Normal.x *= invLen;
            Normal.y *= invLen;
            Normal.z *= invLen;
            D *= invLen;
        }

        /// <summary>
        /// Multiplies the plane as a row 4-vector by the inverse transpose, which keeps transformed
        /// points on the transformed plane; the result is not renormalized.
        /// </summary>
        public void TransformInplace(ref Matrix4x4 matrix) {
            var v4 = (Vect4)this;
            var invTrp = matrix.Transposed.Inverse;
            var tv4 = v4 * invTrp;
            Normal.x = tv4.x;
            Normal.y = tv4.y;
            Normal.z = tv4.z;
            D = tv4.w;
        }

        public bool Contains(LineBase3 line) {
            return Contains(line, ref ApproximateComparer.Default);
        }

        /// <summary>
        /// A line lies in the plane when one of its points does and its direction is perpendicular
        /// to the normal.
        /// </summary>
        public bool Contains(LineBase3 line, ref ApproximateComparer apx) {
            return ContainsPoint(line.PointOnLine, ref apx) &&
                   line.DirectionVector.IsPerpendicularTo(Normal, ref apx);
        }

        public bool Contains(Vect3 point) {
            return ContainsPoint(point, ref ApproximateComparer.Default);
        }

        public bool ContainsPoint(Vect3 point, ref ApproximateComparer apx) {
            return apx.IsZero(SignedDistance(ref point));
        }

        /// <summary>
        /// Positive on the side the normal points to; the value is a length only when Normal is
        /// unit length.
        /// </summary>
        public double SignedDistance(ref Vect3 p) {
            return p * Normal + D;
        }

        public double AngleBetween(Plane3 other, Vect3 axisForClockwiseness) {
            return Vect3.EnclosingAngleCounterClockwise(Normal, other.Normal, axisForClockwiseness);
        }

        public bool IsPerpendicularTo(Plane3 other) {
            return IsPerpendicularTo(other, ref ApproximateComparer.Default);
        }

        public bool IsPerpendicularTo(Plane3 other, ref ApproximateComparer apx) {
            return Normal.IsPerpendicularTo(other.Normal, ref apx);
        }

        public static bool AreCoplanar(IEnumerable<Vect3> points) {
            return AreCoplanar(points, ref ApproximateComparer.Default);
        }

        /// <summary>
        /// Returns true for empty input or when every point lies on one line. Points skipped while
        /// searching lie on the line through p1 and p2, which is inside the plane, so only the
        /// remaining points need testing.
        /// </summary>
        public static bool AreCoplanar(IEnumerable<Vect3> points, ref ApproximateComparer apx) {
            using (var iter = points.GetEnumerator()) {
                if (!TryGet3NonCollinearPoints(iter, ref apx,
                    out Vect3 p1, out Vect3 p2, out Vect3 p3)) {
                    return true; //All points in points lies on one line
                }
                var plane = new Plane3(p1, p2, p3);
                while (iter.MoveNext()) {
                    if (!plane.ContainsPoint(iter.Current, ref apx)) {
                        return false;
                    }
                }
            }
            return true;
        }

        public static bool TryGet3NonCollinearPoints(IEnumerable<Vect3> points, 
            ref ApproximateComparer apx, out Vect3 p1, out Vect3 p2, out Vect3 p3) {
            using (var iter = points.GetEnumerator()) {
                return TryGet3NonCollinearPoints(iter, ref apx, out p1, out p2, out p3);
            }
        }

        /// <summary>
        /// Skips points approximately equal to p1, then points on the line through p1 and p2. On
        /// false the outputs may be partly filled: p1 may be set while p2 and p3 stay NaN.
        /// </summary>
        static bool TryGet3NonCollinearPoints(IEnumerator<Vect3> iter, ref ApproximateComparer apx,
            out Vect3 p1, out Vect3 p2, out Vect3 p3) {
            p1 = p2 = p3 = Vect3.NaN;
            if (!iter.MoveNext()) return false;
            p1 = iter.Current;
            do {
                if (!iter.MoveNext()) return false;
            } while (apx.Equals(p1, iter.Current));
            p2 = iter.Current;
            var segment = Line3.From2Points(p1, p2);
            do {
                if (!iter.MoveNext()) return false;
            } while (segment.ContainsPoint(iter.Current, ref apx));
            p3 = iter.Current;
            return true;
        }

        /// <summary>
        /// Unlike TransformInplace, this divides w by the normal's length while the constructor
        /// normalizes n, so the result has a unit normal and a consistent D.
        /// </summary>
        public Plane3 Transformed(ref Matrix4x4 matrix) {
            var v4 = (Vect4)this;
            var invTrp = matrix.Transposed.Inverse;
            var tv4 = v4 * invTrp;
            var n = new Vect3(tv4.x, tv4.y, tv4.z);
            return new Plane3(n, tv4.w / n.Length);
        }

        /// <summary>
        /// Takes the two coordinates other than axis and solves the plane equation for the missing
        /// one; Axis.Z and any other value use XY. Dividing by that normal component means the axis
        /// from MajorAxisOfNormal avoids a small or zero divisor.
        /// </summary>
        public Vect3 Unproject(Axis axis, Vect2 p) {
            var result = default(Vect3);
            switch (axis) {
                case Axis.X:
                    UnprojectYZ(p, ref result);
                    break;
                case Axis.Y:
                    UnprojectXZ(p, ref result);
                    break;
                default:
                    UnprojectXY(p, ref result);
                    break;
            }
            return result;
        }

        public void UnprojectYZ(Vect2 p, ref Vect3 s) {
            s.y = p.x;
            s.z = p.y;
            s.x = -(Normal.y * p.x + Normal.z * p.y + D) / Normal.x;
        }

        public void UnprojectXZ(Vect2 p, ref Vect3 s) {
            s.x = p.x;
            s.z = p.y;
            s.y = -(Normal.x * p.x + Normal.z * p.y + D) / Normal.y;
        }

        /// <summary>
        /// On the plane z=1 (N=(0,0,1), D=-1), any (x,y) gives z = -(0+0-1)/1 = 1.
        /// </summary>
        public void UnprojectXY(Vect2 p, ref Vect3 s) {
            s.x = p.x;
            s.y = p.y;
            s.z = -(Normal.x * p.x + Normal.y * p.y + D) / Normal.z;
        }

        /// <summary>
        /// Removes the normal component of p relative to a point on the plane and assumes a unit
        /// normal: for the plane z=1 and p=(3,4,7), proj is 6 and the result is (3,4,1).
        /// </summary>
        public Vect3 Project(Vect3 p) {
            var p0 = NearestPointToOrigo;
            var proj = (p - p0) * Normal;
            return p - proj * Normal;
        }

        public LineSegment3 Project(LineSegment3 segment) {
            return new LineSegment3(Project(segment.Start), Project(segment.End));
        }

        public override bool ContainsPoint(Vect3 point) {
            return ApproximateComparer.Default.IsZero(SignedDistance(ref point));
        }

        public override double Distance(Vect3 point) {
            return Math.Abs(SignedDistance(ref point));
        }

        /// <summary>
        /// Needs strictly opposite signs, so a point lying exactly on the plane separates nothing.
        /// </summary>
        public bool Separates(Vect3 p1, Vect3 p2) {
            return Math.Sign(SignedDistance(ref p1)) * Math.Sign(SignedDistance(ref p2)) < 0;
        }

        /// <summary>
        /// Accepts the point when it is within eps of the plane, and then returns its orthogonal
        /// projection.
        /// </summary>
        public override bool Snap(Vect3 point, double eps, out Vect3 snapPoint) {
            if (this.Distance(point) > eps) {
                snapPoint = default(Vect3);
                return false;
            } else {
                snapPoint = Project(point);
                return true;
            }
        }

        public static explicit operator Vect4(Plane3 plane) {
            return new Vect4(plane.Normal.x, plane.Normal.y, plane.Normal.z, plane.D);
        }

        // --- Explicit IVector implementation for Plane3 ---

        int IVector.DimensionCount {
            get { return 4; }
        }

        /// <summary>
        /// Compares the raw coefficients as a 4-vector rather than measuring a geometric distance;
        /// a non-Plane3 argument throws InvalidCastException from the cast.
        /// </summary>
        double IVector.SquaredDistanceTo(IVector other) {
            var other2 = (Plane3)other;
            double dd0 = D - other2.D;
            return Vect3.SquaredDistance(ref Normal,
                                         ref other2.Normal) + dd0 * dd0;
        }

        /// <summary>
        /// Every index other than 0, 1 and 2, including negative ones, maps to D; SetCoord follows
        /// the same mapping.
        /// </summary>
        double IVector.GetCoord(int idx) {
            switch (idx) {
                case 0: return Normal.x;
                case 1: return Normal.y;
                case 2: return Normal.z;
                default: return D;
            }
        }

        void IVector.SetCoord(int idx, double value) {
            switch (idx) {
                case 0:
                    Normal.x = value;
                    return;
                case 1:
                    Normal.y = value;
                    return;
                case 2:
                    Normal.z = value;
                    return;
                default:
                    D = value;
                    return;
            }
        }

        double IVector.X {
            get { return Normal.x; }
        }

        double IVector.Y {
            get { return Normal.y; }
        }

        double IVector.Z {
            get { return Normal.z; }
        }

        double IVector.W {
            get { return D; }
        }
    }

}
