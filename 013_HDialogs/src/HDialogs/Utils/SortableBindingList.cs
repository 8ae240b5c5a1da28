/*
 * Sorts a BindingList by one chosen property, breaking ties with the other properties registered
 * through AttachPropertiesList in their registered order. ApplySortCore builds the key list in
 * _sortProperties and the direction, then RefreshSort reorders the wrapped List<T> in place
 * through Compare and OnComparison and raises a Reset. RemoveSortCore clears that state but leaves
 * the items in their current order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace HDialogs.Utils
{
    public class SortableBindingList<T> : BindingList<T> where T : class
    {
        /// <summary>
        /// Set only by RefreshSort when sort keys exist, and cleared by RemoveSortCore.
        /// </summary>
        private bool _isSorted;
        private ListSortDirection _sortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Primary key first, then the tie-break keys; null when no sort is set.
        /// </summary>
        private List<PropertyDescriptor> _sortProperties;
        private List<PropertyDescriptor> _allProperties;

        #region Constructors

        public SortableBindingList() { }

        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        #endregion

        #region Overriden methods

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => _isSorted;

        protected override ListSortDirection SortDirectionCore => _sortDirection;

        /// <summary>
        /// Reports only the primary key, not the tie-break keys.
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                if (_sortProperties != null)
                {
                    return _sortProperties.FirstOrDefault();
                }

                return null;
            }
        }

        protected override void RemoveSortCore()
        {
            _sortDirection = ListSortDirection.Ascending;
            _sortProperties = null;
            _isSorted = false;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Each call rebuilds the keys, so properties attached later apply from the next sort
            // on.
            _sortProperties = new List<PropertyDescriptor> { prop };

            if (_allProperties != null)
            {
                var index = _allProperties.FindIndex(x => x.Name == prop.Name);
                // For attached [A, B, C] and prop B, index is 1, giving keys [B, A, C]; if prop is
                // not attached, index is -1, this range is empty and the next line appends all of
                // [A, B, C] after prop.
                _sortProperties.AddRange(_allProperties.GetRange(0, Math.Max(index, 0)));
                _sortProperties.AddRange(_allProperties.GetRange(index + 1, _allProperties.Count - 1 - index));
            }

            _sortDirection = direction;
            RefreshSort();
        }

        /// <summary>
        /// Replaces any earlier list, maps each item to a property name of T through getProp and
        /// skips null or empty names.
        /// </summary>
        public void AttachPropertiesList(System.Collections.IList propList, System.Func<object, string> getProp)
        {
            _allProperties = new List<PropertyDescriptor>();
            foreach (var item in propList)
            {
                string s = getProp(item);
                if (!string.IsNullOrEmpty(s))
                {
                    _allProperties.Add(TypeDescriptor.GetProperties(typeof(T))[s]);
                }
            }
        }

        #endregion

        public void RefreshSort()
        {
            // Sorting only happens when the wrapped list is a List<T>. Otherwise nothing is
            // reordered and no Reset is raised. With no sort set, the order is kept and only the
            // Reset is raised.
            var items = Items as List<T>;
            if (items == null) return;
            if (_sortProperties != null)
            {
                items.Sort(Compare);
                _isSorted = true;
            }
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Negating the whole result also moves null values to the end in descending order.
        /// </summary>
        private int Compare(T lhs, T rhs)
        {
            var result = OnComparison(lhs, rhs);
            // invert if descending
            if (_sortDirection == ListSortDirection.Descending)
            {
                result = -result;
            }

            return result;
        }

        /// <summary>
        /// Compares on the key at propertyIndex and recurses to the next key on a tie; once the
        /// keys are exhausted the items count as equal (0).
        /// </summary>
        private int OnComparison(T lhs, T rhs, int propertyIndex = 0)
        {
            if (propertyIndex >= _sortProperties.Count)
            {
                return 0;
            }
            
            // A null item is treated like a null property value.
            var lhsValue = lhs == null ? null : _sortProperties[propertyIndex].GetValue(lhs);
            var rhsValue = rhs == null ? null : _sortProperties[propertyIndex].GetValue(rhs);

            // In ascending order a null value sorts before any non-null value.
            if (lhsValue == null)
            {
                if (rhsValue != null)
                {
                    return -1;                 // second has value, first doesn't
                }

                return OnComparison(lhs, rhs, propertyIndex + 1);  // nulls are equal
            }
            if (rhsValue == null)
            {
                return 1;                  // first has value, second doesn't
            }

            if (lhsValue is IComparable)
            {
                int result = ((IComparable)lhsValue).CompareTo(rhsValue);
                if (result == 0)
                {
                    return OnComparison(lhs, rhs, propertyIndex + 1);
                }

                return result;
            }
            
            // Values that are not IComparable fall back to Equals and then to their string forms,
            // so 10 sorts before 9 because "10" is less than "9".
            if (lhsValue.Equals(rhsValue))
            {
                return OnComparison(lhs, rhs, propertyIndex + 1);  // both are the same
            }
            
            int comparison = lhsValue.ToString().CompareTo(rhsValue.ToString());
            if (comparison == 0)
            {
                return OnComparison(lhs, rhs, propertyIndex + 1);
            }

            return comparison;
        }
    }
}
