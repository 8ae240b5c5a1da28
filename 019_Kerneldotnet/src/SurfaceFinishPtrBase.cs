/*
 * Stores the native HM_SurfaceFinish pointer that HM_SurfaceFinishPtr's native calls use. Since
 * that class makes a new wrapper for each related finish, PointersAreEquals is how two of them are
 * matched to one native finish.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class SurfaceFinishPtrBase
    {
		protected unsafe HM_SurfaceFinish* pointer;

        public unsafe SurfaceFinishPtrBase(HM_SurfaceFinish* t) { 
            pointer = t; 
        }
        
        public virtual unsafe HM_SurfaceFinish* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(SurfaceFinishPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
