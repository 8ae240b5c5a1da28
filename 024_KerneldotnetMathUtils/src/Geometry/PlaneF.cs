/*
 * Represents a plane as a normal vector and an offset D, so a point p lies on it when p·Normal + D
 * is zero, and offers an oriented bounding box (OBB3F) that builds such planes. Plane constructors
 * and the CreateChecked/CreateRobust factories produce a unit normal from a point or three points,
 * while the raw four-number constructors keep the values as given. Distance, containment, side
 * tests, unprojection and transforms all work from that one equation. The static constructor also
 * registers delegates so planes can be stored in KD trees as 4D points (nx, ny, nz, D). OBB3F
 * keeps cached half sizes next to its full sizes and uses them for its overlap and containment
 * tests.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Collections;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.MathUtils.Geometry
{
    [Serializable()]
    public struct PlaneF : IEquatable<PlaneF>, IApproximateEquatableF<PlaneF>, IVector
    {
        /// <summary>
        /// Planes through the origin (D = 0) with unit normals along Z, Y and X; they are set in
        /// the static constructor.
        /// </summary>
        public static readonly PlaneF XY;

        public static readonly PlaneF XZ;

        public static readonly PlaneF YZ;

        public Vect3F Normal;

        /// <summary>
        /// Offset in the plane equation; the signed distance from the origin is -D only when Normal
        /// has unit length.
        /// </summary>
        public float D;

        /// <summary>
        /// Normal * (-D) is the foot of the perpendicular from the origin only for a unit normal.
        /// For example, Normal (0,0,1) and D = -5 give (0,0,5).
        /// </summary>
        public Vect3F NearestPointToOrigo
        {
            get
            {
                return Normal * (-D);
            }
        }

        /// <summary>
        /// Combines a rotation that turns UnitZ onto Normal with a translation to
        /// NearestPointToOrigo, which carries the XY plane onto this plane; ToXY uses the reverse
        /// steps in the reverse order.
        /// </summary>
        public Matrix4F FromXY
        {
            get
            {
                return Matrix4F.CreateRotation(new QuatF(Vect3F.UnitZ, Normal)) * Matrix4F.CreateTranslation(NearestPointToOrigo);
            }
        }

        public Matrix4F ToXY
        {
            get
            {
                return Matrix4F.CreateTranslation(-NearestPointToOrigo) * Matrix4F.CreateRotation(new QuatF(Normal, Vect3F.UnitZ));
            }
        }

        /// <summary>
        /// Picks the axis with the largest absolute normal component. If Z ties for largest, Z
        /// wins, and an X/Y tie falls to Y. For example, (0.6, 0.6, 0.5) gives Y. Unproject pairs
        /// well with this axis because it then divides by the largest component.
        /// </summary>
        public Axis DominantAxis
        {
            get
            {
                float absX = Math.Abs(Normal.x);
                float absY = Math.Abs(Normal.y);
                float absZ = Math.Abs(Normal.z);
                if (absX > absY)
                {
                    if (!(absX > absZ))
                    {
                        return Axis.Z;
                    }
                    return Axis.X;
                }
                else
                {
                    if (!(absY > absZ))
                    {
                        return Axis.Z;
                    }
                    return Axis.Y;
                }
            }
        }

        static PlaneF()
        {
            XY = new PlaneF(Vect3F.Zero, Vect3F.UnitZ);
            XZ = new PlaneF(Vect3F.Zero, Vect3F.UnitY);
            YZ = new PlaneF(Vect3F.Zero, Vect3F.UnitX);
            // These delegates let KDTreePositionComparer treat a plane as a point through the
            // IVector members below; they must be set before any KD tree of planes is used, which
            // the static constructor ensures.
            KDTreePositionComparer<PlaneF>.GetCoord = ((PlaneF p, int idx) => ((IVector)p).GetCoord(idx));
            KDTreePositionComparer<PlaneF>.SquaredDistance = (PlaneF p1, PlaneF p2) => ((IVector)p1).SquaredDistanceTo(p2);
        }

        /// <summary>
        /// Stores the values as given, without normalizing, so the normal may have any length.
        /// </summary>
        public PlaneF(float nx, float ny, float nz, float d)
        {
            Normal.x = nx;
            Normal.y = ny;
            Normal.z = nz;
            D = d;
        }

        public PlaneF(Vect3F normal, float d = 0f)
        {
            Normal = normal;
            D = d;
        }

        public PlaneF(PlaneF other)
            : this(other.Normal, other.D)
        {
        }

        /// <summary>
        /// Normalizes the normal first, so D becomes the signed offset. For example, point (0,0,5)
        /// and normal (0,0,2) give Normal (0,0,1) and D = -5.
        /// </summary>
        public PlaneF(Vect3F point, Vect3F normal)
        {
            normal.Normalize();
            Normal = normal;
            D = -(normal.x * point.x + normal.y * point.y + normal.z * point.z);
        }

        /// <summary>
        /// The normal follows the right-hand rule over p1→p2→p3. Collinear points are not checked
        /// here; the CreateChecked factories handle that case.
        /// </summary>
        public PlaneF(Vect3F p1, Vect3F p2, Vect3F p3)
            : this(p1, Vect3F.Cross(p2 - p1, p3 - p1))
        {
        }

        public PlaneF(ref Vect3F p1, ref Vect3F p2, ref Vect3F p3)
            : this(p1, Vect3F.Cross(p2 - p1, p3 - p1))
        {
        }

        /// <summary>
        /// Same normal as the three-point constructor, but a zero-length cross product throws
        /// NearZeroException when apx.IsZero2 flags the length, for example with collinear or
        /// repeated points.
        /// </summary>
        public static PlaneF CreateChecked(ref Vect3F p1, ref Vect3F p2, ref Vect3F p3, ref ApproximateComparerF apx)
        {
            Vect3F vect3F = (p2 - p1).Cross(p3 - p1);
            float length = vect3F.Length;
            if (apx.IsZero2(length))
            {
                throw new NearZeroException(string.Format("PlaneF ctr failed: colinear vertices! {0}, {1}, {2}", p1, p2, p3));
            }
            // Dividing by the length already computed gives a unit normal without a second square
            // root, and D is then the offset of p1 along it.
            vect3F.Scale(1f / length);
            float d = -(p1 * vect3F);
            return new PlaneF(vect3F, d);
        }

        /// <summary>
        /// Non-throwing form of the factory above: it returns false and a default plane instead of
        /// throwing.
        /// </summary>
        public static bool CreateChecked(ref Vect3F p1, ref Vect3F p2, ref Vect3F p3, ref ApproximateComparerF apx, out PlaneF p)
        {
            Vect3F vect3F = (p2 - p1).Cross(p3 - p1);
            float length = vect3F.Length;
            if (apx.IsZero2(length))
            {
                p = default(PlaneF);
                return false;
            }
            vect3F.Scale(1f / length);
            float d = -(p1 * vect3F);
            p = new PlaneF(vect3F, d);
            return true;
        }

        /// <summary>
        /// Builds the plane three times, anchoring on each point in cyclic order. Cyclic order
        /// keeps the same cross-product direction, so the three normals agree and their average
        /// reduces rounding error. If any one build fails, the later ones are skipped and the
        /// result is false.
        /// </summary>
        public static bool CreateRobust(ref Vect3F p1, ref Vect3F p2, ref Vect3F p3, ref ApproximateComparerF apx, out PlaneF result)
        {
            PlaneF p4;
            PlaneF p5;
            PlaneF p;
            if (!CreateChecked(ref p1, ref p2, ref p3, ref apx, out p4) || !CreateChecked(ref p2, ref p3, ref p1, ref apx, out p5) || !CreateChecked(ref p3, ref p1, ref p2, ref apx, out p))
            {
                result = default(PlaneF);
                return false;
            }
            // Averages the three planes as 4-vectors (0.33333334f is 1/3 in float). Normalize then
            // restores a unit normal, because averaging can shorten it slightly.
            result = (PlaneF)(((Vect4F)p4 + (Vect4F)p5 + (Vect4F)p) * 0.33333334f);
            result.Normalize();
            return true;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is PlaneF))
            {
                return false;
            }
            return ExactEquals((PlaneF)obj);
        }

        bool IEquatable<PlaneF>.Equals(PlaneF other)
        {
            return ExactEquals(ref other);
        }

        /// <summary>
        /// Exact component comparison. It matches GetHashCode, which mixes the same four values.
        /// </summary>
        public bool ExactEquals(PlaneF other)
        {
            return D == other.D && Normal.EqualsExactly(ref other.Normal);
        }

        public bool ExactEquals(ref PlaneF other)
        {
            return D == other.D && Normal.EqualsExactly(ref other.Normal);
        }

        /// <summary>
        /// Compares the planes without regard to scale. When both D values are non-zero, each
        /// normal is divided by its D: (2,0,0,4) and (1,0,0,2) both give (0.5,0,0) and match, and
        /// so does (-1,0,0,-2). When both D values are near zero, the normalized normals are
        /// compared instead. If only one D is near zero, the result is false.
        /// </summary>
        public bool ApproximateEquals(PlaneF other)
        {
            if (ApproximateComparerF.Default.IsZero(D))
            {
                if (ApproximateComparerF.Default.IsZero(other.D))
                {
                    return Normal.Normalized.ApproximateEquals(other.Normal.Normalized);
                }
                return false;
            }
            if (!ApproximateComparerF.Default.IsZero(other.D))
            {
                return (Normal / D).ApproximateEquals(other.Normal / other.D);
            }
            return false;
        }

        /// <summary>
        /// Same scale-free rule as the parameterless overload, but it uses the supplied comparer's
        /// tolerance.
        /// </summary>
        public bool ApproximateEquals(PlaneF other, ref ApproximateComparerF apx)
        {
            if (apx.IsZero(D))
            {
                if (apx.IsZero(other.D))
                {
                    return apx.Equals(Normal.Normalized, other.Normal.Normalized);
                }
                return false;
            }
            if (!apx.IsZero(other.D))
            {
                return apx.Equals(Normal / D, other.Normal / other.D);
            }
            return false;
        }

        public bool ApproximateEquals(ref PlaneF other)
        {
            if (ApproximateComparerF.Default.IsZero(D))
            {
                if (ApproximateComparerF.Default.IsZero(other.D))
                {
                    return Normal.Normalized.ApproximateEquals(other.Normal.Normalized);
                }
                return false;
            }
            if (!ApproximateComparerF.Default.IsZero(other.D))
            {
                return (Normal / D).ApproximateEquals(other.Normal / other.D);
            }
            return false;
        }

        public bool ApproximateEquals(ref PlaneF other, ref ApproximateComparerF apx)
        {
            if (apx.IsZero(D))
            {
                if (apx.IsZero(other.D))
                {
                    return apx.Equals(Normal.Normalized, other.Normal.Normalized);
                }
                return false;
            }
            if (!apx.IsZero(other.D))
            {
                return apx.Equals(Normal / D, other.Normal / other.D);
            }
            return false;
        }

        public override string ToString()
        {
            return string.Format("Plane, N={0} D={1}", Normal, D);
        }

        public override int GetHashCode()
        {
            return Normal.GetHashCode() * 31 + D.GetHashCode();
        }

        /// <summary>
        /// Divides all four values by the normal's length, which leaves the set of points unchanged
        /// and makes SignedDistance a true distance. For example, (0,0,2,-10) becomes (0,0,1,-5).
        /// </summary>
        public void Normalize()
        {
            float inverseLength = 1f / MathX.Sqrt(Normal.x * Normal.x + Normal.y * Normal.y + Normal.z * Normal.z);
            Normal.x *= inverseLength;
            Normal.y *= inverseLength;
            Normal.z *= inverseLength;
            D *= inverseLength;
        }

        /// <summary>
        /// A plane transforms by the inverse transpose of the point matrix, so points that
        /// satisfied the equation still satisfy it after moving. The result is not renormalized, so
        /// a scaling matrix leaves a normal that is not unit length.
        /// </summary>
        public void Transform(ref Matrix4F matrix)
        {
            Vect4F v = (Vect4F)this;
            Matrix4F m = matrix.Transposed.Inverse;
            Vect4F vect = Matrix4F.Transform(ref v, ref m);
            Normal.x = vect.x;
            Normal.y = vect.y;
            Normal.z = vect.z;
            D = vect.w;
        }

        /// <summary>
        /// The tolerance applies to p·Normal + D, which is a true distance only for a unit normal.
        /// </summary>
        public bool Contains(Vect3F p)
        {
            return ApproximateComparerF.Default.IsZero(SignedDistance(ref p));
        }

        public bool Contains(Vect3F p, ref ApproximateComparerF apx)
        {
            return apx.IsZero(SignedDistance(ref p));
        }

        public float SignedDistance(ref Vect3F p)
        {
            return p * Normal + D;
        }

        /// <summary>
        /// True only when the two points lie strictly on opposite sides. A point whose signed
        /// distance is exactly zero gives a sign of 0, which makes the result false; no tolerance
        /// is applied.
        /// </summary>
        public bool Separates(Vect3F p1, Vect3F p2)
        {
            return Math.Sign(SignedDistance(ref p1)) * Math.Sign(SignedDistance(ref p2)) < 0;
        }

        public float AngleBetween(PlaneF other, Vect3F axisForClockwiseness)
        {
            return Vect3F.EnclosingAngleCounterClockwise(Normal, other.Normal, axisForClockwiseness);
        }

        /// <summary>
        /// Same inverse-transpose mapping as Transform, but it returns a new plane and leaves this
        /// one unchanged.
        /// </summary>
        public PlaneF Transformed(ref Matrix4F matrix)
        {
            Vect4F v = (Vect4F)this;
            Matrix4F m = matrix.Transposed.Inverse;
            Vect4F vect = Matrix4F.Transform(ref v, ref m);
            return new PlaneF(vect.x, vect.y, vect.z, vect.w);
        }

        /// <summary>
        /// Lifts a 2D point back onto the plane. X takes p as (y,z), Y takes p as (x,z), and any
        /// other axis takes p as (x,y). The remaining coordinate comes from solving the plane
        /// equation, which divides by that axis's normal component, so choose an axis whose
        /// component is not near zero, such as DominantAxis.
        /// </summary>
        public Vect3F Unproject(Axis axis, Vect2F p)
        {
            Vect3F s = default(Vect3F);
            switch (axis)
            {
                case Axis.X:
                    UnprojectYZ(p, ref s);
                    break;
                case Axis.Y:
                    UnprojectXZ(p, ref s);
                    break;
                default:
                    UnprojectXY(p, ref s);
                    break;
            }
            return s;
        }

        public void UnprojectYZ(Vect2F p, ref Vect3F s)
        {
            s.y = p.x;
            s.z = p.y;
            s.x = -(Normal.y * p.x + Normal.z * p.y + D) / Normal.x;
        }

        public void UnprojectXZ(Vect2F p, ref Vect3F s)
        {
            s.x = p.x;
            s.z = p.y;
            s.y = -(Normal.x * p.x + Normal.z * p.y + D) / Normal.y;
        }

        /// <summary>
        /// For example, the plane z = 3, that is Normal (0,0,1) and D = -3, maps p (1,2) to (1, 2,
        /// -(0+0-3)/1) = (1,2,3).
        /// </summary>
        public void UnprojectXY(Vect2F p, ref Vect3F s)
        {
            s.x = p.x;
            s.y = p.y;
            s.z = -(Normal.x * p.x + Normal.y * p.y + D) / Normal.z;
        }

        /// <summary>
        /// Packs the plane as (nx, ny, nz, D); CreateRobust relies on this to average planes as
        /// 4-vectors.
        /// </summary>
        public static explicit operator Vect4F(PlaneF plane)
        {
            Vect3F normal = plane.Normal;
            return new Vect4F(normal.x, normal.y, normal.z, plane.D);
        }

        public static explicit operator Vect4(PlaneF plane)
        {
            Vect3 vect = (Vect3)plane.Normal;
            return new Vect4(vect.x, vect.y, vect.z, plane.D);
        }

        public static explicit operator PlaneF(Vect4F v)
        {
            return new PlaneF(v.x, v.y, v.z, v.w);
        }

        int IVector.DimensionCount
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Unboxes other as a PlaneF, so any other IVector type throws InvalidCastException. The
        /// distance is taken in the 4D (normal, D) space, not between planes in space.
        /// </summary>
        double IVector.SquaredDistanceTo(IVector other)
        {
            PlaneF planeF = (PlaneF)(object)other;
            float deltaD = planeF.D - D;
            return Vect3F.SquaredDistance(ref Normal, ref planeF.Normal) + deltaD * deltaD;
        }

        /// <summary>
        /// Index 0 to 2 read the normal; every other index, including negative ones, reads D.
        /// </summary>
        double IVector.GetCoord(int idx)
        {
            switch (idx)
            {
                case 0:
                    {
                        return Normal.x;
                    }
                case 1:
                    {
                        return Normal.y;
                    }
                case 2:
                    {
                        return Normal.z;
                    }
                default:
                    {
                        return D;
                    }
            }
        }

        /// <summary>
        /// Through an IVector reference the struct is boxed, so this changes the boxed copy, not
        /// the caller's variable.
        /// </summary>
        void IVector.SetCoord(int idx, double value)
        {
            switch (idx)
            {
                case 0:
                {
                    Normal.x = (float)value;
                    break;
                }
                case 1:
                {
                    Normal.y = (float)value;
                    break;
                }
                case 2:
                {
                    Normal.z = (float)value;
                    break;
                }
                default:
                {
                    D = (float)value;
                    break;
                }
            }
        }

        double IVector.X
        {
            get
            {
                return Normal.x;
            }
        }

        double IVector.Y
        {
            get
            {
                return Normal.y;
            }
        }

        double IVector.Z
        {
            get
            {
                return Normal.z;
            }
        }

        double IVector.W
        {
            get
            {
                return D;
            }
        }
    }
    /// <summary>
    /// Oriented box: the orientation columns are its axes, each with a full size and a cached half
    /// size. Because the fields are public, a changed size needs its half size updated too, since
    /// the tests read only the half sizes.
    /// </summary>
    public struct OBB3F : IBoundingBox3F
    {
        public Matrix3F _orientation;

        public Vect3F _center;

        public float _size1;

        public float _size2;

        public float _size3;

        public float _halfSize1;

        public float _halfSize2;

        public float _halfSize3;

        public Matrix3F Orientation
        {
            get
            {
                return _orientation;
            }
        }

        public float AverageSize
        {
            get
            {
                return (_size1 + _size2 + _size3) / 3f;
            }
        }

        public OBB3F(Vect3F center, Matrix3F orientation, float size1, float size2, float size3)
        {
            _orientation = orientation;
            _center = center;
            _size1 = size1;
            _size2 = size2;
            _size3 = size3;
            _halfSize1 = size1 * 0.5f;
            _halfSize2 = size2 * 0.5f;
            _halfSize3 = size3 * 0.5f;
        }

        /// <summary>
        /// Every plane returned passes through the center. Column1 to Column3 use a box axis as the
        /// normal. Random uses a world-space direction from Rnd3, and Random2 weights a fixed ±1
        /// mix of the box axes with Rnd3 values. Any other option throws.
        /// </summary>
        public PlaneF GetSplittingPlane(SplittingPlaneOptions option)
        {
            switch (option)
            {
                case SplittingPlaneOptions.Column1:
                {
                    return new PlaneF(_center, _orientation.Column1);
                }
                case SplittingPlaneOptions.Column2:
                {
                    return new PlaneF(_center, _orientation.Column2);
                }
                case SplittingPlaneOptions.Column3:
                {
                    return new PlaneF(_center, _orientation.Column3);
                }
                case SplittingPlaneOptions.Random:
                {
                    Rnd3(out float x2, out float y2, out float z2);
                    return new PlaneF(_center, new Vect3F(x2, y2, z2));
                }
                case SplittingPlaneOptions.Random2:
                {
                    Matrix3F matrix3F = _orientation * new Matrix3F(1f, 1f, -1f, -1f, 1f, 1f, 1f, -1f, 1f);
                    Rnd3(out float x, out float y, out float z);
                    return new PlaneF(_center, matrix3F.Column1 * x + matrix3F.Column2 * y + matrix3F.Column3 * z);
                }
                default:
                {
                    throw new Exception("Can not be");
                }
            }
        }

        /// <summary>
        /// Separating-axis test over 15 candidates: the six box axes and nine pairwise combinations
        /// built with the | operator. Candidates that come out near zero are skipped because they
        /// cannot be normalized. The boxes are apart as soon as, on some axis, the projected center
        /// distance exceeds the summed projected half extents by more than the tolerance. Touching
        /// boxes therefore count as intersecting.
        /// </summary>
        public static bool BoxesIntersecting(OBB3F obb1, OBB3F obb2)
        {
            Vect3F vect3F = obb2._center - obb1._center;
            float halfSize = obb1._halfSize1;
            float halfSize2 = obb1._halfSize2;
            float halfSize3 = obb1._halfSize3;
            float halfSize4 = obb2._halfSize1;
            float halfSize5 = obb2._halfSize2;
            float halfSize6 = obb2._halfSize3;
            Vect3F column = obb1.Orientation.Column1;
            Vect3F column2 = obb1.Orientation.Column2;
            Vect3F column3 = obb1.Orientation.Column3;
            Vect3F column4 = obb2.Orientation.Column1;
            Vect3F column5 = obb2.Orientation.Column2;
            Vect3F column6 = obb2.Orientation.Column3;
            Vect3F[] array = new Vect3F[]
            {
                column,
                column2,
                column3,
                column4,
                column5,
                column6,
                column | column4,
                column | column5,
                column | column6,
                column2 | column4,
                column2 | column5,
                column2 | column6,
                column3 | column4,
                column3 | column5,
                column3 | column6
            };
            foreach (Vect3F v in array)
            {
                Vect3F v2 = v;
                if (!ApproximateComparerF.Default.IsZero(ref v2))
                {
                    v2.Normalize();
                    float projectedCenterDistance = Abs(vect3F.x * v2.x + vect3F.y * v2.y + vect3F.z * v2.z);
                    // Each term is a half size times the axis component's projection; the sum is
                    // the box's projected radius only when the orientation columns are unit
                    // vectors.
                    float projectedExtent1 = Abs(halfSize * (column.x * v2.x + column.y * v2.y + column.z * v2.z)) + Abs(halfSize2 * (column2.x * v2.x + column2.y * v2.y + column2.z * v2.z)) + Abs(halfSize3 * (column3.x * v2.x + column3.y * v2.y + column3.z * v2.z));
                    float projectedExtent2 = Abs(halfSize4 * (column4.x * v2.x + column4.y * v2.y + column4.z * v2.z)) + Abs(halfSize5 * (column5.x * v2.x + column5.y * v2.y + column5.z * v2.z)) + Abs(halfSize6 * (column6.x * v2.x + column6.y * v2.y + column6.z * v2.z));
                    if (ApproximateComparerF.Default.IsGreater(projectedCenterDistance, projectedExtent1 + projectedExtent2))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static float Abs(float f)
        {
            return Math.Abs(f);
        }

        /// <summary>
        /// Derives all three values from one random r in [0,1). For example, r = 0.3 gives num 2.4,
        /// so x = 0.4, y = 1.2 % 2 = 1.2 and z = 0.6. Each value is non-negative and below 2.
        /// </summary>
        private static void Rnd3(out float x, out float y, out float z)
        {
            float num = (float)_rnd.NextDouble();
            num *= 8f;
            x = num % 2f;
            num *= 0.5f;
            y = num % 2f;
            num *= 0.5f;
            z = num;
        }

        public Vect3F Center
        {
            get
            {
                return _center;
            }
        }

        /// <summary>
        /// True when the point's offset from the center, projected on each box axis, stays within
        /// the half size of that axis.
        /// </summary>
        public bool ContainsPoint(Vect3F p)
        {
            // Boundary points within the default tolerance count as inside; the projections assume
            // unit-length orientation columns.
            Vect3F d = p - _center;
            var apx = ApproximateComparerF.Default;
            return apx.IsLessOrEqual(Math.Abs(Vect3F.Dot(d, _orientation.Column1)), _halfSize1)
                && apx.IsLessOrEqual(Math.Abs(Vect3F.Dot(d, _orientation.Column2)), _halfSize2)
                && apx.IsLessOrEqual(Math.Abs(Vect3F.Dot(d, _orientation.Column3)), _halfSize3);
        }

        public Vect3F[] Corners
        {
            get
            {
                // Each of the three vectors below is half an axis times its size, that is, the
                // offset from the center to a face.
                Matrix3F matrix3F = 0.5f * _orientation;
                Vect3F vect3F = matrix3F.Column1 * _size1;
                Vect3F vect3F2 = matrix3F.Column2 * _size2;
                Vect3F vect3F3 = matrix3F.Column3 * _size3;
                Vect3F vect3F4 = Vect3F.Cross(ref vect3F, ref vect3F2);
                vect3F4 = vect3F4.Normalized;
                // If Column1×Column2 does not point along Column3, the third offset is flipped.
                // This keeps the corner order right-handed: corners 0 to 3 go round the -third
                // face as (-,-), (+,-), (+,+), (-,+), and corners 4 to 7 repeat that pattern on
                // the +third face.
                if (!vect3F4.ApproximateEquals(vect3F3.Normalized))
                {
                    vect3F3 *= -1f;
                }
                return new Vect3F[8]
                {
                    _center - vect3F - vect3F2 - vect3F3,
                    _center + vect3F - vect3F2 - vect3F3,
                    _center + vect3F + vect3F2 - vect3F3,
                    _center - vect3F + vect3F2 - vect3F3,
                    _center - vect3F - vect3F2 + vect3F3,
                    _center + vect3F - vect3F2 + vect3F3,
                    _center + vect3F + vect3F2 + vect3F3,
                    _center - vect3F + vect3F2 + vect3F3
                };
            }
        }

        /// <summary>
        /// t is passed by ref, so any change Normalize makes to it is also seen by the caller. The
        /// upper-left 3×3 is folded into the orientation, and the new center is the old center plus
        /// the translation in m41..m43.
        /// </summary>
        public IBoundingBox3F Transform(ref Matrix4F t)
        {
            t.Normalize();
            Matrix3F orientation = _orientation * new Matrix3F(t.m11, t.m12, t.m13, t.m21, t.m22, t.m23, t.m31, t.m32, t.m33);
            return new OBB3F(_center + new Vect3F(t.m41, t.m42, t.m43), orientation, _size1, _size2, _size3);
        }

        /// <summary>
        /// Shared generator used by Rnd3 for the random splitting planes.
        /// </summary>
        private static readonly Random _rnd = new Random();
    }

}
