/*
 * Adds an area to orientable curves that enclose a region.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public interface IClosedCurve2 : IOrientableCurve2
    {
        double Area { get; }
    }
}
