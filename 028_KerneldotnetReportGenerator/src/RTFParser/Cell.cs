/*
 * Represents one cell of a top-level RTF table row. When its text holds \nestcell markers, it
 * splits that text into an ordered list of plain RTF strings and NestedTable objects. Row creates
 * the cell with its width and cellx position, fills Content and Definition, and then calls
 * AutoLoadNested. AutoLoadNested hands the work of each nested row to getTableDefinition and
 * NestedRow.AutoLoad, and registers every nested table it creates in the helper's AllContainers
 * list. Later, ReplaceValues rewrites the string pieces, Generate writes strings and containers
 * back in their parsed order, and Clone copies the structure for repeated output.
 */
using Kernel.dotnet.wrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class Cell : ICell
    {
        /// <summary>
        /// Matches a paragraph start, up to four control words, then \itap; the itap group is the
        /// nesting depth, for example 2 in \pard\intbl\itap2.
        /// </summary>
        public static Regex RegexNestedRows = new Regex(@"\\pard(?:\\[a-z0-9]+){0,4}\\itap(?<itap>\d*)", RegexOptions.Singleline);
        /// <summary>
        /// Captures one nested row's closing group: tbldef holds the \trowd table properties and
        /// cldef the cell definitions up to \nestrow.
        /// </summary>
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
        public List<Variable> Variables { get; set; } = new List<Variable>();

        public int RealWidth { get; set; }
        public int Width { get; set; }
        public int Position { get; set; }

        public Cell(RTFManager helper, Table table, int rowIndex, int columnIndex, int width, int position)
        {
            _helper = helper;
            Parent = table;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            Width = width;
            Position = position;
        }

        public List<Container> GetContainers()
        {
            List<Container> containers = new List<Container>();
            foreach (object item in NestedElements)
                if(item is Container)
                    containers.Add(item as Container);
            return containers;
        }

        public Container GetContainerByID(int id)
        {
            return GetContainers().FirstOrDefault(container => container.Field != null && container.Field.ID == id);
        }

        /// <summary>
        /// Finds the \nesttableprops group that closes the row at depth itap. For each candidate
        /// group, the last depth marker before it decides the depth: if it equals itap the group is
        /// returned, otherwise the group belongs to a deeper table and the search resumes just
        /// after it. Starting at 1 keeps the row's own marker at index 0 from being retested. When
        /// no marker follows the start position, the next group found is returned as is.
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
                // Advances nr to the last depth marker lying at or before the candidate group.
                while ((temp = nr.NextMatch()) != null && temp.Success && temp.Index <= m.Index)
                    nr = temp;

                if (int.Parse(nr.Groups["itap"].Value) == itap)
                    return m;

                startPos = m.Index + m.Length;
            }
        }

        public void AutoLoadNested()
        {
            // Without \nestcell, NestedElements stays empty, so Generate and ReplaceValues work on
            // Content directly.
            if (Content.IndexOf(@"\nestcell") != -1)
            {
                // This local copy is consumed row by row; the Content property itself is left
                // unchanged.
                string Content = this.Content;
                int lastitap = -1;
                NestedTable table = null;
                Match r;
                int rowIndex = 0;
                while ((r = RegexNestedRows.Match(Content)) != null)
                {
                    // Once no further marker matches, the itap group is empty, so the remaining
                    // text is kept as a trailing string and parsing ends.
                    if (string.IsNullOrEmpty(r.Groups["itap"].Value))
                    {
                        if (Content == null)
                            break;
                        NestedElements.Add(Content);
                        return;
                    }
                    int itap = int.Parse(r.Groups["itap"].Value);
                    // A new table starts for the first row, when text precedes the marker, or when
                    // the depth differs from the previous row; consecutive rows at the same depth
                    // join the current table.
                    if (table == null || r.Index != 0 || lastitap != itap)
                    {
                        table = new NestedTable(_helper, Parent, itap, RowIndex, ColumnIndex);
                        if (r.Index != 0)
                        {
                            NestedElements.Add(Content.Substring(0, r.Index));
                            NestedElements.Add(table);
                        }
                        else NestedElements.Add(table);
                        rowIndex = 0;
                        _helper.AllContainers.Add(table);
                    }
                    lastitap = itap;
                    NestedRow row = new NestedRow(_helper, table, rowIndex++, itap);

                    Match m = getTableDefinition(Content, itap);
                    row.TableDefinitions = m.Groups["tbldef"].Value;
                    row.CellDefinitions = m.Groups["cldef"].Value;
                    // The row text runs from its \pard marker up to the start of its properties
                    // group.
                    row.CellContents = Content.Substring(r.Index, m.Index - r.Index);
                    row.AutoLoad();

                    // A row whose cell count differs from the table's first row starts a separate
                    // table; for example, a 2-cell row after 3-cell rows becomes row 0 of a new
                    // table, and the next row gets index 1.
                    if (table.Rows.Count > 0 && table.Rows.First().Cells.Count != row.Cells.Count)
                    {
                        table = new NestedTable(_helper, Parent, itap, RowIndex, ColumnIndex);
                        row.ForceIndex(0);
                        rowIndex = 1;
                        NestedElements.Add(table);
                        _helper.AllContainers.Add(table);
                    }

                    table.Rows.Add(row);
                    // Drops the consumed row and its properties group so the next match starts at
                    // the following row.
                    Content = Content.Substring(m.Index + m.Length);
                }
            }
        }

        /// <summary>
        /// Writes strings verbatim and lets containers render themselves, which keeps the parsed
        /// order of text and tables.
        /// </summary>
        public void Generate(IStringGenerator rtf)
        {
            if (NestedElements.Count > 0)
            {
                RTFManager.DeleteNewLinesOrBreakPages(NestedElements);
                foreach (object item in NestedElements)
                {
                    if (item is Container)
                        (item as Container).Generate(rtf);
                    else rtf.Append(item.ToString());
                }
            }
            else
                rtf.Append(Content);
        }

        /// <summary>
        /// Returns the leading control words when Content starts with a backslash, cut at the first
        /// space, brace or \nestcell; for example, \b\i Total\cell gives \b\i. It returns null for
        /// empty content, for content not starting with a backslash, or when none of these
        /// terminators is found.
        /// </summary>
        public string GetAttributes()
        {
            //on regarde si ya des attributs rtf au début
            if (!string.IsNullOrEmpty(Content) && Content[0] == '\\')
            {
                Match m = RegexAttributes.Match(Content);
                if (m.Success) return Content.Substring(0, m.Index);
            }
            return null;
        }

        /// <summary>
        /// Rewrites every width/cellx pair in Definition with the current values; Width 2000 and
        /// Position 4500 give \clwWidth2000\cellx4500.
        /// </summary>
        public void UpdatePosition()
        {
            Match match = RegexPosition.Match(Definition);
            Definition = RegexPosition.Replace(Definition, string.Format("\\clwWidth{0}\\cellx{1}", Width, Position));
        }

        /// <summary>
        /// Variables and NestedTable elements are cloned. Strings and any other elements are added
        /// by reference, and the copy keeps the same Parent.
        /// </summary>
        public ICell Clone()
        {
            Cell clone = new Cell(_helper, Parent, RowIndex, ColumnIndex, Width, Position)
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
        /// Only non-container elements are rewritten, image values first and then text values, and
        /// each result replaces the element as a string; containers are left untouched here.
        /// </summary>
        public void ReplaceValues(Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues)
        {
            if (NestedElements.Count > 0)
            {
                for (int i = NestedElements.Count - 1; i >= 0; --i)
                    if (!(NestedElements[i] is Container))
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
            return string.Format("Cell: {0};{1} rw:{2} w:{3} p:{4}", RowIndex, ColumnIndex, RealWidth, Width, Position);
        }

    }
}
