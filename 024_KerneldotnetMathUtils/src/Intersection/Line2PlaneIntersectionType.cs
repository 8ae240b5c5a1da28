/*
 * Lists line-versus-plane outcomes as bit values. NoIntersection is 1|2 = 3 and Point is 8|16 =
 * 24, so test these two with a bit mask.
 */
namespace Kernel.dotnet.MathUtils.Intersection
{
    public enum Line2PlaneIntersectionType
    {
        NoIntersectionLineBehind = 1 << 0,
        NoIntersectionLineInFront = 1 << 1,
        NoIntersection = NoIntersectionLineBehind | NoIntersectionLineInFront,
        LineOnPlane = 1 << 2,
        PointApex0Behind = 1 << 3,
        PointApex1Behind = 1 << 4,
        Point = PointApex0Behind | PointApex1Behind,
    }
}
