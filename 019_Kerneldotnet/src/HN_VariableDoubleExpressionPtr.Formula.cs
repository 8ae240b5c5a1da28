using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class HN_VariableDoubleExpressionPtr : IDisposable
    {
        /// <summary>A new native double expression that this wrapper owns; Release or Dispose frees it.</summary>
        public static unsafe HN_VariableDoubleExpressionPtr Create()
        {
            return new HN_VariableDoubleExpressionPtr((H_VariableDoubleExpression*)Module1.CreateVariableExpression(E_ExpressionType.Double, 0));
        }

        /// <summary>The text of the formula.</summary>
        public unsafe string Expr
        {
            get
            {
                string text = new string(Module1.H_VariableExpression_GetExpression((H_VariableExpression*)this.pointer));
                GC.KeepAlive(this);
                return text;
            }
            set
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(value ?? "");
                try
                {
                    Module1.H_VariableExpression_SetExpression((H_VariableExpression*)this.pointer, (sbyte*)text);
                }
                finally
                {
                    Marshal.FreeHGlobal(text);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>Evaluates the formula with the variables of the list; true when a value was made, which Value() gives.</summary>
        public unsafe bool make_value(H_VariableListPtr variables)
        {
            bool made = Module1.H_VariableExpression_MakeValue((H_VariableExpression*)this.pointer, variables.ToPointer(), null);
            GC.KeepAlive(this);
            return made;
        }

        /// <summary>Destroys the native expression; a second call does nothing.</summary>
        public unsafe void Release()
        {
            if (this.pointer != null)
                Module1.DestroyVariableExpression((H_VariableExpression*)this.pointer);
            this.pointer = null;
        }

        public void Dispose()
        {
            this.Release();
        }
    }
}
