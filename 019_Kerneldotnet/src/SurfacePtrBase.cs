/*
 * Stores the native HP_Surface pointer for HP_SurfacePtr, which adds lookup and release.
 * PointersAreEquals compares addresses with another wrapper and throws NullReferenceException when
 * that wrapper is null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class SurfacePtrBase
    {
		protected unsafe HP_Surface* pointer;

        public unsafe SurfacePtrBase(HP_Surface* t) { 
            pointer = t; 
        }
        
        public virtual unsafe HP_Surface* ToPointer()
        {
            return pointer;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(SurfacePtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
