/*
 * Models a 2D transform that scales each axis separately, rotates by an angle in radians, and then
 * adds the translation held by the Translation2D base. The angle and scale setters raise
 * NotifyChanged on every assignment. Apply computes the result directly from cos and sin, while
 * Get2DValue and Get3DValue build matrices of the same map. The inverse is a general
 * MatrixTransform2D of the inverted 3x3 matrix. Equality is exact per component, while IsIdentity
 * is approximate.
 */
using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public class AffineTransform2D : Translation2D, IEquatable<AffineTransform2D>
    {
        public double RotationAngle
        {
            get { return _rotationAngle; }
            set
            {
                _rotationAngle = value;
                NotifyChanged();
            }
        }

        public Vect2 Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
                NotifyChanged();
            }
        }

        /// <summary>
        /// Approximate, unlike Equals: a translation, angle and scale that are each near identity
        /// under ApproximateComparer.Default are enough.
        /// </summary>
        public override bool IsIdentity => base.IsIdentity && ApproximateComparer.Default.IsZero(_rotationAngle) && ApproximateComparer.Default.Equals(_scale, Vect2.One);

        public override Transform2D Inverse2D
        {
            // Inverts the whole 3x3 matrix, so the result does not recover a separate angle or
            // separate scales.
            get { return new MatrixTransform2D(Get2DValue().Inverse); }
        }

        private double _rotationAngle;
        /// <summary>
        /// Defaults to (1,1) rather than the zero vector, which would send every point to the
        /// translation.
        /// </summary>
        private Vect2 _scale = Vect2.One;

        public AffineTransform2D()
        {
        }

        public AffineTransform2D(double scaleX, double scaleY, double rotationAngle, Vect2 translation)
            : base(ref translation)
        {
            _scale = new Vect2(scaleX, scaleY);
            _rotationAngle = rotationAngle;
        }

        AffineTransform2D(double scaleX, double scaleY, double rotationAngle, ref Vect2 translation)
            : base(ref translation)
        {
            _scale = new Vect2(scaleX, scaleY);
            _rotationAngle = rotationAngle;
        }

        /// <summary>
        /// Scales first, then rotates, then translates. Example: scale (2,1), angle pi/2 and point
        /// (1,0) give x' = 0*2 - 1*0 + tx = tx and y' = 1*2 + 0 + ty = 2 + ty.
        /// </summary>
        public override Vect2 Apply(Vect2 point)
        {
            double xr = point.x * _scale.x;
            double cos = Math.Cos(_rotationAngle);
            double sin = Math.Sin(_rotationAngle);
            Vect2 v = new Vect2(cos * point.x * _scale.x - sin * point.y * _scale.y + _translation.x,
                sin * xr + cos * point.y * _scale.y + _translation.y);
            return v;
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.CreateAffineTransform(_translation, _rotationAngle, _scale);
        }

        public override Matrix4x4 Get3DValue()
        {
            Matrix4x4 result = new Matrix4x4();
            double cosAngle = Math.Cos(_rotationAngle);
            double sinAngle = Math.Sin(_rotationAngle);

            // The scaled, rotated x axis goes in the first row and the y axis in the second.
            // Translation goes in the fourth row, as in a row-vector layout, and m33 keeps z
            // unchanged.
            result.m11 = cosAngle * _scale.x;
            result.m12 = sinAngle * _scale.x;
            result.m21 = -sinAngle * _scale.y;
            result.m22 = cosAngle * _scale.y;
            result.m33 = 1.0;
            result.m41 = _translation.x;
            result.m42 = _translation.y;
            result.m44 = 1.0;

            return result;
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform2D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform2D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return $"AffTrans2D Rot: {BaseMath.Rad2DegString(_rotationAngle)} Scale: {_scale} Transl: {_translation}";
        }

        #region IEquatable implementation
        public bool Equals(AffineTransform2D other)
        {
            // Compares the stored values exactly, so two transforms that differ only by rounding
            // are unequal even if both pass IsIdentity.
            return other != null
                && _scale.EqualsExactly(other._scale)
                && _rotationAngle == other._rotationAngle
                && _translation.EqualsExactly(ref other._translation);
        }
        #endregion

        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((AffineTransform2D) obj);
        }

        public override int GetHashCode()
        {
            return HashCodeUtil.Hash(_rotationAngle, _scale.x, _translation.x, _translation.y);
        }
    }
}
