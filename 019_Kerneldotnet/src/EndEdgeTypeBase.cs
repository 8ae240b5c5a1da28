/*
 * Keeps an unmanaged end-edge-type pointer for EndEdgeType. The parameterless constructor leaves
 * it null, so callers must check it before using it. PointersAreEquals is true only when both
 * wrappers hold the same native address, and a null argument throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class EndEdgeTypeBase
  {
    protected unsafe HM_EndEdgeType* pointer;

    public virtual unsafe HM_EndEdgeType* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(EndEdgeTypeBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }

    public unsafe EndEdgeTypeBase(HM_EndEdgeType* t)
    {
      this.pointer = t;
    }

    public unsafe EndEdgeTypeBase()
    {
      this.pointer = null;
    }
  }
}
