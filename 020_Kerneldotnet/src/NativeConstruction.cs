/*
 * Wraps a raw H_Construction pointer for managed code; ToPointer hands it back, and
 * PointersAreEquals tells whether two wrappers point at the same native object by comparing
 * addresses only, not contents.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeConstruction
	{
		protected unsafe H_Construction* pointer;

        public virtual unsafe H_Construction* ToPointer()
        {
            return pointer;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeConstruction another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

        public unsafe NativeConstruction(H_Construction* t)
        {
            pointer = t;
        }
    }
}
