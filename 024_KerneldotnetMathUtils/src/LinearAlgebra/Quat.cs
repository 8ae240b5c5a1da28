using System;
using System.Globalization;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// Unit quaternion of a 3D rotation: (x, y, z) = axis * sin(angle / 2), w = cos(angle / 2).
    /// </summary>
    [Serializable]
    public struct Quat
    {
        public double x, y, z, w;

        public Quat(double x, double y, double z, double w)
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
        public Quat(Vect3 from, Vect3 to)
        {
            from = Vect3.Normalize(from);
            to = Vect3.Normalize(to);
            double dot = Math.Max(-1.0, Math.Min(1.0, Vect3.Dot(from, to)));
            Vect3 axis = Vect3.Cross(from, to);
            if (ApproximateComparer.Default.IsZero(axis.Length))
                axis = dot > 0 ? Vect3.UnitZ : Perpendicular(from);
            this = CreateRotationAxis(axis, Math.Acos(dot));
        }

        static Vect3 Perpendicular(Vect3 v)
        {
            Vect3 p = Vect3.Cross(v, Math.Abs(v.x) < 0.9 ? Vect3.UnitX : Vect3.UnitY);
            return Vect3.Normalize(p);
        }

        public static Quat CreateRotationAxis(Vect3 axis, double angle)
        {
            axis = Vect3.Normalize(axis);
            double s = Math.Sin(angle * 0.5);
            return new Quat(axis.x * s, axis.y * s, axis.z * s, Math.Cos(angle * 0.5));
        }

        /// <summary>The rotation axis; UnitZ for no rotation.</summary>
        public Vect3 Axis
        {
            get
            {
                var v = new Vect3(x, y, z);
                double len = v.Length;
                return ApproximateComparer.Default.IsZero(len) ? Vect3.UnitZ : v * (1.0 / len);
            }
        }

        /// <summary>The rotation angle in radians, 0 to 2 pi.</summary>
        public double Angle => 2 * Math.Acos(Math.Max(-1.0, Math.Min(1.0, w)));

        /// <summary>Rotates the vector: q v q*.</summary>
        public Vect3 Rotate(Vect3 v)
        {
            var u = new Vect3(x, y, z);
            Vect3 t = 2 * Vect3.Cross(u, v);
            return v + w * t + Vect3.Cross(u, t);
        }

        /// <summary>The quaternion of a rotation matrix given by its rows (row-vector convention).</summary>
        internal static Quat FromRotationRows(Vect3 r1, Vect3 r2, Vect3 r3)
        {
            double trace = r1.x + r2.y + r3.z;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1) * 2;
                return new Quat((r2.z - r3.y) / s, (r3.x - r1.z) / s, (r1.y - r2.x) / s, s / 4);
            }
            if (r1.x > r2.y && r1.x > r3.z)
            {
                double s = Math.Sqrt(1 + r1.x - r2.y - r3.z) * 2;
                return new Quat(s / 4, (r1.y + r2.x) / s, (r3.x + r1.z) / s, (r2.z - r3.y) / s);
            }
            if (r2.y > r3.z)
            {
                double s = Math.Sqrt(1 + r2.y - r1.x - r3.z) * 2;
                return new Quat((r1.y + r2.x) / s, s / 4, (r2.z + r3.y) / s, (r3.x - r1.z) / s);
            }
            double s3 = Math.Sqrt(1 + r3.z - r1.x - r2.y) * 2;
            return new Quat((r3.x + r1.z) / s3, (r2.z + r3.y) / s3, s3 / 4, (r1.y - r2.x) / s3);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, z, w);
        }
    }
}
