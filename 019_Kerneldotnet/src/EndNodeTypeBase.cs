/*
 * Keeps an unmanaged end-node-type pointer for derived wrappers. The parameterless constructor
 * leaves it null, so callers must check it before using it. PointersAreEquals is true only when
 * both wrappers hold the same native address, and a null argument throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class EndNodeTypeBase
  {
    protected unsafe HM_EndNodeType* pointer;

    public virtual unsafe HM_EndNodeType* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(EndNodeTypeBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }

    public unsafe EndNodeTypeBase(HM_EndNodeType* t)
    {
      this.pointer = t;
    }

    public unsafe EndNodeTypeBase()
    {
      this.pointer = null;
    }
  }
}
