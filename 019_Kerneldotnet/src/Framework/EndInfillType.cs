using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  public class EndInfillType : EndInfillTypeBase
  {
    public unsafe EndInfillType(HM_EndInfillType* t) : base(t)
    {
    }

    public EndInfillType()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool is_nullptr()
    {
      return (IntPtr) this.pointer == IntPtr.Zero;
    }

    /// <summary>Frees the native end type; a second call does nothing.</summary>
    public unsafe void Release()
    {
      if ((IntPtr) this.pointer != IntPtr.Zero)
        Module1.HM_EndInfillType_Delete(this.pointer);
      this.pointer = null;
    }

    /// <summary>
    /// The value of the named variable (a sash offset); value is left as it was, and false
    /// returned, when there is no native end type or it has no such variable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Getd(string name, ref double value)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return false;
      IntPtr text = Marshal.StringToHGlobalAnsi(name);
      try
      {
        double result = 0.0;
        bool found = Module1.HM_EndInfillType_Getd(this.pointer, (sbyte*) text, &result);
        if (found)
          value = result;
        GC.KeepAlive(this);
        return found;
      }
      finally
      {
        Marshal.FreeHGlobal(text);
      }
    }

    /// <summary>
    /// The text of the named variable (the edge type of a sash side); value is left as it was,
    /// and false returned, when there is none.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Gets(string name, ref string value)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return false;
      IntPtr text = Marshal.StringToHGlobalAnsi(name);
      try
      {
        sbyte* result = Module1.HM_EndInfillType_Gets(this.pointer, (sbyte*) text);
        GC.KeepAlive(this);
        if (result == null)
          return false;
        value = Marshal.PtrToStringAnsi((IntPtr) result);
        return true;
      }
      finally
      {
        Marshal.FreeHGlobal(text);
      }
    }

    /// <summary>The thickness of the infill; 0 without a native end type.</summary>
    /// <summary>The infill's weight per square metre; value is left as it was, and false returned, when the kernel has none.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetWeight(ref double value)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return false;
      double result = 0.0;
      bool found = Module1.HM_EndInfillType_GetWeight(this.pointer, &result);
      GC.KeepAlive(this);
      if (found)
        value = result;
      return found;
    }

    public unsafe double GetThickness()
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return 0.0;
      double thickness = Module1.HM_EndInfillType_GetThickness(this.pointer);
      GC.KeepAlive(this);
      return thickness;
    }

    /// <summary>
    /// The technical data of the infill (code name, composition, thickness text and indicators);
    /// false, with the arguments left as they were, when there is none.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTechnicalData(ref string codeName, ref string composition, ref string thickness, ref InfillIndicatorsEnum indicators)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return false;
      sbyte* code = null;
      sbyte* compositionText = null;
      sbyte* thicknessText = null;
      byte flags = 0;
      bool found = Module1.HM_EndInfillType_GetTechnicalData(this.pointer, &code, &compositionText, &thicknessText, &flags);
      GC.KeepAlive(this);
      if (!found)
        return false;
      codeName = Marshal.PtrToStringAnsi((IntPtr) code);
      composition = Marshal.PtrToStringAnsi((IntPtr) compositionText);
      thickness = Marshal.PtrToStringAnsi((IntPtr) thicknessText);
      indicators = (InfillIndicatorsEnum) flags;
      return true;
    }

    /// <summary>
    /// Adds the numbers of the infill's drawing symbols to symbols and gives their kind; nothing
    /// without a native end type.
    /// </summary>
    public unsafe void GetDrawingData(List<int> symbols, ref int symbolType)
    {
      if ((IntPtr) this.pointer == IntPtr.Zero)
        return;
      int count = Module1.HM_EndInfillType_GetSymbolCount(this.pointer);
      for (int i = 0; i < count; i++)
        symbols.Add(Module1.HM_EndInfillType_GetSymbol(this.pointer, i));
      symbolType = Module1.HM_EndInfillType_GetSymbolType(this.pointer);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Each access builds a new wrapper over the native attribute list.
    /// </summary>
    public unsafe H_VariableListPtr PersistentAttribute
    {
      get
      {
        H_VariableListPtr variableList = new H_VariableListPtr(Module1.gdw(this.pointer));
        GC.KeepAlive(this);
        return variableList;
      }
    }
  }
}
