// Stand-in for the native C++ kernel (not in the commit): the one native helper of the DXF
// import wrapper that reads the polygons of a layer out of the kernel's list of layers. The
// stand-in kernel holds no DXF geometry, so a layer has no polygon.
using System.Collections.Generic;

namespace Kernel.dotnet
{
    public partial class DxfInformationPtr
    {
        private unsafe List<List<GlmSharp.vec3>> GetObjectFromList(void* layers, H_Layer* layer)
        {
            return new List<List<GlmSharp.vec3>>();
        }
    }
}
