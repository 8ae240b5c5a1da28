/*
 * Stores a native H_Construction pointer as given and exposes it through ToPointer, so that
 * wrappers of one construction can be matched by address.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class ConstructionPtrBase
    {
		protected unsafe H_Construction* pointer;

        public unsafe ConstructionPtrBase(H_Construction* t) { 
            pointer = t; 
        }
        
        public virtual unsafe H_Construction* ToPointer()
        {
            return pointer;
        }
        
        /// <summary>
        /// Throws NullReferenceException when another is null, since ToPointer is called on it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ConstructionPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
