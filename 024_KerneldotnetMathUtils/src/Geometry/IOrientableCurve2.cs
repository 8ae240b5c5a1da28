/*
 * Adds normals to curves, with the side chosen by PlaneRegionKind.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public interface IOrientableCurve2 : ICurve2
    {
        Vect2 GetNormal(Vect2 pointOnCurve, PlaneRegionKind kind);
    }
}
