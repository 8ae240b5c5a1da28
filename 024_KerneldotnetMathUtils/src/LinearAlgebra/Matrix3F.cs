/*
 * Stores a 2D homogeneous transform as nine floats and builds, combines, inverts and applies it.
 * The factory methods write the row-vector layout directly: linear part in the upper-left 2x2,
 * translation in the third row. Multiply composes so that the left operand acts first.
 * HomogeneTransform maps points through the whole matrix with the divide by w, while
 * AffineTransformWithoutTranslation uses only the 2x2 part. Inverse and HomogeneTransform test
 * their divisor with ApproximateComparerF.Default and throw rather than divide by a near-zero
 * value.
 */
using System;
using System.Globalization;
using Kernel.dotnet.MathUtils.Geometry;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// 3x3 matrix of the 2D homogeneous transforms. Points are row vectors (x, y, 1) multiplied
    /// from the left, so the translation sits in m31, m32 and A * B applies A first, then B.
    /// </summary>
    [Serializable]
    public struct Matrix3F : IEquatable<Matrix3F>
    {
        /// <summary>
        /// mIJ is row I, column J. The fields are public and writable.
        /// </summary>
        public float m11, m12, m13,
                      m21, m22, m23,
                      m31, m32, m33;

        public static readonly Matrix3F Identity = new Matrix3F(1, 0, 0, 0, 1, 0, 0, 0, 1);

        public Matrix3F(float m11, float m12, float m13,
                         float m21, float m22, float m23,
                         float m31, float m32, float m33)
        {
            this.m11 = m11; this.m12 = m12; this.m13 = m13;
            this.m21 = m21; this.m22 = m22; this.m23 = m23;
            this.m31 = m31; this.m32 = m32; this.m33 = m33;
        }

        /// <summary>A diagonal matrix.</summary>
        public Matrix3F(float d1, float d2, float d3)
            : this(d1, 0, 0, 0, d2, 0, 0, 0, d3)
        {
        }

        /// <summary>Builds the matrix from its three rows.</summary>
        public Matrix3F(Vect3F row1, Vect3F row2, Vect3F row3)
            : this(row1.x, row1.y, row1.z, row2.x, row2.y, row2.z, row3.x, row3.y, row3.z)
        {
        }

        /// <summary>Builds the matrix from a [3,3] array, [row, column].</summary>
        public Matrix3F(float[,] m)
            : this(m[0, 0], m[0, 1], m[0, 2], m[1, 0], m[1, 1], m[1, 2], m[2, 0], m[2, 1], m[2, 2])
        {
        }


        /// <summary>
        /// Column3 holds the coefficients of w, which are 0, 0, 1 for every affine matrix built
        /// here.
        /// </summary>
        public Vect3F Column1 => new Vect3F(m11, m21, m31);
        public Vect3F Column2 => new Vect3F(m12, m22, m32);
        public Vect3F Column3 => new Vect3F(m13, m23, m33);

        /// <summary>
        /// Cofactor expansion along the first row. A value near zero makes Inverse throw.
        /// </summary>
        public float Determinant =>
            m11 * (m22 * m33 - m23 * m32) - m12 * (m21 * m33 - m23 * m31) + m13 * (m21 * m32 - m22 * m31);

        public Matrix3F Transposed => new Matrix3F(m11, m21, m31, m12, m22, m32, m13, m23, m33);

        /// <summary>The inverse; throws <see cref="MatrixNotInvertable"/> for a singular matrix.</summary>
        public Matrix3F Inverse
        {
            get
            {
                float det = Determinant;
                if (ApproximateComparerF.Default.IsZero(det)) throw new MatrixNotInvertable();
                // The adjugate scaled by 1/det. Example: CreateTranslation(2, 3).Inverse has det 1
                // and gives m31 = -2 and m32 = -3.
                float inv = 1f / det;
                return new Matrix3F(
                    (m22 * m33 - m23 * m32) * inv, (m13 * m32 - m12 * m33) * inv, (m12 * m23 - m13 * m22) * inv,
                    (m23 * m31 - m21 * m33) * inv, (m11 * m33 - m13 * m31) * inv, (m13 * m21 - m11 * m23) * inv,
                    (m21 * m32 - m22 * m31) * inv, (m12 * m31 - m11 * m32) * inv, (m11 * m22 - m12 * m21) * inv);
            }
        }

        /// <summary>Maps the point (x, y, 1) and divides by the resulting w.</summary>
        public Vect2F HomogeneTransform(Vect2F v)
        {
            // w is (x, y, 1) dotted with the third column. It is 1 for affine matrices, so the
            // divide then changes nothing.
            float w = v.x * m13 + v.y * m23 + m33;
            // A near-zero w means the point maps to infinity, so it throws instead of dividing.
            if (ApproximateComparerF.Default.IsZero(w)) throw new HomogeneousPoint3DIsIdealF(ref this, v);
            float invW = 1f / w;
            // Example: with CreateTranslation(2, 3), the point (1, 1) maps to (3, 4).
            return new Vect2F((v.x * m11 + v.y * m21 + m31) * invW, (v.x * m12 + v.y * m22 + m32) * invW);
        }

        /// <summary>
        /// The ref overload only forwards the value; v is not changed.
        /// </summary>
        public Vect2F HomogeneTransform(ref Vect2F v)
        {
            return HomogeneTransform(v);
        }

        /// <summary>Maps a direction (x, y, 0): rotation and scale, no translation.</summary>
        public Vect2F AffineTransformWithoutTranslation(Vect2F v)
        {
            // The third row and column are ignored. With CreateTranslation(2, 3), the direction
            // (1, 0) stays (1, 0).
            return new Vect2F(v.x * m11 + v.y * m21, v.x * m12 + v.y * m22);
        }

        /// <summary>The axis-aligned box around the four transformed corners.</summary>
        public AABB2F HomogeneTransform(AABB2F box)
        {
            // Corner order is min, (max.x, min.y), max, (min.x, max.y). Example: the box
            // (0,0)-(1,1) rotated by 45 degrees yields x from -0.707 to 0.707 and y from 0 to
            // 1.414.
            var corners = new[] { box.Min, new Vect2F(box.Max.x, box.Min.y), box.Max, new Vect2F(box.Min.x, box.Max.y) };
            for (int i = 0; i < corners.Length; i++) corners[i] = HomogeneTransform(corners[i]);
            return new AABB2F(Vect2F.MinCoords(corners), Vect2F.MaxCoords(corners));
        }

        /// <summary>Uniform scale about the given center.</summary>
        public static Matrix3F CreateUniformScale(ref Vect2F center, float s)
        {
            // The center moves to the origin, is scaled, then moves back, since the left factor
            // acts first. Example: center (1, 1) with s = 2 maps (2, 1) through (1, 0) and (2, 0)
            // to (3, 1).
            return CreateTranslation(-center.x, -center.y) * CreateUniformScale(s) * CreateTranslation(center);
        }

        public static Matrix3F CreateTranslation(float x, float y)
        {
            return new Matrix3F(1, 0, 0, 0, 1, 0, x, y, 1);
        }

        public static Matrix3F CreateTranslation(Vect2F t)
        {
            return CreateTranslation(t.x, t.y);
        }

        /// <summary>Counter-clockwise rotation about the origin, angle in radians.</summary>
        public static Matrix3F CreateRotation(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            // For a row vector, (x, y) becomes (x c - y s, x s + y c). So pi/2 turns (1, 0) into
            // about (0, 1).
            return new Matrix3F(c, s, 0, -s, c, 0, 0, 0, 1);
        }

        public static Matrix3F CreateScale(float sx, float sy)
        {
            return new Matrix3F(sx, 0, 0, 0, sy, 0, 0, 0, 1);
        }

        public static Matrix3F CreateScale(Vect2F scale)
        {
            return CreateScale(scale.x, scale.y);
        }

        public static Matrix3F CreateUniformScale(float s)
        {
            return CreateScale(s, s);
        }

        /// <summary>Scale first, then rotation, then translation.</summary>
        public static Matrix3F CreateAffineTransform(Vect2F translation, float angle, Vect2F scale)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            // The first row is scaled by scale.x and the second by scale.y before the rotation.
            // Example: angle 0 with scale (2, 3) maps (1, 1) to (2, 3).
            return new Matrix3F(c * scale.x, s * scale.x, 0, -s * scale.y, c * scale.y, 0, translation.x, translation.y, 1);
        }

        /// <summary>Rotation (radians), then translation.</summary>
        public static Matrix3F CreateAffineTransform(Vect2F translation, float angle)
        {
            return CreateAffineTransform(translation, angle, Vect2F.One);
        }

        public static Matrix3F CreateAffineTransform(Vect2F translation, float angle, float scale)
        {
            return CreateAffineTransform(translation, angle, new Vect2F(scale, scale));
        }

        /// <summary>
        /// The frame with the given axes as rows and origin as translation: local (a, b) maps to
        /// origin + a * x + b * y.
        /// </summary>
        public static Matrix3F CreateTransform(Vect2F x, Vect2F y, Vect2F origin)
        {
            // Example: axes (0, 1) and (-1, 0) with origin (5, 0) map local (1, 0) to (5, 1).
            return new Matrix3F(x.x, x.y, 0, y.x, y.y, 0, origin.x, origin.y, 1);
        }

        public static Matrix3F Multiply(Matrix3F a, Matrix3F b)
        {
            return Multiply(ref a, ref b);
        }

        public static Matrix3F Multiply(ref Matrix3F a, ref Matrix3F b)
        {
            // Each entry is a row of a times a column of b, so p * a * b applies a first, then b.
            return new Matrix3F(
                a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31, a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32, a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33,
                a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31, a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32, a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33,
                a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31, a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32, a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33);
        }

        public static Matrix3F operator *(Matrix3F a, Matrix3F b)
        {
            return Multiply(ref a, ref b);
        }

        public static Matrix3F operator *(Matrix3F a, float s)
        {
            // All nine entries are scaled, m33 included. For a nonzero s, HomogeneTransform gives
            // the same points, because s cancels in the divide by w.
            return new Matrix3F(a.m11 * s, a.m12 * s, a.m13 * s, a.m21 * s, a.m22 * s, a.m23 * s, a.m31 * s, a.m32 * s, a.m33 * s);
        }

        public static Matrix3F operator *(float s, Matrix3F a)
        {
            return a * s;
        }

        public static bool operator ==(Matrix3F a, Matrix3F b) { return a.Equals(b); }
        public static bool operator !=(Matrix3F a, Matrix3F b) { return !a.Equals(b); }

        public bool Equals(Matrix3F o)
        {
            // Exact float comparison with no tolerance. A matrix holding NaN is never equal to
            // itself.
            return m11 == o.m11 && m12 == o.m12 && m13 == o.m13 && m21 == o.m21 && m22 == o.m22 && m23 == o.m23 && m31 == o.m31 && m32 == o.m32 && m33 == o.m33;
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix3F && Equals((Matrix3F)obj);
        }

        public override int GetHashCode()
        {
            // The column hashes are multiplied by different factors so that swapping columns
            // changes the result.
            return Column1.GetHashCode() ^ (Column2.GetHashCode() * 397) ^ (Column3.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            // The invariant culture keeps '.' as the decimal separator on every locale; each row
            // is printed in parentheses.
            return string.Format(CultureInfo.InvariantCulture, "[({0}, {1}, {2}); ({3}, {4}, {5}); ({6}, {7}, {8})]", m11, m12, m13, m21, m22, m23, m31, m32, m33);
        }
    }
}
