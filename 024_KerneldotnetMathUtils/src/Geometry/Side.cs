/*
 * Left and Right start at 1, so a default Side value of 0 names neither.
 */
namespace Kernel.dotnet.MathUtils.Geometry
{
    public enum Side
    {
        Left = 1,
        Right = 2
    }
}
