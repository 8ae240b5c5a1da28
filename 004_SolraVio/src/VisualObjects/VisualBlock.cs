/*
 * Implements IBindedObject with a single settable Data property of type object and no behaviour of
 * its own.
 */
using Kernel.dotnet.ParametricBlocks;
using Framework3D;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.SceneGraph.Serialization;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using System.Windows.Media.Media3D;

namespace SolraVio.VisualObjects
{
    public class VisualBlock : IBindedObject
    {
        public object Data { get; set; }
    }
}
