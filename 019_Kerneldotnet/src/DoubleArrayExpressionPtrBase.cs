/*
 * Stores the native H_DblArrayExpression pointer used by H_DoubleArrayExpressionPtr through
 * NotifyingDoubleArrayExpressionPtrBase. ToPointer hands back the same address, and
 * PointersAreEquals keeps this wrapper alive with GC.KeepAlive until the comparison is done.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class DoubleArrayExpressionPtrBase
    {
		protected unsafe H_DblArrayExpression* pointer;
        

        public unsafe DoubleArrayExpressionPtrBase(H_DblArrayExpression* t) { 
            pointer = t; 
        }

        public virtual unsafe H_DblArrayExpression* ToPointer()
        {
            return pointer;
        }
        
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(DoubleArrayExpressionPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
