namespace SolraVio.Tools.Modeler
{
    /// <summary>
    /// Explicit values keep the numbers stable if the enum is stored or cast to int.
    /// </summary>
    public enum ModelerSegmentOrientation
    {
        Horizontal = 0,
        Vertical = 1,
        Free = 2,
        // The names that the other files of the framework editor and its Static3D calculation use.
        DepthLevel = 3
    }

    /// <summary>
    /// Explicit values keep the numbers stable if the enum is stored or cast to int.
    /// </summary>
    public enum ModelerSegmentDepth
    {
        Innermost = 0,
        Current = 1,
        // The names that the other files of the framework editor and its Static3D calculation use.
        OnlyFirstLevel = 2,
        Boardway = 3
    }
}
