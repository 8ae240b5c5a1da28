/*
 * Implements IBindedObject through one settable Data property of type object.
 */
using Framework3D.VirtualDatabase;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace SolraVio.VisualObjects
{
    public class VisualEdge : IBindedObject
    {
        #region Public Member Variables

        public object Data { get; set; }
        #endregion
    }
}
