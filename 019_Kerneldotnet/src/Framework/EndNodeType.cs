using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  /// <summary>
  /// The model object that a node type generates for one vertex: the variables of its end cuts
  /// and its offset, read from the native end node type. A new instance holds no native object.
  /// </summary>
  public class EndNodeType : EndNodeTypeBase
  {
    public EndNodeType()
    {
    }

    public unsafe EndNodeType(HM_EndNodeType* t) : base(t)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool is_nullptr()
    {
      return (IntPtr) this.pointer == IntPtr.Zero;
    }

    /// <summary>
    /// Frees the native object; a second call does nothing.
    /// </summary>
    public unsafe void Release()
    {
      if ((IntPtr) this.pointer != IntPtr.Zero)
        Module1.EndNodeType_delete(this.pointer);
      this.pointer = null;
    }

    /// <summary>
    /// Value of the named variable (an end cut type of the node's edges); 0 without a native object.
    /// </summary>
    public unsafe int GetVariable(string name)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return 0;
      IntPtr text = Marshal.StringToHGlobalUni(name);
      try
      {
        int value = Module1.EndNodeType_GetVariable(this.pointer, (char*) text);
        GC.KeepAlive((object) this);
        return value;
      }
      finally
      {
        Marshal.FreeHGlobal(text);
      }
    }

    /// <summary>
    /// The node's offset; 0 without a native object.
    /// </summary>
    public unsafe double GetOffsetVariable()
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return 0.0;
      double value = Module1.EndNodeType_GetOffsetVariable(this.pointer);
      GC.KeepAlive((object) this);
      return value;
    }
  }
}
