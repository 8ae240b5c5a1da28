/*
 * Four part-list table classes each pair a list of column settings with a sortable binding list of
 * parts and show both in a WinForms DataGridView. The length and count tables use the two sortable
 * lists defined at the end of the file; the bolt and accessory tables use SortableFrames and
 * SortablePanes. A table gets its sort column and direction at construction and forwards them to
 * its row list instead of storing them, so the row list holds all sort state. Callers add parts
 * through AddRow, which rounds length values first. DisplayOnGrid rebuilds the grid's columns from
 * the visible column settings and binds the row list as the data source.
 */
using System;
using System.Collections.Generic;


using System.ComponentModel;
using System.Reflection;
using Velranex;

namespace Ccs
{
    //partlistItems with length (lane)
    //aka MemberHandling/LengthArticle
    //partListTable with length values (lane)
    public class HN_PartList_TableWithLengthValues : BRANEREN_PartList_Table
    {
        /// <summary>
        /// Holds only the table's identity; sort column and direction are not kept in fields here
        /// but in _dataRows, reached through ColumnUsedToSort and SortInAscDirection.
        /// </summary>
        private E_PartListTable _tableType;
        private String _defaultDisplayName;
        private int _translationId;
        /// <summary>
        /// Column settings in display order; DisplayOnGrid turns each visible one into a grid
        /// column, and the Columns setter may replace the whole list.
        /// </summary>
        private List<HN_PartList_Column> _columns;
        /// <summary>
        /// Created once in the constructor as SortableLengthArticles; AddRow, ClearRows, SortRows,
        /// the sort properties and the grid binding all act on this same instance.
        /// </summary>
        private BRANEREN_PL_SortableBindingList _dataRows;
        /// <summary>
        /// Starts true; within this class only the Visible property reads or writes it.
        /// </summary>
        private bool _visible;

        /// <summary>
        /// The sort column is assigned before the direction, and both go through the virtual
        /// properties into the new, still empty row list, so any sort they trigger runs over zero
        /// rows.
        /// </summary>
        public HN_PartList_TableWithLengthValues(E_PartListTable tableType, String defaultDisplayName, int translationId, String defaultSortableColumn, bool sortAscendingDirection)
        {
            _columns = new List<HN_PartList_Column>();
            // Must exist before the sort properties are set below, because their setters call into
            // this list.
            _dataRows = new SortableLengthArticles();

            _tableType = tableType;
            _defaultDisplayName = defaultDisplayName;
            _translationId = translationId;
            _visible = true;
            ColumnUsedToSort = defaultSortableColumn;
            SortInAscDirection = sortAscendingDirection;
        }

