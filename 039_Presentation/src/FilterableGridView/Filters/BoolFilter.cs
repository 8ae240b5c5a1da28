/*
 * Three-state filter for a boolean column: null means no filter, true or false gives an equality
 * condition on the column.
 */
namespace FilterableGridView.Filters
{
    internal class BoolFilter : IFilter
    {
        private readonly FilterRepository filterRepository;
        private readonly string propertyName;

        /// <summary>
        /// Null means the filter is inactive; Clear sets it back to null.
        /// </summary>
        public bool? Value { get; set; }

        public BoolFilter(FilterRepository filterRepository, string propertyName)
        {
            this.filterRepository = filterRepository;
            this.propertyName = propertyName;

            Value = null;
        }


        #region IFilter Members

        public bool IsActive => Value != null;

        public string FilterExpression
        {
            get
            {
                if (Value == null)
                {
                    return null;
                }
                else if (Value == true)
                {
                    // For a column named Paid with Value true this yields "Paid = TRUE ", and the
                    // repository joins it with AND.
                    return $"{propertyName} = TRUE ";
                }
                else
                {
                    // Reached only when Value is false, since the null case has already returned.
                    return $"{propertyName} = FALSE ";
                }
            }
        }

        public void Clear()
        {
            Value = null;
        }

        #endregion

    }
}
