/*
 * Holds a raw H_StaticPane pointer and compares it by address with another wrapper's pointer.
 * Release calls Module1.vep and then Module1.delete on a non-null pointer, then sets the field to
 * null, so a repeated call skips both native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{

	public class NativeStaticPane
	{
		protected unsafe H_StaticPane* pointer;

        public virtual unsafe H_StaticPane* ToPointer()
        {
            return pointer;
        }
        //destructor
        public virtual unsafe void Release()
        {
            H_StaticPane *nativePointer = pointer;
            if (nativePointer != null)
            {
                Module1.vep(nativePointer);
                Module1.delete((void*)nativePointer, 136uL);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeStaticPane another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

        public unsafe NativeStaticPane(H_StaticPane* t)
        {
            pointer = t;
        }
    }
}
