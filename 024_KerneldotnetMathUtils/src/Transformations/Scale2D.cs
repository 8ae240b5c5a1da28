/*
 * A per-axis 2D scale. Apply multiplies each coordinate by the matching factor, the matrix methods
 * build the equivalent 3×3 or 4×4 scale, and Inverse2D takes the reciprocal of each factor. The
 * Scale setter raises NotifyChanged; the constructors only set the field, and the parameterless
 * one starts at Vect2.One.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using LinearAlgebra;

    public class Scale2D : Transform2D, IEquatable<Scale2D>
    {
        private Vect2 _scale;

        public Vect2 Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
                NotifyChanged();
            }
        }

        public override bool IsIdentity
        {
            // Approximate comparison against (1, 1); Equals instead compares components exactly.
            get { return ApproximateComparer.Default.Equals(_scale, Vect2.One); }
        }

        public Scale2D()
        {
            _scale = Vect2.One;
        }

        public Scale2D(Vect2 scale)
        {
            _scale = scale;
        }

        public Scale2D(double x, double y)
        {
            _scale = new Vect2(x, y);
        }

        public Scale2D(double uniformScale)
        {
            _scale = new Vect2(uniformScale);
        }

        public override Transform2D Inverse2D
        {
            // Reciprocal of each factor: (2, 0.5) inverts to (0.5, 2). A zero factor gives an
            // infinite component under double division rather than an exception.
            get { return new Scale2D(1/_scale.x, 1/_scale.y); }
        }

        public override Vect2 Apply(Vect2 point)
        {
            // Component-wise product: point (3, 4) scaled by (2, 0.5) gives (6, 2).
            return new Vect2(point.x*_scale.x, point.y*_scale.y);
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.CreateScale(_scale);
        }

        public override Matrix4x4 Get3DValue()
        {
            // The Z factor is 1, so the 3D form leaves Z unchanged.
            return Matrix4x4.CreateScale(_scale.x, _scale.y, 1);
        }

        public override object Duplicate()
        {
            return new Scale2D(_scale);
        }

        public override string ToString()
        {
            return String.Format("Scale2D {0}", _scale);
        }

        public bool Equals(Scale2D other)
        {
            return other != null && _scale.EqualsExactly(ref other._scale);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (GetType() != obj.GetType()) return false;
            return Equals((Scale2D) obj);
        }

        public override int GetHashCode()
        {
            return _scale.GetHashCode();
        }
    }
}
