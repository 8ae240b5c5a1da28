/*
 * Wraps a native cross-section pointer. ToPointer exposes it and PointersAreEquals compares
 * addresses. Release hands the pointer to Module1.vja and then Module1.delete before clearing the
 * field.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class CrossSectionBase
	{
		protected unsafe global::H_CrossSection* pointer;

		public unsafe CrossSectionBase(global::H_CrossSection* t)
		{
			this.pointer = t;
		}

		public virtual unsafe global::H_CrossSection* ToPointer()
		{
			return this.pointer;
		}

		public virtual unsafe void Release()
		{
			global::H_CrossSection* hCrossSectionPtr = this.pointer;
			if (hCrossSectionPtr != null)
			{
				Module1.vja(hCrossSectionPtr);
				Module1.delete(hCrossSectionPtr, 96uL);
			}
			// Nulling after the free makes a repeat Release skip the null-checked native calls.
			this.pointer = (global::H_CrossSection*)null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(CrossSectionBase another)
		{
			bool areEqual = this.pointer == another.ToPointer();
			GC.KeepAlive(this);
			return areEqual;
		}
	}
}
