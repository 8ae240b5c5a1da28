/*
 * Wraps a native section min-max values handle: it holds the pointer, hands it out, frees it once
 * in Release, and compares two wrappers by the address they hold.
 */
using Kernel.dotnet;
using System;
using static Module1;

namespace Kernel.dotnet.wrapper
{
  public class NativeObject
  {
    /// <summary>
    /// Native handle that the properties of derived classes read through; Release sets it to null.
    /// </summary>
    protected unsafe H_StaticSectionMinMaxValues* pointer;

    public unsafe NativeObject(H_StaticSectionMinMaxValues* t)
    {
      pointer = t;
    }

    public virtual unsafe H_StaticSectionMinMaxValues* ToPointer()
    {
      return pointer;
    }

    /// <summary>
    /// Frees the native object and then sets the field to null, so a second call finds null and
    /// does nothing.
    /// </summary>
    public virtual unsafe void Release()
    {
      H_StaticSectionMinMaxValues* intPtr = pointer;
      if (intPtr == null)
        return;
      H_StaticSectionMinMaxValues_delete(intPtr);
      delete(intPtr, 112UL);
      pointer = (H_StaticSectionMinMaxValues*)0;
    }

    /// <summary>
    /// Compares addresses only, so two wrappers are equal only when they hold the same native
    /// handle, even if another object has equal contents.
    /// </summary>
    public virtual unsafe bool PointersAreEquals(NativeObject another)
    {
      return (IntPtr)pointer == (IntPtr)(void*)another.ToPointer();
    }

  }
}
