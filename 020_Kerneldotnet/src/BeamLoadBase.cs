/*
 * Holds a raw native beam-load pointer and compares wrappers by native address. It has no Release
 * of its own, so it never frees what it points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class BeamLoadBase
	{
		protected unsafe global::H_BeamLoad* pointer;

		public unsafe BeamLoadBase(global::H_BeamLoad* t)
		{
			this.pointer = t;
		}

		public virtual unsafe global::H_BeamLoad* ToPointer()
		{
			return this.pointer;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(BeamLoadBase another)
		{
			bool areEqual = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return areEqual;
		}
	}
}
