/*
 * Base for 3D transforms built around the 4x4 matrix from GetValue. By default the inverse, point
 * mapping and both conversions derive from that matrix, so a subclass must supply only GetValue
 * and may override the rest. Conversions to composite or affine form share one pattern: a
 * protected Impl method returns null plus an error message on failure, the Try methods drop the
 * message, and the To methods throw InvalidOperationException carrying it. H3D serialization goes
 * through ToProxy, which throws unless a subclass overrides it.
 */
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public abstract class Transform3D : Transform, IH3DSerializable
    {
        public abstract Matrix4x4 GetValue();

        public override Transform Inverse => Inverse3D;
        /// <summary>
        /// The default inverse inverts the full matrix and wraps it in a MatrixTransform3D, so the
        /// result loses the subclass's own type unless this is overridden.
        /// </summary>
        public virtual Transform3D Inverse3D => new MatrixTransform3D(GetValue().Inverse);

        public virtual Vect3 Apply(Vect3 point)
        {
            return GetValue().HomogeneTransform(point);
        }

        /// <summary>
        /// The explicit interface member forwards to the protected virtual ToProxy, so subclasses
        /// customise serialization there.
        /// </summary>
        IH3DProxy IH3DSerializable.ToProxy(H3DSerializationContextBase context)
        {
            return ToProxy(context);
        }

        protected virtual Transform3DProxy ToProxy(H3DSerializationContextBase context)
        {
            throw new NotImplementedException($"H3D serialization: {GetType()}.ToProxy() was not implemented yet!");
        }

        public CompositeTransform3D ToCompositeTransform()
        {
            return ToCompositeTransform(ref ApproximateComparer.Default);
        }

        protected virtual CompositeTransform3D TryConvertToCompositeTransformImpl(ref ApproximateComparer apx, out string errorMsg)
        {
            var m = GetValue();
            errorMsg = null;
            // The matrix is split into per-axis scale, rotation and translation; if that split
            // fails, the message includes this transform's ToString.
            if (!m.Decompose(out Vect3 scale, out Quat r, out Vect3 t))
            {
                errorMsg = "Cannot convert to CompositeTransform3D: " + this;
                return null;
            }
            // The composite form holds a single scale factor, so the axis scales must agree
            // pairwise within the comparer's tolerance; for example, (2, 2, 3) passes the x/y
            // check but fails y/z.
            if (!(apx.Equals(scale.x, scale.y) && apx.Equals(scale.y, scale.z)))
            {
                errorMsg = "Scale is not uniform";
                return null;
            }

            // Once uniformity is confirmed, scale.x stands for all three axes.
            return CompositeTransform3D.Create(scale.x, ref t, ref r);
        }

        public bool TryConvertToCompositeTransform(ref ApproximateComparer apx, out CompositeTransform3D transform)
        {
            // The error message is discarded, and success is reported only by whether the result
            // is non-null.
            transform = TryConvertToCompositeTransformImpl(ref apx, out _);
            return transform != null;
        }

        public CompositeTransform3D ToCompositeTransform(ref ApproximateComparer apx)
        {
            var t = TryConvertToCompositeTransformImpl(ref apx, out string errorMsg);
            if (t == null) throw new InvalidOperationException(errorMsg);
            return t;
        }

        public AffineTransform3D ToAffineTransform()
        {
            return ToAffineTransform(ref ApproximateComparer.Default);
        }

        protected virtual AffineTransform3D TryConvertToAffineTransformImpl(ref ApproximateComparer apx, out string errorMsg)
        {
            var m = GetValue();
            errorMsg = null;
            // Unlike the composite conversion, the per-axis scale vector is kept, so only a
            // failing Decompose produces null.
            if (!m.Decompose(out Vect3 scale, out Quat r, out Vect3 t))
            {
                errorMsg = "Cannot convert to AffineTransform3D: " + this;
                return null;
            }

            return AffineTransform3D.Create(scale, ref t, ref r);
        }

        /// <summary>
        /// Failure is signalled by a null return rather than by a bool.
        /// </summary>
        public AffineTransform3D TryConvertToAffineTransform(ref ApproximateComparer apx)
        {
            return TryConvertToAffineTransformImpl(ref apx, out _);
        }

        public AffineTransform3D ToAffineTransform(ref ApproximateComparer apx)
        {
            var t = TryConvertToAffineTransformImpl(ref apx, out string errorMsg);
            if (t == null) throw new InvalidOperationException(errorMsg);
            return t;
        }

        public override bool GetHintIsIdentity() => IsIdentity;
    }
}
