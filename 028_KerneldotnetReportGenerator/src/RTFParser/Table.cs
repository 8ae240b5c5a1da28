/*
 * Models an RTF table as rows of cells, collects the template variables found in cell text, and
 * rebuilds cell positions when the table is widened. Init must run once the rows are filled. It
 * derives each cell's RealWidth from consecutive right-edge positions and files variables into
 * cell, row and table lists, which RemoveRow and RemoveColumn later prune. Row references map
 * one-based keys to rows so a template row can be cloned ahead of another. Resizing spreads extra
 * width over chosen columns in proportion to their widths, repairs merge markers, and recurses
 * into nested tables through resizeNestedTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class Table : Container
    {
        public eElementLocation Location;
        /// <summary>
        /// Classifies a cell by its RTF horizontal merge control word: \clmgf starts a merged run
        /// and \clmrg continues it.
        /// </summary>
        private enum eMergingCell { None, Start, Continuous }
        public List<IRow> Rows { get; set; } = new List<IRow>();
        /// <summary>
        /// Keys are one-based row numbers. Each maps to the row whose Index is the key minus one,
        /// or to null when no such row exists.
        /// </summary>
        protected Dictionary<int, IRow> _rowReferences = new Dictionary<int, IRow>();
        /// <summary>
        /// Stays -1 for tables built directly; FromNestedTable stores the nested table's itap here.
        /// </summary>
        public int IsTransformed { get; private set; } = -1;

        public Table(RTFManager helper) : base  (helper)
        {
        }

        public void RemoveRow(IRow row)
        {
            // Only the table-level variables with this row's Index are removed; the row keeps its
            // own variable list.
            Rows.Remove(row);
            Variables.RemoveAll(v => v.RowIndex == row.Index);
        }
        public void RemoveColumn(int index)
        {
            // index is zero-based. The cell at that index leaves every row, and variables with
            // that ColumnIndex are dropped at row and table level, while later columns keep their
            // ColumnIndex values.
            foreach (var row in Rows)
            {
                row.Cells.RemoveAt(index);
                row.Variables.RemoveAll(v => v.ColumnIndex == index);
            }
            Variables.RemoveAll(v => v.ColumnIndex == index);
        }

        /// <summary>
        /// Set a row reference.
        /// </summary>
        public void SetReference(int rowIndex)
        {
            // Accepts keys from 1 to the last row's Index plus 1 and ignores keys already present;
            // Rows.Last() throws on a table with no rows. Example: with rows indexed 0..4, key 3
            // maps to the row with Index 2.
            if (rowIndex >= 1 && rowIndex <= Rows.Last().Index+1 && !_rowReferences.ContainsKey(rowIndex))
                _rowReferences.Add(rowIndex, Rows.FirstOrDefault(r => r.Index == rowIndex - 1));
        }

        public void DeleteReferences()
        {
            // Removes each referenced row from Rows; the reference map keeps its entries.
            foreach(var reference in _rowReferences)
            {
                Rows.Remove(reference.Value);
            }
        }
        public IRow DuplicateRowReference(int rowReferenceIndex, int copyIndex)
        {
            // Both keys must already be registered through SetReference, otherwise nothing is
            // inserted and null is returned.
            if (!_rowReferences.ContainsKey(rowReferenceIndex) || !_rowReferences.ContainsKey(copyIndex))
                return null;
            IRow reference = _rowReferences[rowReferenceIndex];
            var copyRow = _rowReferences[copyIndex];

            // The clone is inserted at the copy row's current position, pushing the copy row down,
            // so the copy row must still be in Rows for FindIndex to locate it.
            IRow newRow = reference.Clone();
            int index = Rows.FindIndex(r => r == copyRow);
            Rows.Insert(index, newRow);

            return newRow;
        }

        public override void Init()
        {
            List<Variable> vars;
            foreach (var row in Rows)
            {
                // Positions are cumulative right edges, so a cell's width is the gap from the
                // previous edge. Example: positions 1000 and 2500 give RealWidths 1000 and 1500.
                int previousPosition = 0;
                foreach (var cell in row.Cells)
                {
                    vars = new List<Variable>();
                    cell.RealWidth = cell.Position - previousPosition;
                    previousPosition = cell.Position;
                    // A cell split into nested elements has only its string pieces scanned;
                    // otherwise its raw Content is scanned.
                    if (cell.NestedElements.Count > 0)
                    {
                        foreach (object element in cell.NestedElements)
                        {
                            if (element is string)
                                vars.AddRange(RTFManager.GetVariablesFromContent((string)element, this, row.Index, cell.ColumnIndex));
                        }
                    }
                    else
                        vars = RTFManager.GetVariablesFromContent(cell.Content, this, row.Index, cell.ColumnIndex);
                    // The same variables go into the cell, row and table lists, which is what
                    // RemoveRow and RemoveColumn clean up.
                    cell.Variables = vars;
                    row.Variables.AddRange(vars);
                    Variables.AddRange(vars);
                }
            }
        }

        public override List<Container> GetContainers()
        {
            List<Container> containers = new List<Container>();
            foreach(var row in Rows)
            {
                containers.AddRange(row.GetContainers());
            }
            return containers;
        }

        public override Container GetContainerByID(int id)
        {
            // Searches rows in order and returns the first match, or null.
            foreach(var row in Rows)
            {
                Container container = row.GetContainerByID(id);
                if (container!= null)
                    return container;
            }
            return null;
        }

        #region Resize Table
        public void ResizeTableWithRatio(int oldWidth, List<int> resizableColumns)
        {
            // The current first-row width is compared with oldWidth, and only the absolute
            // difference is distributed, so resizable columns always grow.
            int totalWidth = GetTotalWidth();

            updateCellPositions(resizableColumns, Math.Abs(oldWidth - totalWidth));
        }

        // Resize nested tables in cells
        private void resizeNestedTable(NestedTable table, int extraWidth)
        {
            if (table == null)
                return;
            // Columns come from the nested table's own field setting. When that yields null, every
            // column 1..n of its first row is resized by the delta its host cell grew.
            int oldWidth = table.GetTotalWidth();

            List<IndexLoop> matrixIndex = IndexLoop.GetIndexesLoop((table.Field as TableField).ColumnsToResize);
            List<int> realResizableColmuns = matrixIndex != null ? table.UpdateResizeColumnsForDelete(matrixIndex, null) : Enumerable.Range(1, table.Rows.First().Cells.Count).ToList();

            table.updateCellPositions(realResizableColmuns, extraWidth);
        }

        // Resize all cells of the table
        private void updateCellPositions(List<int> resizableColumns, int extraWidth)
        {
            //Compute the sum of the width of resizable columns
            int sumResizableColumsWidth = 0;
            // Column numbers are one-based and widths are read from the first row only, so every
            // row is scaled against the first row's proportions.
            foreach (int resizableColumn in resizableColumns)
            {
                sumResizableColumsWidth += Rows.First().Cells[resizableColumn - 1].RealWidth;
            }

            foreach (IRow row in Rows)
            {
                ICell clmg = null;
                int mergingCellWidth = 0;
                int mergingcount = 0;
                int totWidth = 0;
                // totWidth is the running right edge, and each cell's Position is rebuilt from it.
                // With an empty resizableColumns list, only positions and merge markers are
                // recomputed.
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    ICell cell = row.Cells[i];
                    // Update the position of resizable cell
                    if (resizableColumns.Contains(i+1))
                    {
                        //Compute % of the resizecell relative to the sum of resizable columns
                        double ratio = (double)cell.RealWidth / sumResizableColumsWidth;
                        //Update width of the cell
                        int newWidth = cell.RealWidth + (int)(Math.Abs(extraWidth) * ratio);
                        //Compute new Position
                        int newPosition = totWidth + newWidth;
                        //Compute delta width in case of nested table for resizing
                        int delta = newWidth - cell.RealWidth;
                        //Update values
                        cell.Width = newWidth;
                        // Example: extraWidth 300 over resizable widths 1000 and 2000 gives ratios
                        // 1/3 and 2/3, so the columns become 1100 and 2200. Truncation to int can
                        // leave a few units undistributed.
                        cell.RealWidth = newWidth;
                        cell.Position = newPosition;
                        totWidth = newPosition;
                        //Resize RTF of cell (nested table)
                        foreach (NestedTable nestedTable in cell.GetContainers())
                        {
                            // Each nested table in the cell grows by this cell's delta, using the
                            // nested table's own column selection.
                            resizeNestedTable(nestedTable, delta);
                        }
                    }
                    else
                    {
                        // Non-resizable cells keep their width and only shift right by the growth
                        // of earlier cells.
                        cell.Position = totWidth + cell.RealWidth;
                        totWidth = cell.Position;
                    }
                    

                    // Merging continuous cells
                    if (isMergingCell(cell) == eMergingCell.Start)
                    {
                        // A new start closes the open run. A one-cell run loses its \clmgf marker,
                        // and a longer run writes its summed width into its first cell's Width.
                        if (clmg != null)
                        {
                            if (mergingcount == 1)
                                clmg.Definition = clmg.Definition.Replace(@"\clmgf", String.Empty);
                            else
                                clmg.Width = mergingCellWidth;
                        }

                        // clmg is the open run's first cell and mergingCellWidth is the run's
                        // summed RealWidth; the first cell's own RealWidth stays unchanged.
                        clmg = cell;
                        mergingCellWidth = cell.RealWidth;
                        mergingcount = 1;
                    }
                    else if (isMergingCell(cell) == eMergingCell.Continuous)
                    {
                        // A continuation with no open run is promoted. In the last column it
                        // simply loses \clmrg; elsewhere \clmrg becomes \clmgf so the cell starts
                        // a run.
                        if (clmg == null)
                        {
                            if (i == row.Cells.Count - 1)
                                cell.Definition = cell.Definition.Replace(@"\clmrg", String.Empty);
                            else
                            {
                                clmg = cell;
                                clmg.Definition = clmg.Definition.Replace(@"\clmrg", @"\clmgf");
                                mergingCellWidth = cell.RealWidth;
                                mergingcount = 1;
                            }

                        }
                        else
                        {
                            mergingCellWidth += cell.RealWidth;
                            mergingcount++;
                            // In the last column the run cannot grow further, so its total width
                            // is written now.
                            if (i == row.Cells.Count - 1)
                                clmg.Width = mergingCellWidth;
                        }
                    }
                    else
                    {
                        // A plain cell ends the open run by setting its width. clmg is not
                        // cleared, so later plain cells write the same value again.
                        if (clmg != null)
                        {
                            if (isMergingCell(cell) == eMergingCell.None || i == row.Cells.Count - 1)
                                clmg.Width = mergingCellWidth;
                        }
                    }
                }

                // Update the position variable for each cell
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // Runs only after every Position in the row is final.
                    row.Cells[i].UpdatePosition();
                }
            }
        }

        private static eMergingCell isMergingCell(ICell cell)
        {
            // \clmgf is tested first, so a definition holding both words counts as a start.
            if (cell.Definition.Contains(@"\clmgf"))
                return eMergingCell.Start;
            else if (cell.Definition.Contains(@"\clmrg"))
                return eMergingCell.Continuous;
            return eMergingCell.None;
        }

        /* From a list of columns to resize and a list of columns to delete, return the indexes (after deletion) corresponding to the resizable columns */
        public List<int> UpdateResizeColumnsForDelete(List<IndexLoop> columnsToResize, List<int> colmunsToDelete)
        {
            List<int> realResizableColmuns = new List<int>();
            // Walks columns 1..n of the first row. Each kept column's number drops by one for
            // every deleted column before it. Example: resize {2,4} with delete {1,4} yields {1},
            // because column 2 shifts to 1 and column 4 is deleted.
            for (int i = 1; i <= Rows.First().Cells.Count; i++)
            {
                //If this column should be resized
                if (IndexLoop.IsIndexInIndexesList(i, columnsToResize))
                {
                    // A null delete list behaves as an empty one, so every listed column keeps its
                    // number.
                    bool isResizable = true;
                    int indexCol = i;
                    //If the column will be deleted, nothing to do
                    foreach (int columnToDelete in colmunsToDelete ?? Enumerable.Empty<int>())
                    {
                        if (columnToDelete == i)
                        {
                            isResizable = false;
                            break;
                        }

                        //Decrement the index according to deleted columns
                        if (columnToDelete < i)
                        {
                            indexCol--;
                        }
                    }
                    if (isResizable)
                        realResizableColmuns.Add(indexCol);
                }
            }
            return realResizableColmuns;
        }

        public int GetTotalWidth()
        {
            // Sums RealWidth over the first row only, so Init must have run first; Rows.First()
            // throws when there are no rows.
            int totalWidth = 0;
            foreach (ICell cell in Rows.First().Cells)
                totalWidth += cell.RealWidth;
            return totalWidth;
        }
        #endregion

        public override Container Clone()
        {
            // Field is shared with the source, not copied.
            Table t = new Table(this._helper) { Field = this.Field, Location = this.Location, IsDeleted = this.IsDeleted, IsTransformed = this.IsTransformed };
            // Variable.Clone keeps each clone's Parent, so these variables still name their
            // original container.
            foreach (Variable variable in this.Variables)
                t.Variables.Add(variable.Clone());

            // Rows are enumerated as Row, so every entry must be a Row instance.
            foreach (Row row in this.Rows)
                t.Rows.Add(row.Clone());

            // References are resolved again by key against the cloned rows, so they point into the
            // copy.
            foreach (var rowReference in _rowReferences)
                t.SetReference(rowReference.Key);

            return t;
        }

        public int GetMaxDepth()
        {
            // Stays -1 when no cell holds a NestedTable directly; otherwise takes the deepest
            // value the nested tables report.
            int depth = -1;
            foreach (var row in Rows)
            {
                foreach (var cell in row.Cells)
                {
                    foreach (var nestedElement in cell.NestedElements)
                    {
                        if (nestedElement is NestedTable)
                        {
                            depth = Math.Max(depth, (nestedElement as NestedTable).GetMaxDepth());
                        }
                    }
                }
            }
            return depth;
        }
        public override void Generate(IStringGenerator rtf)
        {
            // A deleted table writes nothing; otherwise rows are emitted in list order.
            if (!this.IsDeleted)
            {
                foreach (var row in Rows)
                    row.Generate(rtf);
            }
        }

        public static Table FromNestedTable(NestedTable nestedTable)
        {
            // The nested itap goes into IsTransformed, and the new rows and cells take the nested
            // table's Parent, cast to Table, as their table.
            Table t = new Table(nestedTable._helper) { Field = nestedTable.Field, Location = nestedTable.Location, IsDeleted = nestedTable.IsDeleted, IsTransformed = nestedTable.itap };
            Row r;
            Cell c;
            foreach(var nestedRow in nestedTable.Rows)
            {
                // \trowd is stripped from the nested row's table definitions.
                r = new Row(nestedTable._helper, nestedTable.Parent as Table, nestedRow.Index) { Definition = ((NestedRow)nestedRow).TableDefinitions.Replace(@"\trowd", String.Empty) };
                foreach (var nestedCell in nestedRow.Cells)
                {
                    // Nested cell terminators become \cell followed by \*\hoitnestedtable, and
                    // \itap2 is dropped; the same rewrite applies to Content and to each string
                    // element.
                    c = new Cell(nestedTable._helper, nestedTable.Parent as Table, nestedCell.RowIndex, nestedCell.ColumnIndex, nestedCell.Width, nestedCell.Position)
                                    { Definition = nestedCell.Definition, Content = nestedCell.Content.Replace(@"\nestcell{\nonesttables\par}", @"\cell{\*\hoitnestedtable}").Replace(@"\itap2", String.Empty) };

                    if (nestedCell.NestedElements.Count > 0)
                    {
                        foreach (object element in nestedCell.NestedElements)
                        {
                            if (element is string)
                                c.NestedElements.Add((element as string).Replace(@"\nestcell{\nonesttables\par}", @"\cell{\*\hoitnestedtable}").Replace(@"\itap2", String.Empty));
                            else
                            {
                                // Deeper nested tables are lowered one level in place and kept as
                                // the same object.
                                if (element is NestedTable)
                                    (element as NestedTable).RemoveDepth();
                                c.NestedElements.Add(element);
                            }
                        }
                    }
                    r.Cells.Add(c);
                }
                t.Rows.Add(r);
            }
            return t;
        }

        public override string ToString()
        {
            // Formats as Table id (rows;columns), using 0 when there is no field and counting
            // columns in the first row.
            return string.Format("Table {0} ({1};{2})", Field != null ? Field.ID : 0, Rows.Count, Rows.First().Cells.Count);
        }
    }
}
