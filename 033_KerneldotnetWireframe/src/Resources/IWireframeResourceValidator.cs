/*
 * Declares one step that sets the resources on a wireframe's elements.
 */
namespace Kernel.dotnet.Wireframe.Resources
{
    public interface IWireframeResourceValidator
    {
        void Validate( IWireframeElementSource wireframeElements );
    }
}
