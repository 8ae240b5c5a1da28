/*
 * Represents 3D affine and projective maps as double-precision 4x4 matrices that act on row
 * vectors (x, y, z, 1). Static factories produce translations, scales, rotations and frames, and
 * operator * chains them so the left matrix acts first. HomogeneTransform divides by w and throws
 * HomogeneousPoint4DIsIdeal near w = 0, while AffineTransform and Transform skip the divide.
 * Determinant and Inverse are built from the same kind of 2x2 minors, near-zero tests use
 * ApproximateComparer.Default, and Decompose recovers scale, rotation and translation from an
 * affine matrix. Normalize is the only member that writes the instance's own fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Kernel.dotnet.MathUtils.Exceptions;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// 4x4 matrix of the 3D homogeneous transforms. Points are row vectors (x, y, z, 1) multiplied
    /// from the left, so the translation sits in m41..m43 and A * B applies A first, then B.
    /// </summary>
    [Serializable]
    public struct Matrix4x4
    {
        /// <summary>
        /// Element mRC lies in row R, column C. Column four yields w and is (0, 0, 0, 1) for any
        /// affine map.
        /// </summary>
        public double m11, m12, m13, m14,
                      m21, m22, m23, m24,
                      m31, m32, m33, m34,
                      m41, m42, m43, m44;

        public static readonly Matrix4x4 Identity = new Matrix4x4(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

        public Matrix4x4(double m11, double m12, double m13, double m14,
                         double m21, double m22, double m23, double m24,
                         double m31, double m32, double m33, double m34,
                         double m41, double m42, double m43, double m44)
        {
            this.m11 = m11; this.m12 = m12; this.m13 = m13; this.m14 = m14;
            this.m21 = m21; this.m22 = m22; this.m23 = m23; this.m24 = m24;
            this.m31 = m31; this.m32 = m32; this.m33 = m33; this.m34 = m34;
            this.m41 = m41; this.m42 = m42; this.m43 = m43; this.m44 = m44;
        }

        /// <summary>
        /// The offset in row four, added to points by AffineTransform and HomogeneTransform.
        /// </summary>
        public Vect3 Translation => new Vect3(m41, m42, m43);

        public double Determinant
        {
            get
            {
                // The s values are 2x2 minors taken from rows one and two and the c values from
                // rows three and four. Summing signed products of complementary pairs expands the
                // determinant by two rows at once. For CreateScale(2, 3, 4), s0 = 6 and c5 = 4 are
                // the only non-zero minors, giving 24.
                double s0 = m11 * m22 - m21 * m12, s1 = m11 * m23 - m21 * m13, s2 = m11 * m24 - m21 * m14;
                double s3 = m12 * m23 - m22 * m13, s4 = m12 * m24 - m22 * m14, s5 = m13 * m24 - m23 * m14;
                double c5 = m33 * m44 - m43 * m34, c4 = m32 * m44 - m42 * m34, c3 = m32 * m43 - m42 * m33;
                double c2 = m31 * m44 - m41 * m34, c1 = m31 * m43 - m41 * m33, c0 = m31 * m42 - m41 * m32;
                return s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0;
            }
        }

        /// <summary>
        /// Applies the same determinant formula and comparer test that Inverse checks before it
        /// divides.
        /// </summary>
        public bool IsInvertable => !ApproximateComparer.Default.IsZero(Determinant);

        /// <summary>The inverse; throws <see cref="MatrixNotInvertable"/> for a singular matrix.</summary>
        public Matrix4x4 Inverse
        {
            get
            {
                double s0 = m11 * m22 - m21 * m12, s1 = m11 * m23 - m21 * m13, s2 = m11 * m24 - m21 * m14;
                double s3 = m12 * m23 - m22 * m13, s4 = m12 * m24 - m22 * m14, s5 = m13 * m24 - m23 * m14;
                double c5 = m33 * m44 - m43 * m34, c4 = m32 * m44 - m42 * m34, c3 = m32 * m43 - m42 * m33;
                double c2 = m31 * m44 - m41 * m34, c1 = m31 * m43 - m41 * m33, c0 = m31 * m42 - m41 * m32;
                double det = s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0;
                // A nearly singular matrix throws instead of yielding huge or infinite entries;
                // the tolerance is ApproximateComparer's.
                if (ApproximateComparer.Default.IsZero(det)) throw new MatrixNotInvertable();
                double k = 1.0 / det;
                // Every entry is a 3x3 cofactor expressed through the shared minors, written
                // transposed and scaled by k = 1/det. For CreateScale(2, 3, 4), the diagonal comes
                // out as (1/2, 1/3, 1/4, 1), for example m22*c5*k = 3 * 4 / 24.
                return new Matrix4x4(
                    (m22 * c5 - m23 * c4 + m24 * c3) * k, (-m12 * c5 + m13 * c4 - m14 * c3) * k, (m42 * s5 - m43 * s4 + m44 * s3) * k, (-m32 * s5 + m33 * s4 - m34 * s3) * k,
                    (-m21 * c5 + m23 * c2 - m24 * c1) * k, (m11 * c5 - m13 * c2 + m14 * c1) * k, (-m41 * s5 + m43 * s2 - m44 * s1) * k, (m31 * s5 - m33 * s2 + m34 * s1) * k,
                    (m21 * c4 - m22 * c2 + m24 * c0) * k, (-m11 * c4 + m12 * c2 - m14 * c0) * k, (m41 * s4 - m42 * s2 + m44 * s0) * k, (-m31 * s4 + m32 * s2 - m34 * s0) * k,
                    (-m21 * c3 + m22 * c1 - m23 * c0) * k, (m11 * c3 - m12 * c1 + m13 * c0) * k, (-m41 * s3 + m42 * s1 - m43 * s0) * k, (m31 * s3 - m32 * s1 + m33 * s0) * k);
            }
        }

        public static Matrix4x4 Invert(Matrix4x4 m)
        {
            return m.Inverse;
        }

        /// <summary>
        /// Rows and columns swap; for a pure rotation this is also the inverse.
        /// </summary>
        public Matrix4x4 Transposed => new Matrix4x4(m11, m21, m31, m41, m12, m22, m32, m42, m13, m23, m33, m43, m14, m24, m34, m44);

        /// <summary>Divides every element by m44, so the homogeneous scale becomes 1.</summary>
        public void Normalize()
        {
            // m44 = 0 is skipped because dividing by it is impossible, and m44 = 1 is already
            // normalized. With m44 = 4, every element is quartered, and HomogeneTransform results
            // stay the same.
            if (m44 == 0 || m44 == 1) return;
            double k = 1.0 / m44;
            m11 *= k; m12 *= k; m13 *= k; m14 *= k;
            m21 *= k; m22 *= k; m23 *= k; m24 *= k;
            m31 *= k; m32 *= k; m33 *= k; m34 *= k;
            // Assigning 1 instead of multiplying keeps rounding from leaving m44 slightly off.
            m41 *= k; m42 *= k; m43 *= k; m44 = 1;
        }

        public bool ExactEquals(ref Matrix4x4 o)
        {
            // All sixteen elements are compared with ==, without tolerance.
            return m11 == o.m11 && m12 == o.m12 && m13 == o.m13 && m14 == o.m14
                && m21 == o.m21 && m22 == o.m22 && m23 == o.m23 && m24 == o.m24
                && m31 == o.m31 && m32 == o.m32 && m33 == o.m33 && m34 == o.m34
                && m41 == o.m41 && m42 == o.m42 && m43 == o.m43 && m44 == o.m44;
        }

        /// <summary>Maps the point (x, y, z, 1) and divides by the resulting w.</summary>
        public Vect3 HomogeneTransform(Vect3 v)
        {
            // w is (x, y, z, 1) dotted with column four and equals 1 for affine matrices.
            double w = v.x * m14 + v.y * m24 + v.z * m34 + m44;
            // When w is near zero the image lies at infinity, so the matrix and point go into the
            // exception rather than into a division.
            if (ApproximateComparer.Default.IsZero(w)) throw new HomogeneousPoint4DIsIdeal(ref this, v);
            double k = 1.0 / w;
            return new Vect3((v.x * m11 + v.y * m21 + v.z * m31 + m41) * k,
                             (v.x * m12 + v.y * m22 + v.z * m32 + m42) * k,
                             (v.x * m13 + v.y * m23 + v.z * m33 + m43) * k);
        }

        public Vect3 HomogeneTransform(ref Vect3 v)
        {
            return HomogeneTransform(v);
        }

        /// <summary>
        /// Static wrappers that forward to the instance method, taking the point first and the
        /// matrix second.
        /// </summary>
        public static Vect3 HomogeneTransform(ref Vect3 v, ref Matrix4x4 m)
        {
            return m.HomogeneTransform(v);
        }

        public static Vect3 HomogeneTransform(Vect3 v, ref Matrix4x4 m)
        {
            return m.HomogeneTransform(v);
        }

        public void HomogeneTransformAllInplace(IList<Vect3> points)
        {
            // Elements are overwritten one by one. An exception partway leaves earlier points
            // transformed and later ones unchanged.
            for (int i = 0; i < points.Count; i++)
                points[i] = HomogeneTransform(points[i]);
        }

        /// <summary>Maps the point (x, y, z, 1) through the affine part, with no division.</summary>
        public Vect3 AffineTransform(Vect3 v)
        {
            // Without column four or the divide, this agrees with HomogeneTransform only when m14,
            // m24 and m34 are 0 and m44 is 1.
            return new Vect3(v.x * m11 + v.y * m21 + v.z * m31 + m41,
                             v.x * m12 + v.y * m22 + v.z * m32 + m42,
                             v.x * m13 + v.y * m23 + v.z * m33 + m43);
        }

        /// <summary>Maps a direction: rotation and scale, no translation.</summary>
        public Vect3 AffineTransformWithoutTranslation(Vect3 v)
        {
            // Row four is dropped too, as a direction (x, y, z, 0) requires.
            return new Vect3(v.x * m11 + v.y * m21 + v.z * m31,
                             v.x * m12 + v.y * m22 + v.z * m32,
                             v.x * m13 + v.y * m23 + v.z * m33);
        }

        /// <summary>Row vector times matrix.</summary>
        public static Vect4 Transform(ref Vect4 v, ref Matrix4x4 m)
        {
            // Plain product with no divide. The fourth component stays as computed, and a vector
            // with w = 0 gets no translation.
            return new Vect4(v.x * m.m11 + v.y * m.m21 + v.z * m.m31 + v.w * m.m41,
                             v.x * m.m12 + v.y * m.m22 + v.z * m.m32 + v.w * m.m42,
                             v.x * m.m13 + v.y * m.m23 + v.z * m.m33 + v.w * m.m43,
                             v.x * m.m14 + v.y * m.m24 + v.z * m.m34 + v.w * m.m44);
        }

        public static Matrix4x4 CreateTranslation(double x, double y, double z)
        {
            // A point's fourth component of 1 picks up the offset stored in row four.
            return new Matrix4x4(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, x, y, z, 1);
        }

        public static Matrix4x4 CreateTranslation(Vect3 t)
        {
            return CreateTranslation(t.x, t.y, t.z);
        }

        public static Matrix4x4 CreateScale(double x, double y, double z)
        {
            return new Matrix4x4(x, 0, 0, 0, 0, y, 0, 0, 0, 0, z, 0, 0, 0, 0, 1);
        }

        public static Matrix4x4 CreateScale(Vect3 scale)
        {
            return CreateScale(scale.x, scale.y, scale.z);
        }

        public static Matrix4x4 CreateUniformScale(double s)
        {
            return CreateScale(s, s, s);
        }

        /// <summary>Counter-clockwise rotation about the X axis, angle in radians.</summary>
        public static Matrix4x4 CreateRotationX(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // Row two (0, c, s) is where (0, 1, 0) lands; at pi/2 that is (0, 0, 1), so y turns
            // toward z.
            return new Matrix4x4(1, 0, 0, 0, 0, c, s, 0, 0, -s, c, 0, 0, 0, 0, 1);
        }

        public static Matrix4x4 CreateRotationY(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // Row three (s, 0, c) is the image of (0, 0, 1); at pi/2 that is (1, 0, 0), so z turns
            // toward x and the negative sine belongs in m13.
            return new Matrix4x4(c, 0, -s, 0, 0, 1, 0, 0, s, 0, c, 0, 0, 0, 0, 1);
        }

        public static Matrix4x4 CreateRotationZ(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // Row one (c, s, 0) is the image of (1, 0, 0); at pi/2 that is (0, 1, 0), so x turns
            // toward y.
            return new Matrix4x4(c, s, 0, 0, -s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
        }

        /// <summary>Right-handed rotation by angle (radians) about the axis through the origin.</summary>
        public static Matrix4x4 CreateRotation(Vect3 axis, double angle)
        {
            var result = new Matrix4x4();
            CreateRotation(axis, angle, ref result);
            return result;
        }

        public static void CreateRotation(Vect3 axis, double angle, ref Matrix4x4 result)
        {
            // Normalizing makes only the axis direction matter; the formula below needs a unit
            // axis.
            axis = Vect3.Normalize(axis);
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = axis.x, y = axis.y, z = axis.z;
            // Rodrigues' formula in row-vector layout. With axis (1, 0, 0) the lower-right block
            // becomes (c, s; -s, c), matching CreateRotationX.
            result = new Matrix4x4(
                c + x * x * t, x * y * t + z * s, x * z * t - y * s, 0,
                x * y * t - z * s, c + y * y * t, y * z * t + x * s, 0,
                x * z * t + y * s, y * z * t - x * s, c + z * z * t, 0,
                0, 0, 0, 1);
        }

        public static Matrix4x4 CreateRotation(Quat q)
        {
            double x = q.x, y = q.y, z = q.z, w = q.w;
            // This is a pure rotation only for a unit quaternion, and q is used as given. The
            // identity quaternion (0, 0, 0, 1) gives Identity, and (0, 0, sin(a/2), cos(a/2))
            // gives m12 = sin a, as in CreateRotationZ(a).
            return new Matrix4x4(
                1 - 2 * (y * y + z * z), 2 * (x * y + z * w), 2 * (x * z - y * w), 0,
                2 * (x * y - z * w), 1 - 2 * (x * x + z * z), 2 * (y * z + x * w), 0,
                2 * (x * z + y * w), 2 * (y * z - x * w), 1 - 2 * (x * x + y * y), 0,
                0, 0, 0, 1);
        }

        /// <summary>
        /// The frame with the given axes as rows and origin as translation: local (a, b, c) maps to
        /// origin + a * x + b * y + c * z.
        /// </summary>
        public static Matrix4x4 CreateTransform(Vect3 x, Vect3 y, Vect3 z, Vect3 origin)
        {
            // Rows are taken as given; nothing checks that the axes are unit, orthogonal or
            // independent.
            return new Matrix4x4(x.x, x.y, x.z, 0, y.x, y.y, y.z, 0, z.x, z.y, z.z, 0, origin.x, origin.y, origin.z, 1);
        }

        public static Matrix4x4 CreateTransform(Vect3 x, Vect3 y, Vect3 z)
        {
            return CreateTransform(x, y, z, Vect3.Zero);
        }

        /// <summary>A 2D transform of the XY plane as a 3D one that leaves z as it is.</summary>
        public static Matrix4x4 CreateSpatialTransformMatrix(ref Matrix3x3 m)
        {
            // Places the 2D matrix so z is carried through unchanged. Its w column (m13, m23, m33)
            // becomes the 4D w column, its translation fills m41 and m42, and row and column three
            // match the identity.
            return new Matrix4x4(m.m11, m.m12, 0, m.m13, m.m21, m.m22, 0, m.m23, 0, 0, 1, 0, m.m31, m.m32, 0, m.m33);
        }

        /// <summary>
        /// Splits an affine matrix into scale, rotation and translation, in the order
        /// <see cref="Transformations.AffineTransform3D"/> composes them.
        /// </summary>
        /// <exception cref="CannotDecomposeMatrixException">A row has no length or the matrix is projective.</exception>
        public void Decompose(out Vect3 scale, out Quat rotation, out Vect3 translation, ref ApproximateComparer apx)
        {
            // Delegates to the overload below and throws CannotDecomposeMatrixException when it
            // returns false.
            if (!Decompose(out scale, out rotation, out translation))
                throw new CannotDecomposeMatrixException();
        }

        /// <summary>The same split, with the default comparer; false where it can't be done.</summary>
        public bool Decompose(out Vect3 scale, out Quat rotation, out Vect3 translation)
        {
            var apx = ApproximateComparer.Default;
            rotation = default(Quat);
            // Translation comes from row four before any check, so it holds a value even on
            // failure; rotation is left default then.
            translation = new Vect3(m41, m42, m43);
            Vect3 r1 = new Vect3(m11, m12, m13), r2 = new Vect3(m21, m22, m23), r3 = new Vect3(m31, m32, m33);
            // Row lengths are the scale factors, since scaling before a rotation multiplies each
            // row of a unit-row rotation.
            scale = new Vect3(r1.Length, r2.Length, r3.Length);
            // Rejects a row of near-zero length, which would make the division below meaningless.
            // Also rejects a fourth column other than (0, 0, 0, 1), since such a matrix is
            // projective.
            if (apx.IsZero(scale.x) || apx.IsZero(scale.y) || apx.IsZero(scale.z)
                || !apx.IsZero(m14) || !apx.IsZero(m24) || !apx.IsZero(m34) || !apx.Equals(m44, 1.0))
                return false;
            // A negative triple product marks a mirrored frame; putting the reflection into
            // scale.x gives rows with determinant +1. For CreateScale(1, 1, -1), (r1 x r2) . r3 =
            // -1. So scale becomes (-1, 1, 1), r1 becomes (-1, 0, 0), and the rows describe a
            // half-turn about y.
            if (Vect3.Dot(Vect3.Cross(r1, r2), r3) < 0) scale.x = -scale.x;
            r1 = r1 / scale.x;
            r2 = r2 / scale.y;
            r3 = r3 / scale.z;
            // Quat.FromRotationRows receives the normalized rows and supplies the rotation.
            rotation = Quat.FromRotationRows(r1, r2, r3);
            return true;
        }

        public static Matrix4x4 Multiply(ref Matrix4x4 a, ref Matrix4x4 b)
        {
            // Row R of a times column C of b gives entry (R, C); with row vectors, p * (a * b) =
            // (p * a) * b, so a acts first.
            return new Matrix4x4(
                a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31 + a.m14 * b.m41, a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32 + a.m14 * b.m42, a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33 + a.m14 * b.m43, a.m11 * b.m14 + a.m12 * b.m24 + a.m13 * b.m34 + a.m14 * b.m44,
                a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31 + a.m24 * b.m41, a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32 + a.m24 * b.m42, a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33 + a.m24 * b.m43, a.m21 * b.m14 + a.m22 * b.m24 + a.m23 * b.m34 + a.m24 * b.m44,
                a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31 + a.m34 * b.m41, a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32 + a.m34 * b.m42, a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33 + a.m34 * b.m43, a.m31 * b.m14 + a.m32 * b.m24 + a.m33 * b.m34 + a.m34 * b.m44,
                a.m41 * b.m11 + a.m42 * b.m21 + a.m43 * b.m31 + a.m44 * b.m41, a.m41 * b.m12 + a.m42 * b.m22 + a.m43 * b.m32 + a.m44 * b.m42, a.m41 * b.m13 + a.m42 * b.m23 + a.m43 * b.m33 + a.m44 * b.m43, a.m41 * b.m14 + a.m42 * b.m24 + a.m43 * b.m34 + a.m44 * b.m44);
        }

        public static Matrix4x4 Multiply(Matrix4x4 a, Matrix4x4 b)
        {
            return Multiply(ref a, ref b);
        }

        public static Vect4 operator *(Vect4 v, Matrix4x4 m)
        {
            return Transform(ref v, ref m);
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            return Multiply(ref a, ref b);
        }

        public override string ToString()
        {
            // Invariant culture fixes the decimal separator regardless of the current locale.
            return string.Format(CultureInfo.InvariantCulture,
                "[({0}, {1}, {2}, {3}); ({4}, {5}, {6}, {7}); ({8}, {9}, {10}, {11}); ({12}, {13}, {14}, {15})]",
                m11, m12, m13, m14, m21, m22, m23, m24, m31, m32, m33, m34, m41, m42, m43, m44);
        }
    }
}
