using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Kernel.dotnet.SumList;

namespace Kernel.dotnet.HN_DbManager
{
    /// <summary>
    /// The values a sum list column can be filtered on: the distinct values of the column in the category's
    /// data, read from the sum list's database, joined with the values the attribute already holds.
    /// </summary>
    public static class SumListColumnValues
    {
        /// <summary>The query of the distinct values of a column among the rows of the category's query.</summary>
        public static string DistinctValuesSql(string categorySql, string column)
        {
            return "SELECT DISTINCT [" + column.Replace("]", "]]") + "] FROM (" + categorySql + ") ORDER BY 1";
        }

        /// <summary>
        /// The attribute's values first, with their checked state (a value filtered out stays selectable), then
        /// the values of the first column of <paramref name="distinct"/> not yet among them. A new value is
        /// checked when the attribute filters nothing yet, so that the first filter starts from every row.
        /// </summary>
        public static List<HN_SumListValue> Merge(List<HN_SumListValue> current, DataTable distinct)
        {
            var values = (current ?? new List<HN_SumListValue>()).Select(v => new HN_SumListValue(v, true)).ToList();
            bool checkNew = current == null || current.Count == 0;
            foreach (DataRow row in distinct.Rows)
            {
                string value = row.IsNull(0) ? "" : Convert.ToString(row[0]);
                if (values.Any(v => v.Value == value))
                    continue;
                values.Add(new HN_SumListValue { Value = value, DisplayedValue = value, IsChecked = checkNew });
            }
            return values;
        }
    }
}
