/*
 * Lets a bound grid sort HN_GridItem rows by any column. ApplySortCore reorders the wrapped list
 * in place with ObjectComparer, then raises a Reset so the grid redraws every row. The sort fields
 * only record what was applied. RemoveSortCore clears them but leaves the rows in their sorted
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ccs {
    /// <summary>
    /// Generic Binding List wich is sortable on any property
    /// </summary>
    public class HN_GridItemBindingList : BindingList<Ccs.HN_GridItem> {
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;
        private bool _isSorted;

        protected override bool IsSortedCore {
            get {
                return _isSorted;
            }
        }

        protected override void RemoveSortCore()
        {
            _sortDirection = ListSortDirection.Ascending;
            _sortProperty = null;
            _isSorted = false;
        }

        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return _sortDirection;
            }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return _sortProperty;
            }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
            _sortProperty = prop;
            _sortDirection = direction;


            // ArrayList.Adapter wraps Items without copying, so Sort rearranges the very list the
            // binding list holds.
            ArrayList adapter = ArrayList.Adapter(Items as IList);
            if (adapter == null) return;

            IComparer comparer = new ObjectComparer(prop, direction);
            adapter.Sort(comparer);

            _isSorted = true;
            // A Reset with index -1 tells bound controls that the whole list changed, not just one
            // row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// The base constructor wraps the given list rather than copying it, so sorting also
        /// reorders the caller's list.
        /// </summary>
        public HN_GridItemBindingList(IList<Ccs.HN_GridItem> list)
            : base(list) {
        }
    }
}
