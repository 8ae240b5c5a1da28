/*
 * Holds the native variable list pointer for H_VariableListPtr, which may destroy it and set it to
 * null. ToPointer exposes it for native calls, and PointersAreEquals compares two wrappers by
 * address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class VariableListBase
  {
    protected unsafe H_VariableList* pointer;

    public unsafe VariableListBase(H_VariableList* t)
    {
      this.pointer = t;
    }

    public virtual unsafe H_VariableList* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(VariableListBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }
  }
}
