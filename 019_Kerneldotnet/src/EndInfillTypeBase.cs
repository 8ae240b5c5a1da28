/*
 * Stores the native end-infill-type pointer that EndInfillType reads from and releases. The
 * parameterless constructor sets it to null, and equality is by address only: two wrappers match
 * only if they point at one native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class EndInfillTypeBase
  {
    protected unsafe HM_EndInfillType* pointer;

    public virtual unsafe HM_EndInfillType* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(EndInfillTypeBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }

    public unsafe EndInfillTypeBase(HM_EndInfillType* t)
    {
      this.pointer = t;
    }

    public unsafe EndInfillTypeBase()
    {
      this.pointer = null;
    }
  }
}
