namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Names of the contour sides of the parametric blocks that take their outline from a 2D contour
    /// calculator. The calculator and the block keep a side under its ObjectParameter, and those blocks
    /// name their sides FACADEWIDTH0 to FACADEWIDTH7, in contour order.
    /// </summary>
    public static class LineType
    {
        public const ObjectParameter LeftSideLength = ObjectParameter.FACADEWIDTH0;
        public const ObjectParameter SideLength024 = ObjectParameter.FACADEWIDTH1;
        public const ObjectParameter SideLength025 = ObjectParameter.FACADEWIDTH2;
        public const ObjectParameter SideLength026 = ObjectParameter.FACADEWIDTH3;
        public const ObjectParameter SideLength027 = ObjectParameter.FACADEWIDTH4;
        public const ObjectParameter RightSideLength = ObjectParameter.FACADEWIDTH5;
    }
}
