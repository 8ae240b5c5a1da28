/*
 * Holds four block dimensions that describe an asymmetric double-slope shape: the depth, the left
 * and right eve heights and the ridge height. The constructor stores the references it is given
 * and takes the left eve height before the right one.
 */
namespace Kernel.dotnet.ParametricBlocks
{

    public class AsymetricDoubleSlopeShape 
    {
        BlockDimension mDepth;
        BlockDimension mRightEveHeight;
        BlockDimension mLeftEveHeight;
        BlockDimension mRidgeHeight;

        public AsymetricDoubleSlopeShape(BlockDimension depth, BlockDimension leftEveHeight, BlockDimension rightEveHeight, BlockDimension ridgeHeight)
        {
            mDepth = depth;
            mRightEveHeight = rightEveHeight;
            mLeftEveHeight = leftEveHeight;
            mRidgeHeight = ridgeHeight;
        }


        public void ComputeShapeFromW()
        {

        }

        public void ComputeShapeFromD()
        {

        }

    
    }
}
