using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public static class BlockDimensionChanged
    {
        /// <summary>
        /// Tells a block that one of its dimensions was locked or unlocked in the editor: the block
        /// reads its dimensions from its model values again before the blocks are rebuilt.
        /// </summary>
        public static void DimensionChanged(this IBlock block, ParametricObjectDimension dimension)
        {
            block.ReinterpretDimensions();
        }
    }
}
