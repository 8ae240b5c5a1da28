/*
 * Owns a native drawing pointer for H_DrawingPtr. Release frees the native drawing once and clears
 * the pointer, so is_nullptr is true afterwards and a second Release does nothing.
 * PointersAreEquals compares addresses, not drawing contents.
 */
using Kernel.dotnet.SceneGraph;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class DrawingBase
  {
    protected unsafe H_Drawing* pointer;

    public unsafe DrawingBase(H_Drawing* t)
    {
      this.pointer = t;
    }

    public virtual unsafe H_Drawing* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool is_nullptr()
    {
      return (IntPtr) this.pointer == IntPtr.Zero;
    }

    public virtual unsafe void Release()
    {
      H_Drawing* drawingPtr = this.pointer;
      if ((IntPtr) drawingPtr != IntPtr.Zero)
      {
        Module1.gat(drawingPtr);
        // The block size matches the 416 bytes that EndEdgeType allocates with Module1.@new for
        // each drawing it builds.
        Module1.delete((void*) drawingPtr, 416UL);
      }
      this.pointer = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(DrawingBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }
  }
}
