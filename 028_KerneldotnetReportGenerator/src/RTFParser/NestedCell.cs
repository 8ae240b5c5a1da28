/*
 * Represents one cell of a nested table at depth itap. When its text holds markers for depth
 * itap+1, it splits that text into plain RTF strings and deeper NestedTable objects.
 * NestedRow.AutoLoad creates the cells, assigns Content, and calls AutoLoadNested, so parsing
 * recurses one depth level per call. Each deeper table is also registered in the helper's
 * AllContainers list. ReplaceValues, Generate and Clone then work on the split list, or on Content
 * when nothing was nested.
 */
using Kernel.dotnet.wrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class NestedCell : ICell
    {
        public static Regex RegexNestedRows = new Regex(@"\\pard(?:\\[a-z0-9]+){0,4}\\itap(?<itap>\d*)", RegexOptions.Singleline);
        public static Regex RegexNestedTableProperties = new Regex(@"{\\\*\\nesttableprops(?<tbldef>\\trowd.*?)(?<cldef>\\cl[a-z]+.*?)\\nestrow}{\\nonesttables\\par}", RegexOptions.Singleline);
        public static Regex RegexPosition = new Regex(@"\\clwWidth(?<width>\d*)\\cellx(?<pos>\d*)");

        public static Regex RegexAttributes = new Regex(@"(?: |{|\\nestcell)");

        private RTFManager _helper = null;

        public Table Parent { get; private set; }
        public string Content { get; set; }
        public string Definition { get; set; }
        public List<object> NestedElements { get; set; } = new List<object>();
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public int itap { get; private set; }
        public List<Variable> Variables { get; set; } = new List<Variable>();

        public int RealWidth { get; set; }
        public int Width { get; set; }
        public int Position { get; set; }

        public NestedCell(RTFManager helper, NestedTable table, int rowIndex, int columnIndex, int itap, int width, int position)
        {
            Parent = table;
            _helper = helper;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            this.itap = itap;
            Width = width;
            Position = position;
        }

        public List<Container> GetContainers()
        {
            List<Container> containers = new List<Container>();
            foreach (object item in NestedElements)
                if (item is Container)
                    containers.Add(item as Container);
            return containers;
        }

        public Container GetContainerByID(int id)
        {
            return GetContainers().FirstOrDefault(container => container.Field != null && container.Field.ID == id);
        }

        /// <summary>
        /// Returns the properties group that closes the current row at the given depth. The last
        /// depth marker before each candidate group decides whether the group belongs to this depth
        /// or to a deeper table; in the deeper case the search skips past that group. If no marker
        /// follows the start position, the first group found is returned.
        /// </summary>
        Match getTableDefinition(string currentContent, int itap)
        {
            int startPos = 1;
            while (true)
            {
                Match m = RegexNestedTableProperties.Match(currentContent, startPos);
                Match nr = RegexNestedRows.Match(currentContent, startPos);

                if (!nr.Success)
                    return m;

                Match temp = null;
                while ((temp = nr.NextMatch()) != null && temp.Success && temp.Index != 0 && temp.Index <= m.Index)
                    nr = temp;

                if (int.Parse(nr.Groups["itap"].Value) == itap)
                    return m;

                startPos = m.Index + m.Length;
            }
        }

        public void AutoLoadNested()
        {
            // Only markers exactly one level deeper start child tables here; for example, a
            // depth-2 cell searches for \itap3, and still deeper levels are handled by the child
            // rows.
            string tag = @"\itap" + (itap + 1);
            if (Content.IndexOf(tag) != -1)
            {
                // Built on each call because the depth tag depends on this cell's itap.
                Regex r = new Regex(@"\\pard(?:\\[a-z0-9]+){0,4}\" + tag);
                string Content = this.Content;
                NestedTable table = null;
                Match m;
                int rowIndex = 0;
                while ((m = r.Match(Content)) != null)
                {
                    // When no further deeper row matches, the remaining text becomes a trailing
                    // string element and parsing ends; the loop finishes through this return.
                    if (!m.Success)
                    {
                        NestedElements.Add(Content);
                        return;
                    }
                    // A new table starts for the first row or when text separates this row from
                    // the previous one; rows that follow each other directly share a table.
                    if (table == null || m.Index != 0)
                    {
                        table = new NestedTable(_helper, Parent, itap + 1, RowIndex, ColumnIndex);
                        if (m.Index != 0)
                        {
                            NestedElements.Add(Content.Substring(0, m.Index));
                            NestedElements.Add(table);
                        }
                        else NestedElements.Add(table);
                        rowIndex = 0;
                        _helper.AllContainers.Add(table);
                    }

                    NestedRow row = new NestedRow(_helper, table, rowIndex++, itap + 1);

                    Match m2 = getTableDefinition(Content, itap + 1);
                    row.TableDefinitions = m2.Groups["tbldef"].Value;
                    row.CellDefinitions = m2.Groups["cldef"].Value;
                    // The row text runs from its \pard marker to the start of its closing
                    // properties group.
                    row.CellContents = Content.Substring(m.Index, m2.Index - m.Index);
                    row.AutoLoad();

                    // A row whose cell count differs from the first row of the current table moves
                    // into a fresh table at row index 0.
                    if (table.Rows.Count > 0 && table.Rows.First().Cells.Count != row.Cells.Count)
                    {
                        table = new NestedTable(_helper, Parent, itap + 1, RowIndex, ColumnIndex);
                        row.ForceIndex(0);
                        rowIndex = 0;

                        NestedElements.Add(table);
                        _helper.AllContainers.Add(table);
                    }

                    table.Rows.Add(row);
                    // Cuts off the consumed row and its properties group.
                    Content = Content.Substring(m2.Index + m2.Length);
                }
            }
        }

        /// <summary>
        /// Returns the control words before the first space, brace or \nestcell when Content starts
        /// with a backslash, and null otherwise. Content must be non-empty, because its first
        /// character is read directly.
        /// </summary>
        public string GetAttributes()
        {
            //on regarde si ya des attributs rtf au début
            if (Content[0] == '\\')
            {
                Match m = RegexAttributes.Match(Content);
                if (m.Success)
                    return Content.Substring(0, m.Index);
            }
            return null;
        }

        /// <summary>
        /// Replaces each width/cellx pair in Definition with Width and Position; for example, 1500
        /// and 3000 give \clwWidth1500\cellx3000.
        /// </summary>
        public void UpdatePosition()
        {
            Match match = RegexPosition.Match(Definition);
            Definition = RegexPosition.Replace(Definition, string.Format("\\clwWidth{0}\\cellx{1}", Width, Position));
        }

        /// <summary>
        /// Only NestedTable elements generate themselves; every other element is written through
        /// ToString.
        /// </summary>
        public void Generate(IStringGenerator rtf)
        {
            if (NestedElements.Count > 0)
            {
                RTFManager.DeleteNewLinesOrBreakPages(NestedElements);
                foreach (object item in NestedElements)
                {
                    if (item is NestedTable)
                        (item as NestedTable).Generate(rtf);
                    else rtf.Append(item.ToString());
                }
            }
            else rtf.Append(Content);
        }

        /// <summary>
        /// Deep-copies variables and nested tables. String elements are shared, and the copy keeps
        /// the original Parent.
        /// </summary>
        public ICell Clone()
        {
            NestedCell clone = new NestedCell(_helper, Parent as NestedTable, RowIndex, ColumnIndex, itap, Width, Position)
            {
                Definition = Definition,
                Content = Content,
                RealWidth = RealWidth,
            };
            foreach (Variable v in Variables)
                clone.Variables.Add(v.Clone());
            foreach (object o in NestedElements)
            {
                if (o is NestedTable)
                    clone.NestedElements.Add((o as NestedTable).Clone());
                else clone.NestedElements.Add(o);
            }
            return clone;
        }

        /// <summary>
        /// Non-table elements are converted to strings and run through image replacement and then
        /// text replacement. With no nested elements, Content itself is rewritten.
        /// </summary>
        public void ReplaceValues(Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues)
        {
            if (NestedElements.Count > 0)
            {
                for (int i = NestedElements.Count - 1; i >= 0; --i)
                    if (!(NestedElements[i] is NestedTable))
                    {
                        NestedElements[i] = _helper.ReplaceImageValue(NestedElements[i].ToString(), reportValues);
                        NestedElements[i] = _helper.ReplaceTextValue(NestedElements[i].ToString(), reportValues);
                    }
            }
            else
            {
                Content = _helper.ReplaceImageValue(Content, reportValues);
                Content = _helper.ReplaceTextValue(Content, reportValues);
            }
        }

        public override string ToString()
        {
            return string.Format("NestedCell: {0};{1} rw:{2} w:{3} p:{4}", RowIndex, ColumnIndex, RealWidth, Width, Position);
        }
    }
}
