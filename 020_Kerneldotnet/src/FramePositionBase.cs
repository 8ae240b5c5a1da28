/*
 * Base for frame-position wrappers: it stores the native pointer and returns it through a virtual
 * ToPointer. Release calls Module1.vkn and then Module1.delete, leaving the field null.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class FramePositionBase
	{
		protected unsafe global::H_FramePosition* pointer;

		public unsafe FramePositionBase(global::H_FramePosition* t)
		{
			this.pointer = t;
		}

		public virtual unsafe global::H_FramePosition* ToPointer()
		{
			return this.pointer;
		}

		public virtual unsafe void Release()
		{
			global::H_FramePosition* hFramePositionPtr = this.pointer;
			if (hFramePositionPtr != null)
			{
				Module1.vkn(hFramePositionPtr);
				Module1.delete(hFramePositionPtr, 16uL);
			}
			this.pointer = (global::H_FramePosition*)null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(FramePositionBase another)
		{
			// Compares addresses only, so two wrappers of the same native object are equal here
			// even if they were created separately.
			bool areEqual = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return areEqual;
		}
	}
}
