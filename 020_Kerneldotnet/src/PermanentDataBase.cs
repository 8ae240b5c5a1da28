/*
 * Stores a native PermanentData pointer for database-object wrappers and compares two wrappers by
 * address. It has no Release of its own; DatabaseObject adds one.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class PermanentDataBase
	{
		protected unsafe global::PermanentData* pointer;

		public unsafe PermanentDataBase(global::PermanentData* t)
		{
			this.pointer = t;
		}

		public virtual unsafe global::PermanentData* ToPointer()
		{
			return this.pointer;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(PermanentDataBase another)
		{
			bool areEqual = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return areEqual;
		}
	}
}
