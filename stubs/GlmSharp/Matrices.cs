// Stand-in for GlmSharp's matrices (mat3, mat4, column-major, mCR = column C, row R):
// the members the program calls, with real arithmetic.
using System;

namespace GlmSharp
{
    [Serializable]
    public struct mat3
    {
        public float m00, m01, m02;
        public float m10, m11, m12;
        public float m20, m21, m22;

        /// <summary>Builds the matrix from its three columns.</summary>
        public mat3(vec3 c0, vec3 c1, vec3 c2)
        {
            m00 = c0.x; m01 = c0.y; m02 = c0.z;
            m10 = c1.x; m11 = c1.y; m12 = c1.z;
            m20 = c2.x; m21 = c2.y; m22 = c2.z;
        }

        /// <summary>The upper left 3x3 part of a 4x4 matrix.</summary>
        public mat3(mat4 m)
        {
            m00 = m.m00; m01 = m.m01; m02 = m.m02;
            m10 = m.m10; m11 = m.m11; m12 = m.m12;
            m20 = m.m20; m21 = m.m21; m22 = m.m22;
        }

        public static mat3 Identity => new mat3(new vec3(1f, 0f, 0f), new vec3(0f, 1f, 0f), new vec3(0f, 0f, 1f));

        public static vec3 operator *(mat3 m, vec3 v) => new vec3(
            m.m00 * v.x + m.m10 * v.y + m.m20 * v.z,
            m.m01 * v.x + m.m11 * v.y + m.m21 * v.z,
            m.m02 * v.x + m.m12 * v.y + m.m22 * v.z);
    }

    [Serializable]
    public struct mat4 : IEquatable<mat4>
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        /// <summary>The sixteen values column after column.</summary>
        public mat4(float m00, float m01, float m02, float m03,
                    float m10, float m11, float m12, float m13,
                    float m20, float m21, float m22, float m23,
                    float m30, float m31, float m32, float m33)
        {
            this.m00 = m00; this.m01 = m01; this.m02 = m02; this.m03 = m03;
            this.m10 = m10; this.m11 = m11; this.m12 = m12; this.m13 = m13;
            this.m20 = m20; this.m21 = m21; this.m22 = m22; this.m23 = m23;
            this.m30 = m30; this.m31 = m31; this.m32 = m32; this.m33 = m33;
        }

        /// <summary>Three columns of the rotation part; the rest is identity.</summary>
        public mat4(vec3 c0, vec3 c1, vec3 c2)
            : this(c0.x, c0.y, c0.z, 0f, c1.x, c1.y, c1.z, 0f, c2.x, c2.y, c2.z, 0f, 0f, 0f, 0f, 1f)
        {
        }

        /// <summary>Three columns of the rotation part and the translation in the fourth.</summary>
        public mat4(vec3 c0, vec3 c1, vec3 c2, vec3 c3)
            : this(c0.x, c0.y, c0.z, 0f, c1.x, c1.y, c1.z, 0f, c2.x, c2.y, c2.z, 0f, c3.x, c3.y, c3.z, 1f)
        {
        }

        /// <summary>The four columns.</summary>
        public mat4(vec4 c0, vec4 c1, vec4 c2, vec4 c3)
            : this(c0.x, c0.y, c0.z, c0.w, c1.x, c1.y, c1.z, c1.w, c2.x, c2.y, c2.z, c2.w, c3.x, c3.y, c3.z, c3.w)
        {
        }

        public static mat4 Identity => new mat4(1f, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f);

        /// <summary>The values one after the other, column by column.</summary>
        public float this[int index]
        {
            get { return this[index / 4, index % 4]; }
            set { this[index / 4, index % 4] = value; }
        }

        public float this[int column, int row]
        {
            get { return Values[column, row]; }
            set
            {
                float[,] v = Values;
                v[column, row] = value;
                this = FromValues(v);
            }
        }

        /// <summary>The values as [column, row].</summary>
        private float[,] Values => new float[,]
        {
            { m00, m01, m02, m03 }, { m10, m11, m12, m13 }, { m20, m21, m22, m23 }, { m30, m31, m32, m33 }
        };

        /// <summary>The values column after column.</summary>
        private float[] ToArray() => new[] { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 };

        private static mat4 FromValues(float[,] v) => new mat4(
            v[0, 0], v[0, 1], v[0, 2], v[0, 3], v[1, 0], v[1, 1], v[1, 2], v[1, 3],
            v[2, 0], v[2, 1], v[2, 2], v[2, 3], v[3, 0], v[3, 1], v[3, 2], v[3, 3]);

        public float Determinant
        {
            get
            {
                float[,] a = Values;
                return Det(a, 4);
            }
        }

