/*
 * A 2D scale by one factor on both axes. Apply multiplies the point by the factor, the matrix
 * methods build the matching uniform scale, and Inverse2D uses the reciprocal. The Scale setter
 * raises NotifyChanged; the constructor only sets the field and defaults the factor to 1.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using System.Globalization;
    using LinearAlgebra;

    public class UniformScale2D : Transform2D, IEquatable<UniformScale2D>
    {
        private double _scale;

        public double Scale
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
            // Approximate comparison with 1, whereas Equals compares the factors exactly.
            get { return ApproximateComparer.Default.Equals(_scale, 1); }
        }

        public UniformScale2D(double scale = 1)
        {
            _scale = scale;
        }

        public override Transform2D Inverse2D
        {
            // Reciprocal factor: 4 inverts to 0.25. A factor of 0 gives infinity under double
            // division rather than throwing.
            get { return new UniformScale2D(1/_scale); }
        }

        public override Vect2 Apply(Vect2 point)
        {
            // Point (3, 4) with factor 2 gives (6, 8).
            return point*_scale;
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.CreateUniformScale(_scale);
        }

        public override Matrix4x4 Get3DValue()
        {
            return Matrix4x4.CreateUniformScale(_scale);
        }

        public override object Duplicate()
        {
            return new UniformScale2D(_scale);
        }

        public override string ToString()
        {
            // Formats the factor with the installed UI culture, so the decimal separator depends
            // on the machine's settings.
            return String.Format(CultureInfo.InstalledUICulture, "UniScale2D {0}", _scale);
        }

        public bool Equals(UniformScale2D other)
        {
            return other != null && other._scale == _scale;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The exact-type check keeps derived instances from equalling a plain UniformScale2D.
            if (GetType() != obj.GetType()) return false;
            return Equals((UniformScale2D) obj);
        }

        public override int GetHashCode()
        {
            return _scale.GetHashCode();
        }
    }
}
