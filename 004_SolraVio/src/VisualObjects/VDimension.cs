/*
 * Two IBindedObject types whose only member is a settable, untyped Data object.
 */
using Framework3D.VirtualDatabase;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;

namespace SolraVio.VisualObjects
{
    public class VisualDimension : IBindedObject
    {
        public object Data { get; set; }
    }

    public class VisualLockableDimension : IBindedObject
    {
        public object Data { get; set; }
    }
}
