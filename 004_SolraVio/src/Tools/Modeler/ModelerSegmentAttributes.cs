namespace SolraVio.Tools.Modeler
{
    /// <summary>
    /// Explicit values keep the numbers stable if the enum is stored or cast to int.
    /// </summary>
    public enum ModelerSegmentOrientation
    {
        Horizontal = 0,
        Vertical = 1,
        Free = 2
    }

    /// <summary>
    /// Explicit values keep the numbers stable if the enum is stored or cast to int.
    /// </summary>
    public enum ModelerSegmentDepth
    {
        Innermost = 0,
        Current = 1
    }
}
