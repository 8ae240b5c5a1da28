/*
 * Event argument types that carry the index of an array element that was added or removed; Index
 * can be changed after construction.
 */
using System;

namespace Kernel.dotnet
{
	public class ArrayAddedEventArgs : EventArgs
	{
		protected int index;

		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{
				this.index = value;
			}
		}

		public ArrayAddedEventArgs(int i)
		{
			this.index = i;
		}
	}

	public class ArrayRemovedEventArgs : EventArgs
	{
		protected int index;

		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{
				this.index = value;
			}
		}

		public ArrayRemovedEventArgs(int i)
		{
			this.index = i;
		}
	}
}
