/*
 * A 2D offset added to points. Inverse2D negates the offset, and the matrix methods build the
 * matching translation, with a zero Z component in the 4×4 form. The Translation setter raises
 * NotifyChanged; the constructors only set the field, and the parameterless one starts at
 * Vect2.Zero.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using LinearAlgebra;

    public class Translation2D : Transform2D, IEquatable<Translation2D>
    {
        protected Vect2 _translation;
        
        public Vect2 Translation
        {
            get { return _translation; }
            set
            {
                _translation = value;
                NotifyChanged();
            }
        }

        public override bool IsIdentity
        {
            // Approximate comparison against zero, whereas Equals compares exactly, so the two can
            // disagree for a near-zero offset.
            get { return ApproximateComparer.Default.Equals(_translation, Vect2.Zero); }
        }

        public Translation2D()
            :this(Vect2.Zero)
        {}

        public Translation2D(Vect2 translation)
        {
            _translation = translation;
        }

        public Translation2D(double x, double y)
            :this(new Vect2(x, y))
        {}

        public Translation2D(ref Vect2 translation)
        {
            // Takes the vector by reference but assigns it to the field just as the by-value
            // overload does.
            _translation = translation;
        }

        public override Transform2D Inverse2D
        {
            // Negated offset: (1, 2) inverts to (-1, -2).
            get { return new Translation2D(-_translation); }
        }

        public override Vect2 Apply(Vect2 point)
        {
            // Point (3, 4) with offset (1, 2) gives (4, 6).
            return point + _translation;
        }

        public override Matrix3x3 Get2DValue()
        {
            return Matrix3x3.CreateTranslation(_translation);
        }

        public override Matrix4x4 Get3DValue()
        {
            // A Z offset of 0 leaves Z unchanged in the 3D form.
            return Matrix4x4.CreateTranslation(_translation.x, _translation.y, 0);
        }

        public override object Duplicate()
        {
            return new Translation2D(_translation);
        }

        public override string ToString()
        {
            return String.Format("Transl2D {0}", _translation);
        }

        public bool Equals(Translation2D other)
        {
            return other != null && _translation.EqualsExactly(ref other._translation);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The exact-type check keeps derived instances from equalling a plain Translation2D.
            if (GetType() != obj.GetType()) return false;
            return Equals((Translation2D) obj);
        }

        public override int GetHashCode()
        {
            return _translation.GetHashCode();
        }
    }
}
