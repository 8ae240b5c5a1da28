/*
 * Holds a native HP_Change pointer for HP_ChangePtr. Release hands the object to Module1.htp and
 * then Module1.delete and nulls the field, and PointersAreEquals compares addresses, not contents.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class ChangePtrBase
    {
		protected unsafe HP_Change* pointer;

        public unsafe ChangePtrBase(HP_Change* t) { 
            pointer = t; 
        }
        
        public virtual unsafe HP_Change* ToPointer()
        {
            return pointer;
        }
        
		/// <summary>
		/// Clearing pointer at the end makes a repeated Release skip the native calls.
		/// </summary>
		public virtual unsafe void Release()
		{
			HP_Change* temp0 = pointer;
			if(temp0 != null)
			{
				Module1.htp(temp0);
				Module1.delete(temp0, 144);
			}
			pointer = null;
		}
        
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ChangePtrBase another)
        {
			bool res = pointer == another.ToPointer() ;
            System.GC.KeepAlive(this); return res; 
        }
        
    }
}
