/*
 * Keeps a native limit-channel-displacement pointer. Release passes it to Module1.delete with no
 * prior teardown call and then clears the field; PointersAreEquals compares addresses.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class LimitChannelDisplacementBase
	{
		protected unsafe global::H_LimitChannelDisplacement* pointer;

		public unsafe LimitChannelDisplacementBase(global::H_LimitChannelDisplacement* t)
		{
			this.pointer = t;
		}

		public virtual unsafe global::H_LimitChannelDisplacement* ToPointer()
		{
			return this.pointer;
		}

		public virtual unsafe void Release()
		{
			Module1.delete(this.pointer, 32uL);
			this.pointer = (global::H_LimitChannelDisplacement*)null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(LimitChannelDisplacementBase another)
		{
			// Throws NullReferenceException if another is null, as in the sibling base classes.
			bool areEqual = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return areEqual;
		}
	}
}
