/*
 * Wraps a Dictionary so that writes through the indexer, Add, Remove and Clear first raise
 * Changing, while reads and enumeration pass straight through. Remove and Clear raise it only when
 * something will change, so an undo listener sees the content just before each real change.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Kernel.dotnet.Utils.Collections
{
	/// <summary>
	/// A dictionary that raises Changing before each change of its content, so that the owner can
	/// record the old content (undo) first.
	/// </summary>
	public class ObservableDictonary<TKey, TValue> : IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue>
	{
		private readonly Dictionary<TKey, TValue> _items;

		public ObservableDictonary()
		{
			_items = new Dictionary<TKey, TValue>();
		}

		public ObservableDictonary(IDictionary<TKey, TValue> items)
		{
			// Copies the entries, so the given dictionary and this one change independently;
			// filling raises no Changing.
			_items = new Dictionary<TKey, TValue>(items);
		}

		public event Action Changing;

		public TValue this[TKey key]
		{
			get { return _items[key]; }
			set
			{
				// Raised before the write even when the value stays equal, so the listener records
				// the old content.
				Changing?.Invoke();
				_items[key] = value;
			}
		}

		public ICollection<TKey> Keys => _items.Keys;

		public ICollection<TValue> Values => _items.Values;

		IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys => _items.Keys;

		IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values => _items.Values;

		public int Count => _items.Count;

		public bool IsReadOnly => false;

		public void Add(TKey key, TValue value)
		{
			// For a duplicate key Changing still fires, then Add throws and the content stays as
			// it was.
			Changing?.Invoke();
			_items.Add(key, value);
		}

		void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);

		public bool Remove(TKey key)
		{
			// A missing key returns false without raising Changing.
			if (!_items.ContainsKey(key))
				return false;
			Changing?.Invoke();
			return _items.Remove(key);
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
		{
			// Removes only when both key and value match the stored pair.
			return ((ICollection<KeyValuePair<TKey, TValue>>)_items).Contains(item) && Remove(item.Key);
		}

		public void Clear()
		{
			// Clearing an empty dictionary raises nothing.
			if (_items.Count == 0)
				return;
			Changing?.Invoke();
			_items.Clear();
		}

		public bool ContainsKey(TKey key) => _items.ContainsKey(key);

		public bool TryGetValue(TKey key, out TValue value) => _items.TryGetValue(key, out value);

		bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
			=> ((ICollection<KeyValuePair<TKey, TValue>>)_items).Contains(item);

		void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
			=> ((ICollection<KeyValuePair<TKey, TValue>>)_items).CopyTo(array, arrayIndex);

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
