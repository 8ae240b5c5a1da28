/*
 * Wraps a raw H_InfillEdgeInfo pointer, returns it through ToPointer, and compares it by address
 * with another wrapper's pointer; a null argument throws NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeInfillEdgeInfo
	{
		protected unsafe H_InfillEdgeInfo* pointer;

        public unsafe NativeInfillEdgeInfo(H_InfillEdgeInfo* t)
        {
            pointer = t;
        }

        public virtual unsafe H_InfillEdgeInfo* ToPointer()
        {
            return pointer;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeInfillEdgeInfo another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
    }
}
