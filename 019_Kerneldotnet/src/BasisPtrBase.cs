/*
 * Wraps a native HP_Basis pointer that managed code can dispose of. Release passes it to
 * Module1.fyy and then Module1.delete and clears the field, while ToPointer and PointersAreEquals
 * work on the raw address.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class BasisPtrBase
    {
		protected unsafe HP_Basis* pointer;

        public unsafe BasisPtrBase(HP_Basis* t) { 
            pointer = t; 
        }
        
        public virtual unsafe HP_Basis* ToPointer()
        {
            return pointer;
        }
        
		/// <summary>
		/// The field is read into a local and set to null afterward, so a second call finds null
		/// and skips both native calls.
		/// </summary>
		public virtual unsafe void Release()
		{
			HP_Basis* temp0 = pointer;
			if(temp0 != null)
			{
				Module1.fyy(temp0);
				Module1.delete(temp0, 136);
			}
			pointer = null;
		}
        
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(BasisPtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
