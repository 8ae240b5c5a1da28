/*
 * Represents one top-level RTF table row. AutoLoad trims Content, reads each cell's width and
 * cellx position from the definitions, and splits the rest into cell contents. Rows containing
 * \nestcell go through AutoLoadNested instead, which cuts the cells differently and lets each Cell
 * parse its nested tables. Generate rebuilds the row as \trowd, Definition, cell definitions, cell
 * contents and \row.
 */
using Kernel.dotnet.wrapper;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class Row : IRow
    {
        public static Regex RegexCellDefinitions = new Regex(@"\\cl[a-z]*.*?\\clwWidth(?<width>\d*)\\cellx(?<position>\d*)", RegexOptions.Singleline);
        /// <summary>
        /// Used for rows with nested tables, where the definitions come before the first \pard.
        /// </summary>
        public static Regex RegexCellNested = new Regex(@".*?\\clwWidth(?<width>\d*)\\cellx(?<position>\d*)", RegexOptions.Singleline);
        public static Regex RegexCellsContent = new Regex(@"(?:(?:.*?)\\cell)", RegexOptions.Singleline);
        public static Regex RegexCellContent = new Regex(@"(?<init>.*?)(?<content>[ {].*?)?\\(?:nestcell|cell)", RegexOptions.Singleline);

        public string Definition;
        public string Content;
        
        private RTFManager _helper = null;
        public int Index { get; private set; }
        public Table Parent { get; private set; }
        public List<ICell> Cells { get; set; } = new List<ICell>();
        public List<Variable> Variables { get; set; } = new List<Variable>();

        public Row(RTFManager helper, Table table, int index)
        {
            _helper = helper;
            Index = index;
            Parent = table;
        }

        public void AutoLoadNested()
        {
            // Cell definitions end at the first \pard; the text after it holds the cell contents.
            int pos = Content.IndexOf(@"\pard");
            string content = Content.Substring(0, pos);
            MatchCollection mw = RegexCellNested.Matches(content);
            for (int c = 0; c < mw.Count; ++c)
            {
                int width = int.Parse(mw[c].Groups["width"].Value);
                int posi = int.Parse(mw[c].Groups["position"].Value);
                Cell cell = new Cell(_helper, Parent, Index, c, width, posi);
                cell.Definition = mw[c].Groups[0].Value;
                Cells.Add(cell);
            }
            content = Content.Substring(pos);
            int lastIndex = 0;
            int cellIndex = 0;
            // Walks the \cell occurrences: a \cell followed by x is a \cellx definition inside
            // nested content and is stepped over, while any other \cell ends the current cell.
            int cellIndex2 = content.IndexOf(@"\cell");
            while (cellIndex2 != -1)
            {
                int esthCell = cellIndex2 + @"\cell".Length + 1;
                string subContent = content.Substring(cellIndex2);
                lastIndex = cellIndex2 + 1;

                // When \cell sits at the very end of the text, the whole remainder becomes the
                // current cell.
                if (esthCell >= content.Length)
                {
                    (Cells[cellIndex] as Cell).Content = content;
                }
                else if (content[cellIndex2 + @"\cell".Length] != 'x')
                {
                    (Cells[cellIndex] as Cell).Content = content.Substring(0, cellIndex2 + @"\cell".Length);
                    // Text is consumed up to and including \cell, and the search restarts at 0 in
                    // what remains.
                    content = content.Substring(cellIndex2 + @"\cell".Length);
                    lastIndex = 0;
                    cellIndex++;
                }
                cellIndex2 = content.IndexOf(@"\cell", lastIndex);
            }

            foreach (Cell cell in Cells)
                cell.AutoLoadNested();
        }

        public void AutoLoad()
        {
            // Cuts Content at its last \trowd, so Content must contain one.
            int pos = Content.LastIndexOf(@"\trowd");
            Content = Content.Substring(0, pos);

            if (Content.IndexOf(@"\nestcell") != -1)
            {
                AutoLoadNested();
                return;
            }

            MatchCollection m = RegexCellDefinitions.Matches(Content);
            for (int i = 0; i < m.Count; ++i)
            {
                int width = int.Parse(m[i].Groups["width"].Value);
                int posi = int.Parse(m[i].Groups["position"].Value);
                Cell cell = new Cell(_helper, Parent, Index, i, width, posi);
                cell.Definition = m[i].Groups[0].Value;
                Cells.Add(cell);
            }

            // Cell contents start after the last definition, so at least one definition is needed;
            // each \cell-terminated chunk is then assigned to the cells in order.
            Match m2 = m[m.Count-1];
            string cellsContent = Content.Substring(m2.Index + m2.Length);
            MatchCollection m3 = RegexCellsContent.Matches(cellsContent);
            for (int i = 0; i < m3.Count; ++i)
                (Cells[i] as Cell).Content = m3[i].Groups[0].Value;
        }
        public void ForceIndex(int newIndex)
        {
            Index = newIndex;
        }
        public List<Container> GetContainers()
        {
            List<Container> containers = new List<Container>();
            foreach (Cell cell in Cells)
                containers.AddRange(cell.GetContainers());
            return containers;
        }

        public Container GetContainerByID(int id)
        {
            foreach (ICell c in Cells)
            {
                Container container = ((Cell)c).GetContainerByID(id);
                if (container != null) return container;
            }
            return null;
        }

        public IRow Clone()
        {
            Row clone = new Row(_helper, Parent, Index)
            {
                Definition = Definition,
                Content = Content
            };
            foreach (Variable v in Variables)
                clone.Variables.Add(v.Clone());
            foreach (Cell cell in Cells)
                clone.Cells.Add(cell.Clone());
            return clone;
        }

        /// <summary>
        /// Writes every cell's Definition after the row Definition, so UpdatePosition changes
        /// appear in the output.
        /// </summary>
        public void Generate(IStringGenerator rtf)
        {
            rtf.Append(@"\trowd" + Definition);
            foreach (Cell cell in Cells)
                rtf.Append(cell.Definition);
            for (int i = 0; i < Cells.Count; ++i)
                Cells[i].Generate(rtf);
            rtf.Append(@"\row");
        }

        public override string ToString()
        {
            return string.Format("Row: {0}", Index);
        }

    }
}
