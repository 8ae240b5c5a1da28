/*
 * Keeps a raw H_Infill pointer for managed callers and lets them compare it by address with
 * another wrapper's pointer. Release passes the pointer to Module1.veu and then Module1.delete,
 * and then clears it.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeInfill
	{
		protected unsafe H_Infill* pointer;

        public unsafe NativeInfill(H_Infill* t)
        {
            pointer = t;
        }

        public virtual unsafe H_Infill* ToPointer()
        {
                return pointer;
            }
        //destructor
        public virtual unsafe void Release()
        {
            H_Infill *nativePointer = pointer;
            if (nativePointer != null)
            {
                Module1.veu(nativePointer);
                Module1.delete((void*)nativePointer, 1656uL);
            };
            // After this, ToPointer returns null, so PointersAreEquals between two released
            // wrappers returns true.
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeInfill another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

    }
}
