using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// The end type that a node type generates for one node of a model (its cuts and offset). An
    /// empty one (no native object) stands where the generation failed.
    /// </summary>
    public class EndNodeType : EndNodeTypeBase
    {
        public unsafe EndNodeType(HM_EndNodeType* t) : base(t)
        {
        }

        public EndNodeType()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool is_nullptr()
        {
            bool result = pointer == null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>The value of a variable of the end type (a cut kind for the "K&lt;n&gt;_ENDE" ones); 0 without one.</summary>
        public unsafe int GetVariable(string name)
        {
            if (pointer == null)
                return 0;
            IntPtr text = Marshal.StringToHGlobalAnsi(name);
            try
            {
                int result = Module1.HM_EndNodeType_GetVariable(pointer, (sbyte*)text);
                GC.KeepAlive(this);
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>The node offset that the end type gives; 0 without one.</summary>
        public unsafe double GetOffsetVariable()
        {
            if (pointer == null)
                return 0.0;
            double result = Module1.HM_EndNodeType_GetOffsetVariable(pointer);
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe void Release()
        {
            HM_EndNodeType* p = pointer;
            if (p != null)
                Module1.HM_EndNodeType_Delete(p);
            pointer = null;
        }
    }
}
