/*
 * Implements IBindedObject by exposing a single settable Data property typed as object.
 */
using Framework3D.VirtualDatabase;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;

namespace SolraVio.VisualObjects
{
    public class VisualVertex : IBindedObject
    {
        public object Data { get; set; }
    }
}
