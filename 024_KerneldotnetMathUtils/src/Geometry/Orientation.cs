/*
 * Enumerates two orientations: Horizontal (0) and Vertical (1).
 */
namespace Kernel.dotnet.MathUtils.Geometry
{
    public enum Orientation
    {
        Horizontal,
        Vertical,
    }
}
