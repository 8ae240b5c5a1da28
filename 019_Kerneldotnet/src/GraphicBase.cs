/*
 * Base for graphic wrappers that holds an HG_Base pointer, or null from the parameterless
 * constructor. ToPointer hands the pointer to native calls, and PointersAreEquals tells whether
 * two wrappers share one native object by address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public class GraphicBase
  {
    protected unsafe HG_Base* pointer;

    public unsafe GraphicBase(HG_Base* t)
    {
      this.pointer = t;
    }

    public unsafe GraphicBase()
    {
      this.pointer = null;
    }

    public virtual unsafe HG_Base* ToPointer()
    {
      return this.pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PointersAreEquals(GraphicBase another)
    {
      bool samePointer = (IntPtr) ((void*) this.pointer) == (IntPtr) another.ToPointer();
      GC.KeepAlive(this);
      return (byte) (samePointer ? 1 : 0) != 0;
    }
  }
}
