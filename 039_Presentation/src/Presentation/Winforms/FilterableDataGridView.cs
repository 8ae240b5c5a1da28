/*
 * A read-only grid with single full-row selection that gives its text and check box columns
 * filtering header cells backed by a FilterRepository. When the repository reports a change, its
 * FilterExpression becomes the RowFilter of the bound table's DefaultView. Only DataTable, DataSet
 * and DataView sources are accepted.
 */
using FilterableGridView.Controls;
using FilterableGridView.Filters;
using System;
using System.Data;
using System.Windows.Forms;

namespace Presentation.Winforms
{
    public class FilterableDataGridView : DataGridView
    {
        private FilterRepository filterRepository;

        public FilterableDataGridView()
        {
            MultiSelect = false;
            RowHeadersVisible = false;
            RowTemplate.Resizable = DataGridViewTriState.False;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ReadOnly = true;
            AllowUserToAddRows = false;

            ColumnAdded += OnColumnAdded;
            DataSourceChanged += OnDataSourceChanged;
            filterRepository = new FilterRepository(this);
            filterRepository.FilterChanged += OnFilterChanged;
        }

        private void OnFilterChanged(object source)
        {
            GetDataTable().DefaultView.RowFilter = filterRepository.FilterExpression;
        }

        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            if (DataSource != null && !(DataSource is DataTable) && !(DataSource is DataSet) && !(DataSource is DataView))
                throw new ArgumentException("Only DataTable, DataSet and DataView source is supported in FilterableDataGridView");
        }

        /// <summary>
        /// Resolves the table behind DataSource: a DataView gives its Table and a DataSet gives its
        /// first table. With no source, or a DataSet with no tables, it throws
        /// InvalidOperationException.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable table = null;
            if (DataSource is DataTable)
            {
                table = DataSource as DataTable;
            }
            else if (DataSource is DataView)
            {
                table = (DataSource as DataView).Table;
            }
            else if (DataSource is DataSet && (DataSource as DataSet).Tables.Count > 0)
            {
                table = (DataSource as DataSet).Tables[0];
            }

            if (table == null)
                throw new InvalidOperationException();
            return table;
        }

        private void OnColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // This test must come first, because the type derives from DataGridViewTextBoxColumn
            // and would otherwise get a filter cell in the next branch. Other column types keep
            // their own header cell.
            if (e.Column is DataGridViewTextBoxColumnWithoutFilter)
            {
                e.Column.HeaderCell = new DataGridViewColumnHeaderCell();
            }
            else if (e.Column is DataGridViewTextBoxColumn || e.Column is DataGridViewCheckBoxColumn)
            {
                e.Column.HeaderCell = new HeaderCellWithFilter(filterRepository, e.Column);
            }
        }
    }
}
