/*
 * Keeps unique items in insertion order by pairing a dictionary for membership with a linked list
 * for order. Each dictionary value is the list node that holds that key, so a removal is constant
 * time. Null items are never stored: Add, Contains and Remove return false for them. Enumeration,
 * CopyTo and IndexOf all follow list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Kernel.dotnet.Utils.Collections
{
	[DebuggerDisplay("Count = {Count}")]
	public class OrderedSet<T> : ICollection<T>, IReadOnlyCollection<T>
	{
		private readonly IDictionary<T, LinkedListNode<T>> _dictionary;
		private readonly LinkedList<T> _linkedList;

		public OrderedSet() : this(EqualityComparer<T>.Default) { }

		public OrderedSet(IEqualityComparer<T> comparer)
		{
			_dictionary = new Dictionary<T, LinkedListNode<T>>(comparer);
			_linkedList = new LinkedList<T>();
		}

		public int Count => _dictionary.Count;

		public virtual bool IsReadOnly => _dictionary.IsReadOnly;

		/// <summary>
		/// Walks the list from the front, so the cost grows with the item's position. Matching uses
		/// the item's own Equals, not the set's comparer.
		/// </summary>
		public int IndexOf(T item)
		{
			int indexOf = 0;
			LinkedListNode<T> node = _linkedList.First;
			while (node != null)
			{
				if (node.Value.Equals(item))
					return indexOf;
				node = node.Next;
				indexOf++;
			}

			return -1;
		}

		void ICollection<T>.Add(T item)
		{
			Add(item);
		}

		/// <summary>
		/// Inserts the item so it ends up at position index. For index 2, the loop stops on the
		/// node at position 1 and the item goes after it. Index 0 puts the item at the front, and
		/// any index at or past Count appends it.
		/// </summary>
		public bool Add(T item, int index)
		{
			if (index == 0)
				return AddFirst(item);
			if (index >= Count)
				return Add(item);
			if (item == null || _dictionary.ContainsKey(item))
				return false;

			LinkedListNode<T> node = _linkedList.First;
			for (int indexOf = 1; indexOf < index; indexOf++)
			{
				node = node.Next;
			}

			var addedNode = _linkedList.AddAfter(node, item);
			_dictionary.Add(item, addedNode);
			return true;
		}

		public bool Add(T item)
		{
			if (item == null || _dictionary.ContainsKey(item))
				return false;

			var node = _linkedList.AddLast(item);
			_dictionary.Add(item, node);
			return true;
		}
		public bool AddFirst(T item)
		{
			if (item == null || _dictionary.ContainsKey(item))
				return false;

			var node = _linkedList.AddFirst(item);
			_dictionary.Add(item, node);
			return true;
		}

		public void Clear()
		{
			_linkedList.Clear();
			_dictionary.Clear();
		}

		public bool Remove(T item)
		{
			if (item == null)
				return false;

			LinkedListNode<T> node;
			if (!_dictionary.TryGetValue(item, out node))
				return false;

			_dictionary.Remove(item);
			_linkedList.Remove(node);

			return true;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _linkedList.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public bool Contains(T item)
		{
			return item != null && _dictionary.ContainsKey(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			_linkedList.CopyTo(array, arrayIndex);
		}
	}
}
