/*
 * Keeps a raw H_Variable pointer for managed callers and compares it by address with another
 * wrapper's pointer. Release passes a non-null pointer to Module1.ver and then Module1.delete, and
 * clears the field afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeVariable
	{
		protected unsafe H_Variable* pointer;

        public unsafe NativeVariable(H_Variable* t)
        {
            pointer = t;
        }
        public virtual unsafe H_Variable* ToPointer()
        {
            return pointer;
        }
        //destructor
        public virtual unsafe void Release()
        {
            H_Variable *nativePointer = pointer;
            if (nativePointer != null)
            {
                Module1.ver(nativePointer);
                Module1.delete((void*)nativePointer, 72uL);
            };
            // After this, the wrapper's ToPointer returns null, and later Release calls do
            // nothing.
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeVariable another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

    }
}
