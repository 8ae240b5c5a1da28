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
      GC.KeepAlive(this);
      return h_Choice8Ptr;
    }

    public unsafe H_DbTypeIdPtr GetDbTypeId()
    {
      H_DbTypeIdPtr h_DbTypeIdPtr = new H_DbTypeIdPtr(Module1.ixm(this.pointer));
      GC.KeepAlive(this);
      return h_DbTypeIdPtr;
    }

    /// <summary>
    /// Read from native code every time; nothing is cached.
    /// </summary>
    public unsafe double AsDouble()
    {
      double doubleValue = Module1.gea(this.pointer);
      GC.KeepAlive(this);
      return doubleValue;
    }

    /// <summary>The kind of value the kernel made; Unknown when making it failed.</summary>
    public unsafe eDataType Type
    {
      get
      {
        eDataType type = (eDataType) (int) Module1.H_Value_GetType(this.pointer);
        GC.KeepAlive((object) this);
        return type;
      }
    }

    public unsafe int AsInteger()
    {
      int intValue = Module1.H_Value_AsInteger(this.pointer);
      GC.KeepAlive(this);
      return intValue;
    }

    /// <summary>The value as the kernel writes it, with its own number of decimals.</summary>
    public string AsString()
    {
      return this.AsString(-1);
    }

    /// <summary>The value as text; a number with the given count of decimals (-1: the kernel's own).</summary>
    public unsafe string AsString(int decimals)
    {
      string text = new string((sbyte*) Module1.H_Value_AsString(this.pointer, decimals));
      GC.KeepAlive((object) this);
      return text;
    }
  }
}
