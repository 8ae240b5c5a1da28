/*
 * Builds an object from a class name; callers must cast the result.
 */
namespace Kernel.dotnet.Wireframe
{
    public interface IParametricFactory
    {
        object CreateClassInstance(string pClassName);
    }
}
