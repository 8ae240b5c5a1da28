/*
 * A user control that edits a list of surcharge levels in a three-column grid. The first column is
 * a read-only "<=" marker, the second an editable level and the third an editable value. BindData
 * builds a sortable binding list from the caller's list and binds the grid to it, so it must run
 * before the context menu, ClearLevels or row edits touch that binding list. Level edits re-sort
 * the grid in ascending order, and numbers are parsed and shown with a dot decimal separator in
 * any culture. ValidateMaxLevel checks the levels against a threshold set earlier by
 * SetMaxLevelWhichMustBeAchieved.
 */
using MelneRen;
using DevComponents.DotNetBar.Controls;
using HDialogs.Utils;
using HDialogsDataModels;
using Presentation.Winforms.Translation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace HDialogs.CommonControls
{
    public class Dlg_WU_SurchargeLevel : UserControl
    {

        /// <summary>
        /// Rows shown by the grid; null until BindData runs, which ValidateMaxLevel and RowsAdded
        /// check for.
        /// </summary>
        private SortableBindingList<HN_SurchargeLevel> _bindingList;
        /// <summary>
        /// The list handed to BindData, kept so ClearLevels can empty it as well.
        /// </summary>
        private List<HN_SurchargeLevel> _surcharges;
        private H_Translate _translate;
        /// <summary>
        /// Threshold for ValidateMaxLevel; it stays 0 until SetMaxLevelWhichMustBeAchieved is
        /// called.
        /// </summary>
        private double _maxLevelToAchieve;
        private string _messageIfMAxLevelNotAchieved;
        private IContainer components;
        private CcsDataGridView dgvSurchargeLevels;
        private ContextMenuStrip cmManageRow;
        private DataGridViewTextBoxColumn columnHeader;
        private DataGridViewTextBoxColumn columnLevel;
        private DataGridViewTextBoxColumn columnValue;
        private static Color _headerColor = Color.FromArgb(204, 204, 204);
        /// <summary>
        /// Row index of the last cell mouse-down, used by Delete Line; -1 means no row is chosen,
        /// which is also what a column-header click reports.
        /// </summary>
        private int activeRowIndex = -1;

        public Dlg_WU_SurchargeLevel()
        {
            InitializeComponent();

            string captAppendLine = "Append Line";
            string captDeleteLine = "Delete Line";
            // In the designer no translation is loaded, so the English captions stay as they are.
            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
            {
                _translate = new H_Translate("SURCHLEVEL");
                captAppendLine = _translate.Get(2, captAppendLine);
                captDeleteLine = _translate.Get(3, captDeleteLine);
            }

            // The designer columns already map to Level and Value through DataPropertyName, so
            // auto-generation would only add duplicate columns.
            dgvSurchargeLevels.AutoGenerateColumns = false;
            this.columnHeader.ValueType = typeof(string);
            this.columnLevel.ValueType = typeof(double);
            this.columnLevel.DefaultCellStyle.Format = "N2";
            this.columnLevel.DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture.NumberFormat; ;
            this.columnValue.ValueType = typeof(double);
            this.columnValue.DefaultCellStyle.Format = "N2";
            this.columnValue.DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture.NumberFormat;

            // The menu is built here so that its captions can be the translated ones.
            cmManageRow.Items.Clear();
            var toolStripItem = cmManageRow.Items.Add(captAppendLine);
            toolStripItem.Click += appendLine_Click;

            toolStripItem = cmManageRow.Items.Add(captDeleteLine);
            toolStripItem.Click += deleteLine_Click;
        }

        private void appendLine_Click(object sender, EventArgs e)
        {
            // RowsAdded then fills the new row's marker cell.
            _bindingList.Add(new HN_SurchargeLevel());
        }

        private void deleteLine_Click(object sender, EventArgs e)
        {
            if (activeRowIndex == -1) { return; }
            _bindingList.RemoveAt(activeRowIndex);
            // Reset so that a second Delete Line without a fresh click does not remove whichever
            // row has moved into that index.
            activeRowIndex = -1;
        }

        public void ClearLevels()
        {
            _surcharges.Clear();
            _bindingList.Clear();
        }

        public void BindData(string column1, string column2, List<HN_SurchargeLevel> surcharges)
        {
            _surcharges = surcharges;
            _bindingList = new SortableBindingList<HN_SurchargeLevel>(surcharges);
            dgvSurchargeLevels.DataSource = _bindingList;
            // Column 1 is the level column, so rows start sorted by level, lowest first.
            dgvSurchargeLevels.Sort(dgvSurchargeLevels.Columns[1], ListSortDirection.Ascending);
            dgvSurchargeLevels.Columns[1].HeaderText = column1;
            dgvSurchargeLevels.Columns[2].HeaderText = column2;
        }

        private void dgvSurchargeLevels_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click raises this before the context menu opens, so Delete Line acts on the
            // row that was clicked.
            activeRowIndex = e.RowIndex;
        }

        private void dgvSurchargeLevels_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvSurchargeLevels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) { return; }
            if (e.ColumnIndex == 1)
            {
                // The sort is queued with BeginInvoke, so it runs after this value-change handling
                // returns rather than inside it.
                dgvSurchargeLevels.BeginInvoke((MethodInvoker)(() => dgvSurchargeLevels.Sort(dgvSurchargeLevels.Columns[1], ListSortDirection.Ascending)));
            }
        }

        private void dgvSurchargeLevels_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(_translate.Get(1, "Invalid input."));
            // Cancelling keeps the grid from raising the conversion error, so the user can correct
            // the cell.
            e.Cancel = true;
        }

        public void SetMaxLevelWhichMustBeAchieved(double maxLevel, string messageIfNotAchieved)
        {
            _maxLevelToAchieve = maxLevel;
            _messageIfMAxLevelNotAchieved = messageIfNotAchieved;
        }

        public bool ValidateMaxLevel()
        {
            if (_bindingList == null) { return true; }
            if (_bindingList.Count == 0) { return true; }

            // Example: with a threshold of 100 and levels 20, 50 and 80, the maximum is 80, so the
            // message is shown and false is returned.
            var maxLevel = _bindingList.Max(x => x.Level);
            if (maxLevel < _maxLevelToAchieve)
            {
                MessageBox.Show(_messageIfMAxLevelNotAchieved);
                return false;
            }
            return true;
        }

        private void dgvSurchargeLevels_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var dgv = (DataGridView)sender;
            if (dgv.SelectedCells.Count < 2) { return; }

            // Dot as decimal separator and no group separator; commas are turned into dots, so
            // "2,75" becomes "2.75" and parses to 2.75.
            CultureInfo localCulture = new CultureInfo("en-US");
            localCulture.NumberFormat.NumberGroupSeparator = "";
            localCulture.NumberFormat.NumberDecimalSeparator = ".";
            var val = e.FormattedValue.ToString().Replace(',', '.');

            if (e.ColumnIndex == 1)
            {
                double entry;
                var success = double.TryParse(val, NumberStyles.Float, localCulture.NumberFormat, out entry);

                // Each other row's level is compared with the parsed entry, and empty cells, such
                // as a new row's, are skipped. With levels 10 and 20, typing 20 in a third row is
                // refused.
                for (int i = 0; i < dgvSurchargeLevels.Rows.Count; i++)
                {
                    if (i == e.RowIndex) { continue; }
                    if (dgvSurchargeLevels.Rows[i].Cells[1].Value == null) { continue; }
                    double currentLine = (double)dgvSurchargeLevels.Rows[i].Cells[1].Value;
                    if (currentLine == entry)
                    {
                        MessageBox.Show(_translate.Get(0, "The value exists already."));
                        e.Cancel = true;
                        return;
                    }
                }
            }

            if (e.ColumnIndex == 2)
            {
                double entry;
                var success = double.TryParse(val, NumberStyles.Float, localCulture.NumberFormat, out entry);
                // Values below zero are refused; for example "-1,5" parses to -1.5 and the edit is
                // cancelled.
                if (entry < 0)
                {
                    MessageBox.Show(_translate.Get(1, "Invalid input."));
                    e.Cancel = true;
                }
            }
        }

        private void dgvSurchargeLevels_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (_bindingList == null) { return; }
            // Every row from the first added one to the end gets the "<=" marker and the grey
            // background.
            for (int i = e.RowIndex; i < dgvSurchargeLevels.RowCount; i++)
            {
                var cell = dgvSurchargeLevels.Rows[i].Cells[0];
                cell.Value = "<=";
                cell.Style.BackColor = _headerColor;
            }
        }

        private void dgvSurchargeLevels_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Only the level and value columns are typed as double, so only they get this parsing.
            if (e.DesiredType != typeof(double)) { return; }

            CultureInfo localCulture = new CultureInfo("en-US");
            localCulture.NumberFormat.NumberGroupSeparator = "";
            localCulture.NumberFormat.NumberDecimalSeparator = ".";
            var val = e.Value.ToString().Replace(',', '.');
            double result;
            var success = double.TryParse(val, NumberStyles.Float, localCulture.NumberFormat, out result);
            // If parsing fails, ParsingApplied stays false and the grid applies its own parsing to
            // the raw text.
            if (success)
            {
                e.ParsingApplied = true;
                e.Value = result;
            }
        }

        private void dgvSurchargeLevels_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null) { return; }
            if (e.Value.GetType() != typeof(double)) { return; }

            // Example: 2.5 is shown as "2.50" and 1234.5 as "1234.50", with no group separator.
            e.Value = ((double)e.Value).ToString("0.00", CultureInfo.InvariantCulture);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container owns the context menu.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its three columns and the context menu, and wires every grid handler
        /// above; the column order here fixes the indices 0, 1 and 2 used throughout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this.dgvSurchargeLevels = new CcsDataGridView();
            this.columnHeader = new DataGridViewTextBoxColumn();
            this.columnLevel = new DataGridViewTextBoxColumn();
            this.columnValue = new DataGridViewTextBoxColumn();
            this.cmManageRow = new ContextMenuStrip(this.components);
            ((ISupportInitialize)this.dgvSurchargeLevels).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSurchargeLevels
            // 
            this.dgvSurchargeLevels.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.FromArgb(235, 235, 235);
            alternatingRowsStyle.ForeColor = SystemColors.ControlText;
            alternatingRowsStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            alternatingRowsStyle.SelectionForeColor = SystemColors.ControlText;
            this.dgvSurchargeLevels.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvSurchargeLevels.BackgroundColor = Color.FromArgb(251, 252, 248);
            this.dgvSurchargeLevels.BorderStyle = BorderStyle.None;
            this.dgvSurchargeLevels.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvSurchargeLevels.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(251, 252, 248);
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            columnHeadersStyle.SelectionForeColor = SystemColors.ControlText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSurchargeLevels.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvSurchargeLevels.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSurchargeLevels.Columns.AddRange(new DataGridViewColumn[] {
            this.columnHeader,
            this.columnLevel,
            this.columnValue});
            this.dgvSurchargeLevels.ContextMenuStrip = this.cmManageRow;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = Color.FromArgb(251, 252, 248);
            defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            defaultStyle.SelectionForeColor = SystemColors.ControlText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dgvSurchargeLevels.DefaultCellStyle = defaultStyle;
            this.dgvSurchargeLevels.Dock = DockStyle.Fill;
            this.dgvSurchargeLevels.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvSurchargeLevels.GridColor = Color.FromArgb(208, 215, 229);
            ((DataGridViewX)this.dgvSurchargeLevels).HighlightSelectedColumnHeaders = false;
            this.dgvSurchargeLevels.Location = new Point(5, 5);
            this.dgvSurchargeLevels.Margin = new Padding(5);
            this.dgvSurchargeLevels.MinimumSize = new Size(100, 60);
            this.dgvSurchargeLevels.MultiSelect = false;
            this.dgvSurchargeLevels.Name = "dgvSurchargeLevels";
            ((DataGridViewX)this.dgvSurchargeLevels).PaintEnhancedSelection = false;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(251, 252, 248);
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            rowHeadersStyle.SelectionForeColor = SystemColors.ControlText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSurchargeLevels.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvSurchargeLevels.RowHeadersVisible = false;
            this.dgvSurchargeLevels.RowHeadersWidth = 20;
            this.dgvSurchargeLevels.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSurchargeLevels.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSurchargeLevels.ShowCellErrors = false;
            this.dgvSurchargeLevels.ShowEditingIcon = false;
            this.dgvSurchargeLevels.ShowRowErrors = false;
            this.dgvSurchargeLevels.Size = new Size(286, 144);
            this.dgvSurchargeLevels.TabIndex = 0;
            this.dgvSurchargeLevels.CellEndEdit += new DataGridViewCellEventHandler(this.dgvSurchargeLevels_CellEndEdit);
            this.dgvSurchargeLevels.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvSurchargeLevels_CellFormatting);
            this.dgvSurchargeLevels.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvSurchargeLevels_CellMouseDown);
            this.dgvSurchargeLevels.CellParsing += new DataGridViewCellParsingEventHandler(this.dgvSurchargeLevels_CellParsing);
            this.dgvSurchargeLevels.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvSurchargeLevels_CellValidating);
            this.dgvSurchargeLevels.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSurchargeLevels_CellValueChanged);
            this.dgvSurchargeLevels.DataError += new DataGridViewDataErrorEventHandler(this.dgvSurchargeLevels_DataError);
            this.dgvSurchargeLevels.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvSurchargeLevels_RowsAdded);
            // 
            // columnHeader
            // 
            this.columnHeader.HeaderText = "";
            this.columnHeader.Name = "columnHeader";
            this.columnHeader.ReadOnly = true;
            this.columnHeader.Resizable = DataGridViewTriState.False;
            this.columnHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.columnHeader.Width = 25;
            // 
            // columnLevel
            // 
            this.columnLevel.DataPropertyName = "Level";
            this.columnLevel.HeaderText = "Level";
            this.columnLevel.Name = "columnLevel";
            this.columnLevel.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // columnValue
            // 
            this.columnValue.DataPropertyName = "Value";
            this.columnValue.HeaderText = "Value";
            this.columnValue.Name = "columnValue";
            this.columnValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // cmManageRow
            // 
            this.cmManageRow.Name = "cmManageRow";
            this.cmManageRow.Size = new Size(61, 4);
            // 
            // Dlg_WU_SurchargeLevel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.dgvSurchargeLevels);
            this.MinimumSize = new Size(0, 120);
            this.Name = "Dlg_WU_SurchargeLevel";
            this.Padding = new Padding(5);
            this.Size = new Size(296, 154);
            ((ISupportInitialize)this.dgvSurchargeLevels).EndInit();
            this.ResumeLayout(false);
        }
    }
}
