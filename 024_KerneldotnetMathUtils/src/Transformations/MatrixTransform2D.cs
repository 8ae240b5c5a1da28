/*
 * Wraps an arbitrary 3x3 homogeneous matrix as a 2D transform. Affine and composite transforms use
 * it to return their inverses. The Value setter raises NotifyChanged. Apply, the inverse and the
 * 3D form are all derived from the stored matrix at the moment they are called.
 */
using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public class MatrixTransform2D : Transform2D, IEquatable<MatrixTransform2D>
    {
        private Matrix3x3 _value;

        public Matrix3x3 Value
        {
            get { return _value; }
            set
            {
                _value = value;
                NotifyChanged();
            }
        }

        /// <summary>
        /// Checks against the identity with the approximate comparer, whereas Equals defers to the
        /// matrix's own Equals.
        /// </summary>
        public override bool IsIdentity => ApproximateComparer.Default.Equals(_value, Matrix3x3.Identity);

        public MatrixTransform2D()
            : this(Matrix3x3.Identity)
        {
        }

        public MatrixTransform2D(Matrix3x3 matrix)
        {
            _value = matrix;
        }

        public override Transform2D Inverse2D
        {
            // Builds a new wrapper each time, so later changes to Value do not reach a previously
            // returned inverse.
            get { return new MatrixTransform2D(_value.Inverse); }
        }

        public override Vect2 Apply(Vect2 point)
        {
            return _value.HomogeneTransform(point);
        }

        public override Matrix3x3 Get2DValue()
        {
            return _value;
        }

        public override Matrix4x4 Get3DValue()
        {
            return Matrix4x4.CreateSpatialTransformMatrix(ref _value);
        }

        public override object Duplicate()
        {
            // Returns a separate wrapper, so assigning Value on one instance later leaves the
            // other unchanged.
            return new MatrixTransform2D(_value);
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform2D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform2D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return $"MTrans2D {_value}";
        }

        #region IEquatable implementation
        public bool Equals(MatrixTransform2D other)
        {
            return other != null && _value.Equals(other._value);
        }
        #endregion

        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((MatrixTransform2D) obj);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
    }
}
