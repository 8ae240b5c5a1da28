namespace Kernel.dotnet.Wireframe.LockDimension
{
    /// <summary>
    /// -1 means the orientation is not set.
    /// </summary>
    public enum LockOrientation
    {
        Undefined = -1,
        Horizontal = 0,
        Vertical = 1,
        // The names that the other files of the framework editor and its Static3D calculation use.
        horizontal = Horizontal,
        HORIZONTAL = Horizontal,
        vertical = Vertical,
        VERTICAL = Vertical
    }
}
