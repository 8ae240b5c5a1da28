namespace Kernel.dotnet.Wireframe.LockDimension
{
    /// <summary>
    /// Directions in which a locked dimension can act.
    /// </summary>
    public enum EOrientation
    {
        Up,
        Down,
        Left,
        Right,
        Both
    }
}
