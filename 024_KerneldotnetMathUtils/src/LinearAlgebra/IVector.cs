/*
 * Declares a vector with four named coordinates, indexed access, a dimension count and squared
 * distance, as KDTree positions require.
 */
namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    public interface IVector
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
        double W { get; }
        int DimensionCount { get; }
        double SquaredDistanceTo(IVector other);
        double GetCoord(int idx);
        void SetCoord(int idx, double value);
    }
}
