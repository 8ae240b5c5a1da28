/*
 * A 3D transform that multiplies every coordinate by a single factor, applying it directly instead
 * of through its matrix. Setting Scale raises Changed, and the inverse is another uniform scale.
 */
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public class UniformScale3D : Transform3D, IEquatable<UniformScale3D>
    {
        private double _scale;
        public double Scale
        {
            get => _scale;
            set
            {
                _scale = value;
                // The event fires after the new value is stored, so handlers read the updated
                // scale.
                NotifyChanged();
            }
        }

        /// <summary>
        /// For example, a scale of 4 inverts to 0.25; a scale of 0 gives an infinite factor under
        /// double division.
        /// </summary>
        public override Transform3D Inverse3D => new UniformScale3D(1.0 / _scale);

        /// <summary>
        /// IsIdentity uses approximate comparison, whereas Equals below compares the scale exactly.
        /// </summary>
        public override bool IsIdentity => ApproximateComparer.Default.Equals(_scale, 1.0);

        public UniformScale3D() : this(1.0) { }
        public UniformScale3D(double scale)
        {
            _scale = scale;
        }
        public override Vect3 Apply(Vect3 point)
        {
            return point * _scale;
        }

        public override Matrix4x4 GetValue()
        {
            return Matrix4x4.CreateUniformScale(_scale);
        }

        public bool Equals(UniformScale3D other)
        {
            return other != null && other._scale == _scale;
        }
        public override bool Equals(object obj)
        {
            return obj != null && GetType() == obj.GetType() && Equals((UniformScale3D)obj);
        }
        public override int GetHashCode()
        {
            return _scale.GetHashCode();
        }
        public override string ToString()
        {
            return $"UniScale3D: {_scale}";
        }
    }
}
