using System;
using System.Collections;
using System.Collections.Generic;

namespace Kernel.dotnet.Utils.Collections
{
	/// <summary>
	/// An ordered set (insertion order, no duplicates, no null) that raises Changing before each
	/// change of its content, so that the owner can record the old content (undo) first.
	/// </summary>
	public class ObservableSet<T> : ICollection<T>, IReadOnlyCollection<T>
	{
		private readonly OrderedSet<T> _items = new OrderedSet<T>();

		public ObservableSet() { }

		public ObservableSet(IEnumerable<T> items)
		{
			foreach (T item in items)
				_items.Add(item);
		}

		public event Action Changing;

		public int Count => _items.Count;

		public bool IsReadOnly => false;

		void ICollection<T>.Add(T item)
		{
			Add(item);
		}

		/// <summary>Adds the item; false (and no change) for null or an item already held.</summary>
		public bool Add(T item)
		{
			if (item == null || _items.Contains(item))
				return false;
			Changing?.Invoke();
			return _items.Add(item);
		}

		public bool Remove(T item)
		{
			if (!_items.Contains(item))
				return false;
			Changing?.Invoke();
			return _items.Remove(item);
		}

		public void Clear()
		{
			if (_items.Count == 0)
				return;
			Changing?.Invoke();
			_items.Clear();
		}

		public bool Contains(T item) => _items.Contains(item);

		public int IndexOf(T item) => _items.IndexOf(item);

		public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);

		public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
