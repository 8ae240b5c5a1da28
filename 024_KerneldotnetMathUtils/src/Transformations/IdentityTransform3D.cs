using System.Diagnostics.CodeAnalysis;
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    /// <summary>
    /// Represents a identity 3D transform. 
    /// </summary>
    public sealed class IdentityTransform3D : Transform3D
    {
        /// <summary>
        /// Whether this transformation is identity or not. It always returns <c>true</c>.
        /// </summary>
        public override bool IsIdentity => true;

        /// <summary>
        /// Inverse of this transform
        /// </summary>
        public override Transform3D Inverse3D => this;

        /// <inheritdoc />
        public override Vect3 Apply(Vect3 point)
        {
            return point;
        }

        /// <inheritdoc />
        public override Matrix4x4 GetValue()
        {
            return Matrix4x4.Identity;
        }

        /// <inheritdoc />
        protected override Transform3DProxy ToProxy(H3DSerializationContextBase context)
        {
            return new IdentityTransform3DProxy();
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform3D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform3D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return "IDENTITY 3D";
        }
    }
}
