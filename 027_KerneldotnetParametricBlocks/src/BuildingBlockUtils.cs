/*
 * Finds a chain's reference shape and block by taking the chain's first block. Also builds the eve
 * and symmetric ridge height values to carry over when a shape is swapped for one of another type.
 */
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public static class BuildingBlockUtils
    {
        public static BuildingBlock GetReferenceBlock(BuildingBlockChain chain)
        {
            var ss = GetReferenceShape(chain);
            if (ss != null)
                return ss.Block as BuildingBlock;
            return null;
        }

        public static SlopeShape GetReferenceShape(BuildingBlockChain chain)
        {
            if (chain.BlockCount > 0)
            {
                // Only the first block counts; an empty chain, or a first block that is not an
                // IBlock, gives null.
                var blocks = chain.Blocks.GetEnumerator();
                blocks.MoveNext();
                if (blocks.Current is IBlock)
                    return (blocks.Current as IBlock).ShapeReference;
            }
            return null;
        }

        public static System.Tuple<ObjectParameter, double, ObjectParameter, double> GetParameterToReinject(SlopeShape oldShape, SlopeShape newShape)
        {
            // Also null when the type is unchanged, so nothing is reinjected.
            if (oldShape == null || newShape == null || oldShape.GetType() == newShape.GetType())
                return null;

            return new System.Tuple<ObjectParameter, double, ObjectParameter, double>
                (ObjectParameter.eve_height, oldShape.EveHeight.D, ObjectParameter.symmetric_ridge_height, oldShape.SymmetricRidgeHeight.D);
        }
    }
}
