/*
 * An axis–angle 3D rotation. Points are rotated through a quaternion built from the axis and angle
 * on each call, while GetValue builds a 4×4 matrix from the same pair. The RotationAxis setter
 * normalizes the assigned vector before storing it, but the constructors store the axis as given.
 * Setters raise NotifyChanged; constructors do not.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using LinearAlgebra;

    public class Rotation3D : Transform3D, IEquatable<Rotation3D>
    {
        protected Vect3 _axis;
        protected double _angle;

        public override bool IsIdentity
        {
            // Reports identity only when the angle is near zero and the axis is near UnitZ, so a
            // zero-angle rotation about another axis is not treated as identity here.
            get { return ApproximateComparer.Default.IsZero(_angle) && ApproximateComparer.Default.Equals(_axis, Vect3.UnitZ); }
        }

        public Quat Quaternion
        {
            get { return Quat.CreateRotationAxis(_axis, _angle); }
        }

        public Rotation3D()
            :this(0)
        {}

        public Rotation3D(double angle)
        {
            _angle = angle;
            _axis = Vect3.UnitZ;
        }

        public Rotation3D(ref Vect3 axis, double angle)
        {
            _angle = angle;
            _axis = axis;
        }

        public Rotation3D(Vect3 axis, double angle)
            :this(ref axis, angle)
        {}


        public Vect3 RotationAxis
        {
            get { return _axis; }
            set
            {
                _axis = value;
                _axis.NormalizeInplace();
                NotifyChanged();
            }
        }

        public double RotationAngle
        {
            get { return _angle; }
            set
            {
                _angle = value;
                NotifyChanged();
            }
        }

        public override Transform3D Inverse3D
        {
            // Keeps the same axis and negates the angle, which reverses the rotation about that
            // axis.
            get { return new Rotation3D(_axis, -_angle); }
        }

        public override Vect3 Apply(Vect3 point)
        {
            // A new quaternion is built from the current axis and angle on every call.
            return Quaternion.Rotate(point);
        }

        public override Matrix4x4 GetValue()
        {
            return Matrix4x4.CreateRotation(_axis, _angle);
        }

        public override string ToString()
        {
            return String.Format("Axis: {0} Angle: {1}", RotationAxis, BaseMath.Rad2DegString(RotationAngle));
        }

        public bool Equals(Rotation3D other)
        {
            // Axis and angle are compared exactly, so two rotations describing the same turn, such
            // as angle a about axis v and angle -a about -v, are not equal.
            return other != null
                   && _axis.EqualsExactly(ref other._axis)
                   && _angle == other._angle;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (GetType() != obj.GetType()) return false;
            return Equals((Rotation3D) obj);
        }

        public override int GetHashCode()
        {
            // Combines the axis hash and the angle hash with a factor of 31, covering the same
            // fields Equals compares.
            return _axis.GetHashCode()*31 + _angle.GetHashCode();
        }
    }
}
