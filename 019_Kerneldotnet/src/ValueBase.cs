/*
 * Holds the native value pointer that H_ValuePtr reads through. ToPointer exposes it for native
 * calls, and PointersAreEquals is true only when two wrappers point at the same native value.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class ValueBase
  {
    protected unsafe H_Value* pointer;

    public unsafe ValueBase(H_Value* t)
    {
      this.pointer = t;
    }

    public virtual unsafe H_Value* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(ValueBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }
  }
}
