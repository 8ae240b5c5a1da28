/*
 * Stores items in a fixed-size array with a separate fill count, so adds and removals at the end
 * never allocate. The array never grows: an Add past the capacity makes the array index throw.
 * Because this is a struct, a copy shares the same Array but keeps its own Count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Kernel.dotnet.Utils.DebugUtils;

namespace Kernel.dotnet.Utils.Collections
{
	[Serializable]
	public struct LimitedFastList<T>
	{
		public T[] Array;
		public int Count;

		public T First => Array[0];
		public T Last => Array[Count - 1];
		public bool IsFull => Count == Array.Length;

		public LimitedFastList(int sizeLimit)
		{
			Array = new T[sizeLimit];
			Count = 0;
		}

		public T this[int i]
		{
			get => Array[i];
			set => Array[i] = value;
		}

		public void Add(T value)
		{
			Array[Count++] = value;
		}

		public void RemoveLast()
		{
			if (Count > 0)
				Count--;
		}

		[Conditional("DEBUG")]
		void Check()
		{
			(Count < Array.Length).ShouldBeTrue("LimitedFastList: Count is oustside of limit!");
		}

		public void Clear()
		{
			// Only the used slots are cleared, which releases their references so they can be
			// collected.
			System.Array.Clear(Array, 0, Count);
			Count = 0;
		}

		public T[] ToArray()
		{
			if (Count < Array.Length)
				System.Array.Resize<T>(ref Array, Count);
			return Array;
		}

		public void AddRange(IEnumerable<T> elements)
		{
			foreach (T element in elements)
				Array[Count++] = element;
		}

		public void AddRange(T[] elements)
		{
			System.Array.Copy(elements, 0, Array, Count, elements.Length);
			Count += elements.Length;
		}
	}
}
