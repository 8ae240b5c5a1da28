/*
 * Extends ICurve2 with end points, the unbounded curve that carries it, and merging with another
 * bounded curve.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public interface IBoundedCurve2 : ICurve2
    {
        Vect2 Start { get; }
        Vect2 End { get; }
        ICurve2 UnboundedCurve { get; }
        IBoundedCurve2 TryMerge(IBoundedCurve2 other, ref ApproximateComparer apx);
    }
}
