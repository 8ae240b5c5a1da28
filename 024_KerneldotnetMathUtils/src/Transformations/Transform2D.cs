/*
 * Base for 2D transforms that map points and give 3x3 and 4x4 matrix forms; Inverse forwards to
 * Inverse2D, and the identity hint reports IsIdentity.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public abstract class Transform2D : Transform, ITransform2DConvertible
    {
        public abstract Transform2D Inverse2D { get; }

        public override Transform Inverse => Inverse2D;
        public abstract Vect2 Apply(Vect2 point);
        public abstract Matrix3x3 Get2DValue();
        public abstract Matrix4x4 Get3DValue();

        public override bool GetHintIsIdentity() => IsIdentity;

        /// <summary>
        /// Returns a deep-copy of this instance
        /// </summary>
        public abstract object Duplicate();

        /// <summary>
        /// The conversion needs no work for a type that is already 2D, so the instance itself is
        /// returned.
        /// </summary>
        Transform2D ITransform2DConvertible.ToTransform2D()
        {
            return this;
        }
    }
}