        private static float Det(float[,] a, int n)
        {
            if (n == 1) return a[0, 0];
            float d = 0f;
            for (int c = 0; c < n; c++)
            {
                float[,] sub = new float[n - 1, n - 1];
                for (int i = 1; i < n; i++)
                    for (int j = 0, k = 0; j < n; j++)
                        if (j != c) sub[i - 1, k++] = a[i, j];
                d += ((c & 1) == 0 ? 1f : -1f) * a[0, c] * Det(sub, n - 1);
            }
            return d;
        }

        /// <summary>The inverse by Gauss-Jordan elimination (all zero when singular).</summary>
        public mat4 Inverse
        {
            get
            {
                double[,] a = new double[4, 8];
                float[,] v = Values;
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++) a[i, j] = v[i, j];
                    a[i, 4 + i] = 1d;
                }
                for (int c = 0; c < 4; c++)
                {
                    int p = c;
                    for (int r = c + 1; r < 4; r++)
                        if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                    // An all-zero matrix comes back when a column has no non-zero pivot, that is,
                    // when the matrix is singular. GlmSharp's own Inverse divides the adjugate by
                    // the determinant, so there a singular matrix gives infinities or NaN instead.
                    if (a[p, c] == 0d) return new mat4();
                    for (int j = 0; j < 8; j++) { double t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t; }
                    double piv = a[c, c];
                    for (int j = 0; j < 8; j++) a[c, j] /= piv;
                    for (int r = 0; r < 4; r++)
                    {
                        if (r == c) continue;
                        double f = a[r, c];
                        for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j];
                    }
                }
                float[,] inv = new float[4, 4];
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++) inv[i, j] = (float)a[i, 4 + j];
                return FromValues(inv);
            }
        }

        public static mat4 Translate(float x, float y, float z) => new mat4(1f, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f, 0f, x, y, z, 1f);
        public static mat4 Translate(vec3 v) => Translate(v.x, v.y, v.z);
        public static mat4 Scale(float s) => Scale(s, s, s);
        public static mat4 Scale(float x, float y, float z) => new mat4(x, 0f, 0f, 0f, 0f, y, 0f, 0f, 0f, 0f, z, 0f, 0f, 0f, 0f, 1f);
        public static mat4 Scale(vec3 v) => Scale(v.x, v.y, v.z);

        public static mat4 RotateX(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return new mat4(1f, 0f, 0f, 0f, 0f, c, s, 0f, 0f, -s, c, 0f, 0f, 0f, 0f, 1f);
        }

        public static mat4 RotateY(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return new mat4(c, 0f, -s, 0f, 0f, 1f, 0f, 0f, s, 0f, c, 0f, 0f, 0f, 0f, 1f);
        }

        public static mat4 RotateZ(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return new mat4(c, s, 0f, 0f, -s, c, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f);
        }

        /// <summary>Rotation by angle (radians) about an axis through the origin.</summary>
        public static mat4 Rotate(float angle, vec3 axis)
        {
            vec3 a = axis.Normalized;
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle), t = 1f - c;
            return new mat4(
                t * a.x * a.x + c, t * a.x * a.y + s * a.z, t * a.x * a.z - s * a.y, 0f,
                t * a.x * a.y - s * a.z, t * a.y * a.y + c, t * a.y * a.z + s * a.x, 0f,
                t * a.x * a.z + s * a.y, t * a.y * a.z - s * a.x, t * a.z * a.z + c, 0f,
                0f, 0f, 0f, 1f);
        }

        public static mat4 operator *(mat4 l, mat4 r)
        {
            float[,] a = l.Values, b = r.Values, m = new float[4, 4];
            for (int c = 0; c < 4; c++)
                for (int row = 0; row < 4; row++)
                {
                    float s = 0f;
                    for (int k = 0; k < 4; k++) s += a[k, row] * b[c, k];
                    m[c, row] = s;
                }
            return FromValues(m);
        }

        public static vec4 operator *(mat4 m, vec4 v) => new vec4(
            m.m00 * v.x + m.m10 * v.y + m.m20 * v.z + m.m30 * v.w,
            m.m01 * v.x + m.m11 * v.y + m.m21 * v.z + m.m31 * v.w,
            m.m02 * v.x + m.m12 * v.y + m.m22 * v.z + m.m32 * v.w,
            m.m03 * v.x + m.m13 * v.y + m.m23 * v.z + m.m33 * v.w);

        public static bool operator ==(mat4 l, mat4 r) => l.Equals(r);
        public static bool operator !=(mat4 l, mat4 r) => !l.Equals(r);

        public bool Equals(mat4 o)
        {
            float[] a = ToArray(), b = o.ToArray();
            for (int i = 0; i < 16; i++)
                if (!a[i].Equals(b[i])) return false;
            return true;
        }

        public override bool Equals(object obj) => obj is mat4 o && Equals(o);

        public override int GetHashCode()
        {
            int h = 17;
            foreach (float f in ToArray()) h = h * 31 + f.GetHashCode();
            return h;
        }
    }
}
