using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Kernel.dotnet.MathUtils.Exceptions;
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    /// <summary>
    /// Represents a 3D affine transform, consisting of rotation, translation, and scaling. It has precedence over classes <see cref="Rotation3D"/> and <see cref="Translation3D"/>.
    /// </summary>
    public sealed class AffineTransform3D : Rotation3D
    {
        private Vect3 _translation;

        private Vect3 _scale;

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
        public Vect3 Scale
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
        public override Transform3D Inverse3D
        {
            // The inverse is built from the composed matrix, not from the components, so it comes
            // back as a general matrix transform rather than an affine one. Each read inverts the
            // matrix again.
            get { return new MatrixTransform3D(GetValue().Inverse); }
        }

        /// <summary>
        /// Whether this transformation is identity or not (rotation is zero, translation is zero, and scale is one).
        /// </summary>
        public override bool IsIdentity
        {
            // All three parts are compared with the default approximate comparer, so values within
            // its tolerance of one and zero still count as identity.
            get { return (base.IsIdentity && ApproximateComparer.Default.Equals(_scale, Vect3.One) && ApproximateComparer.Default.Equals(_translation, Vect3.Zero)); }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="AffineTransform3D"/> class with <see cref="Scale"/> initialized to ones and <see cref="Translation"/> initialized to zeros.
        /// </summary>
        public AffineTransform3D()
            : base(Vect3.UnitZ, 0.0)
        {
            // A scale of ones and a zero translation, together with the zero-angle base rotation,
            // make a freshly built instance an identity transform.
            _scale = Vect3.One;
            _translation = Vect3.Zero;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="AffineTransform3D"/> class with the specified <paramref name="scale"/>, 
        /// <paramref name="translation"/>, and the rotation axis and angle.
        /// </summary>
        /// <param name="scale">The scale component</param>
        /// <param name="translation">The translation component</param>
        /// <param name="axis">The rotation axis</param>
        /// <param name="angle">The rotation angle</param>
        public AffineTransform3D(Vect3 scale, Vect3 translation, Vect3 axis, double angle)
            : base(ref axis, angle)
        {
            // The fields are set directly instead of through the properties, so building an
            // instance never raises a change notification.
            _scale = scale;
            _translation = translation;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="AffineTransform3D"/> class with the specified <paramref name="scale"/>, 
        /// <paramref name="translation"/>, and the rotation axis and angle.
        /// </summary>
        /// <param name="scale">The scale component</param>
        /// <param name="translation">The translation component</param>
        /// <param name="axis">The rotation axis</param>
        /// <param name="angle">The rotation angle</param>
        public AffineTransform3D(Vect3 scale, ref Vect3 translation, ref Vect3 axis, double angle)
            : base(ref axis, angle)
        {
            _scale = scale;
            _translation = translation;
        }

        /// <summary>
        /// Creates new instance of <see cref="AffineTransform3D"/> class from user-friendly parameters.
        /// </summary>
        /// <param name="position">Object's position</param>
        /// <param name="upDir">Direction of local object's y-axis</param>
        /// <returns>New <see cref="AffineTransform3D"/> instance.</returns>
        public static AffineTransform3D Create(Vect3 position, Vect3 upDir)
        {
            return Create(ref position, ref upDir);
        }

        /// <summary>
        /// Creates new instance of <see cref="AffineTransform3D"/> class from user-friendly parameters.
        /// </summary>
        /// <param name="position">Object's position</param>
        /// <param name="upDir">Direction of local object's y-axis</param>
        /// <returns>New <see cref="AffineTransform3D"/> instance.</returns>
        public static AffineTransform3D Create(ref Vect3 position, ref Vect3 upDir)
        {
            // The rotation turns the Y unit axis onto upDir. Its axis and angle are passed on to
            // the constructor.
            var rotation = new Quat(Vect3.UnitY, upDir);
            return Create(Vect3.One, ref position, ref rotation);
        }

        /// <summary>
        /// Creates new instance of <see cref="AffineTransform3D"/> class from <see cref="Vect3"/> translation and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="AffineTransform3D"/> instance.</returns>
        public static AffineTransform3D Create(Vect3 translation, Quat orientation)
        {
            return Create(Vect3.One, ref translation, ref orientation);
        }

        /// <summary>
        /// Creates new instance of <see cref="AffineTransform3D"/> class from <see cref="Vect3"/> translation and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="AffineTransform3D"/> instance.</returns>
        public static AffineTransform3D Create(ref Vect3 translation, ref Quat orientation)
        {
            return Create(Vect3.One, ref translation, ref orientation);
        }

        /// <summary>
        /// Creates new instance of <see cref="AffineTransform3D"/> class from <see cref="Vect3"/> scale, translation, and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="scale">Scale component</param>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="AffineTransform3D"/> instance.</returns>
        public static AffineTransform3D Create(Vect3 scale, Vect3 translation, Quat orientation)
        {
            return Create(scale, ref translation, ref orientation);
        }

        /// <summary>
        /// Creates new instance of <see cref="AffineTransform3D"/> class from <see cref="Vect3"/> scale, translation, and <see cref="Quat"/> orientation.
        /// </summary>
        /// <param name="scale">Scale component</param>
        /// <param name="translation">Translation component</param>
        /// <param name="orientation">Orientation component</param>
        /// <returns>New <see cref="AffineTransform3D"/> instance.</returns>
        public static AffineTransform3D Create(Vect3 scale, ref Vect3 translation, ref Quat orientation)
        {
            // The quaternion axis is normalized before it is stored, so rotation matrices built
            // later use a unit axis.
            return new AffineTransform3D(scale, translation, orientation.Axis.Normalized, orientation.Angle);
        }

        /// <exception cref="CannotDecomposeMatrixException">Matrix can't be decomposed.</exception>
        public static AffineTransform3D Create(ref Matrix4x4 affineMatrix, ref ApproximateComparer apx)
        {
            Vect3 scale, translation;
            Quat orientation;
            // Decomposition throws CannotDecomposeMatrixException when the matrix has no scale,
            // rotation and translation split. No instance is created in that case.
            affineMatrix.Decompose(out scale, out orientation, out translation, ref apx);

            return Create(scale, ref translation, ref orientation);
        }

        /// <summary>
        /// Create new instance of <see cref="AffineTransform3D"/> that is copy of this one but with modified rotation.
        /// </summary>
        /// <param name="rotAxis">Rotation axis.</param>
        /// <param name="rotAngle">Rotation angle in radians.</param>
        /// <returns>A new instance of <see cref="AffineTransform3D"/> that is copy of this one but with modified rotation.</returns>
        public AffineTransform3D CreateModifiedRotation(Vect3 rotAxis, double rotAngle)
        {
            // Only the new axis is normalized here. Scale and translation are copied as values, so
            // this instance stays unchanged.
            return new AffineTransform3D(Scale, Translation, rotAxis.Normalized, rotAngle);
        }

        /// <summary>
        /// Create new instance of <see cref="AffineTransform3D"/> that is copy of this one but with modified scale.
        /// </summary>
        /// <param name="scale">Scale applied now</param>
        /// <returns>A new instance of <see cref="AffineTransform3D"/> that is copy of this one but with modified scale.</returns>
        public AffineTransform3D CreateModifiedScale(Vect3 scale)
        {
            return new AffineTransform3D(scale, Translation, RotationAxis, RotationAngle);
        }
        
        /// <summary>
        /// Create new instance of <see cref="AffineTransform3D"/> that is copy of this one but with modified translation.
        /// </summary>
        /// <param name="translation">Translation applied now</param>
        /// <returns>A new instance of <see cref="AffineTransform3D"/> that is copy of this one but with modified translation.</returns>
        public AffineTransform3D CreateModifiedTranslation(Vect3 translation)
        {
            return new AffineTransform3D(Scale, translation, RotationAxis, RotationAngle);
        }

        /// <summary>
        /// Gets the value of this transform as 4x4 matrix
        /// </summary>
        /// <returns>Value of this transform as a 4x4 matrix</returns>
        public override Matrix4x4 GetValue()
        {
            // Translation goes in the fourth row (m41..m43), so points are row vectors multiplied
            // from the left. Scaling row i by the i-th scale component applies the scale first,
            // then the rotation, then the translation. For example, scale (2,1,1), no rotation and
            // translation (0,0,5) map (1,1,1) to (2,1,6).
            Matrix4x4 result = Matrix4x4.CreateRotation(_axis, _angle);

            result.m11 *= _scale.x;
            result.m12 *= _scale.x;
            result.m13 *= _scale.x;
            result.m21 *= _scale.y;
            result.m22 *= _scale.y;
            result.m23 *= _scale.y;
            result.m31 *= _scale.z;
            result.m32 *= _scale.z;
            result.m33 *= _scale.z;

            // The translation overwrites these cells instead of being multiplied in. This relies
            // on the rotation matrix leaving the fourth row as zero, zero, zero, one.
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

            // A composite transform holds one scalar scale. The conversion is allowed only when
            // all three components agree within apx; for example, (2,2,2.0000001) can pass and
            // (2,2,3) fails.
            if (!apx.Equals(_scale.x, _scale.y) || !apx.Equals(_scale.y, _scale.z))
            {
                errorMsg = "Affine transformation contains non-uniform scale. Cannot convert it to CompositeTransform3D!";
                return null;
            }

            // Once the components are shown to be equal, the x component stands for all three.
            return new CompositeTransform3D(_scale.x, ref _translation, ref _axis, _angle);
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
            return new AffineTransform3DProxy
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
            // The full matrix is rebuilt on every call. When transforming many points, callers can
            // take GetValue once instead.
            return GetValue().HomogeneTransform(point);
        }
    }
}
