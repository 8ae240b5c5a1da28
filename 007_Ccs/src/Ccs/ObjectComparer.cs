/*
 * Compares two rows by the value of one property, for sorting the grid's binding list.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Ccs {
    public class ObjectComparer : IComparer   
	{
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public ObjectComparer(PropertyDescriptor sortProperty, ListSortDirection sortDirection)
        {
            _sortProperty = sortProperty;
            _sortDirection = sortDirection;
        }

        public virtual int Compare(Object x, Object y)
        {
            object xValue = x == null ? null : _sortProperty.GetValue(x);
            object yValue = y == null ? null : _sortProperty.GetValue(y);
			// In ascending order, null rows and null values sort before all others.
			if (xValue == null) return yValue == null ? 0 : -1;
			if (yValue == null) return 1;
			// Values that are not IComparable and not equal are compared by their ToString texts,
			// so 10 sorts before 3.
			int retValue =	(xValue is IComparable 
					? ((IComparable) xValue).CompareTo(yValue)
					: xValue.Equals(yValue) 
						? 0
						: xValue.ToString().CompareTo(yValue.ToString())
				);
								
            if (_sortDirection == ListSortDirection.Descending)
            {
                // Negating the result also moves the nulls to the end.
                retValue = -retValue;
            }

            return retValue;
        }
    }
}
