using System;

namespace Kernel.dotnet.Framework
{
  public class EndInfillType : EndInfillTypeBase
  {
    /// <summary>
    /// Each access builds a new wrapper over the native attribute list.
    /// </summary>
    public unsafe H_VariableListPtr PersistentAttribute
    {
      get
      {
        H_VariableListPtr variableList = new H_VariableListPtr(Module1.gdw(this.pointer));
        GC.KeepAlive((object) this);
        return variableList;
      }
    }
  }
}
