using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    /// <summary>
    /// Represents a identity 2D transform. 
    /// </summary>
    public sealed class IdentityTransform2D : Transform2D
    {
        /// <summary>
        /// Whether this transformation is identity or not. It always returns <c>true</c>.
        /// </summary>
        public override bool IsIdentity
        {
            // This type never holds state, so the answer does not depend on any values.
            get { return true; }
        }

        /// <summary>
        /// Inverse of this transform
        /// </summary>
        public override Transform2D Inverse2D
        {
            // The identity is its own inverse, so no new object is allocated.
            get { return this; }
        }

        public override Vect2 Apply(Vect2 point)
        {
            return point;
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.Identity;
        }

        public override Matrix4x4 Get3DValue()
        {
            return Matrix4x4.Identity;
        }

        /// <summary>
        /// Deep copy of this instance
        /// </summary>
        /// <returns>Deep copy of this instance</returns>
        public override object Duplicate()
        {
            // The instance has no fields, so sharing it is equivalent to a deep copy.
            return this;
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform2D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform2D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return $"IDENTITY 2D";
        }
    }
}
