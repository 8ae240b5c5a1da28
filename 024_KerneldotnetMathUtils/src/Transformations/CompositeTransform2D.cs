/*
 * Models a 2D similarity transform with one uniform scale factor, a rotation angle in radians and
 * the translation from the Translation2D base, applied in that order. Scale and RotationAngle have
 * no setters, so they are fixed once constructed. Apply, Get2DValue and Get3DValue each express
 * the same map, either directly or as a 3x3 or 4x4 matrix. The inverse goes through the inverted
 * 3x3 matrix. Equality and hashing are exact, while IsIdentity is approximate.
 */
using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public class CompositeTransform2D : Translation2D, IEquatable<CompositeTransform2D>
    {
        public double RotationAngle { get; }

        /// <summary>
        /// Allows rounding noise: an angle near zero, a scale near 1 and a base translation near
        /// zero still count as identity.
        /// </summary>
        public override bool IsIdentity => base.IsIdentity && ApproximateComparer.Default.IsZero(RotationAngle) && ApproximateComparer.Default.Equals(Scale, 1);

        public override Transform2D Inverse2D
        {
            get { return new MatrixTransform2D(Get2DValue().Inverse); }
        }

        /// <summary>
        /// Defaults to 1 so the parameterless constructor does not collapse every point onto the
        /// translation.
        /// </summary>
        public double Scale { get; } = 1.0;

        public CompositeTransform2D()
        {
        }

        public CompositeTransform2D(double scale, double rotationAngle, Vect2 translation)
            : base(ref translation)
        {
            Scale = scale;
            RotationAngle = rotationAngle;
        }

        public CompositeTransform2D(double scale, double rotationAngle, ref Vect2 translation)
            : base(ref translation)
        {
            Scale = scale;
            RotationAngle = rotationAngle;
        }

        public override Vect2 Apply(Vect2 point)
        {
            // calculate constant "Scale * cos(Angle)", and "Scale * sin(Angle)" for better performance in next two lines
            double c = Math.Cos(RotationAngle) * Scale;
            // Example: Scale 2 and angle pi/2 give c = 0 and s = 2, so the point (1,0) maps to
            // (tx, 2 + ty).
            double s = Math.Sin(RotationAngle) * Scale;

            return new Vect2(c * point.x - s * point.y + _translation.x, s * point.x + c * point.y + _translation.y);
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.CreateAffineTransform(_translation, RotationAngle, Scale);
        }

        public override Matrix4x4 Get3DValue()
        {
            // Uses the same c and s as Apply in the upper-left block, sets m33 to 1 so z passes
            // through unchanged, and puts the translation in the fourth row.
            var gl10Matrix = new Matrix4x4();
            double c = Math.Cos(RotationAngle) * Scale;
            double s = Math.Sin(RotationAngle) * Scale;

            gl10Matrix.m11 = c;
            gl10Matrix.m12 = s;
            gl10Matrix.m21 = -s;
            gl10Matrix.m22 = c;
            gl10Matrix.m33 = 1.0;
            gl10Matrix.m41 = _translation.x;
            gl10Matrix.m42 = _translation.y;
            gl10Matrix.m44 = 1.0;

            return gl10Matrix;
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform2D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform2D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return $"CompTrans2D Rot: {BaseMath.Rad2DegString(RotationAngle)} Scale: {Scale} Transl: {_translation}";
        }

        #region IEquatable implementation
        public bool Equals(CompositeTransform2D other)
        {
            // Compares exactly, so a scale of 1.0 and a scale off by rounding make the transforms
            // unequal.
            return other != null
                && Scale == other.Scale
                && RotationAngle == other.RotationAngle
                && _translation.EqualsExactly(ref other._translation);
        }
        #endregion

        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((CompositeTransform2D) obj);
        }

        public override int GetHashCode()
        {
            return HashCodeUtil.Hash(RotationAngle, Scale, _translation.x, _translation.y);
        }
    }
}
