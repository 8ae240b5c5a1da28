using System;
using System.Globalization;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// Unit quaternion of a 3D rotation: (x, y, z) = axis * sin(angle / 2), w = cos(angle / 2).
    /// </summary>
    [Serializable]
    public struct QuatF
    {
        public float x, y, z, w;

        public QuatF(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// The shortest rotation that turns the direction from onto the direction to; a half turn
        /// about an axis perpendicular to both when they are opposite.
        /// </summary>
        public QuatF(Vect3F from, Vect3F to)
        {
            from = Vect3F.Normalize(from);
            to = Vect3F.Normalize(to);
            float dot = (float)Math.Max(-1f, (float)Math.Min(1f, Vect3F.Dot(from, to)));
            Vect3F axis = Vect3F.Cross(from, to);
            if (ApproximateComparerF.Default.IsZero(axis.Length))
                axis = dot > 0 ? Vect3F.UnitZ : Perpendicular(from);
            this = CreateRotationAxis(axis, (float)Math.Acos(dot));
        }

        static Vect3F Perpendicular(Vect3F v)
        {
            Vect3F p = Vect3F.Cross(v, (float)Math.Abs(v.x) < 0.9 ? Vect3F.UnitX : Vect3F.UnitY);
            return Vect3F.Normalize(p);
        }

        public static QuatF CreateRotationAxis(Vect3F axis, float angle)
        {
            axis = Vect3F.Normalize(axis);
            float s = (float)Math.Sin(angle * 0.5f);
            return new QuatF(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(angle * 0.5f));
        }

        /// <summary>The rotation axis; UnitZ for no rotation.</summary>
        public Vect3F Axis
        {
            get
            {
                var v = new Vect3F(x, y, z);
                float len = v.Length;
                return ApproximateComparerF.Default.IsZero(len) ? Vect3F.UnitZ : v * (1f / len);
            }
        }

        /// <summary>The rotation angle in radians, 0 to 2 pi.</summary>
        public float Angle => 2 * (float)Math.Acos((float)Math.Max(-1f, (float)Math.Min(1f, w)));

        /// <summary>Rotates the vector: q v q*.</summary>
        public Vect3F Rotate(Vect3F v)
        {
            var u = new Vect3F(x, y, z);
            Vect3F t = 2 * Vect3F.Cross(u, v);
            return v + w * t + Vect3F.Cross(u, t);
        }

        /// <summary>The quaternion of a rotation matrix given by its rows (row-vector convention).</summary>
        internal static QuatF FromRotationRows(Vect3F r1, Vect3F r2, Vect3F r3)
        {
            float trace = r1.x + r2.y + r3.z;
            if (trace > 0)
            {
                float s = (float)Math.Sqrt(trace + 1) * 2;
                return new QuatF((r2.z - r3.y) / s, (r3.x - r1.z) / s, (r1.y - r2.x) / s, s / 4);
            }
            if (r1.x > r2.y && r1.x > r3.z)
            {
                float s = (float)Math.Sqrt(1 + r1.x - r2.y - r3.z) * 2;
                return new QuatF(s / 4, (r1.y + r2.x) / s, (r3.x + r1.z) / s, (r2.z - r3.y) / s);
            }
            if (r2.y > r3.z)
            {
                float s = (float)Math.Sqrt(1 + r2.y - r1.x - r3.z) * 2;
                return new QuatF((r1.y + r2.x) / s, s / 4, (r2.z + r3.y) / s, (r3.x - r1.z) / s);
            }
            float s3 = (float)Math.Sqrt(1 + r3.z - r1.x - r2.y) * 2;
            return new QuatF((r3.x + r1.z) / s3, (r2.z + r3.y) / s3, s3 / 4, (r1.y - r2.x) / s3);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, z, w);
        }
    }
}
