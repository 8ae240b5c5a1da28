/*
 * Declares distance, tolerance-based snapping and containment for any point type V.
 */
namespace Kernel.dotnet.MathUtils.Geometry
{
    public interface IGeometricObject<V>
    {
        double Distance(V point);
        bool Snap(V point, double eps, out V snapPoint);
        bool ContainsPoint(V point);
    }
}
