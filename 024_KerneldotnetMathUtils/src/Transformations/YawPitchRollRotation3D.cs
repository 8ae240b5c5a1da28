using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    /// <summary>
    /// Represents a 3D rotation that uses yaw, pitch, and roll angles to calculate rotation matrix.
    /// </summary>
    public class YawPitchRollRotation3D : Transform3D, IEquatable<YawPitchRollRotation3D>
    {
        /// <summary>
        /// Gets or sets Yaw angle in radians.
        /// </summary>
        /// <value>The yaw angle.</value>
        public double Yaw { get; set; }
        
        /// <summary>
        /// Gets or sets Pitch angle in radians.
        /// </summary>
        /// <value>The pitch angle.</value>
        public double Pitch { get; set; }
        
        /// <summary>
        /// Gets or sets Roll angle in radians.
        /// </summary>
        /// <value>The roll angle.</value>
        public double Roll { get; set; }

        /// <summary>
        /// This is shared by the IsIdentity check only. Equality compares angles exactly, so two
        /// rotations can both be identity and still be unequal.
        /// </summary>
        private static ApproximateComparer Apx
        {
            get { return ApproximateComparer.Default; }
        }

        /// <summary>
        /// Whether this transformation is identity or not (yaw, pitch, and roll angles are zero).
        /// </summary>
        public override bool IsIdentity
        {
            get { return (Apx.IsZero(Yaw) && Apx.IsZero(Pitch) && Apx.IsZero(Roll)); }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="YawPitchRollRotation3D" /> class with all angles initialized to zero.
        /// </summary>
        public YawPitchRollRotation3D()
            : this(0.0, 0.0, 0.0)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="YawPitchRollRotation3D" /> class with provided angles.
        /// </summary>
        /// <param name="yaw">Yaw angle in radians.</param>
        /// <param name="pitch">Pitch angle in radians.</param>
        /// <param name="roll">Roll angle in radians.</param>
        public YawPitchRollRotation3D(double yaw, double pitch, double roll)
        {
            Yaw = yaw;
            Pitch = pitch;
            Roll = roll;
        }

        /// <summary>
        /// Gets the value of transform as 4x4 matrix
        /// </summary>
        /// <returns>Value of transform as 4x4 matrix</returns>
        public override Matrix4x4 GetValue()
        {
            // The product order fixes the rotation order under the row-vector convention: the
            // leftmost factor, roll about Z, acts on a point first. Reordering the factors changes
            // the result for any nonzero combination of angles.
            return Matrix4x4.CreateRotationZ(Roll) * Matrix4x4.CreateRotationX(Pitch) * Matrix4x4.CreateRotationY(Yaw);
        }

        #region IEquatable implementation

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" /> is equal to
        /// the current <see cref="T:System.Object" />.
        /// </summary>
        /// <returns><c>true</c> if the specified <see cref="T:System.Object" /> is equal
        /// to the current <see cref="T:System.Object" />; otherwise, <c>false</c>.</returns>
        /// <param name="other">The <see cref="T :System.Object" />
        /// to compare with the current <see cref="T:System.Object" />.</param>
        public bool Equals(YawPitchRollRotation3D other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Angles are compared exactly, so 0 and 2π, or values that differ only by rounding,
            // count as different rotations.
            return Yaw.Equals(other.Yaw)
                   && Pitch.Equals(other.Pitch)
                   && Roll.Equals(other.Roll);
        }

        #endregion

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:System.Object" />.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with the current <see cref="T:System.Object" />.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="T:System.Object" /> is equal to the current
        /// <see cref="T:System.Object" />; otherwise, <c>false</c>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requiring the exact same runtime type keeps derived classes from being equal to a
            // base instance, so equality stays symmetric.
            return obj.GetType() == GetType() && Equals((YawPitchRollRotation3D) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Each partial hash is multiplied by the prime 397 before the XOR, so swapping yaw
                // and pitch values gives a different hash. The unchecked block lets the product
                // wrap instead of throwing.
                var hashCode = Yaw.GetHashCode();
                hashCode = (hashCode*397) ^ Pitch.GetHashCode();
                hashCode = (hashCode*397) ^ Roll.GetHashCode();
                return hashCode;
            }
        }
    }
}
