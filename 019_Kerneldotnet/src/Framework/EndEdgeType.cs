using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  public partial class EndEdgeType : EndEdgeTypeBase
  {
    private H_DrawingPtr _drawing;

    public unsafe EndEdgeType(HM_EndEdgeType* t) : base(t)
    {
    }

    public EndEdgeType()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool is_nullptr()
    {
      return (IntPtr) this.pointer == IntPtr.Zero;
    }

    /// <summary>
    /// The offset at which the end type's dimensions (cotations) are drawn; value is left as it
    /// was, and false returned, without a native end type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetCotationOffsetd(ref double value)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return false;
      double result = 0.0;
      bool found = Module1.HM_EndEdgeType_GetCotationOffsetd(this.pointer, &result);
      GC.KeepAlive(this);
      if (found)
        value = result;
      return found;
    }

    /// <summary>
    /// The value of the named variable of the end type (a profile width, a dimension delta);
    /// false, with 0, when there is no native end type or it has no such variable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Getd(string name, out double value)
    {
      value = 0.0;
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return false;
      IntPtr text = Marshal.StringToHGlobalAnsi(name);
      try
      {
        double result = 0.0;
        bool found = Module1.HM_EndEdgeType_Getd(this.pointer, (sbyte*) text, &result);
        if (found)
          value = result;
        GC.KeepAlive(this);
        return found;
      }
      finally
      {
        Marshal.FreeHGlobal(text);
      }
    }

    /// <summary>The drawing angle of the named variable (in degrees); 0 without a native end type.</summary>
    public unsafe double GetDrawingAngle(string name)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return 0.0;
      IntPtr text = Marshal.StringToHGlobalAnsi(name);
      try
      {
        double angle = Module1.HM_EndEdgeType_GetDrawingAngle(this.pointer, (sbyte*) text);
        GC.KeepAlive(this);
        return angle;
      }
      finally
      {
        Marshal.FreeHGlobal(text);
      }
    }

    /// <summary>The code name of the edge's profile; empty without a native end type.</summary>
    public unsafe void GetEdgeCodeName(out string codeName)
    {
      codeName = string.Empty;
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return;
      codeName = Marshal.PtrToStringAnsi(Module1.HM_EndEdgeType_GetCodeName(this.pointer)) ?? string.Empty;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Offset of the infill on the given side of the edge: x along the infill plane, y across it;
    /// (0, 0) without a native end type.
    /// </summary>
    public unsafe Vect2 InfillOffset(Side side)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return new Vect2(0.0, 0.0);
      double x = 0.0;
      double y = 0.0;
      Module1.HM_EndEdgeType_InfillOffset(this.pointer, side == Side.Left, &x, &y);
      GC.KeepAlive(this);
      return new Vect2(x, y);
    }

    /// <summary>Frees the cached drawing and the native end type; a second call does nothing.</summary>
    public unsafe void Release()
    {
      if (this._drawing != null)
        this._drawing.Release();
      this._drawing = null;
      if ((IntPtr) this.pointer != IntPtr.Zero)
        Module1.HM_EndEdgeType_Delete(this.pointer);
      this.pointer = null;
    }

    public unsafe H_DrawingPtr Drawing
    {
      get
      {
        // A new drawing is built when none is cached or the cached one has a null pointer.
        if (this._drawing == null || this._drawing.is_nullptr())
        {
          H_Drawing* drawingPtr1 = (H_Drawing*) Module1.@new(416UL);
          bool constructed = false;
          H_Drawing* drawingPtr2;
          try
          {
            // A failed allocation gives a null drawing; if construction throws, the raw block is
            // freed in finally.
            if ((IntPtr) drawingPtr1 != IntPtr.Zero)
              drawingPtr2 = Module1.ges(drawingPtr1);
            else
              drawingPtr2 = null;
            constructed = true;
          }
          finally
          {
            if (!constructed)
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
      H_DrawingPtr h_DrawingPtr = null;
      if ((IntPtr) this.pointer != IntPtr.Zero)
      {
        H_Drawing* drawingPtr1 = (H_Drawing*) Module1.@new(416UL);
        bool drawingConstructed = false;
        H_Drawing* drawingPtr2;
        try
        {
          if ((IntPtr) drawingPtr1 != IntPtr.Zero)
            drawingPtr2 = Module1.ges(drawingPtr1);
          else
            drawingPtr2 = null;
          drawingConstructed = true;
        }
        finally
        {
          if (!drawingConstructed)
            Module1.delete((void*) drawingPtr1, 416UL);
        }
        Module1.gej(this.pointer, drawingPtr2, (byte) 1, false, rotation, mirrorX, Module1.NoError());
        h_DrawingPtr = new H_DrawingPtr(drawingPtr2);
      }
      GC.KeepAlive(this);
      return h_DrawingPtr;
    }
  }
}
