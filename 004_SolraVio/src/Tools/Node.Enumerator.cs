namespace SolraVio.Tools
{
    /// <summary>
    /// Translation direction
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Translate Node horizontally
        /// </summary>
        Horizontal,
        /// <summary>
        /// Translate Node vertically
        /// </summary>
        Vertical,
        // The directions of a covering face's dimensions, as the dimension tool names them.
        Cov_Horiz = Horizontal,
        Cov_Verti = Vertical
    }
    /// <summary>
    /// Kinds of wireframe element a tool acts on; Edge is the default value.
    /// </summary>
    public enum ElementType
    {
        Edge,
        Node,
        Face
    }
}
