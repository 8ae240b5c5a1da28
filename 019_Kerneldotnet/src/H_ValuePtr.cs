using System;

namespace Kernel.dotnet
{
  public class H_ValuePtr : ValueBase
  {
      public unsafe H_ValuePtr(H_Value* t) : base(t) { }
    /// <summary>
    /// Each call creates a new wrapper, so cached state such as Values is not shared between calls.
    /// </summary>
    public unsafe H_Choice8Ptr GetChoice()
    {
      H_Choice8Ptr h_Choice8Ptr = new H_Choice8Ptr(Module1.ixl(this.pointer));
      GC.KeepAlive((object) this);
      return h_Choice8Ptr;
    }

    public unsafe H_DbTypeIdPtr GetDbTypeId()
    {
      H_DbTypeIdPtr h_DbTypeIdPtr = new H_DbTypeIdPtr(Module1.ixm(this.pointer));
      GC.KeepAlive((object) this);
      return h_DbTypeIdPtr;
    }

    /// <summary>
    /// Read from native code every time; nothing is cached.
    /// </summary>
    public unsafe double AsDouble()
    {
      double num = Module1.gea(this.pointer);
      GC.KeepAlive((object) this);
      return num;
    }
  }
}
