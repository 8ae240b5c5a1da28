/*
 * Central 2D curve contract: distance, snapping and containment come from IGeometricObject, and
 * approximate equality comes from IApproximateEquatable.
 */
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public interface ICurve2 : IGeometricObject<Vect2>, IApproximateEquatable<ICurve2>
    {
        bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx);

        /// <summary>
        /// The general overload accepts any curve, while the overloads after it name each concrete
        /// kind, so implementations can pick a routine per pair of types.
        /// </summary>
        Intersection Intersect(ICurve2 other, ref ApproximateComparer apx);
        Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx);
        Intersection Intersect(Line2 line, ref ApproximateComparer apx);
        Intersection Intersect(Ray2 ray, ref ApproximateComparer apx);
        Intersection Intersect(Circle circle, ref ApproximateComparer apx);
        Intersection Intersect(Arc arc, ref ApproximateComparer apx);
    }
}
