using System;

namespace Kernel.dotnet
{
  /// <summary>
  /// Wraps a native drawing element (a line, arc, ... inserted into a drawing). The wrapper does
  /// not own the element: the drawing that holds it frees it.
  /// </summary>
  public class HG_BasePtr
  {
    protected unsafe HG_Base* pointer;

    public unsafe HG_BasePtr(HG_Base* t)
    {
      this.pointer = t;
    }

    public virtual unsafe HG_Base* ToPointer()
    {
      return this.pointer;
    }
  }
}
