/*
 * Declares conversion of an object into a Transform2D.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    public interface ITransform2DConvertible
    {
        Transform2D ToTransform2D();
    }
}
