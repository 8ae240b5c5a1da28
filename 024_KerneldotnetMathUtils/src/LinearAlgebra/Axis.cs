/*
 * Names the three coordinate axes: X=0, Y=1, Z=2.
 */
namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    public enum Axis { X, Y, Z }
}
