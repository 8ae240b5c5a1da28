/*
 * Holds one filter per column, keyed by data property name, for the table behind a
 * FilterableDataGridView. It builds each filter on first request, choosing the filter class from
 * the DataTable column's type. UpdateFilter joins the expressions of all active filters with AND
 * into FilterExpression and then raises FilterChanged for listeners such as the header cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace FilterableGridView.Filters
{
    internal delegate void FilterChangedHandler(object source);

    internal class FilterRepository
    {
        /// <summary>
        /// Combined expression from the last UpdateFilter call; an empty string when no filter is
        /// active, and null before the first call.
        /// </summary>
        public string FilterExpression { get; private set; }

        /// <summary>
        /// Filter instances are kept for the life of the repository, so their selections survive
        /// each time the pop-up is closed and reopened.
        /// </summary>
        private readonly Dictionary<string, IFilter> filters;
        private readonly Presentation.Winforms.FilterableDataGridView filterableDataGridView;

        public event FilterChangedHandler FilterChanged;

        public FilterRepository(Presentation.Winforms.FilterableDataGridView filterableDataGridView)
        {
            this.filters = new Dictionary<string, IFilter>();
            this.filterableDataGridView = filterableDataGridView;
        }

        public DataTable GetDataTable() => filterableDataGridView.GetDataTable();

        public FilterType GetFilterType(string propertyName)
        {
            // Single throws when the table has no column with this name.
            var dataType = GetDataTable().Columns.Cast<DataColumn>().Single(c => c.ColumnName == propertyName).DataType;
            if (dataType == typeof(string))
            {
                return FilterType.Text;
            }
            if (dataType == typeof(DateTime))
            {
                return FilterType.Date;
            }
            // Only int, double and float count as numbers; other numeric types such as long or
            // decimal fall through to NotSupported.
            if (dataType == typeof(int) || dataType == typeof(double) || dataType == typeof(float))
            {
                return FilterType.Number;
            }
            if (dataType == typeof(bool))
            {
                return FilterType.Bool;
            }
            return FilterType.NotSupported;
        }

        public IFilter GetFilterByPropertyName(string propertyName)
        {
            // The first request scans the table for distinct values; later requests return the
            // same instance without rescanning.
            if (!filters.ContainsKey(propertyName))
            {
                filters.Add(propertyName, MakeFilterByPropertyName(propertyName));
            }
            return filters[propertyName];
        }

        public IEnumerable<object> GetDistinctItemsByPropertyName(string propertyName)
        {
            // Distinct compares the boxed cell values with Equals; DBNull is kept as one of the
            // values.
            return GetDataTable().Rows.Cast<DataRow>().Select(row => row[propertyName]).Distinct();
        }

        public IEnumerable<T> GetDistinctItemsByPropertyName<T>(string propertyName)
        {
            // The type test drops values of any other type, including DBNull.
            return GetDistinctItemsByPropertyName(propertyName).Where(x => x is T).Cast<T>();
        }

        public void UpdateFilter()
        {
            // Inactive filters return null and are left out, so only active columns contribute a
            // condition.
            var filterExpressions = filters.Values
                .Where(f => f != null)
                .Select(f => f.FilterExpression)
                .Where(x => x != null);

            // For example, " A IN ('x') " and " B = TRUE " join to " A IN ('x')  AND  B = TRUE ".
            FilterExpression = String.Join(" AND ", filterExpressions);

            FilterChanged?.Invoke(this);
        }

        private IFilter MakeFilterByPropertyName(string propertyName)
        {
            switch (GetFilterType(propertyName))
            {
                case FilterType.Text:
                    return new TextFilter(this, propertyName);
                case FilterType.Number:
                    return new NumberFilter(this, propertyName);
                case FilterType.Date:
                    return new DateFilter(this, propertyName);
                case FilterType.Bool:
                    return new BoolFilter(this, propertyName);
                case FilterType.NotSupported:
                default:
                    // Reached when a column's type maps to none of the four filter kinds.
                    throw new InvalidOperationException("Not supported data type");
            }
        }
    }
}
