/*
 * Lets a scene element hand back the WireframeLoad it refers to.
 */
namespace Kernel.dotnet.Wireframe
{
    public interface IWireframeLoadSceneElement
    {
        WireframeLoad GetLoadRef();
    }
}
