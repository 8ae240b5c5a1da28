using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.Exceptions;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    /// <summary>
    /// Represents a 3D affine transform, consisting of rotation, translation, and scaling. It has precedence over classes <see cref="Rotation3D"/> and <see cref="Translation3D"/>.
    /// </summary>
    public sealed class CompositeTransform3D : Rotation3D
    {
        private Vect3 _translation;
        private double _scale;
        
        /// <summary>
        /// Translation component
        /// </summary>
        public Vect3 Translation
        {
            get { return _translation; }
            set
            {
                _translation = value;
                NotifyChanged();
            }
        }

        /// <summary>
        /// Scale component
        /// </summary>
        public double Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
                NotifyChanged();
            }
        }
        
        /// <summary>
        /// Inverse of <see cref="Transform3D.GetValue()"/>
        /// </summary>
        public override Transform3D Inverse3D => new MatrixTransform3D(GetValue().Inverse);

        /// <summary>
        /// Whether this transformation is identity or not (rotation is zero, translation is zero, and scale is one).
        /// </summary>
        public override bool IsIdentity
        {
            // All three parts are compared approximately. A scale within the default tolerance of
            // 1 still counts as identity.
            get { return (base.IsIdentity && ApproximateComparer.Default.Equals(_scale, 1) && ApproximateComparer.Default.Equals(_translation, Vect3.Zero)); }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CompositeTransform3D"/> class with <see cref="Scale"/> initialized to one and <see cref="Translation"/> initialized to zeros.
        /// </summary>
        public CompositeTransform3D()
            : base(Vect3.UnitZ, 0.0)
        {
            // These values, together with the base rotation of zero about Z, make a new instance
            // an identity transform.
            _scale = 1.0;
            _translation = Vect3.Zero;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CompositeTransform3D"/> class with the specified <paramref name="scale" />, 
        /// <paramref name="translation"/>, and the rotation axis and angle.
        /// </summary>
        /// <param name="scale">The scale component</param>
        /// <param name="translation">The translation component</param>
        /// <param name="axis">The rotation axis</param>
        /// <param name="angle">The rotation angle</param>
        public CompositeTransform3D(double scale, Vect3 translation, Vect3 axis, double angle)
            : base(ref axis, angle)
        {
            // The fields are written directly, so construction does not raise the change
            // notification.
            _scale = scale;
            _translation = translation;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CompositeTransform3D"/> class with the specified <paramref name="scale" />, 
        /// <paramref name="translation"/>, and the rotation axis and angle.
        /// </summary>
        /// <param name="scale">The scale component</param>
        /// <param name="translation">The translation component</param>
        /// <param name="axis">The rotation axis</param>
        /// <param name="angle">The rotation angle</param>
        public CompositeTransform3D(double scale, ref Vect3 translation, ref Vect3 axis, double angle)
            : base(ref axis, angle)
        {
            _scale = scale;
            _translation = translation;
        }

        /// <summary>
        /// Creates new instance of <see cref="CompositeTransform3D"/> class from user-friendly parameters.
        /// </summary>
        /// <param name="position">Object's position</param>
        /// <param name="upDir">Direction of local object's y-axis</param>
        /// <returns>New <see cref="CompositeTransform3D"/> instance.</returns>
        public static CompositeTransform3D Create(Vect3 position, Vect3 upDir)
        {
            return Create(ref position, ref upDir);
        }

        /// <summary>
        /// Creates new instance of <see cref="CompositeTransform3D"/> class from user-friendly parameters.
        /// </summary>
        /// <param name="position">Object's position</param>
        /// <param name="upDir">Direction of local object's y-axis</param>
        /// <returns>New <see cref="CompositeTransform3D"/> instance.</returns>
        public static CompositeTransform3D Create(ref Vect3 position, ref Vect3 upDir)
        {
            // The rotation maps the Y unit axis onto upDir. The scale is fixed at one.
            var rotation = new Quat(Vect3.UnitY, upDir);
            return Create(1, ref position, ref rotation);
        }

        /// <summary>
        /// Creates new instance of <see cref="CompositeTransform3D"/> class from <see cref="Vect3"/> translation and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="CompositeTransform3D"/> instance.</returns>
        public static CompositeTransform3D Create(Vect3 translation, Quat orientation)
        {
            return Create(1.0, ref translation, ref orientation);
        }

        /// <summary>
        /// Creates new instance of <see cref="CompositeTransform3D"/> class from <see cref="Vect3"/> translation and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="CompositeTransform3D"/> instance.</returns>
        public static CompositeTransform3D Create(ref Vect3 translation, ref Quat orientation)
        {
            return Create(1.0, ref translation, ref orientation);
        }

        /// <summary>
        /// Creates new instance of <see cref="CompositeTransform3D"/> class from <see cref="Vect3"/> scale, translation, and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="scale">Scale component</param>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="CompositeTransform3D"/> instance.</returns>
        public static CompositeTransform3D Create(double scale, Vect3 translation, Quat orientation)
        {
            return Create(scale, ref translation, ref orientation);
        }

        /// <summary>
        /// Creates new instance of <see cref="CompositeTransform3D"/> class from <see cref="Vect3"/> scale, translation, and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="scale">Scale component</param>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="CompositeTransform3D"/> instance.</returns>
        public static CompositeTransform3D Create(double scale, ref Vect3 translation, ref Quat orientation)
        {
            // The axis taken from the quaternion is normalized before it is stored.
            return new CompositeTransform3D(scale, translation, orientation.Axis.Normalized, orientation.Angle);
        }

        /// <exception cref="CannotDecomposeMatrixException">Matrix can't be decomposed.</exception>
        /// <exception cref="ArgumentException">The scale component is not uniform in all dimensions.</exception>
        public static CompositeTransform3D Create(ref Matrix4x4 uniformScaleAffineMatrix, ref ApproximateComparer apx)
        {
            Vect3 scale, translation;
            Quat orientation;
            // A CannotDecomposeMatrixException from decomposition propagates before the uniformity
            // check runs.
            uniformScaleAffineMatrix.Decompose(out scale, out orientation, out translation, ref apx);

            // A uniform scale is required because this type stores a single scalar. Components
            // that differ beyond apx raise ArgumentException.
            if (!apx.Equals(scale.x, scale.y) || !apx.Equals(scale.y, scale.z))
            {
                throw new ArgumentException("Scale is not uniform!", nameof(uniformScaleAffineMatrix));
            }

            // The x component stands for all three, since they were just found equal within apx.
            return Create(scale.x, ref translation, ref orientation);
        }

        /// <summary>
        /// Create new instance of <see cref="CompositeTransform3D"/> that is copy of this one but with modified rotation.
        /// </summary>
        /// <param name="rotAxis">Rotation axis.</param>
        /// <param name="rotAngle">Rotation angle in radians.</param>
        /// <returns>A new instance of <see cref="CompositeTransform3D"/> that is copy of this one but with modified rotation.</returns>
        public CompositeTransform3D CreateModified(Vect3 rotAxis, double rotAngle)
        {
            // Only the new axis is normalized. Scale and translation are copied unchanged.
            return new CompositeTransform3D(Scale, Translation, rotAxis.Normalized, rotAngle);
        }

        /// <summary>
        /// Create new instance of <see cref="CompositeTransform3D"/> that is copy of this one but with modified scale.
        /// </summary>
        /// <param name="scale">Scale applied now</param>
        /// <returns>A new instance of <see cref="CompositeTransform3D"/> that is copy of this one but with modified scale.</returns>
        public CompositeTransform3D CreateModified(double scale)
        {
            return new CompositeTransform3D(scale, Translation, RotationAxis, RotationAngle);
        }

        /// <summary>
        /// Create new instance of <see cref="CompositeTransform3D"/> that is copy of this one but with modified translation.
        /// </summary>
        /// <param name="translation">Translation applied now</param>
        /// <returns>A new instance of <see cref="CompositeTransform3D"/> that is copy of this one but with modified translation.</returns>
        public CompositeTransform3D CreateModified(Vect3 translation)
        {
            return new CompositeTransform3D(Scale, translation, RotationAxis, RotationAngle);
        }

        /// <summary>
        /// Gets the value of this transform as 4x4 matrix
        /// </summary>
        /// <returns>Value of this transform as a 4x4 matrix</returns>
        public override Matrix4x4 GetValue()
        {
            // The same row-vector layout as the affine transform is used, with the same scalar
            // applied to every row. For example, scale 3, no rotation and translation (1,0,0) map
            // (1,1,1) to (4,3,3).
            var result = Matrix4x4.CreateRotation(_axis, _angle);

            result.m11 *= _scale;
            result.m12 *= _scale;
            result.m13 *= _scale;
            result.m21 *= _scale;
            result.m22 *= _scale;
            result.m23 *= _scale;
            result.m31 *= _scale;
            result.m32 *= _scale;
            result.m33 *= _scale;

            // These cells are overwritten, which relies on the rotation matrix having zeros in the
            // fourth row.
            result.m41 = _translation.x;
            result.m42 = _translation.y;
            result.m43 = _translation.z;

            return result;
        }
        
        /// <summary>
        /// Attempts to create an equivalent <see cref="CompositeTransform3D"/> from this instance.
        /// </summary>
        /// <param name="apx">Approximate comparer used for testing whether transformation has non-uniform scale.</param>
        /// <param name="errorMsg">Filled if conversion fails with reason of failure.</param>
        /// <returns>
        /// Instance of <see cref="CompositeTransform3D"/> or <c>null</c> if conversion fails.
        /// In case of failure <paramref name="errorMsg"/> is filled with detail error message.
        /// </returns>
        protected override CompositeTransform3D TryConvertToCompositeTransformImpl(ref ApproximateComparer apx, out string errorMsg)
        {
            errorMsg = null;
            // The scale is already uniform, so conversion cannot fail. The result is a new
            // instance with the same values.
            return new CompositeTransform3D(_scale, ref _translation, ref _axis, _angle);
        }

        /// <summary>
        /// String representation for this class. When called for <see cref="Transform3D"/> and derived classes, 
        /// it serializes them into string. The string can later be deserialized using the Parse method 
        /// of the specific <see cref="Transform3D"/> class.
        /// </summary>
        /// <returns>String representation of this transform</returns>
        public override string ToString()
        {
            return $"Axis: {RotationAxis} Angle: {BaseMath.Rad2DegString(RotationAngle)} Scale: {Scale} Translation: {Translation}";
        }

        /// <summary>
        /// Create a class that is serializable using <see cref="DataContractSerializer"/>.
        /// </summary>
        /// <param name="context">Contextual information for serialization. May be needed to obtain flags or other serialization related settings.</param>
        /// <returns>An instance of <see cref="Transform3DProxy"/>.</returns>
        protected override Transform3DProxy ToProxy(H3DSerializationContextBase context)
        {
            return new CompositeTransform3DProxy
            {
                RotationAngle = RotationAngle,
                RotationAxis = RotationAxis,
                Scale = Scale,
                Translation = Translation
            };
        }
        
        /// <inheritdoc />
        public override Vect3 Apply(Vect3 point)
        {
            // The matrix is rebuilt on every call.
            return GetValue().HomogeneTransform(point);
        }
    }
}
