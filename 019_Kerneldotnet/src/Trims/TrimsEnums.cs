namespace Kernel.dotnet.Trims
{
    /// <summary>
    /// The kinds of trims that an edge of the trims scene carries (count: how many there are, the
    /// size of the arrays indexed by the kind). The names also make the INI keys of their variables.
    /// </summary>
    public enum eTrimsType { Cover, Flashing, WindowCill, MiddleTrims, Wall, count }

    /// <summary>
    /// The side of the construction that an edge of the trims scene lies on.
    /// </summary>
    public enum eTrimsEdgeSide { Top, Bottom, Left, Right }
}
