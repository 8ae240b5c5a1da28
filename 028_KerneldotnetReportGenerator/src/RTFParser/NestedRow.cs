/*
 * Represents one row of a nested RTF table at depth itap. NestedCell.AutoLoadNested fills
 * TableDefinitions, CellDefinitions and CellContents from the row text and its \nesttableprops
 * group, then calls AutoLoad. AutoLoad builds one NestedCell per cell definition and gives each
 * cell its content, recursing into cells that contain rows one level deeper. Generate writes the
 * cell contents followed by a rebuilt properties group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class NestedRow : IRow
    {
        /// <summary>
        /// Each match is one cell definition, with its width and its right-edge cellx position.
        /// </summary>
        public static Regex RegexCellDefinitions = new Regex(@"\\cl[a-z]*.*?\\clwWidth(?<width>\d*)\\cellx(?<position>\d*)", RegexOptions.Singleline);
        /// <summary>
        /// Each match is one cell's text, ending with \nestcell and the {\nonesttables\par} group.
        /// </summary>
        public static Regex RegexCellsContent = new Regex(@"(?:(?:.*?)\\nestcell{\\nonesttables\\par})", RegexOptions.Singleline);

        public string TableDefinitions;
        public string CellDefinitions;
        public string CellContents;
        private RTFManager _helper = null;

        public int Index { get; private set; }
        public Table Parent { get; private set; }
        public List<ICell> Cells { get; set; } = new List<ICell>();
        public int itap { get; private set; }
        public List<Variable> Variables { get; set; } = new List<Variable>();

        public NestedRow(RTFManager helper, NestedTable table, int index, int itap)
        {
            Parent = table;
            _helper = helper;
            Index = index;
            this.itap = itap;
        }

        public List<Container> GetContainers()
        {
            List<Container> containers = new List<Container>();
            foreach (NestedCell cell in Cells)
                containers.AddRange(cell.GetContainers());
            return containers;
        }

        public Container GetContainerByID(int id)
        {
            foreach (ICell cell in Cells)
            {
                Container c = ((NestedCell)cell).GetContainerByID(id);
                if (c != null) return c;
            }
            return null;
        }

        public void ForceIndex(int newIndex)
        {
            Index = newIndex;
        }

        /// <summary>
        /// Cuts the next cell off currentContent and returns it. If no deeper marker comes before
        /// the next \nestcell, the cell ends there, together with the {\nonesttables\par} group.
        /// Otherwise that \nestcell belongs to a deeper cell, so the search restarts at the next
        /// marker of this depth after it. For example, at depth 2 a \itap3 before the first
        /// \nestcell sends the search on to the following \itap2.
        /// </summary>
        string getNestedCellContent(ref string currentContent)
        {
            string ctap = @"\itap" + itap;
            string ctap2 = @"\itap" + (itap + 1);
            string nestt = @"\nestcell";
            string nonestt = @"{\nonesttables\par}";
            int startUntil = 0;

            while (true)
            {
                int index = currentContent.IndexOf(nestt, startUntil);
                int itapindex = currentContent.IndexOf(ctap2, startUntil);
                if (itapindex == -1 || itapindex > index)
                {
                    //ok on a le bon étiquette, on peut renvoyer le contenu
                    int pos = index + nestt.Length + nonestt.Length;
                    string toReturn = currentContent.Substring(0, pos);
                    currentContent = currentContent.Substring(pos);
                    return toReturn;
                }

                //on recherche la prochaine cell
                startUntil = currentContent.IndexOf(ctap, index);
            }
        }

        public void AutoLoad()
        {
            // Drops the trailing paragraph marker from the row text; the text must contain that
            // marker for the cut to work.
            int pos = CellContents.LastIndexOf(@"\pard\ltrpar\intbl\itap");
            CellContents = CellContents.Substring(0, pos);

            MatchCollection m = RegexCellDefinitions.Matches(CellDefinitions);
            for (int i = 0; i < m.Count; ++i)
            {
                int width = int.Parse(m[i].Groups["width"].Value);
                int posi = int.Parse(m[i].Groups["position"].Value);
                NestedCell cell = new NestedCell(_helper, Parent as NestedTable, Index, i, itap, width, posi);
                cell.Definition = m[i].Groups[0].Value;
                Cells.Add(cell);
            }

            int nextitap = itap + 1;

            // Deeper markers mean some cells hold nested tables, so the cells are cut one by one
            // and each one parses its own children.
            if (CellContents.IndexOf(string.Format(@"itap{0}", nextitap)) != -1)
            {
                string Content = CellContents;
                for (int i = 0; i < Cells.Count; ++i)
                {
                    (Cells[i] as NestedCell).Content = getNestedCellContent(ref Content);
                    (Cells[i] as NestedCell).AutoLoadNested();
                }
            }
            else
            {
                // Without deeper tables, the text splits cleanly on \nestcell groups, assigned to
                // cells in order.
                MatchCollection m2 = RegexCellsContent.Matches(CellContents);
                for (int i = 0; i < m2.Count; ++i)
                    (Cells[i] as NestedCell).Content = m2[i].Groups[0].Value;
            }
        }
        /// <summary>
        /// Writes the cells, then rebuilds the nested properties group from TableDefinitions and
        /// every cell's Definition, so changes made through UpdatePosition reach the output.
        /// </summary>
        public void Generate(IStringGenerator rtf)
        {
            string rtftest = rtf.ToString();
            for (int i = 0; i < Cells.Count; ++i)
                Cells[i].Generate(rtf);
            rtf.Append(@"{\*\nesttableprops");
            rtf.Append(TableDefinitions);
            foreach (NestedCell d in Cells)
                rtf.Append(d.Definition);
            rtf.Append(@"\nestrow}{\nonesttables\par}");
        }

        /// <summary>
        /// Cells are cloned deeply, but both they and the cloned row keep the original Parent
        /// table.
        /// </summary>
        public IRow Clone()
        {
            NestedRow clone = new NestedRow(_helper, Parent as NestedTable, Index, itap)
            {
                TableDefinitions = TableDefinitions,
                CellDefinitions = CellDefinitions,
                CellContents = CellContents
            };
            foreach (Variable v in Variables)
                clone.Variables.Add(v.Clone());
            foreach (NestedCell cell in Cells)
                clone.Cells.Add(cell.Clone());
            return clone;
        }

        public override string ToString()
        {
            return string.Format("NestedRow: {0}", Index);
        }

    }
}