        /// <summary>
        /// Copies type, name, translation id and the current sort settings, but no columns or rows;
        /// the copy starts with an empty column list. When no sort column is set, ColumnUsedToSort
        /// returns an empty string, and that is what gets passed on.
        /// </summary>
        public virtual BRANEREN_PartList_Table CloneWithoutContent()
        {

            return new HN_PartList_TableWithLengthValues(_tableType, _defaultDisplayName, _translationId, ColumnUsedToSort, SortInAscDirection);


        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call: it unbinds the grid, drops every column and
        /// row, adds one text column per visible column setting and binds _dataRows. The column
        /// list must not be null.
        /// </summary>
        public virtual void DisplayOnGrid(System.Windows.Forms.DataGridView gridView)
        {



            System.Windows.Forms.DataGridViewColumn c;

            // Unbinding comes first because DataGridView does not allow Rows.Clear while a data
            // source is attached.
            gridView.DataSource = null;

            gridView.Columns.Clear();                    // Clear existing columns.
            gridView.Rows.Clear();                       // Clear existing rows.


            // Check if there are visible Columns.
            bool hasVisibleColumns = false;
            // If no column is visible, the method returns with the grid unbound and empty, so rows
            // are never shown without columns.
            foreach (HN_PartList_Column column in _columns)
            {
                if (column.IsVisible == true)
                {
                    hasVisibleColumns = true;
                    break;
                }
            }
            if (hasVisibleColumns == false)
            {
                            return;
            }




            // Add data to grid.
            //    \see http://support.microsoft.com/default.aspx?scid=kb;en-us;325573
            gridView.AutoGenerateColumns = false;

            // Add columns to grid.
            foreach (HN_PartList_Column column in _columns)
            {
                if (column.IsVisible == true)
                {
                    // Add one column to display
                    c = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    c.HeaderText = column.DisplayName;
                    // Name and DataPropertyName both take the property name, so the grid reads
                    // each cell from that property of the bound part object, and the column can be
                    // looked up by the same name.
                    c.Name = column.PropertyName;
                    c.DataPropertyName = column.PropertyName;
                    // Only a column bound to a property named exactly Description stretches to
                    // fill the remaining width; every other column keeps the default size mode.
                    if ("Description" == column.PropertyName)
                    {
                        c.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                    }
                    gridView.Columns.Add(c);
                }
            }

            // Add rows to grid.

            BRANEREN_PL_SortableBindingList dataRows = _dataRows;
            // _dataRows is assigned only in the constructor, so this binds the row list; being a
            // binding list, it keeps the grid in step with later AddRow and ClearRows calls.
            if (dataRows != null)
            {
                gridView.DataSource = dataRows;
            }
            else
            {
                gridView.DataSource = null;
            }




        }


        /// <summary>
        /// Gets the type of partsListTable.
        /// </summary>
        /// <returns>type of partsListTable</returns>
        public virtual E_PartListTable GetTableType()
        {
                            return _tableType;
        }

        /// <summary>
        /// Fixed at construction and carried over by CloneWithoutContent.
        /// </summary>
        public int TranslationId
        {
            get
            {
                return _translationId;
            }
        }

        /// <summary>
        /// Reads and writes the row list's sort property by name. The getter returns an empty
        /// string while no sort property is set, and the setter sorts the current rows at once.
        /// </summary>
        public virtual String ColumnUsedToSort
        {
            get
            {
                                return _dataRows.GetSortablePropertyName();
            }
            set
            {
                                _dataRows.SetSortablePropertyName(value);
            }

        }

        /// <summary>
        /// Forwards the direction to the row list; the getter returns true for ascending, which is
        /// also what the list reports before any direction has been set.
        /// </summary>
        public virtual bool SortInAscDirection
        {
            get
            {
                                return _dataRows.IsSortInAscendingDirection();
            }
            set
            {
                                bool sortInAscDirection = value;
                _dataRows.SetSortDirection(sortInAscDirection);

            }
        }

        public virtual bool Visible
        {
            get
            {
                                return _visible;
            }
            set
            {
                                _visible = value;
            }
        }

        /// <summary>
        /// Returns the default display name given to the constructor.
        /// </summary>
        public String TypeName
        {
            get
            {
                return _defaultDisplayName;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made through the getter show up the next time
        /// DisplayOnGrid runs.
        /// </summary>
        public virtual List<HN_PartList_Column> Columns
        {
            get
            {
                                return _columns;
            }
            set
            {
                                _columns = value;
            }
        }


        /// <summary>
        /// Adds a data row to table.
        /// Trusts, if data corresponds with partListType.
        /// </summary>
        /// <param name="data">partListItem</param>
        /// <param name="part">additional part information - for example length</param>
        public virtual void AddRow(object data, HN_PartList_Part part)
        {
            // part must not be null, and a part that reports LENGTH must really be an
            // HN_PartList_LengthArticlePart, or the cast throws. The part is added through the
            // non-generic IList.Add, which throws on a part whose type does not match the list's
            // item type. Adding does not re-sort; rows keep insertion order until SortRows runs or
            // a sort setting changes.
            if (null != _dataRows)
            {




                // Rounds the length to two decimals in place on the caller's object before adding,
                // so the grid and any later sort see the rounded value; for example 1234.5678
                // becomes 1234.57.
                if (piece_type.LENGTH == part.GetPartsListDataType())
                {
                    HN_PartList_LengthArticlePart lengthArticlePart = (HN_PartList_LengthArticlePart)part;

                    // round length value again after every add input
                    lengthArticlePart.Length = Math.Round((lengthArticlePart.Length), 2);
                }

                ((System.Collections.IList)_dataRows).Add(part);
            }
        }

        /// <summary>
        /// Returns the live row list, not a copy.
        /// </summary>
        public virtual BRANEREN_PL_SortableBindingList GetDataRows()
        {
                                return _dataRows;
        }

        /// <summary>
        /// Clears all rows
        /// </summary>
        public virtual void ClearRows()
        {
                                // Clearing goes through the list's ClearItems rather than
                                // RemoveItem, so beforeRemoveEvent is not raised for the cleared
                                // rows.
                                if (null != _dataRows)
            {
                BRANEREN_PL_SortableBindingList dataRows = _dataRows;
                if (dataRows != null)
                {
                    ((System.Collections.IList)dataRows).Clear();
                }
            }

        }

        /// <summary>
        /// Sort data rows
        /// </summary>
        public virtual void SortRows()
        {
            // Re-sorts with the list's current property and direction; with no sort property set,
            // it leaves the order unchanged and marks the list unsorted.
            _dataRows.Sort();
        }

    }

    //partlistItems with count value
    //aka MemberHandling/PieceArticle
    public class HN_PartList_TableWithCountValues : BRANEREN_PartList_Table
    {
        private E_PartListTable _tableType;
        private String _defaultDisplayName;
        private int _translationId;
        private List<HN_PartList_Column> _columns;
        /// <summary>
        /// Created as SortablePieceArticles; every member below acts on this one instance, as in
        /// the length table.
        /// </summary>
        private BRANEREN_PL_SortableBindingList _dataRows;
        private bool _visible;

        /// <summary>
        /// Same order as the length table: the list exists before the virtual sort setters pass it
        /// the column name and then the direction.
        /// </summary>
        public HN_PartList_TableWithCountValues(E_PartListTable tableType, String defaultDisplayName, int translationId, String defaultSortableColumn, bool sortAscendingDirection)
        {
            _columns = new List<HN_PartList_Column>();
            _dataRows = new SortablePieceArticles();

            _tableType = tableType;
            _defaultDisplayName = defaultDisplayName;
            _translationId = translationId;
            _visible = true;
            ColumnUsedToSort = defaultSortableColumn;
            SortInAscDirection = sortAscendingDirection;
        }


        /// <summary>
        /// Empty copy with the same identity and sort settings; columns and rows are not copied.
        /// </summary>
        public virtual BRANEREN_PartList_Table CloneWithoutContent()
        {
            return new HN_PartList_TableWithCountValues(_tableType, _defaultDisplayName, _translationId, ColumnUsedToSort, SortInAscDirection);
        }

        /// <summary>
        /// Same grid rebuild as the length table; the bound rows are SortablePieceArticles, so each
        /// DataPropertyName must name a property of HN_PartList_PieceArticlePart.
        /// </summary>
        public virtual void DisplayOnGrid(System.Windows.Forms.DataGridView gridView)
        {

            System.Windows.Forms.DataGridViewColumn c;

            // Needed before Rows.Clear, which DataGridView does not allow while a data source is
            // set.
            gridView.DataSource = null;

            gridView.Columns.Clear();                    // Clear existing columns.
            gridView.Rows.Clear();                       // Clear existing rows.


            // Check if there are visible Columns.
            bool hasVisibleColumns = false;
            foreach (HN_PartList_Column column in _columns)
            {
                if (column.IsVisible == true)
                {
                    hasVisibleColumns = true;
                    break;
                }
            }
            // With no visible column the grid stays unbound and empty.
            if (hasVisibleColumns == false)
            {
                            return;
            }




            // Add data to grid.
            //    \see http://support.microsoft.com/default.aspx?scid=kb;en-us;325573
            gridView.AutoGenerateColumns = false;

            // Add columns to grid.
            foreach (HN_PartList_Column column in _columns)
            {
                if (column.IsVisible == true)
                {
                    // Add one column to display
                    c = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    c.HeaderText = column.DisplayName;
                    c.Name = column.PropertyName;
                    c.DataPropertyName = column.PropertyName;
                    if ("Description" == column.PropertyName)
                    {
                        c.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                    }
                    gridView.Columns.Add(c);
                }
            }

            // Add rows to grid.

            BRANEREN_PL_SortableBindingList dataRows = _dataRows;
            if (dataRows != null)
            {
                gridView.DataSource = dataRows;
            }
            else
            {
                gridView.DataSource = null;
            }

        }

        /// <summary>
        /// Gets the type of partsListTable.
        /// </summary>
        /// <returns>type of partsListTable</returns>
        public virtual E_PartListTable GetTableType()
        {
                            return _tableType;
        }

        public int TranslationId
        {
            get
            {
                return _translationId;
            }
        }

        /// <summary>
        /// Setting a name sorts the piece rows immediately through SetSortablePropertyName; an
        /// unset property reads back as an empty string.
        /// </summary>
        public virtual String ColumnUsedToSort
        {
            get
            {
                            return _dataRows.GetSortablePropertyName();
            }
            set
            {
                                _dataRows.SetSortablePropertyName(value);
            }

        }

        /// <summary>
        /// The direction lives only in the row list; it reports ascending until another direction
        /// is set.
        /// </summary>
        public virtual bool SortInAscDirection
        {
            get
            {
                                return _dataRows.IsSortInAscendingDirection();
            }
            set
            {
                                bool sortInAscDirection = value;
                _dataRows.SetSortDirection(sortInAscDirection);

            }
        }

        public virtual bool Visible
        {
            get
            {
                                return _visible;
            }
            set
            {
                                _visible = value;
            }
        }

        public String TypeName
        {
            get
            {
                return _defaultDisplayName;
            }
        }

        /// <summary>
        /// The setter replaces the whole column list; a null list makes the next DisplayOnGrid
        /// throw.
        /// </summary>
        public virtual List<HN_PartList_Column> Columns
        {
            get
            {
                                return _columns;
            }
            set
            {
                                _columns = value;
            }
        }


        /// <summary>
        /// Adds a data row to table.
        /// Trusts, if data corresponds with partListType.
        /// </summary>
        /// <param name="data">partListItem</param>
        /// <param name="part">additional part information - for example length</param>
        public virtual void AddRow(object data, HN_PartList_Part part)
        {
            // The row list accepts only HN_PartList_PieceArticlePart items through the non-generic
            // IList.Add, which throws on a part of any other type; a LENGTH part is rounded in
            // place before that check.
            if (null != _dataRows)
            {
                if (piece_type.LENGTH == part.GetPartsListDataType())
                {
                    HN_PartList_LengthArticlePart lengthArticlePart = (HN_PartList_LengthArticlePart)part;

                    // round length value again after every add input
                    lengthArticlePart.Length = Math.Round(lengthArticlePart.Length, 2);
                }

                ((System.Collections.IList)_dataRows).Add(part);
            }
        }

        /// <summary>
        /// Live list, not a copy.
        /// </summary>
        public virtual BRANEREN_PL_SortableBindingList GetDataRows()
        {
                                return _dataRows;
        }
        /// <summary>
        /// Clears all rows
        /// </summary>
        public virtual void ClearRows()
        {
                                // Clear empties the list in one step through ClearItems, so
                                // beforeRemoveEvent does not run for each row.
                                if (null != _dataRows)
            {
                BRANEREN_PL_SortableBindingList dataRows = _dataRows;
                if (dataRows != null)
                {
                    ((System.Collections.IList)dataRows).Clear();
                }
            }

        }

        /// <summary>
        /// Sort data rows
        /// </summary>
        public virtual void SortRows()
        {
            // Sorts with PieceArticleComparer, using the stored property and direction; leaves the
            // order unchanged when no sort property is set.
            _dataRows.Sort();
        }

    }

    //partlistItems of bolt articles
    public class HN_PartList_TableWithBoltValues : BRANEREN_PartList_Table
    {
        private E_PartListTable _tableType;
        private String _defaultDisplayName;
        private int _translationId;
        private List<HN_PartList_Column> _columns;
        /// <summary>
        /// Created as SortableFrames; sort state and ordering are whatever that list keeps.
        /// </summary>
        private BRANEREN_PL_SortableBindingList _dataRows;
        private bool _visible;

        /// <summary>
        /// The list is created before the sort setters pass it the default column and direction.
        /// </summary>
        public HN_PartList_TableWithBoltValues(E_PartListTable tableType, String defaultDisplayName, int translationId, String defaultSortableColumn, bool sortAscendingDirection)
        {
            _columns = new List<HN_PartList_Column>();
            _dataRows = new SortableFrames();

            _tableType = tableType;
            _defaultDisplayName = defaultDisplayName;
            _translationId = translationId;
            _visible = true;
            ColumnUsedToSort = defaultSortableColumn;
            SortInAscDirection = sortAscendingDirection;
        }

        /// <summary>
        /// Copies identity and sort settings into a fresh table without columns or rows.
        /// </summary>
        public virtual BRANEREN_PartList_Table CloneWithoutContent()
        {
            return new HN_PartList_TableWithBoltValues(_tableType, _defaultDisplayName, _translationId, ColumnUsedToSort, SortInAscDirection);
        }

        /// <summary>
        /// Same steps as the other tables in a shorter form: unbind, clear, stop if no column is
        /// visible, add one text column per visible setting, then bind the rows.
        /// </summary>
        public virtual void DisplayOnGrid(System.Windows.Forms.DataGridView gridView)
        {
            // Must come before Rows.Clear, which DataGridView does not allow while the grid is
            // bound.
            gridView.DataSource = null;

            gridView.Columns.Clear();                    // Clear existing columns.
            gridView.Rows.Clear();                       // Clear existing rows.

            // Nothing to show without a visible column.
            if (!_columns.Exists(col => col.IsVisible))
            {
                return;
            }

            // Turning off automatic columns keeps the grid from adding a column for every public
            // property of the bound rows; only the columns added below appear.
            gridView.AutoGenerateColumns = false;

            // One text column for every visible column.
            foreach (HN_PartList_Column column in _columns)
            {
                if (!column.IsVisible)
                {
                    continue;
                }

                System.Windows.Forms.DataGridViewColumn gridColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                gridColumn.HeaderText = column.DisplayName;
                gridColumn.Name = column.PropertyName;
                gridColumn.DataPropertyName = column.PropertyName;
                // Only the Description column fills the leftover width.
                if ("Description" == column.PropertyName)
                {
                    gridColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                }
                gridView.Columns.Add(gridColumn);
            }

            // Bind rows to grid.
            gridView.DataSource = _dataRows;
        }

        /// <summary>
        /// Gets the type of partsListTable.
        /// </summary>
        /// <returns>type of partsListTable</returns>
        public virtual E_PartListTable GetTableType()
        {
            return _tableType;
        }

        public int TranslationId
        {
            get
            {
                return _translationId;
            }
        }

        /// <summary>
        /// The name is read from and written to the row list; this table keeps no copy.
        /// </summary>
        public virtual String ColumnUsedToSort
        {
            get
            {
                return _dataRows.GetSortablePropertyName();
            }
            set
            {
                _dataRows.SetSortablePropertyName(value);
            }
        }

        /// <summary>
        /// The direction also lives only in the row list.
        /// </summary>
        public virtual bool SortInAscDirection
        {
            get
            {
                return _dataRows.IsSortInAscendingDirection();
            }
            set
            {
                _dataRows.SetSortDirection(value);
            }
        }

        public virtual bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        public String TypeName
        {
            get
            {
                return _defaultDisplayName;
            }
        }

        /// <summary>
        /// Live list; replacing it affects the next DisplayOnGrid.
        /// </summary>
        public virtual List<HN_PartList_Column> Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }

        /// <summary>
        /// Adds a data row to table.
        /// Trusts, if data corresponds with partListType.
        /// </summary>
        /// <param name="data">partListItem</param>
        /// <param name="part">additional part information - for example length</param>
        public virtual void AddRow(object data, HN_PartList_Part part)
        {
            // Without a row list the call does nothing; otherwise part must not be null, and a
            // part that reports LENGTH must be an HN_PartList_LengthArticlePart.
            if (null == _dataRows)
            {
                return;
            }

            if (piece_type.LENGTH == part.GetPartsListDataType())
            {
                // Rounding changes the caller's part in place; for example 2.499 becomes 2.5.
                HN_PartList_LengthArticlePart lengthPart = (HN_PartList_LengthArticlePart)part;

                // round length value again after every add input
                lengthPart.Length = Math.Round(lengthPart.Length, 2);
            }

            ((System.Collections.IList)_dataRows).Add(part);
        }

        public virtual BRANEREN_PL_SortableBindingList GetDataRows()
        {
            return _dataRows;
        }

        /// <summary>
        /// Clears all rows
        /// </summary>
        public virtual void ClearRows()
        {
            // Does nothing when there is no row list.
            if (null != _dataRows)
            {
                ((System.Collections.IList)_dataRows).Clear();
            }
        }

        /// <summary>
        /// Sort data rows
        /// </summary>
        public virtual void SortRows()
        {
            // Calls the row list's own Sort, which uses its stored property and direction.
            _dataRows.Sort();
        }
    }

    //partlistItems of accessory articles
    public class HN_PartList_TableWithAccessoryValues : BRANEREN_PartList_Table
    {
        private E_PartListTable _tableType;
        private String _defaultDisplayName;
        private int _translationId;
        private List<HN_PartList_Column> _columns;
        /// <summary>
        /// Created as SortablePanes; every member below acts on this instance.
        /// </summary>
        private BRANEREN_PL_SortableBindingList _dataRows;
        private bool _visible;

        /// <summary>
        /// The row list is created before the sort setters pass it the default column and
        /// direction.
        /// </summary>
        public HN_PartList_TableWithAccessoryValues(E_PartListTable tableType, String defaultDisplayName, int translationId, String defaultSortableColumn, bool sortAscendingDirection)
        {
            _columns = new List<HN_PartList_Column>();
            _dataRows = new SortablePanes();

            _tableType = tableType;
            _defaultDisplayName = defaultDisplayName;
            _translationId = translationId;
            _visible = true;
            ColumnUsedToSort = defaultSortableColumn;
            SortInAscDirection = sortAscendingDirection;
        }

        /// <summary>
        /// Fresh table with the same identity and sort settings, without columns or rows.
        /// </summary>
        public virtual BRANEREN_PartList_Table CloneWithoutContent()
        {
            return new HN_PartList_TableWithAccessoryValues(_tableType, _defaultDisplayName, _translationId, ColumnUsedToSort, SortInAscDirection);
        }

        /// <summary>
        /// Same grid rebuild as the bolt table, bound to SortablePanes rows; unbinding must stay
        /// ahead of Rows.Clear.
        /// </summary>
        public virtual void DisplayOnGrid(System.Windows.Forms.DataGridView gridView)
        {
            gridView.DataSource = null;

            gridView.Columns.Clear();                    // Clear existing columns.
            gridView.Rows.Clear();                       // Clear existing rows.

            // Nothing to show without a visible column.
            if (!_columns.Exists(col => col.IsVisible))
            {
                return;
            }

            gridView.AutoGenerateColumns = false;

            // One text column for every visible column.
            foreach (HN_PartList_Column column in _columns)
            {
                if (!column.IsVisible)
                {
                    continue;
                }

                System.Windows.Forms.DataGridViewColumn gridColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                gridColumn.HeaderText = column.DisplayName;
                gridColumn.Name = column.PropertyName;
                gridColumn.DataPropertyName = column.PropertyName;
                if ("Description" == column.PropertyName)
                {
                    gridColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                }
                gridView.Columns.Add(gridColumn);
            }

            // Bind rows to grid.
            gridView.DataSource = _dataRows;
        }

        /// <summary>
        /// Gets the type of partsListTable.
        /// </summary>
        /// <returns>type of partsListTable</returns>
        public virtual E_PartListTable GetTableType()
        {
            return _tableType;
        }

        public int TranslationId
        {
            get
            {
                return _translationId;
            }
        }

        public virtual String ColumnUsedToSort
        {
            get
            {
                return _dataRows.GetSortablePropertyName();
            }
            set
            {
                _dataRows.SetSortablePropertyName(value);
            }
        }

        public virtual bool SortInAscDirection
        {
            get
            {
                return _dataRows.IsSortInAscendingDirection();
            }
            set
            {
                _dataRows.SetSortDirection(value);
            }
        }

        public virtual bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        public String TypeName
        {
            get
            {
                return _defaultDisplayName;
            }
        }

        public virtual List<HN_PartList_Column> Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }

        /// <summary>
        /// Adds a data row to table.
        /// Trusts, if data corresponds with partListType.
        /// </summary>
        /// <param name="data">partListItem</param>
        /// <param name="part">additional part information - for example length</param>
        public virtual void AddRow(object data, HN_PartList_Part part)
        {
            // Same rules as the bolt table: no effect without a row list, LENGTH parts are rounded
            // in place, and parts are then added without re-sorting.
            if (null == _dataRows)
            {
                return;
            }

            if (piece_type.LENGTH == part.GetPartsListDataType())
            {
                HN_PartList_LengthArticlePart lengthPart = (HN_PartList_LengthArticlePart)part;

                // round length value again after every add input
                lengthPart.Length = Math.Round(lengthPart.Length, 2);
            }

            ((System.Collections.IList)_dataRows).Add(part);
        }

        public virtual BRANEREN_PL_SortableBindingList GetDataRows()
        {
            return _dataRows;
        }

        /// <summary>
        /// Clears all rows
        /// </summary>
        public virtual void ClearRows()
        {
            if (null != _dataRows)
            {
                ((System.Collections.IList)_dataRows).Clear();
            }
        }

        /// <summary>
        /// Sort data rows
        /// </summary>
        public virtual void SortRows()
        {
            // Row order changes only here or when the sort settings change, never on AddRow.
            _dataRows.Sort();
        }
    }

