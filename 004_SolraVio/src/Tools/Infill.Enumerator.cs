namespace SolraVio.Tools
{
    /// <summary>
    /// Defines the opposite direction where the by dragging will push or pull the element and its neighbour.
    /// </summary>
    public enum InfillEqualOrientation
    {
        /// <summary>
        /// the matruschkas are ordered vertically using the bottom measure of the wireframe and the top measure of the glass
        /// </summary>
        Height,
        /// <summary>
        /// the matruschkas are ordered horizontally using the left measure of the wireframe and the right measure of the glass
        /// </summary>
        Width
    }

    /// <summary>
    /// Defines the customer context menu options.
    /// </summary>
    public enum InfillEqualMenu
    {
        /// <summary>
        /// The mouse pointer is over the wireframe bottom/top dashed line
        /// </summary>
        Wireframe_Height,
        /// <summary>
        /// The mouse pointer is over the wireframe left/right dashed line
        /// </summary>
        Wireframe_Width,
        /// <summary>
        /// The mouse pointer is over the glass bottom/top dashed line
        /// </summary>
        Glazing_Height,
        /// <summary>
        /// The mouse pointer is over the glass left/right dashed line
        /// </summary>
        Glazing_Witdh
    }
}
