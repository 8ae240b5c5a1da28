using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    /// <summary>
    /// Transformation specified by 3D affine transform matrix
    /// </summary>
    public class MatrixTransform3D : Transform3D, IEquatable<MatrixTransform3D>
    {
        /// <summary>
        /// Whether this transformation is identity or not.
        /// </summary>
        public override bool IsIdentity => ApproximateComparer.Default.Equals(_value, Matrix4x4.Identity);

        public Matrix4x4 Value
        {
            get { return _value; }
            set { _value = value; NotifyChanged(); }
        }

        private Matrix4x4 _value;

        /// <summary>
        /// Each read inverts the matrix again.
        /// </summary>
        public override Transform3D Inverse3D => new MatrixTransform3D(_value.Inverse);

        /// <summary>
        /// Initializes a new instance of <see cref="MatrixTransform3D"/> class with identity matrix.
        /// </summary>
        public MatrixTransform3D()
            : this(Matrix4x4.Identity)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="MatrixTransform3D"/> class with specified <see cref="Matrix4x4"/>.
        /// </summary>
        public MatrixTransform3D(Matrix4x4 value)
        {
            _value = value;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="MatrixTransform3D"/> class with specified <see cref="Matrix4x4"/>.
        /// </summary>
        public MatrixTransform3D(ref Matrix4x4 value)
        {
            _value = value;
        }

        public override Matrix4x4 GetValue()
        {
            return _value;
        }

        /// <summary>
        /// Create a class that is serializable using <see cref="DataContractSerializer"/>.
        /// </summary>
        /// <param name="context">Contextual information for serialization. May be needed to obtain flags or other serialization related settings.</param>
        /// <returns>An instance of <see cref="Transform3DProxy"/>.</returns>
        protected override Transform3DProxy ToProxy(H3DSerializationContextBase context)
        {
            return new MatrixTransform3DProxy(ref _value);
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform3D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform3D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return $"(MatrixTransform3D, Value={Value})";
        }

        #region IEquatable implementation
        public bool Equals(MatrixTransform3D other)
        {
            // The comparison is exact, unlike IsIdentity, which uses a tolerance.
            return other != null && _value.ExactEquals(ref other._value);
        }
        #endregion

        public override bool Equals(object obj)
        {
            // The runtime types must match so that a derived class never equals a base instance.
            if (null == obj || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((MatrixTransform3D) obj);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
    }
}
