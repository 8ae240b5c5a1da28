using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public partial class H_VariableListPtr
  {
    /// <summary>
    /// The value of the variable of that name, null when the list has none; a failure is told in
    /// error. The flags are handed to the kernel's lookup as given.
    /// </summary>
    public unsafe H_ValuePtr find_variable(string variableName, H_ErrorPtr error, bool searchParents, bool caseSensitive)
    {
      IntPtr name = Marshal.StringToHGlobalAnsi(variableName);
      try
      {
        H_Value* value = Module1.H_VariableList_FindVariable((gv*) this.pointer, (sbyte*) name, error == null ? null : error.ToPointer(), searchParents, caseSensitive);
        GC.KeepAlive(this);
        return value == null ? null : new H_ValuePtr(value);
      }
      finally
      {
        Marshal.FreeHGlobal(name);
      }
    }
  }
}
