/*
 * Exceptions raised when a homogeneous transform yields an ideal point, one whose last coordinate
 * is near zero so it has no finite position. Each exception keeps the offending transformation and
 * input point for inspection: the 2D point with a 3×3 matrix, the 3D point with a 4×4 matrix.
 */
namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    public class HomogeneousPoint3DIsIdealF : NearZeroException
    {
        public Matrix3F Transformation { get; }
        public Vect2F Point { get; }
        public HomogeneousPoint3DIsIdealF(string message, ref Matrix3F transformation, Vect2F point)
            : base(message)
        {
            Transformation = transformation;
            Point = point;
        }

        /// <summary>
        /// Builds the default message from the transformation and point, then forwards both to the
        /// main constructor.
        /// </summary>
        public HomogeneousPoint3DIsIdealF(ref Matrix3F transformation, Vect2F point)
            : this(string.Format("Transformation results in an ideal point! Transform: {0}, Point: {1}.", transformation, point), ref transformation, point)
        {
        }
    }
    public class HomogeneousPoint4DIsIdealF : NearZeroException
    {
        public Matrix4F Transformation { get; }
        public Vect3F Point { get; }
        public HomogeneousPoint4DIsIdealF(string message, ref Matrix4F transformation, Vect3F point)
            : base(message)
        {
            Transformation = transformation;
            Point = point;
        }

        /// <summary>
        /// Same default message as the 2D variant, used for a 4×4 transform of a 3D point.
        /// </summary>
        public HomogeneousPoint4DIsIdealF(ref Matrix4F transformation, Vect3F point)
            : this(string.Format("Transformation results in an ideal point! Transform: {0}, Point: {1}.", transformation, point), ref transformation, point)
        {
        }
    }
}
