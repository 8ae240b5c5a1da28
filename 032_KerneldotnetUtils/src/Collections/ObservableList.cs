using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Kernel.dotnet.Utils.Collections
{
	/// <summary>
	/// A list that raises Changing before each change of its content, so that the owner can record
	/// the old content (undo) before the change is made.
	/// </summary>
	public class ObservableList<T> : Collection<T>
	{
		public ObservableList() { }

		public ObservableList(IEnumerable<T> items) : base(new List<T>(items)) { }

		public event Action Changing;

		protected override void InsertItem(int index, T item)
		{
			Changing?.Invoke();
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			Changing?.Invoke();
			base.RemoveItem(index);
		}

		protected override void SetItem(int index, T item)
		{
			Changing?.Invoke();
			base.SetItem(index, item);
		}

		protected override void ClearItems()
		{
			if (Count == 0)
				return;
			Changing?.Invoke();
			base.ClearItems();
		}

		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
				Add(item);
		}
	}
}
