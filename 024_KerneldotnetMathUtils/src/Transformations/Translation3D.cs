/*
 * A 3D offset added to points, with the negated offset as its inverse and a 4×4 translation matrix
 * as its value. The setter raises NotifyChanged while the constructors only set the field, and the
 * parameterless constructor starts at Vect3.Zero. IsIdentity uses an approximate test against
 * zero, while Equals and GetHashCode use the exact components.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using LinearAlgebra;

    /// <summary>
    /// 3D offset; like the 2D types its setter raises a change notification.
    /// </summary>
    public class Translation3D : Transform3D, IEquatable<Translation3D>
    {
        private Vect3 _translation;

        public override bool IsIdentity
        {
            get { return ApproximateComparer.Default.Equals(_translation, Vect3.Zero); }
        }

        public Vect3 Translation
        {
            get { return _translation; }
            // Assigning a new offset here notifies listeners, so dependants are told to refresh.
            set { _translation = value; NotifyChanged(); }
        }

        public Translation3D()
            :this(Vect3.Zero)
        {}

        public Translation3D(Vect3 translation)
        {
            _translation = translation;
        }

        public override Transform3D Inverse3D
        {
            // Negated offset: (1, -2, 3) inverts to (-1, 2, -3).
            get { return new Translation3D(-_translation); }
        }

        public override Vect3 Apply(Vect3 point)
        {
            // Point (0, 0, 0) with offset (1, -2, 3) gives (1, -2, 3).
            return point + _translation;
        }

        public override Matrix4x4 GetValue()
        {
            return Matrix4x4.CreateTranslation(_translation);
        }

        public bool Equals(Translation3D other)
        {
            return other != null && _translation.EqualsExactly(ref other._translation);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The exact-type check keeps derived instances from equalling a plain Translation3D.
            if (GetType() != obj.GetType()) return false;
            return Equals((Translation3D) obj);
        }

        public override int GetHashCode()
        {
            return _translation.GetHashCode();
        }

        public override string ToString()
        {
            return String.Format("Translation3D: {0}", _translation);
        }
    }
}
