/*
 * Stores a native H_Treatment2Information pointer, which is null when the object is built with the
 * parameterless constructor, as Treatment2InformationDrillingPtr is.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class Treatment2InformationPtrBase
    {
		protected unsafe H_Treatment2Information* pointer;
        

        public unsafe Treatment2InformationPtrBase(H_Treatment2Information* t) { 
            pointer = t; 
        }
        
		public unsafe Treatment2InformationPtrBase() { 
            pointer = null; 
        }

		
        public virtual unsafe H_Treatment2Information* ToPointer()
        {
            return pointer;
        }
        
		
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(Treatment2InformationPtrBase another)
        {
			// Two wrappers made with the parameterless constructor both hold null and so compare
			// equal.
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
