using Velranex;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ccs
{
	/// <summary>
	/// Class to maintain a sortable binding list of HN_PartList_PanePart items
	/// </summary>
	public class SortablePanes : BindingList<HN_PartList_PanePart>, BRANEREN_PL_SortableBindingList
	{
		// Private variables
		private PropertyDescriptor _sortProperty; 
		private ListSortDirection _sortDirection;
		private bool _isSorted;
		/// <summary>
		/// A RemoveEvent is thrown when a part is removed
		/// </summary>
		public virtual event RemoveEvent beforeRemoveEvent;

		/// <summary>
		/// Method to raise RemoveEvent
		/// </summary>
		/// <param name="value"></param>
		protected virtual void raise_beforeRemoveEvent(object value)
		{
			try
			{
				if (beforeRemoveEvent != null)
					beforeRemoveEvent(value);
			}
			finally
			{
			}
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return _sortProperty; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return _sortDirection; }
		}
		protected override bool SupportsSortingCore
		{
			get { return true; }
		}
		protected override bool IsSortedCore
		{
			get { return _isSorted; }
		}

		// Override ApplySortCore with a sorting implementation
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			// Stores the property and direction before sorting, because Sort reads both fields and
			// ignores the arguments.
			_sortProperty = prop;
			_sortDirection = direction;
			this.Sort();
			// A Reset with index -1 tells bound controls to reread every row, since the sort moves
			// items without raising per-item changes.
			this.OnListChanged(new ListChangedEventArgs(
			ListChangedType.Reset, -1));
		}

		// Override RemoveItem to raise an event
		protected override void RemoveItem(int index)
		{
			// The item is read before removal so the handlers receive the pane part while it is
			// still in the list.
			var pItem = Items[index];
			// Handlers run before base.RemoveItem, so an exception thrown by a handler leaves the
			// item in the list.
			raise_beforeRemoveEvent(pItem);
			base.RemoveItem(index);
		}

		// Sort
		/// <summary>
		/// Sort
		/// </summary>
		public virtual void Sort()
		{
			// With no sort property the list is left in its current order and reported as
			// unsorted.
			if (_sortProperty == null)
			{
				this._isSorted = false;
			}
			else
			{
				List<HN_PartList_PanePart> pList = this.Items as List<HN_PartList_PanePart>;
				if ( pList != null)
				{
					// The comparer is built from the property name and the current direction.
					PaneComparer pRw = new PaneComparer(this._sortProperty.Name, _sortDirection);
					pList.Sort(pRw);
					this._isSorted = true;
				}
				else
				{
					this._isSorted = false;
				}
				this._isSorted = true;
				
			}
		}

		// Set sort property
		/// <summary>
		/// Set sort property
		/// </summary>
		/// <param name="propertyName"></param>
		public virtual void SetSortablePropertyName(string propertyName)
		{
			// The direction is kept from the last sort; only the property changes here.
			this._sortProperty = this.GetSortPropertyByName(propertyName);
			this.Sort();
		}

		// Get sort property
		/// <summary>
		/// Get sortable property name
		/// </summary>
		/// <returns></returns>
		public virtual string GetSortablePropertyName()
		{
			if (this._sortProperty == null)
			{
				// An empty string means no sort property is set.
				return "";
			}
			else
			{
				return _sortProperty.Name;
			}
		}

		// Sort in ascending direction
		/// <summary>
		/// Check if sort direction is ascending
		/// </summary>
		/// <returns></returns>
		public virtual bool IsSortInAscendingDirection()
		{
			return _sortDirection == ListSortDirection.Ascending;
		}

	}
}
