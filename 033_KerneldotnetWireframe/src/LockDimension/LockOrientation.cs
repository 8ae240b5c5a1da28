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
    }
}
