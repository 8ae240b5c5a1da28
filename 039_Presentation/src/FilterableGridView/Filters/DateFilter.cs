/*
 * Filter for a DateTime column with two modes, chosen by ValueFilterActive. In value mode the user
 * checks dates from the sorted list of distinct dates in the column, and the expression is an IN
 * list. In advanced mode OptionType and Date1/Date2 give a before, after or between range. Dates
 * are written as #MM/dd/yyyy# literals in the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace FilterableGridView.Filters
{
    internal class DateFilter : IFilter
    {
        private readonly FilterRepository filterRepository;
        private readonly string propertyName;

        /// <summary>
        /// True selects the checklist mode; false selects the range mode that uses OptionType and
        /// the two dates.
        /// </summary>
        public bool ValueFilterActive { get; set; }
        public List<FilterItem<DateTime>> FilterItems { get; private set; }
        /// <summary>
        /// "before" and "after" use Date1 only; any other value is treated as a between range from
        /// Date1 to Date2.
        /// </summary>
        public string OptionType { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }

        public DateFilter(FilterRepository filterRepository, string propertyName)
        {
            this.filterRepository = filterRepository;
            this.propertyName = propertyName;

            ValueFilterActive = true;
            // The generic lookup keeps only DateTime values, so DBNull cells do not appear in the
            // list.
            FilterItems = filterRepository.GetDistinctItemsByPropertyName<DateTime>(propertyName)
                .OrderBy(x => x)
                .Select(x => new FilterItem<DateTime>() { Item = x })
                .ToList();

            OptionType = "before";
            Date1 = DateTime.Now.Date;
            Date2 = DateTime.Now.Date;
        }


        #region IFilter Members

        public bool IsActive
        {
            get
            {
                // Range mode always counts as active, even with the default dates.
                if (!ValueFilterActive)
                {
                    return true;
                }

                // Value mode is active only when at least one date is checked, so the IN list is
                // never empty.
                return FilterItems.Any(fi => fi.IsSelected);
            }
        }

        public string FilterExpression
        {
            get
            {
                return GenerateFilterExpression();
            }
        }

        public void Clear()
        {
            ValueFilterActive = true;
            FilterItems.ForEach(fi => fi.IsSelected = false);

            OptionType = "before";
            Date1 = DateTime.Now.Date;
            Date2 = DateTime.Now.Date;
        }

        #endregion


        #region Private Methods

        private string GenerateFilterExpression()
        {
            if (!IsActive)
            {
                return null;
            }
            if (ValueFilterActive)
            {
                return GenerateValueFilterExpression();
            }
            else
            {
                return GenerateAdvanceFilterExpression();
            }
        }

        private string GenerateValueFilterExpression()
        {
            // Each checked date becomes a #MM/dd/yyyy# literal. Only the date part is written, so
            // a time component on an item is dropped.
            return " " + propertyName + " IN (" + String.Join(", ", FilterItems.Where(fi => fi.IsSelected).Select(fi=> "#"+  fi.Item.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#")) + ") ";

        }

        private string GenerateAdvanceFilterExpression()
        {
            if (OptionType == "before")
            {
                // The bounds are inclusive: before means on or before Date1.
                return " " + propertyName + " <= #" + Date1.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# ";
            }
            else if (OptionType == "after")
            {
                return " " + propertyName + " >= #" + Date1.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# ";
            }
            else
            {
                // Date1 is the lower bound and Date2 the upper; both are inclusive.
                return " " + propertyName + " >= #" + Date1.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND " + propertyName + " <= #" + Date2.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# ";
            }
        }

        #endregion
    }
}
