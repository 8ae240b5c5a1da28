/*
 * Turns a DataGridView into a borderless checklist with a check column and a read-only text
 * column, bound by name to IsSelected and Item. Row selection is cleared whenever it happens, so
 * rows never show a highlight. Checkbox clicks are committed at once, so the value change raises
 * SelectionsChanged immediately instead of waiting for the cell to lose focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FilterableGridView.Controls.Text
{
    /// <summary>
    /// Signature used by ItemSelector.SelectionsChanged; only the sender is passed.
    /// </summary>
    internal delegate void SelectionsChangedHandler(object sender);

    internal class ItemSelector : DataGridView
    {
        /// <summary>
        /// Raised on any cell value change, including each checkbox toggle once it has been
        /// committed.
        /// </summary>
        public event SelectionsChangedHandler SelectionsChanged;

        public ItemSelector()
        {
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();

            //Setup control
            this.ColumnHeadersVisible = false;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 21;
            this.RowTemplate.Resizable = DataGridViewTriState.False;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.AutoGenerateColumns = false;
            this.Dock = DockStyle.Fill;

            //Border
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.BorderStyle = BorderStyle.None;
            this.BackgroundColor = Color.White;

            // Set columns
            this.Columns.AddRange(checkColumn, textColumn);

            // Setup check box columns
            checkColumn.DataPropertyName = "IsSelected";
            checkColumn.HeaderText = "";
            checkColumn.Width = 20;
            checkColumn.Resizable = DataGridViewTriState.False;

            // Setup text columns
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumn.DataPropertyName = "Item";
            textColumn.HeaderText = "";
            textColumn.ReadOnly = true;
            textColumn.Resizable = DataGridViewTriState.False;

            // Add handlers
            this.SelectionChanged += OnSelectionChanged;
            // CellValueChanged raises SelectionsChanged for the column that actually changes.
            this.CellValueChanged += ItemSelector_CellValueChanged;
            // CellContentClick forces that change to happen at the moment of the click.
            this.CellContentClick += ItemSelector_CellContentClick;
        }

        void ItemSelector_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SelectionsChanged?.Invoke(this);
        }

        void ItemSelector_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commit checkbox clicks
            if (e.ColumnIndex == 0)
            {
                // A checkbox edit stays pending until the cell is left. Committing it here raises
                // CellValueChanged at once.
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // Cancels every selection so rows never stay highlighted; checking boxes does not
            // depend on selection.
            ClearSelection();
        }
    }
}
