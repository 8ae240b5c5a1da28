/*
 * One sum-list filter: a column, an operator string and the list of values it applies to.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.SumList
{
    public class HN_SumListFilter
    {
        private string _column;

        public string Column
        {
            get { return _column; }
            set { _column = value; }
        }
        private string _operator;

        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        private List<string> _values;

        public List<string> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        /// <summary>
        /// Copies the value strings into a new list, so adding or removing values on the copy
        /// leaves the source filter's list unchanged.
        /// </summary>
        public HN_SumListFilter(HN_SumListFilter from)
        {
            this._column = from._column;
            this._operator = from._operator;
            this._values = new List<string>();
            foreach (string s in from._values)
                this._values.Add(s);
        }
        public HN_SumListFilter()
        {
            // A new filter starts with an empty, non-null value list.
            this.Values = new List<string>();
        }
    }
}
