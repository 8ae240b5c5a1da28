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
        GC.KeepAlive((object) this);
        return value == null ? null : new H_ValuePtr(value);
      }
      finally
      {
        Marshal.FreeHGlobal(name);
      }
    }

    public partial class enumerator
    {
      private bool started;

      /// <summary>The variable the iterator stands on: its name and its value.</summary>
      public unsafe Tuple<string, H_ValuePtr> Current
      {
        get
        {
          string name = Marshal.PtrToStringAnsi((IntPtr) Module1.H_VariableList_IteratorName(this.Iterator));
          H_ValuePtr value = new H_ValuePtr(Module1.H_VariableList_IteratorValue(this.Iterator));
          GC.KeepAlive((object) this);
          return Tuple.Create(name, value);
        }
      }

      /// <summary>
      /// The first call sets the iterator on the first variable (Reset), each later one steps to the
      /// next; false once past the last.
      /// </summary>
      public virtual unsafe bool MoveNext()
      {
        if (!this.started || this.Iterator == null)
        {
          this.Reset();
          this.started = true;
        }
        else
          Module1.H_VariableList_IteratorNext(this.Iterator);
        bool result = this.Iterator != null && !Module1.H_VariableList_IteratorAtEnd((gv*) this.h_variableListPtrInst.ToPointer(), this.Iterator);
        GC.KeepAlive((object) this);
        return result;
      }
    }
  }
}
