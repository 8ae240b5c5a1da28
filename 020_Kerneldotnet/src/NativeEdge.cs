/*
 * Holds a raw H_Edge pointer for managed code and compares it by address with another wrapper's
 * pointer. Release passes the pointer to Module1.ves and then to Module1.delete, and afterwards
 * the wrapper holds null.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeEdge
	{
		protected unsafe H_Edge* pointer;

        public unsafe NativeEdge(H_Edge* t)
        {
            pointer = t;
        }

        public virtual unsafe H_Edge* ToPointer()
        {
            return pointer;
        }
        //destructor
        public virtual unsafe void Release()
        {
            H_Edge *nativePointer = pointer;
            if (nativePointer != null)
            {
                Module1.ves(nativePointer);
                Module1.delete((void*)nativePointer, 1256uL);
            }
            // Nulling the field makes a second Release skip both native calls, and ToPointer
            // returns null from then on.
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeEdge another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
    }
}
