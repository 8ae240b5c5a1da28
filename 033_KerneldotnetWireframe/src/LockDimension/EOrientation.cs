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
        Both,
        // The names that the other files of the framework editor and its Static3D calculation use.
        INWARD,
        OUTWARD,
        RightObtuse,
        Wrong,
        XMinus,
        XPlus,
        YMinus,
        YPlus,
        bottom,
        inf,
        left,
        middle,
        right,
        sup,
        top
    }
}
