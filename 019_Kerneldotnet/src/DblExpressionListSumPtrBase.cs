/*
 * Stores the native H_DblExpressionListSum pointer for wrappers built on it, such as
 * NotifyingDblExpressionListSumPtrBase. PointersAreEquals compares the stored address with another
 * wrapper's, not the values summed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class DblExpressionListSumPtrBase
    {
		protected unsafe H_DblExpressionListSum* pointer;

        public virtual unsafe H_DblExpressionListSum* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(DblExpressionListSumPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
        public unsafe DblExpressionListSumPtrBase(H_DblExpressionListSum* t) { 
            pointer = t; 
        }
    }
}
