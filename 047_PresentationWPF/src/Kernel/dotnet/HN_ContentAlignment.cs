namespace Kernel.dotnet
{
    /// <summary>
    /// Horizontal alignment of a cell's content in the price details export. The price details dialog names
    /// the values HN_AL_*, the alignment converter names them Left, Right, Center and Justify.
    /// </summary>
    public enum HN_ContentAlignment
    {
        HN_AL_LEFT = 0,
        HN_AL_CENTER = 1,
        HN_AL_RIGHT = 2,
        HN_AL_JUSTIFY = 3,
        Left = HN_AL_LEFT,
        Center = HN_AL_CENTER,
        Right = HN_AL_RIGHT,
        Justify = HN_AL_JUSTIFY,
    }
}
