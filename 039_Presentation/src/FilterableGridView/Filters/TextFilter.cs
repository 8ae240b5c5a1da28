/*
 * Filter for a string column with two modes, chosen by ValueFilterActive. Value mode produces an
 * IN list of the checked distinct strings in single quotes. Advanced mode builds a LIKE or NOT
 * LIKE pattern from OptionValue according to OptionType. Quotes are doubled in both modes, and in
 * advanced mode LIKE wildcard and bracket characters are wrapped in brackets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FilterableGridView.Filters
{
    internal class TextFilter : IFilter
    {
        private readonly FilterRepository filterRepository;
        private readonly string propertyName;

        /// <summary>
        /// True selects the checklist mode; false selects the pattern mode that uses OptionType and
        /// OptionValue.
        /// </summary>
        public bool ValueFilterActive { get; set; }
        public List<FilterItem<string>> FilterItems { get; private set; }
        /// <summary>
        /// "contains", "not_contains" and "starts_with" are recognized; any other value is treated
        /// as ends-with.
        /// </summary>
        public string OptionType { get; set; }
        /// <summary>
        /// Null until Clear first runs; an empty or null value keeps pattern mode inactive.
        /// </summary>
        public string OptionValue { get; set; }

        public TextFilter(FilterRepository filterRepository, string propertyName)
        {
            this.filterRepository = filterRepository;
            this.propertyName = propertyName;

            ValueFilterActive = true;
            // The generic lookup keeps only string values, so DBNull cells are not offered.
            FilterItems = filterRepository.GetDistinctItemsByPropertyName<string>(propertyName)
                .OrderBy(x => x)
                .Select(x => new FilterItem<string>() { Item = x })
                .ToList();

            OptionType = "contains";
        }


        #region IFilter Members

        public bool IsActive
        {
            get
            {
                if (!ValueFilterActive)
                {
                    // Pattern mode becomes active only once some text has been entered.
                    return !string.IsNullOrEmpty(OptionValue);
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

            OptionType = "contains";
            OptionValue = string.Empty;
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
            // Each checked string is quoted with its quotes doubled, so O'Neil becomes 'O''Neil'.
            return " " + propertyName + " IN (" + string.Join(", ", FilterItems.Where(fi => fi.IsSelected).Select(fi=>"'"+ EscapeValue(fi.Item) + "'")) + ") ";
        }

        private string GenerateAdvanceFilterExpression()
        {
            // Safe to call here, because IsActive has already rejected an empty value before this
            // method is reached.
            var value = EscapeLikeValue(OptionValue);
            if (OptionType == "contains")
            {
                return " " + propertyName + " LIKE '%" + value + "%' ";
            }
            else if (OptionType == "not_contains")
            {
                return " " + propertyName + " NOT LIKE '%" + value + "%' ";
            }
            else if (OptionType == "starts_with")
            {
                return " " + propertyName + " LIKE '" + value + "%' ";
            }
            else
            {
                // The fallback branch anchors the value at the end, so it matches strings that end
                // with it.
                return " " + propertyName + " LIKE '%" + value + "' ";
            }
        }

        private static string EscapeValue(string value)
        {
            // Doubling single quotes keeps the value inside its quoted literal; null passes
            // through as null.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Wraps [, ], * and % in brackets so LIKE treats them literally and not as wildcards, for
        /// example 50% becomes 50[%]. Quotes are doubled afterwards, which leaves the brackets
        /// added here untouched.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    builder.Append('[').Append(c).Append(']');
                }
                else
                {
                    builder.Append(c);
                }
            }
            return EscapeValue(builder.ToString());
        }

        #endregion
    }
}