    [DefaultMemberAttribute("Item")]
    public partial class SortableLengthArticles : BindingList<HN_PartList_LengthArticlePart>
                                , BRANEREN_PL_SortableBindingList
    {
        #region BindingList customizing

        /// <summary>
        /// Set by ApplySortCore or SetSortablePropertyName; while it is null, Sort leaves the rows
        /// in insertion order.
        /// </summary>
        private PropertyDescriptor _sortProperty;
        /// <summary>
        /// Starts at Ascending, the enum's zero value, until a direction is set.
        /// </summary>
        private ListSortDirection _sortDirection;
        /// <summary>
        /// Reported to bound controls through IsSortedCore; Sort sets it to true whenever a sort
        /// property exists.
        /// </summary>
        private bool _isSorted;
        /// <summary>
        /// Raised from RemoveItem with the item about to be removed, while it is still in the list.
        /// </summary>
        public virtual event RemoveEvent beforeRemoveEvent;

        /// <summary>
        /// Get column property used to sort rows
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                            return _sortProperty;
            }
        }

        /// <summary>
        /// Get current sort direction
        /// </summary>
        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                            return _sortDirection;
            }
        }

        /// <summary>
        /// Returning true tells bound controls such as the DataGridView that they may sort through
        /// ApplySortCore, for example when a column header is clicked.
        /// </summary>
        protected override bool SupportsSortingCore
        {
            get
            {
                            return true;
            }
        }

        protected override bool IsSortedCore
        {
            get
            {
                            return _isSorted;
            }
        }

        /// <summary>
        /// Reached through IBindingList.ApplySort. It stores the property and direction, reorders
        /// the inner list, then raises a Reset so bound controls redraw, because reordering the
        /// inner list raises no change event of its own.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            _sortProperty = prop;
            _sortDirection = direction;

            this.Sort();
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }


        /// <summary>
        /// Extended remove event.
        /// triggers event "beforerremove" and deletes row
        /// </summary>
        /// <param name="index"></param>
        protected override void RemoveItem(int index)
        {
            // Reading the item first also throws ArgumentOutOfRangeException for a bad index
            // before any handler runs.
            object data = this.Items[index];

            RemoveEvent handler = this.beforeRemoveEvent;
            // Handlers see the row before base.RemoveItem takes it out; an exception thrown by a
            // handler stops the removal.
            if (handler != null)
            { handler(data); }

            base.RemoveItem(index);
        }


        #endregion

        #region public methods

        /// <summary>
        /// Sorts Items directly, bypassing BindingList notifications, so callers other than
        /// ApplySortCore get no ListChanged event. For example, a property name with Descending is
        /// passed to LengthArticleComparer, and List&lt;T&gt;.Sort reorders the rows in place.
        /// </summary>
        public virtual void Sort()
        {
            // Get list to sort          
            if (null == _sortProperty)
            {
                _isSorted = false;
            }
            else
            {
                // The cast requires Items to be a List<HN_PartList_LengthArticlePart>, which is
                // the list BindingList creates with its parameterless constructor; any other inner
                // list throws InvalidCastException.
                List<HN_PartList_LengthArticlePart> li = (List<HN_PartList_LengthArticlePart>)this.Items;
                if (li != null)
                {
                    LengthArticleComparer sorter = new LengthArticleComparer(_sortProperty.Name, _sortDirection);
                    li.Sort(sorter);

                    _isSorted = true;
                }
                else
                {
                    _isSorted = false;
                }
                _isSorted = true;
            }
        }

        /// <summary>
        /// Sets column property
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void SetSortablePropertyName(String propertyName)
        {
            // Looks up the descriptor for the name and re-sorts at once, without raising
            // ListChanged; the direction stays as it was.
            _sortProperty = this.GetSortPropertyByName(propertyName);
            Sort();
        }

        /// <summary>
        /// Gets the property name which is used to sort rows.
        /// </summary>
        /// <returns></returns>
        public virtual String GetSortablePropertyName()
        {
            // An empty string means no sort property is set.
            if (_sortProperty == null)
            {
                return "";
            }

            return _sortProperty.Name;
        }

        /// <summary>
        /// Checks if the sort direction is "Asc".
        /// </summary>
        /// <returns></returns>
        public virtual bool IsSortInAscendingDirection()
        {
            return _sortDirection == ListSortDirection.Ascending ? true : false;
        }


        #endregion
    }

    [DefaultMemberAttribute("Item")]
    public partial class SortablePieceArticles : BindingList<HN_PartList_PieceArticlePart>
                                , BRANEREN_PL_SortableBindingList
    {
        #region BindingList customizing

        /// <summary>
        /// Same sort state as SortableLengthArticles, here for HN_PartList_PieceArticlePart rows
        /// compared by PieceArticleComparer.
        /// </summary>
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;
        private bool _isSorted;
        /// <summary>
        /// Receives the piece part just before it is removed.
        /// </summary>
        public virtual event RemoveEvent beforeRemoveEvent;

        /// <summary>
        /// Get column property used to sort rows
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                            return _sortProperty;
            }
        }

        /// <summary>
        /// Get current sort direction
        /// </summary>
        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                            return _sortDirection;
            }
        }

        protected override bool SupportsSortingCore
        {
            get
            {
                            return true;
            }
        }

        protected override bool IsSortedCore
        {
            get
            {
                            return _isSorted;
            }
        }

        /// <summary>
        /// Stores the property and direction chosen by the bound control, sorts, and raises a Reset
        /// so the grid redraws the reordered rows.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            _sortProperty = prop;
            _sortDirection = direction;

            this.Sort();
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }


        /// <summary>
        /// Extended remove event.
        /// triggers event "beforerremove" and deletes row
        /// </summary>
        /// <param name="index"></param>
        protected override void RemoveItem(int index)
        {
            // A bad index throws here, before beforeRemoveEvent is raised.
            object data = this.Items[index];

            RemoveEvent handler = this.beforeRemoveEvent;
            if (handler != null)
            { handler(data); }

            base.RemoveItem(index);
        }

        #endregion

        #region public methods

        /// <summary>
        /// With no sort property the order is untouched and IsSortedCore reports false; otherwise
        /// the inner list is reordered in place.
        /// </summary>
        public virtual void Sort()
        {
            // Get list to sort          
            if (null == _sortProperty)
            {
                _isSorted = false;
            }
            else
            {
                // The cast only works while Items is the List<T> that BindingList creates by
                // default.
                System.Collections.Generic.List<HN_PartList_PieceArticlePart> li = (System.Collections.Generic.List<HN_PartList_PieceArticlePart>)this.Items;
                if (li != null)
                {
                    PieceArticleComparer sorter = new PieceArticleComparer(_sortProperty.Name, _sortDirection);
                    li.Sort(sorter);

                    _isSorted = true;
                }
                else
                {
                    _isSorted = false;
                }
                _isSorted = true;
            }
        }

        /// <summary>
        /// Sets column property
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void SetSortablePropertyName(String propertyName)
        {
            // Takes effect on the current rows at once; the table constructors also call it on an
            // empty list.
            _sortProperty = this.GetSortPropertyByName(propertyName);
            Sort();
        }

        /// <summary>
        /// Gets the property name which is used to sort rows.
        /// </summary>
        /// <returns></returns>
        public virtual String GetSortablePropertyName()
        {
            // An empty string means no sort property has been set.
            if (_sortProperty == null)
            {
                return "";
            }

            return _sortProperty.Name;
        }

        /// <summary>
        /// Checks if the sort direction is "Asc".
        /// </summary>
        /// <returns></returns>
        public virtual bool IsSortInAscendingDirection()
        {
            return _sortDirection == ListSortDirection.Ascending ? true : false;
        }


        #endregion
    }
}
