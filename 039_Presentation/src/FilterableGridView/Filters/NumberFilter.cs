/*
 * Filter for a numeric column with two modes, chosen by ValueFilterActive. Value mode lists the
 * column's distinct values, sorted, for checking and produces an IN list. Range mode compares the
 * user-set CurrentMin/CurrentMax with whole-number bounds taken from the data. It adds a condition
 * only for a bound that was moved. Clear restores both bounds and clears all checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FilterableGridView.Filters
{
    internal class NumberFilter : IFilter
    {
        private readonly FilterRepository filterRepository;
        private readonly string propertyName;

        public bool ValueFilterActive { get; set; }
        public List<FilterItem<object>> FilterItems { get; private set; }
        /// <summary>
        /// Ceiling of the largest value and floor of the smallest; both stay 0 when the column has
        /// no usable values.
        /// </summary>
        public int MaxValue { get; private set; }
        public int MinValue { get; private set; }
        /// <summary>
        /// Values the user sets in range mode; a condition is emitted only when one differs from
        /// its matching bound.
        /// </summary>
        public int CurrentMaxValue { get; set; }
        public int CurrentMinValue { get; set; }

        public NumberFilter(FilterRepository filterRepository, string propertyName)
        {
            this.filterRepository = filterRepository;
            this.propertyName = propertyName;

            ValueFilterActive = true;
            List<IComparable> items = new List<IComparable>();
            var distincts = filterRepository.GetDistinctItemsByPropertyName(propertyName).ToList();
            foreach (var item in distincts)
            {
                // DBNull cells and values that do not implement IComparable are left out of the
                // list and the bounds.
                if (!Convert.IsDBNull(item))
                {
                    var currentItem = item as IComparable;
                    if (currentItem != null)
                    {
                        items.Add(currentItem);
                    }
                }
            }
            FilterItems = items.OrderBy(x => x).Select(x => new FilterItem<object> { Item = x }).ToList();

            if (FilterItems.Count > 0)
            {
                // Round-trips through the value's string form. For example, values 2.5 and 7.2
                // give MaxValue 8 and MinValue 2.
                MaxValue = Convert.ToInt32(Math.Ceiling(double.Parse(items.Max().ToString())));
                MinValue = Convert.ToInt32(Math.Floor(double.Parse(items.Min().ToString())));
            }

            // Clear also sets the current range to the full bounds, so a new filter starts
            // inactive.
            Clear();
        }


        #region IFilter Members

        public bool IsActive
        {
            get
            {
                if (!ValueFilterActive)
                {
                    // Range mode counts as active only when either current bound differs from the
                    // data bound.
                    return MaxValue != CurrentMaxValue || MinValue != CurrentMinValue;
                }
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

            CurrentMaxValue = MaxValue;
            CurrentMinValue = MinValue;
        }

        #endregion


        #region Private Methods

        private string GenerateFilterExpression()
        {
            if (!IsActive)
            {
                return null;
            }
            if (!ValueFilterActive)
            {
                var conditions = new List<string>();

                if (MaxValue != CurrentMaxValue)
                {
                    conditions.Add($" {propertyName} <= {CurrentMaxValue.ToString().Replace(',', '.')} ");
                }
                if (MinValue != CurrentMinValue)
                {
                    conditions.Add($" {propertyName} >= {CurrentMinValue.ToString().Replace(',', '.')} ");
                }

                // Each condition carries its own spaces, so two conditions join as " X <= 8 AND X
                // >= 2 ".
                return string.Join("AND", conditions);
            }
            else
            {
                // Replacing commas makes values formatted with a comma decimal separator into dot
                // literals, for example 2,5 becomes 2.5.
                return " " + propertyName + " IN (" + string.Join(", ", FilterItems.Where(fi => fi.IsSelected).Select(fi => fi.Item.ToString().Replace(',', '.'))) + ") ";
            }
        }

        #endregion
    }
}
