/*
 * Exceptions for near-zero failures in linear algebra, all derived from NearZeroException.
 * MatrixNotInvertable narrows the zero-determinant case. The two ideal-point exceptions keep the
 * 3x3 or 4x4 transformation and the point that led to a homogeneous result at infinity, so
 * handlers can inspect them.
 */
namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    #region Exceptions

    public class ZeroDeterminantException : NearZeroException
    {
        public ZeroDeterminantException(string message) : base(message)
        {
        }

        public ZeroDeterminantException() : this("The determinant of matrix is zero!")
        {
        }
    }

    public class MatrixNotInvertable : ZeroDeterminantException
    {
        /// <summary>
        /// Supplies its own text, so ZeroDeterminantException's default message is bypassed.
        /// </summary>
        public MatrixNotInvertable() : base("The matrix is not invertable")
        {
        }
    }

    public class HomogeneousPoint3DIsIdeal : NearZeroException
    {
        public Matrix3x3 Transformation { get; }
        public Vect2 Point { get; } 

        /// <summary>
        /// The ref matrix is only read here, to set Transformation; the caller's variable is never
        /// assigned.
        /// </summary>
        public HomogeneousPoint3DIsIdeal(string message, ref Matrix3x3 transformation, Vect2 point) : base(message)
        {
            Transformation = transformation;
            Point = point;
        }

        /// <summary>
        /// The default message embeds the matrix and point through their string conversions.
        /// </summary>
        public HomogeneousPoint3DIsIdeal(ref Matrix3x3 transformation, Vect2 point) :
            this($"Transformation results in an ideal point! Transform: {transformation}, Point: {point}.", ref transformation, point)
        {
        }

    }

    public class HomogeneousPoint4DIsIdeal : NearZeroException
    {
        public Matrix4x4 Transformation { get; }
        public Vect3 Point { get; }

        public HomogeneousPoint4DIsIdeal(string message, ref Matrix4x4 transformation, Vect3 point) : base(message)
        {
            Transformation = transformation;
            Point = point;
        }

        public HomogeneousPoint4DIsIdeal(ref Matrix4x4 transformation, Vect3 point) :
            this($"Transformation results in an ideal point! Transform: {transformation}, Point: {point}.", ref transformation, point)
        {
        }

    }

    #endregion Exceptions

}
