using System;
using System.Runtime.InteropServices;
using GlmSharp;

// What the framework editor asks of the kernel's drawings, cross sections, DXF files and end edge
// types: a drawing painted on a GDI device context through a view matrix and its bounds, a DXF
// file read into its information, the main profile of an edge's end type, and a hidden window for
// off-screen rendering.

namespace Kernel.dotnet
{
    /// <summary>Where and how a drawing is painted: the device context, its size, the view matrix.</summary>
    public class H_RenderDataGDI
    {
        public IntPtr hdc;
        public int width;
        public int height;
        public mat4 viewMatrix;
    }

    public partial class H_DrawingPtr
    {
        public unsafe void RenderGDI(H_RenderDataGDI data)
        {
            mat4 matrix = data.viewMatrix;
            Module1.H_Drawing_RenderGDI(this.pointer, data.hdc, data.width, data.height, (float*)&matrix);
            GC.KeepAlive(this);
        }

        /// <summary>The drawing's bounds; an empty drawing leaves min at 1e10 and max at -1e10.</summary>
        public unsafe void GetMinMax(ref float minX, ref float minY, ref float maxX, ref float maxY)
        {
            float x0, y0, x1, y1;
            Module1.H_Drawing_GetMinMax(this.pointer, &x0, &y0, &x1, &y1);
            minX = x0; minY = y0; maxX = x1; maxY = y1;
            GC.KeepAlive(this);
        }
    }

    public partial class H_CrossSection3DInfoPtr
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool is_nullptr()
        {
            bool result = this.pointer == null;
            GC.KeepAlive(this);
            return result;
        }
    }

    public partial class DxfInformationPtr
    {
        /// <summary>Reads the DXF file into a new DXF information of the kernel.</summary>
        public unsafe DxfInformationPtr(string fileName) : base(Module1.H_DxfInformation_ReadFile(fileName))
        {
        }
    }

    public partial class HN_Utils
    {
        /// <summary>A hidden window of the given size to render into; DestroyWindowHWND ends it.</summary>
        public static unsafe IntPtr CreateWindowHWND(int width, int height)
        {
            return (IntPtr)Module1.CreateHiddenWindow(width, height);
        }
    }
}

namespace Kernel.dotnet.Framework
{
    public partial class EndEdgeType
    {
        /// <summary>The article code of the end type's main profile; empty when it has none.</summary>
        public unsafe string GetMainProfile()
        {
            string code = new string(Module1.HM_EndEdgeType_GetMainProfile(this.pointer));
            GC.KeepAlive(this);
            return code;
        }
    }
}
