/*
 * Holds a native end-information pointer for its wrapper subclasses. Release passes it through
 * Module1.vjs and Module1.delete once, and PointersAreEquals tests whether two wrappers hold the
 * same address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class EndInformationBase
	{
		protected unsafe global::H_EndInformation* pointer;

		public unsafe EndInformationBase(global::H_EndInformation* t)
		{
			this.pointer = t;
		}

		public virtual unsafe global::H_EndInformation* ToPointer()
		{
			return this.pointer;
		}

		public virtual unsafe void Release()
		{
			global::H_EndInformation* hEndInformationPtr = this.pointer;
			// The null check lets Release run twice, or on a wrapper built from null, without any
			// native calls.
			if (hEndInformationPtr != null)
			{
				Module1.vjs(hEndInformationPtr);
				Module1.delete(hEndInformationPtr, 928uL);
			}
			this.pointer = (global::H_EndInformation*)null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(EndInformationBase another)
		{
			bool areEqual = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return areEqual;
		}
	}
}
