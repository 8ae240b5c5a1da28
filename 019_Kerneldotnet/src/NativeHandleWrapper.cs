/*
 * Holds a raw DbId pointer given to the constructor. Release frees it as a 64-byte block and sets
 * it to null. PointersAreEquals compares addresses only.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Kernel.dotnet
{
	public class NativeHandleWrapper
	{
		protected unsafe DbId* pointer;

		public virtual unsafe DbId* ToPointer()
		{
			return this.pointer;
		}

		public virtual unsafe void Release()
		{
			Module1.delete((void*)this.pointer, 64uL);
			this.pointer = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(NativeHandleWrapper another)
		{
			bool result = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

		public unsafe NativeHandleWrapper(DbId* t)
		{
			this.pointer = t;
		}
	}
}
