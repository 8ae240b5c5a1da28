/*
 * Wraps a raw H_StaticPanel pointer for managed code; ToPointer returns it, and PointersAreEquals
 * compares it by address with another wrapper's pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeStaticPanel
	{
		protected unsafe H_StaticPanel* pointer;

        public unsafe NativeStaticPanel(H_StaticPanel* t)
        {
            pointer = t;
        }        

        public virtual unsafe H_StaticPanel* ToPointer()
        {
            return pointer;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeStaticPanel another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

    }
}
