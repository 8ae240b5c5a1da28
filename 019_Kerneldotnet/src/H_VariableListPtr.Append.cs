using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_VariableListPtr
    {
        /// <summary>Adds a double variable under the name, unless the list already holds one of that name.</summary>
        public unsafe void appendIfNot(string variableName, double value)
        {
            IntPtr name = Marshal.StringToHGlobalAnsi(variableName);
            try
            {
                Module1.H_VariableList_AppendIfNot((gv*)this.pointer, (sbyte*)name, value);
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }
            GC.KeepAlive(this);
        }
    }
}
