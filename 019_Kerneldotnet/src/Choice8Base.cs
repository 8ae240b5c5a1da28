/*
 * Holds a raw native choice pointer that derived wrappers use, and compares two wrappers by
 * address only. The wrapper never allocates or frees what it points to, and a null another
 * argument throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class Choice8Base
  {
    protected unsafe H_Choice8* pointer;

    public virtual unsafe H_Choice8* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(Choice8Base another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }

    public unsafe Choice8Base(H_Choice8* t)
    {
      this.pointer = t;
    }
  }
}
