/*
 * A single-angle 2D rotation that can be applied to points, turned into 3×3 or 4×4 matrices,
 * inverted and compared. Changing Angle through the property raises NotifyChanged so containing
 * chains can react, while the constructors set the field directly without notifying.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using LinearAlgebra;

    public class Rotation2D : Transform2D, IEquatable<Rotation2D>
    {
        private double _angle;

        public double Angle
        {
            get { return _angle; }
            set
            {
                _angle = value;
                NotifyChanged();
            }
        }

        /// <summary>
        /// Uses an approximate zero test, while Equals compares angles exactly, so a tiny nonzero
        /// angle can report identity yet not equal a zero rotation.
        /// </summary>
        public override bool IsIdentity
        {
            get { return ApproximateComparer.Default.IsZero(_angle); }
        }

        public Rotation2D()
        {
        }

        public Rotation2D(double angle)
        {
            _angle = angle;
        }

        public override Transform2D Inverse2D
        {
            // Negating the angle undoes the rotation; the result is a new object not linked to
            // this one.
            get { return new Rotation2D(-_angle); }
        }

        public override Vect2 Apply(Vect2 point)
        {
            return Vect2.Rotate(point, _angle);
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.CreateRotation(_angle);
        }

        public override Matrix4x4 Get3DValue()
        {
            // The 4×4 form rotates about Z, embedding the 2D rotation in the XY plane.
            return Matrix4x4.CreateRotationZ(_angle);
        }

        public override object Duplicate()
        {
            return new Rotation2D(_angle);
        }

        public override string ToString()
        {
            return "Rot2D " + BaseMath.Rad2DegString(_angle);
        }

        public bool Equals(Rotation2D other)
        {
            return other != null && _angle == other._angle;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The exact-type check keeps an instance of a derived class from comparing equal to a
            // plain Rotation2D.
            if (GetType() != obj.GetType()) return false;
            return Equals((Rotation2D) obj);
        }

        public override int GetHashCode()
        {
            return _angle.GetHashCode();
        }
    }
}
