/*
 * Holds a native H_DbIdList pointer, and this class frees nothing since it has no Release.
 * ToPointer returns the stored address and PointersAreEquals compares two such addresses.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class DbIdListPtrBase
    {
		protected unsafe H_DbIdList* pointer;

        public unsafe DbIdListPtrBase(H_DbIdList* t) { 
            pointer = t; 
        }
        
        public virtual unsafe H_DbIdList* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(DbIdListPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
