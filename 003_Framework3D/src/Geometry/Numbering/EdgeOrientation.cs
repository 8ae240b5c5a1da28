/*
 * Three orientations; zero, the enum's default value, is Undefined.
 */
namespace Framework3D.Geometry.Numbering
{
    public enum EdgeOrientation
    {
        Undefined = 0,
        Horizontal = 1,
        Vertical = 2
    }
}
