/*
 * Nested RTF table at depth itap that remembers the row and column of the cell holding it.
 * RemoveDepth lowers the depth markers across its whole subtree. Clone copies its rows, variables
 * and row references for repeated output.
 */
using Kernel.dotnet.wrapper;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class NestedTable : Table
    {
        public int itap { get; private set; }
        

        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }

        public NestedTable(RTFManager helper, Table table, int itap, int row, int column) : base(helper)
        {
            Parent = table;
            this.itap = itap;
            RowIndex = row;
            ColumnIndex = column;
        }

        /// <summary>
        /// Recurses into child tables and rewrites \itapN as \itapN-1 in strings and leaf cell
        /// content; for example, a depth-3 table turns \itap3 into \itap2. Each child table lowers
        /// only its own depth tag.
        /// </summary>
        public void RemoveDepth()
        {
            foreach (NestedRow row in Rows)
                foreach (NestedCell cell in row.Cells)
                    if (cell.NestedElements.Count > 0)
                    {
                        for (int i = cell.NestedElements.Count - 1; i >= 0; --i)
                        {
                            if (cell.NestedElements[i] is NestedTable)
                                (cell.NestedElements[i] as NestedTable).RemoveDepth();
                            else if (cell.NestedElements[i] is string)
                                cell.NestedElements[i] = ((string)cell.NestedElements[i]).Replace(@"\itap" + itap, @"\itap" + (itap - 1));
                        }
                    }
                    else cell.Content = cell.Content.Replace(@"\itap" + itap, @"\itap" + (itap - 1));
        }

        /// <summary>
        /// Rows and variables are deep-copied; row references are re-created key by key through
        /// SetReference rather than copied.
        /// </summary>
        public override Container Clone()
        {
            NestedTable clone = new NestedTable(_helper, Parent as Table, itap, RowIndex, ColumnIndex)
            {
                Field = Field,
                Location = Location,
                IsDeleted = IsDeleted,
            };
            foreach (Variable v in Variables)
                clone.Variables.Add(v.Clone());
            foreach (NestedRow row in Rows)
                clone.Rows.Add(row.Clone());

            foreach (KeyValuePair<int, IRow> r in _rowReferences)
                clone.SetReference(r.Key);
            return clone;
        }

        /// <summary>
        /// Requires at least one row, since the column count is read from the first row.
        /// </summary>
        public override string ToString()
        {
            return string.Format("NestedTable{0} n°{1} ({2};{3})", itap, Field != null?Field.ID:0, Rows.Count, Rows.First().Cells.Count);
        }
    }
}
