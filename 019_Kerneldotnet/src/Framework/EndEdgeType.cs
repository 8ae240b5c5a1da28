using Kernel.dotnet.SceneGraph;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  public class EndEdgeType : EndEdgeTypeBase
  {
    private H_DrawingPtr _drawing;

    public unsafe H_DrawingPtr Drawing
    {
      get
      {
        // A new drawing is built when none is cached or the cached one has a null pointer.
        if (this._drawing == null || this._drawing.is_nullptr())
        {
          H_Drawing* drawingPtr1 = (H_Drawing*) Module1.@new(416UL);
          bool flag = false;
          H_Drawing* drawingPtr2;
          try
          {
            // A failed allocation gives a null drawing; if construction throws, the raw block is
            // freed in finally.
            if ((IntPtr) drawingPtr1 != IntPtr.Zero)
              drawingPtr2 = Module1.ges(drawingPtr1);
            else
              drawingPtr2 = null;
            flag = true;
          }
          finally
          {
            if (!flag)
              Module1.delete((void*) drawingPtr1, 416UL);
          }
          // The drawing is filled in mode 2 only when there is a native end type; otherwise it
          // stays empty but is still cached.
          if ((IntPtr) this.pointer != IntPtr.Zero)
            Module1.gej(this.pointer, drawingPtr2, (byte) 2, false, Module1.NoError());
          if ((IntPtr) drawingPtr2 != IntPtr.Zero)
            this._drawing = new H_DrawingPtr(drawingPtr2);
        }
        return this._drawing;
      }
    }

    /// <summary>
    /// Builds a new drawing in mode 1 with the given rotation and mirroring, without caching it.
    /// Returns null when there is no native end type.
    /// </summary>
    public unsafe H_DrawingPtr GetDrawing(float rotation, [MarshalAs(UnmanagedType.U1)] bool mirrorX)
    {
      H_DrawingPtr h_DrawingPtr = (H_DrawingPtr) null;
      if ((IntPtr) this.pointer != IntPtr.Zero)
      {
        H_Drawing* drawingPtr1 = (H_Drawing*) Module1.@new(416UL);
        bool flag = false;
        H_Drawing* drawingPtr2;
        try
        {
          if ((IntPtr) drawingPtr1 != IntPtr.Zero)
            drawingPtr2 = Module1.ges(drawingPtr1);
          else
            drawingPtr2 = null;
          flag = true;
        }
        finally
        {
          if (!flag)
            Module1.delete((void*) drawingPtr1, 416UL);
        }
        Module1.gej(this.pointer, drawingPtr2, (byte) 1, false, rotation, mirrorX, Module1.NoError());
        h_DrawingPtr = new H_DrawingPtr(drawingPtr2);
      }
      GC.KeepAlive((object) this);
      return h_DrawingPtr;
    }
  }
}
