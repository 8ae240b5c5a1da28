/*
 * Holds a native action variable pointer that managed code can free. Release hands the object to
 * hst and then to delete with size 200, the size H_ActionExpressionPtr.AddVariable allocates, and
 * clears the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class VariableActionExpressionPtrBase
    {
		protected unsafe H_VariableActionExpression* pointer;

        public unsafe VariableActionExpressionPtrBase(H_VariableActionExpression* t)
        {
            pointer = t;
        }

        public virtual unsafe H_VariableActionExpression* ToPointer()
        {
            return pointer;
        }
        
		public virtual unsafe void Release()
		{
			// Reading into a local and clearing the field afterward makes a second Release do
			// nothing.
			H_VariableActionExpression* temp0 = pointer;
			if(temp0 != null)
			{
				Module1.hst(temp0);
				Module1.delete(temp0, 200);
			}
			pointer = null;
		}
        
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(VariableActionExpressionPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
        public unsafe VariableActionExpressionPtrBase() { 
            pointer = null; 
        }

    }
}
