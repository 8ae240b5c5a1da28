/*
 * Selects the interior or exterior side, as taken by IOrientableCurve2.GetNormal.
 */
namespace Kernel.dotnet.MathUtils.Geometry
{
    public enum PlaneRegionKind
    {
        Interior,
        Exterior
    }
}
