/*
 * Implements IBindedObject with only a settable, untyped Data property and nothing further.
 */
using Framework3D.VirtualDatabase;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;

namespace SolraVio.VisualObjects
{
    public class VisualFace : IBindedObject
    {
        public object Data { get; set; }
    }
}
