using Velranex;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Ccs
{
	/// <summary>
	/// Class for comparing HN_PartList_PanePart items by a property
	/// </summary>
	public class PaneComparer : IComparer<HN_PartList_PanePart>
	{
		// Private variables
		private PropertyInfo _property;
		private ListSortDirection _sortDirection;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sortProperty"></param>
		/// <param name="sortDirection"></param>
		public PaneComparer(string sortProperty, ListSortDirection sortDirection)
		{
			_property = null;
			this._sortDirection = sortDirection;
			var buf = new HN_PartList_PanePart();
			if (buf == null)
			{
				return;
			}
			// Lookup is by exact public property name; an unknown name leaves _property null and
			// every comparison returns 0.
			_property = typeof(HN_PartList_PanePart).GetProperty(sortProperty);
        }

        #region IComparer Members

        /// <summary>
        /// Method for comparing two HN_PartList_PanePart items
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public virtual int Compare(HN_PartList_PanePart x, HN_PartList_PanePart y)
		{
			// Without a property all items compare equal, so List.Sort gives no defined order.
			if (_property == null)
			{
				return 0;
			}

			object first = _property.GetValue(x, null);
			object second = _property.GetValue(y, null);

			// Descending swaps the operands instead of negating the result. Comparer.Default
			// orders null before any value, so nulls come first ascending and last descending.
			if (_sortDirection == ListSortDirection.Ascending)
			{
				return Comparer.Default.Compare(first, second);
			}
			else
			{
				return Comparer.Default.Compare(second, first);
			}
		}

		#endregion
	}

}
