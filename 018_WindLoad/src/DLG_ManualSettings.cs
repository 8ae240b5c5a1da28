/*
 * A settings panel with an editable grid bound to an in-memory table, where each row is a
 * description with an internal and an external pressure. The grid's total column is computed as
 * external minus internal pressure. When a cell is committed, CellValidating first rejects text
 * that is not numeric in the two pressure columns. CellEndEdit then recomputes the totals of every
 * row. The constructor keeps the translator but does not apply it, so captions change only once
 * Translate is called. The add button moves the edit cursor to the last grid row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace WindLoad
{
	internal class DLG_ManualSettings : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Panel ccsPanelV21;
        /// <summary>
        /// Title and body of the numeric-input error box; they keep their "__" placeholder text
        /// until Translate replaces them.
        /// </summary>
        private string m_variable_error_msg;
        private string m_variable_numeric_error_msg;
        /// <summary>
        /// May be null, in which case Translate leaves all captions as designed.
        /// </summary>
        private HN_Translator m_pTranslator;
        /// <summary>
        /// Holds the single table "TableManual" that the grid uses as its DataMember;
        /// CalculateTotal reads and writes it by that name.
        /// </summary>
        private System.Data.DataSet dataSetManual;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumnName;
        private System.Data.DataColumn dataColumnInternalPressure;
        private System.Data.DataColumn dataColumnExternalPressure;
        /// <summary>
        /// Filled only by CalculateTotal; the matching grid column is read-only, so users cannot
        /// type into it.
        /// </summary>
        private System.Data.DataColumn dataColumnTotalPressure;
        private System.Windows.Forms.GroupBox ccsGroupBoxLoadExplanation;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelPositivePressure1;
        private System.Windows.Forms.Label labelNegativePressure1;
        private System.Windows.Forms.Label labelTotalWindLoadPressure;
        private System.Windows.Forms.Label labelInternalPressure1;
        private System.Windows.Forms.Label labelNegativePressure2;
        private System.Windows.Forms.Label labelExternalPressurePressure;
        private System.Windows.Forms.Label labelInternalPressure;
        private System.Windows.Forms.GroupBox ccsGroupBoxVManual;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView ccsDataGridViewManual;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalPressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalPressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalPressure;
        private System.ComponentModel.IContainer components;
        #region Class Constructors
		public DLG_ManualSettings(HN_Translator translator)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            
            m_variable_error_msg = "__Variable Error";
            m_variable_numeric_error_msg = "__Enter numeric value";
            m_pTranslator = translator;

            // The handlers are attached after InitializeComponent because the grid only exists once
            // that method has run.
            ccsDataGridViewManual.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewManual_CellValidating);
            // Committing any cell triggers a full recalculation of the totals.
            ccsDataGridViewManual.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccsDataGridViewManual_CellEndEdit);
        }

        public void Translate()
        {
            if (m_pTranslator != null)
            {
                m_variable_error_msg = m_pTranslator.GetTranslation("VariableErrorMsg", m_variable_error_msg);
                m_variable_numeric_error_msg = m_pTranslator.GetTranslation("VariableErrorMsgManual", m_variable_error_msg);
                columnNameDataGridViewTextBoxColumn1.HeaderText = m_pTranslator.GetTranslation("ManualSettingsDescription", this.columnNameDataGridViewTextBoxColumn1.HeaderText);
                
                // The design-time header is not used as a fallback here; the unit suffix is always
                // appended to the translated or default text.
                InternalPressure.HeaderText = m_pTranslator.GetTranslation("InternalPressure", "_Internal Pressure") + " [kN/m²]";
                ExternalPressure.HeaderText = m_pTranslator.GetTranslation("ExternalPressure", "_External Pressure") + " [kN/m²]";
                TotalPressure.HeaderText = m_pTranslator.GetTranslation("TotalPressure", "_Total Pressure") + " [kN/m²]";

                this.ccsGroupBoxVManual.Text = m_pTranslator.GetTranslation("ccsGroupBoxV2ManualSettings", this.ccsGroupBoxVManual.Text);
                this.ccsGroupBoxLoadExplanation.Text = m_pTranslator.GetTranslation("ccsGroupBoxLoadExplanation", this.ccsGroupBoxLoadExplanation.Text);
                this.labelNegativePressure1.Text = m_pTranslator.GetTranslation("labelNegativePressure1", this.labelNegativePressure1.Text);
                this.labelPositivePressure1.Text = m_pTranslator.GetTranslation("labelPositivePressure1", this.labelPositivePressure1.Text);
                this.labelNegativePressure2.Text = m_pTranslator.GetTranslation("labelNegativePressure2", this.labelNegativePressure2.Text);
                this.labelInternalPressure1.Text = m_pTranslator.GetTranslation("labelInternalPressure1", this.labelInternalPressure1.Text);
                this.labelTotalWindLoadPressure.Text = m_pTranslator.GetTranslation("labelTotalWindLoadPressure", this.labelTotalWindLoadPressure.Text);
                this.labelExternalPressurePressure.Text = m_pTranslator.GetTranslation("labelExternalPressurePressure", this.labelExternalPressurePressure.Text);
                this.labelNegativePressure1.Text = m_pTranslator.GetTranslation("labelNegativePressure1", this.labelNegativePressure1.Text);
                this.labelInternalPressure.Text = m_pTranslator.GetTranslation("labelInternalPressure", this.labelInternalPressure.Text);
                this.labelTotal.Text = m_pTranslator.GetTranslation("labelTotal", this.labelTotal.Text);

            }
        }

        #endregion

        /// <summary>
        /// Recomputes every row, not only the edited one, so totals stay consistent after deletions
        /// or bulk changes.
        /// </summary>
        protected void CalculateTotal()
        {
            for (int row = 0; row < dataSetManual.Tables["TableManual"].Rows.Count; row++)
            {
                double total = 0;
                string cellValue;
                double internalPressure = 0;
                double externalPressure = 0;
                DataRow myrow;
                myrow = dataSetManual.Tables["TableManual"].Rows[row];
                // Reading field values of a deleted DataRow throws, so those rows are skipped.
                if (myrow.RowState != DataRowState.Deleted)
                {
                    cellValue = (myrow["InternalPressure"]).ToString();
                    // An empty cell is DBNull, whose ToString is "", so TryParse fails and the
                    // pressure counts as 0.
                    double.TryParse(PrepareToParse(cellValue), out internalPressure);

                    cellValue = myrow["ExternalPressure"].ToString();
                    double.TryParse(PrepareToParse(cellValue), out externalPressure);

                    // w = we - wi, matching the formula shown in the explanation labels; for
                    // example external 0.8 and internal 0.3 give 0.5.
                    total = externalPressure - internalPressure;
                    // The small nudge before rounding to 6 places absorbs binary noise from the
                    // subtraction. For example 0.3 - 0.1 = 0.19999999999999998, which becomes
                    // 0.2000000999… and then rounds to 0.2.
                    total = Math.Round(total + 1e-7, 6);
                    // Writing through the bound table refreshes the read-only total column in the
                    // grid.
                    dataSetManual.Tables["TableManual"].Rows[row]["TotalPressure"] = total;
                }
            }
        }

        /// <summary>
        /// Makes "1.5" and "1,5" parse alike by turning the separator into the current culture's
        /// decimal separator. If both '.' and ',' appear, only the dots are replaced. For example,
        /// under a culture with ',' as separator, "1,234.5" becomes "1,234,5".
        /// </summary>
        protected String PrepareToParse(String input)
        {
            if (input.Contains("."))
            {
                input = input.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            }
            else if (input.Contains(","))
            {
                input = input.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            }

            return input;
        }

        /// <summary>
        /// Column indexes 1 and 2 are the internal and external pressure columns, in the order they
        /// were added to the grid; the description and total columns are not checked.
        /// </summary>
        protected void DataGridViewManual_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // Validate numeric values
            if ((e.ColumnIndex == 1) || (e.ColumnIndex == 2))
            {
                // Empty input is allowed through; CalculateTotal later treats it as zero.
                if ((e.FormattedValue != null) && !(e.FormattedValue.Equals("")))
                {
                    String newNumeric = e.FormattedValue as String;
                    double myvalue = 0;

                    // Uses the same normalisation as CalculateTotal, so any text accepted here is
                    // parsed the same way when totals are computed.
                    if (!double.TryParse(PrepareToParse(newNumeric), out myvalue))
                    {
                        MessageBox.Show(this.m_variable_numeric_error_msg, this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Cancelling keeps the cell in edit mode with the rejected text, so the
                        // value is not committed and CellEndEdit does not run.
                        e.Cancel = true;
                    }
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_ManualSettings));
            this.ccsPanelV21 = new System.Windows.Forms.Panel();
            this.ccsGroupBoxVManual = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.ccsDataGridViewManual = new System.Windows.Forms.DataGridView();
            this.columnNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternalPressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalPressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalPressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetManual = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumnName = new System.Data.DataColumn();
            this.dataColumnInternalPressure = new System.Data.DataColumn();
            this.dataColumnExternalPressure = new System.Data.DataColumn();
            this.dataColumnTotalPressure = new System.Data.DataColumn();
            this.ccsGroupBoxLoadExplanation = new System.Windows.Forms.GroupBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelInternalPressure = new System.Windows.Forms.Label();
            this.labelExternalPressurePressure = new System.Windows.Forms.Label();
            this.labelTotalWindLoadPressure = new System.Windows.Forms.Label();
            this.labelInternalPressure1 = new System.Windows.Forms.Label();
            this.labelNegativePressure2 = new System.Windows.Forms.Label();
            this.labelPositivePressure1 = new System.Windows.Forms.Label();
            this.labelNegativePressure1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ccsPanelV21.SuspendLayout();
            this.ccsGroupBoxVManual.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccsDataGridViewManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.ccsGroupBoxLoadExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsPanelV21
            // 
            this.ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV21.Controls.Add(this.ccsGroupBoxVManual);
            this.ccsPanelV21.Controls.Add(this.ccsGroupBoxLoadExplanation);
            this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsPanelV21.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelV21.Name = "ccsPanelV21";
            this.ccsPanelV21.Size = new System.Drawing.Size(657, 500);
            this.ccsPanelV21.TabIndex = 0;
            // 
            // ccsGroupBoxVManual
            // 
            this.ccsGroupBoxVManual.Controls.Add(this.tableLayoutPanel2);
            this.ccsGroupBoxVManual.Location = new System.Drawing.Point(9, 3);
            this.ccsGroupBoxVManual.Name = "ccsGroupBoxVManual";
            this.ccsGroupBoxVManual.Size = new System.Drawing.Size(636, 185);
            this.ccsGroupBoxVManual.TabIndex = 3;
            this.ccsGroupBoxVManual.TabStop = false;
            this.ccsGroupBoxVManual.Text = "__Manual Settings";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 96F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ccsDataGridViewManual, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(630, 166);
            this.tableLayoutPanel2.TabIndex = 17;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.Location = new System.Drawing.Point(604, 3);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ccsDataGridViewManual
            // 
            this.ccsDataGridViewManual.AllowUserToResizeRows = false;
            this.ccsDataGridViewManual.AutoGenerateColumns = false;
            this.ccsDataGridViewManual.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ccsDataGridViewManual.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ccsDataGridViewManual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ccsDataGridViewManual.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ccsDataGridViewManual.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ccsDataGridViewManual.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ccsDataGridViewManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ccsDataGridViewManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNameDataGridViewTextBoxColumn1,
            this.InternalPressure,
            this.ExternalPressure,
            this.TotalPressure});
            this.ccsDataGridViewManual.DataMember = "TableManual";
            this.ccsDataGridViewManual.DataSource = this.dataSetManual;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ccsDataGridViewManual.DefaultCellStyle = dataGridViewCellStyle3;
            this.ccsDataGridViewManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsDataGridViewManual.GridColor = System.Drawing.SystemColors.WindowText;
            this.ccsDataGridViewManual.Location = new System.Drawing.Point(3, 3);
            this.ccsDataGridViewManual.MinimumSize = new System.Drawing.Size(50, 50);
            this.ccsDataGridViewManual.Name = "ccsDataGridViewManual";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ccsDataGridViewManual.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ccsDataGridViewManual.RowHeadersVisible = false;
            this.ccsDataGridViewManual.RowHeadersWidth = 20;
            this.ccsDataGridViewManual.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ccsDataGridViewManual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ccsDataGridViewManual.Size = new System.Drawing.Size(598, 163);
            this.ccsDataGridViewManual.TabIndex = 16;
            // 
            // columnNameDataGridViewTextBoxColumn1
            // 
            this.columnNameDataGridViewTextBoxColumn1.DataPropertyName = "ColumnName";
            this.columnNameDataGridViewTextBoxColumn1.HeaderText = "Description";
            this.columnNameDataGridViewTextBoxColumn1.MaxInputLength = 20;
            this.columnNameDataGridViewTextBoxColumn1.Name = "columnNameDataGridViewTextBoxColumn1";
            // 
            // InternalPressure
            // 
            this.InternalPressure.DataPropertyName = "InternalPressure";
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.InternalPressure.DefaultCellStyle = dataGridViewCellStyle5;
            this.InternalPressure.HeaderText = "Int. pressure [kN/m2]";
            this.InternalPressure.Name = "InternalPressure";
            // 
            // ExternalPressure
            // 
            this.ExternalPressure.DataPropertyName = "ExternalPressure";
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.ExternalPressure.DefaultCellStyle = dataGridViewCellStyle6;
            this.ExternalPressure.HeaderText = "Ext. pressure [kN/m2]";
            this.ExternalPressure.Name = "ExternalPressure";
            // 
            // TotalPressure
            // 
            this.TotalPressure.DataPropertyName = "TotalPressure";
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.TotalPressure.DefaultCellStyle = dataGridViewCellStyle2;
            this.TotalPressure.HeaderText = "Tot. pressure [kN/m2]";
            this.TotalPressure.Name = "TotalPressure";
            this.TotalPressure.ReadOnly = true;
            // 
            // dataSetManual
            // 
            this.dataSetManual.DataSetName = "NewDataSet";
            this.dataSetManual.Locale = new System.Globalization.CultureInfo("");
            this.dataSetManual.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnName,
            this.dataColumnInternalPressure,
            this.dataColumnExternalPressure,
            this.dataColumnTotalPressure});
            this.dataTable1.Locale = new System.Globalization.CultureInfo("");
            this.dataTable1.TableName = "TableManual";
            // 
            // dataColumnName
            // 
            this.dataColumnName.Caption = "__Name";
            this.dataColumnName.ColumnName = "ColumnName";
            // 
            // dataColumnInternalPressure
            // 
            this.dataColumnInternalPressure.ColumnName = "InternalPressure";
            // 
            // dataColumnExternalPressure
            // 
            this.dataColumnExternalPressure.ColumnName = "ExternalPressure";
            // 
            // dataColumnTotalPressure
            // 
            this.dataColumnTotalPressure.ColumnName = "TotalPressure";
            // 
            // ccsGroupBoxLoadExplanation
            // 
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelTotal);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelInternalPressure);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelExternalPressurePressure);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelTotalWindLoadPressure);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelInternalPressure1);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelNegativePressure2);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelPositivePressure1);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelNegativePressure1);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.pictureBox1);
            this.ccsGroupBoxLoadExplanation.Location = new System.Drawing.Point(9, 193);
            this.ccsGroupBoxLoadExplanation.Name = "ccsGroupBoxLoadExplanation";
            this.ccsGroupBoxLoadExplanation.Size = new System.Drawing.Size(637, 304);
            this.ccsGroupBoxLoadExplanation.TabIndex = 2;
            this.ccsGroupBoxLoadExplanation.TabStop = false;
            this.ccsGroupBoxLoadExplanation.Text = "__Load explanation";
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.BackColor = System.Drawing.Color.White;
            this.labelTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTotal.ForeColor = System.Drawing.Color.Black;
            this.labelTotal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTotal.Location = new System.Drawing.Point(186, 15);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelTotal.Size = new System.Drawing.Size(220, 18);
            this.labelTotal.TabIndex = 3;
            this.labelTotal.Text = "__Total wind load pressure w = we - wi";
            // 
            // labelInternalPressure
            // 
            this.labelInternalPressure.AutoSize = true;
            this.labelInternalPressure.BackColor = System.Drawing.Color.White;
            this.labelInternalPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelInternalPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInternalPressure.ForeColor = System.Drawing.Color.Black;
            this.labelInternalPressure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInternalPressure.Location = new System.Drawing.Point(420, 145);
            this.labelInternalPressure.Name = "labelInternalPressure";
            this.labelInternalPressure.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelInternalPressure.Size = new System.Drawing.Size(116, 18);
            this.labelInternalPressure.TabIndex = 10;
            this.labelInternalPressure.Text = "__Internal Pressure";
            // 
            // labelExternalPressurePressure
            // 
            this.labelExternalPressurePressure.AutoSize = true;
            this.labelExternalPressurePressure.BackColor = System.Drawing.Color.White;
            this.labelExternalPressurePressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExternalPressurePressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelExternalPressurePressure.ForeColor = System.Drawing.Color.Black;
            this.labelExternalPressurePressure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelExternalPressurePressure.Location = new System.Drawing.Point(101, 145);
            this.labelExternalPressurePressure.Name = "labelExternalPressurePressure";
            this.labelExternalPressurePressure.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelExternalPressurePressure.Size = new System.Drawing.Size(120, 18);
            this.labelExternalPressurePressure.TabIndex = 9;
            this.labelExternalPressurePressure.Text = "__External Pressure";
            // 
            // labelTotalWindLoadPressure
            // 
            this.labelTotalWindLoadPressure.AutoSize = true;
            this.labelTotalWindLoadPressure.BackColor = System.Drawing.Color.White;
            this.labelTotalWindLoadPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTotalWindLoadPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTotalWindLoadPressure.ForeColor = System.Drawing.Color.Black;
            this.labelTotalWindLoadPressure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTotalWindLoadPressure.Location = new System.Drawing.Point(186, 270);
            this.labelTotalWindLoadPressure.Name = "labelTotalWindLoadPressure";
            this.labelTotalWindLoadPressure.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelTotalWindLoadPressure.Size = new System.Drawing.Size(220, 18);
            this.labelTotalWindLoadPressure.TabIndex = 8;
            this.labelTotalWindLoadPressure.Text = "__Total wind load pressure w = we - wi";
            // 
            // labelInternalPressure1
            // 
            this.labelInternalPressure1.AutoSize = true;
            this.labelInternalPressure1.BackColor = System.Drawing.Color.White;
            this.labelInternalPressure1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelInternalPressure1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInternalPressure1.ForeColor = System.Drawing.Color.Black;
            this.labelInternalPressure1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInternalPressure1.Location = new System.Drawing.Point(335, 220);
            this.labelInternalPressure1.Name = "labelInternalPressure1";
            this.labelInternalPressure1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelInternalPressure1.Size = new System.Drawing.Size(149, 18);
            this.labelInternalPressure1.TabIndex = 7;
            this.labelInternalPressure1.Text = "__Internal Pressure wi (+)";
            // 
            // labelNegativePressure2
            // 
            this.labelNegativePressure2.AutoSize = true;
            this.labelNegativePressure2.BackColor = System.Drawing.Color.White;
            this.labelNegativePressure2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelNegativePressure2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNegativePressure2.ForeColor = System.Drawing.Color.Black;
            this.labelNegativePressure2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNegativePressure2.Location = new System.Drawing.Point(101, 220);
            this.labelNegativePressure2.Name = "labelNegativePressure2";
            this.labelNegativePressure2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelNegativePressure2.Size = new System.Drawing.Size(157, 18);
            this.labelNegativePressure2.TabIndex = 6;
            this.labelNegativePressure2.Text = "__Negative Pressure we (-)";
            // 
            // labelPositivePressure1
            // 
            this.labelPositivePressure1.AutoSize = true;
            this.labelPositivePressure1.BackColor = System.Drawing.Color.White;
            this.labelPositivePressure1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPositivePressure1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPositivePressure1.ForeColor = System.Drawing.Color.Black;
            this.labelPositivePressure1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPositivePressure1.Location = new System.Drawing.Point(101, 60);
            this.labelPositivePressure1.Name = "labelPositivePressure1";
            this.labelPositivePressure1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelPositivePressure1.Size = new System.Drawing.Size(154, 18);
            this.labelPositivePressure1.TabIndex = 5;
            this.labelPositivePressure1.Text = "__Positive Pressure we (+)";
            // 
            // labelNegativePressure1
            // 
            this.labelNegativePressure1.AutoSize = true;
            this.labelNegativePressure1.BackColor = System.Drawing.Color.White;
            this.labelNegativePressure1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelNegativePressure1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNegativePressure1.ForeColor = System.Drawing.Color.Black;
            this.labelNegativePressure1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNegativePressure1.Location = new System.Drawing.Point(335, 60);
            this.labelNegativePressure1.Name = "labelNegativePressure1";
            this.labelNegativePressure1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelNegativePressure1.Size = new System.Drawing.Size(153, 18);
            this.labelNegativePressure1.TabIndex = 4;
            this.labelNegativePressure1.Text = "__Negative Pressure wi (-)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(89, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(466, 282);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // DLG_ManualSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV21);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "DLG_ManualSettings";
            this.Size = new System.Drawing.Size(657, 500);
            this.ccsPanelV21.ResumeLayout(false);
            this.ccsGroupBoxVManual.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccsDataGridViewManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ccsGroupBoxLoadExplanation.ResumeLayout(false);
            this.ccsGroupBoxLoadExplanation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        #region Events

        private void ccsDataGridViewManual_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CalculateTotal();
        }

        private void ccsDataGridViewManual_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this.m_variable_numeric_error_msg, this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion

        /// <summary>
        /// Uses the last grid row; with the grid's default settings this is the new-row
        /// placeholder, so typing there adds a table row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Fails on a grid with no rows at all, because the index becomes -1.
            this.ccsDataGridViewManual.CurrentCell = this.ccsDataGridViewManual.Rows[this.ccsDataGridViewManual.Rows.Count - 1].Cells[0];
            // Passing true selects the cell's whole content, so typing replaces it.
            this.ccsDataGridViewManual.BeginEdit(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposal always runs, whether or not managed components were released
            // above.
            base.Dispose(disposing);
        }
    }
}
