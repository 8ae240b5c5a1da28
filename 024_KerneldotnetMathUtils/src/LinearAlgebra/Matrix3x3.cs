/*
 * Represents 2D affine and projective maps as 3x3 double matrices that act on row vectors (x, y,
 * 1). Factory methods build translation, rotation, scale and frame matrices. operator * composes
 * them with the left operand applied first, and the HomogeneTransform overloads apply the result
 * to points and boxes, dividing by w and throwing HomogeneousPoint3DIsIdeal when w is near zero.
 * Inverse and the near-zero tests use ApproximateComparer.Default, while equality compares the
 * nine elements exactly.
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
    public struct Matrix3x3 : IEquatable<Matrix3x3>
    {
        /// <summary>
        /// Element mRC sits in row R, column C. The third column (m13, m23, m33) produces w and
        /// stays (0, 0, 1) for any affine map.
        /// </summary>
        public double m11, m12, m13,
                      m21, m22, m23,
                      m31, m32, m33;

        public static readonly Matrix3x3 Identity = new Matrix3x3(1, 0, 0, 0, 1, 0, 0, 0, 1);

        public Matrix3x3(double m11, double m12, double m13,
                         double m21, double m22, double m23,
                         double m31, double m32, double m33)
        {
            this.m11 = m11; this.m12 = m12; this.m13 = m13;
            this.m21 = m21; this.m22 = m22; this.m23 = m23;
            this.m31 = m31; this.m32 = m32; this.m33 = m33;
        }

        /// <summary>A diagonal matrix.</summary>
        public Matrix3x3(double d1, double d2, double d3)
            : this(d1, 0, 0, 0, d2, 0, 0, 0, d3)
        {
        }

        /// <summary>Builds the matrix from its three rows.</summary>
        public Matrix3x3(Vect3 row1, Vect3 row2, Vect3 row3)
            : this(row1.x, row1.y, row1.z, row2.x, row2.y, row2.z, row3.x, row3.y, row3.z)
        {
        }

        /// <summary>Builds the matrix from a [3,3] array, [row, column].</summary>
        public Matrix3x3(double[,] m)
            : this(m[0, 0], m[0, 1], m[0, 2], m[1, 0], m[1, 1], m[1, 2], m[2, 0], m[2, 1], m[2, 2])
        {
        }


        /// <summary>
        /// Each column is read down the three rows; GetHashCode combines all three columns.
        /// </summary>
        public Vect3 Column1 => new Vect3(m11, m21, m31);
        public Vect3 Column2 => new Vect3(m12, m22, m32);
        public Vect3 Column3 => new Vect3(m13, m23, m33);

        /// <summary>
        /// Cofactor expansion along the first row; for CreateScale(2, 3) this gives 2 * (3 * 1 - 0
        /// * 0) = 6.
        /// </summary>
        public double Determinant =>
            m11 * (m22 * m33 - m23 * m32) - m12 * (m21 * m33 - m23 * m31) + m13 * (m21 * m32 - m22 * m31);

        public Matrix3x3 Transposed => new Matrix3x3(m11, m21, m31, m12, m22, m32, m13, m23, m33);

        /// <summary>The inverse; throws <see cref="MatrixNotInvertable"/> for a singular matrix.</summary>
        public Matrix3x3 Inverse
        {
            get
            {
                double det = Determinant;
                // A determinant that the default comparer treats as zero throws instead of
                // dividing; the exact tolerance belongs to ApproximateComparer.
                if (ApproximateComparer.Default.IsZero(det)) throw new MatrixNotInvertable();
                double inv = 1.0 / det;
                // Each entry is a 2x2 cofactor laid out transposed (the adjugate) and multiplied
                // by 1/det. For CreateTranslation(5, 7), det is 1 and the last row comes out as
                // (0*7 - 1*5, 0*5 - 1*7, 1) = (-5, -7, 1), the reverse translation.
                return new Matrix3x3(
                    (m22 * m33 - m23 * m32) * inv, (m13 * m32 - m12 * m33) * inv, (m12 * m23 - m13 * m22) * inv,
                    (m23 * m31 - m21 * m33) * inv, (m11 * m33 - m13 * m31) * inv, (m13 * m21 - m11 * m23) * inv,
                    (m21 * m32 - m22 * m31) * inv, (m12 * m31 - m11 * m32) * inv, (m11 * m22 - m12 * m21) * inv);
            }
        }

        /// <summary>Maps the point (x, y, 1) and divides by the resulting w.</summary>
        public Vect2 HomogeneTransform(Vect2 v)
        {
            // w is (x, y, 1) dotted with the third column; for affine matrices it is exactly 1, so
            // the division changes nothing.
            double w = v.x * m13 + v.y * m23 + m33;
            // A w near zero means the point maps to infinity, so the exception carries the matrix
            // and the input point instead of dividing.
            if (ApproximateComparer.Default.IsZero(w)) throw new HomogeneousPoint3DIsIdeal(ref this, v);
            double invW = 1.0 / w;
            return new Vect2((v.x * m11 + v.y * m21 + m31) * invW, (v.x * m12 + v.y * m22 + m32) * invW);
        }

        public Vect2 HomogeneTransform(ref Vect2 v)
        {
            return HomogeneTransform(v);
        }

        /// <summary>Maps a direction (x, y, 0): rotation and scale, no translation.</summary>
        public Vect2 AffineTransformWithoutTranslation(Vect2 v)
        {
            // Only the upper-left 2x2 block is used, so m31, m32 and the third column have no
            // effect.
            return new Vect2(v.x * m11 + v.y * m21, v.x * m12 + v.y * m22);
        }

        /// <summary>The axis-aligned box around the four transformed corners.</summary>
        public AABB2 HomogeneTransform(AABB2 box)
        {
            // All four corners are mapped because, under a rotation or projective map, the images
            // of Min and Max alone need not bound the result. The returned box can therefore be
            // larger than the true image. A corner with w near zero throws from the point
            // overload.
            var corners = new[] { box.Min, new Vect2(box.Max.x, box.Min.y), box.Max, new Vect2(box.Min.x, box.Max.y) };
            for (int i = 0; i < corners.Length; i++) corners[i] = HomogeneTransform(corners[i]);
            return new AABB2(Vect2.MinCoords(corners), Vect2.MaxCoords(corners));
        }

        /// <summary>Uniform scale about the given center.</summary>
        public static Matrix3x3 CreateUniformScale(ref Vect2 center, double s)
        {
            // Read left to right: move the center to the origin, scale, then move back. With
            // center (2, 3) and s = 2, the point (4, 3) goes to (2, 0), then (4, 0), then (6, 3),
            // while the center itself stays put.
            return CreateTranslation(-center.x, -center.y) * CreateUniformScale(s) * CreateTranslation(center);
        }

        public static Matrix3x3 CreateTranslation(double x, double y)
        {
            return new Matrix3x3(1, 0, 0, 0, 1, 0, x, y, 1);
        }

        public static Matrix3x3 CreateTranslation(Vect2 t)
        {
            return CreateTranslation(t.x, t.y);
        }

        /// <summary>Counter-clockwise rotation about the origin, angle in radians.</summary>
        public static Matrix3x3 CreateRotation(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // With row vectors, (1, 0) maps to the first row (c, s); at angle pi/2 that is (0, 1),
            // a quarter turn counter-clockwise.
            return new Matrix3x3(c, s, 0, -s, c, 0, 0, 0, 1);
        }

        public static Matrix3x3 CreateScale(double sx, double sy)
        {
            return new Matrix3x3(sx, 0, 0, 0, sy, 0, 0, 0, 1);
        }

        public static Matrix3x3 CreateScale(Vect2 scale)
        {
            return CreateScale(scale.x, scale.y);
        }

        public static Matrix3x3 CreateUniformScale(double s)
        {
            return CreateScale(s, s);
        }

        /// <summary>Scale first, then rotation, then translation.</summary>
        public static Matrix3x3 CreateAffineTransform(Vect2 translation, double angle, Vect2 scale)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // This is the product CreateScale(scale) * CreateRotation(angle) *
            // CreateTranslation(translation) written out: row one is scale.x * (c, s) and row two
            // is scale.y * (-s, c). At angle 0, scale (2, 3) and translation (1, 1), the point (1,
            // 1) maps to (3, 4).
            return new Matrix3x3(c * scale.x, s * scale.x, 0, -s * scale.y, c * scale.y, 0, translation.x, translation.y, 1);
        }

        /// <summary>Rotation (radians), then translation.</summary>
        public static Matrix3x3 CreateAffineTransform(Vect2 translation, double angle)
        {
            return CreateAffineTransform(translation, angle, Vect2.One);
        }

        public static Matrix3x3 CreateAffineTransform(Vect2 translation, double angle, double scale)
        {
            return CreateAffineTransform(translation, angle, new Vect2(scale, scale));
        }

        /// <summary>
        /// The frame with the given axes as rows and origin as translation: local (a, b) maps to
        /// origin + a * x + b * y.
        /// </summary>
        public static Matrix3x3 CreateTransform(Vect2 x, Vect2 y, Vect2 origin)
        {
            // The axes are used as given, with no check that they are unit length, perpendicular
            // or independent.
            return new Matrix3x3(x.x, x.y, 0, y.x, y.y, 0, origin.x, origin.y, 1);
        }

        public static Matrix3x3 Multiply(Matrix3x3 a, Matrix3x3 b)
        {
            return Multiply(ref a, ref b);
        }

        public static Matrix3x3 Multiply(ref Matrix3x3 a, ref Matrix3x3 b)
        {
            // Entry (R, C) is row R of a dotted with column C of b. Because points are row
            // vectors, p * (a * b) equals (p * a) * b. So CreateTranslation(1, 0) * CreateScale(2,
            // 2) sends the origin to (1, 0) and then to (2, 0).
            return new Matrix3x3(
                a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31, a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32, a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33,
                a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31, a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32, a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33,
                a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31, a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32, a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33);
        }

        public static Matrix3x3 operator *(Matrix3x3 a, Matrix3x3 b)
        {
            return Multiply(ref a, ref b);
        }

        public static Matrix3x3 operator *(Matrix3x3 a, double s)
        {
            // Every element is scaled, m33 included. HomogeneTransform divides the factor back out
            // for any non-zero s, but AffineTransformWithoutTranslation sees it, and Determinant
            // grows by s cubed.
            return new Matrix3x3(a.m11 * s, a.m12 * s, a.m13 * s, a.m21 * s, a.m22 * s, a.m23 * s, a.m31 * s, a.m32 * s, a.m33 * s);
        }

        public static Matrix3x3 operator *(double s, Matrix3x3 a)
        {
            return a * s;
        }

        public static bool operator ==(Matrix3x3 a, Matrix3x3 b) { return a.Equals(b); }
        public static bool operator !=(Matrix3x3 a, Matrix3x3 b) { return !a.Equals(b); }

        public bool Equals(Matrix3x3 o)
        {
            // Exact comparison with no tolerance; because NaN never equals NaN, a matrix holding
            // NaN is not equal to itself.
            return m11 == o.m11 && m12 == o.m12 && m13 == o.m13 && m21 == o.m21 && m22 == o.m22 && m23 == o.m23 && m31 == o.m31 && m32 == o.m32 && m33 == o.m33;
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix3x3 && Equals((Matrix3x3)obj);
        }

        public override int GetHashCode()
        {
            // The hash depends on all nine elements through the three columns; the multipliers 397
            // and 7919 make swapped columns usually hash differently under XOR.
            return Column1.GetHashCode() ^ (Column2.GetHashCode() * 397) ^ (Column3.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            // Invariant culture keeps the number format independent of the current locale; rows
            // are separated by semicolons.
            return string.Format(CultureInfo.InvariantCulture, "[({0}, {1}, {2}); ({3}, {4}, {5}); ({6}, {7}, {8})]", m11, m12, m13, m21, m22, m23, m31, m32, m33);
        }
    }
}
