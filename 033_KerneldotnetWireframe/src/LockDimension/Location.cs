/*
 * Names the nine cells of a three-by-three grid, numbered row by row from bottom left.
 */
namespace Kernel.dotnet.Wireframe.LockDimension
{
    public enum Location
    {
        BottomLeft = 0,
        Bottom = 1,
        BottomRight = 2,
        Left = 3,
        Middle = 4,
        Right = 5,
        TopLeft = 6,
        Top = 7,
        TopRight = 8
    };
}
