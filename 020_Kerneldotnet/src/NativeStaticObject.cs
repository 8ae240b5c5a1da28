/*
 * Wraps a raw H_StaticsObject pointer, returns it through ToPointer, and tells whether two
 * wrappers refer to one native object by comparing their addresses.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeStaticObject
	{
		protected unsafe H_StaticsObject* pointer;

        public unsafe NativeStaticObject(H_StaticsObject* t)
        {
            pointer = t;
        }

        public virtual unsafe H_StaticsObject* ToPointer()
        {
            return pointer;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeStaticObject another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
    }
}
