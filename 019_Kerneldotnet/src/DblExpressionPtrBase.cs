/*
 * Stores the native H_DblExpression pointer that H_DblExpressionPtr passes to its native value
 * accessors through the notifying base. The constructor takes the address as given, null included.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class DblExpressionPtrBase
    {
		protected unsafe H_DblExpression* pointer;

        public virtual unsafe H_DblExpression* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(DblExpressionPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
        public unsafe DblExpressionPtrBase(H_DblExpression* t) { 
            pointer = t; 
        }
    }
}
