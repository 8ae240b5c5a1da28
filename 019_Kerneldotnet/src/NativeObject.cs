/*
 * Root of the type reference wrappers, holding an H_FrameworkTypeReference pointer that starts
 * null. Subclasses such as TypeReferencePtr set it, and PointersAreEquals compares two wrappers by
 * native address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class NativeObject
  {
    protected unsafe H_FrameworkTypeReference* pointer;

    public virtual unsafe H_FrameworkTypeReference* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(NativeObject another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }

    public unsafe NativeObject()
    {
      this.pointer = null;
    }
  }
}
