/*
 * Hosts a two-tab panel: the wind tab holds a DLG_ManualSettings control made at construction, and
 * the snow tab holds a grid of named rows with internal and external pressure. The grid is bound
 * to table "TableManual" in dataSetManual, so edits land in DataRows. After each cell edit,
 * CalculateTotal reads both pressures from every live row, turns them into numbers with
 * PrepareToParse and writes back their difference. Translate relabels headers, tabs and
 * explanation labels through the shared HN_Translator, then passes the call on to the wind tab's
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using HColorSetting;
namespace WindLoad
{
    public class DLG_ManualWindAndSnowSettings : UserControl
    {
        private bool _initialized;
        /// <summary>
        /// Set only by the translator-taking constructor; Translate does nothing while it is null.
        /// </summary>
        private HN_Translator _translator;
        /// <summary>
        /// Caption of the box that ccsDataGridViewManual_DataError shows; Translate fills it from
        /// the translator.
        /// </summary>
        private string m_variable_error_msg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Body text of that same error box, also filled by Translate.
        /// </summary>
        private string m_variable_numeric_error_msg;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tbWind;
        private System.Windows.Forms.TabPage tbSnow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox ccsGroupBoxVManual;
        private System.Data.DataSet dataSetManual;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumnName;
        private System.Windows.Forms.DataGridView ccsDataGridViewManual;
        private System.Data.DataColumn dataColumnInternalPressure;
        private System.Data.DataColumn dataColumnExternalPressure;
        private System.Data.DataColumn dataColumnTotalPressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalPressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalPressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalPressure;
        private System.Windows.Forms.GroupBox ccsGroupBoxLoadExplanation;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelInternalPressure;
        private System.Windows.Forms.Label labelExternalPressurePressure;
        private System.Windows.Forms.Label labelTotalWindLoadPressure;
        private System.Windows.Forms.Label labelInternalPressure1;
        private System.Windows.Forms.Label labelNegativePressure2;
        private System.Windows.Forms.Label labelPositivePressure1;
        private System.Windows.Forms.Label labelNegativePressure1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The wind tab's content, built by the translator-taking constructor; Translate calls its
        /// Translate after relabelling this control.
        /// </summary>
        private DLG_ManualSettings windSettings;
        private System.ComponentModel.Container components;

        public DLG_ManualWindAndSnowSettings()
        {
            _initialized = false;
        }

        /// <summary>
        /// InitializeComponent has to run first, because it creates tbWind, which then receives the
        /// new DLG_ManualSettings.
        /// </summary>
        public DLG_ManualWindAndSnowSettings(HN_Translator Translator)
        {
            InitializeComponent();
            _initialized = true;
            _translator = Translator;
            DLG_ManualSettings windSettings = new DLG_ManualSettings(Translator);
            this.windSettings = windSettings;
            this.tbWind.Controls.Add(windSettings);
        }

        /// <summary>
        /// Each lookup passes the current text or a default as its fallback, so an unknown key
        /// keeps the old label. The pressure headers get " [kN/m²]" added after lookup, so the unit
        /// is never part of a translation.
        /// </summary>
        public void Translate()
        {
            HN_Translator translator = _translator;
            if (translator != null)
            {
                m_variable_error_msg = translator.GetTranslation("VariableErrorMsg", m_variable_error_msg);
                m_variable_numeric_error_msg = _translator.GetTranslation("VariableErrorMsgManual", m_variable_error_msg);
                columnNameDataGridViewTextBoxColumn1.HeaderText = _translator.GetTranslation("ManualSettingsDescription", columnNameDataGridViewTextBoxColumn1.HeaderText);
                InternalPressure.HeaderText = _translator.GetTranslation("InternalPressure", "_Internal Pressure") + " [kN/m²]";
                ExternalPressure.HeaderText = _translator.GetTranslation("ExternalPressure", "_External Pressure") + " [kN/m²]";
                TotalPressure.HeaderText = _translator.GetTranslation("TotalPressure", "_Total Pressure") + " [kN/m²]";
                ccsGroupBoxVManual.Text = _translator.GetTranslation("ccsGroupBoxV2ManualSettings", ccsGroupBoxVManual.Text);
                ccsGroupBoxLoadExplanation.Text = _translator.GetTranslation("ccsGroupBoxLoadExplanation", ccsGroupBoxLoadExplanation.Text);
                labelNegativePressure1.Text = _translator.GetTranslation("labelNegativePressure1", labelNegativePressure1.Text);
                labelPositivePressure1.Text = _translator.GetTranslation("labelPositivePressure1", labelPositivePressure1.Text);
                labelNegativePressure2.Text = _translator.GetTranslation("labelNegativePressure2", labelNegativePressure2.Text);
                labelInternalPressure1.Text = _translator.GetTranslation("labelInternalPressure1", labelInternalPressure1.Text);
                labelTotalWindLoadPressure.Text = _translator.GetTranslation("labelTotalWindLoadPressure", labelTotalWindLoadPressure.Text);
                labelExternalPressurePressure.Text = _translator.GetTranslation("labelExternalPressurePressure", labelExternalPressurePressure.Text);
                labelNegativePressure1.Text = _translator.GetTranslation("labelNegativePressure1", labelNegativePressure1.Text);
                labelInternalPressure.Text = _translator.GetTranslation("labelInternalPressure", labelInternalPressure.Text);
                labelTotal.Text = _translator.GetTranslation("labelTotal", labelTotal.Text);
                tbWind.Text = _translator.GetTranslation("manualTabWind", tbWind.Text);
                tbSnow.Text = _translator.GetTranslation("manualTabSnow", tbSnow.Text);
                windSettings.Translate();
            }
        }

        /// <summary>
        /// Deleted rows are skipped because reading their field values throws. When a pressure does
        /// not parse, TryParse leaves it at 0, so a blank cell counts as zero. The total is
        /// external minus internal. Adding 1e-7 before rounding to 6 places removes float noise:
        /// with external 0.3 and internal 0.1 the raw difference is 0.19999999999999998, which
        /// becomes 0.2000001 and then rounds to 0.2.
        /// </summary>
        private void CalculateTotal()
        {
            for (int i = 0; i < dataSetManual.Tables["TableManual"].Rows.Count; ++i)
                if (dataSetManual.Tables["TableManual"].Rows[i].RowState != DataRowState.Deleted)
                {
                    double totalPress;
                    double internalPress = 0;
                    double externalPress = 0;
                    DataRow row = dataSetManual.Tables["TableManual"].Rows[i];

                    // Internal pressure
                    string internalPress_Text = row["InternalPressure"].ToString();
                    double.TryParse(PrepareToParse(internalPress_Text), out internalPress);

                    // External pressure
                    string externalPress_Text = row["ExternalPressure"].ToString();
                    double.TryParse(PrepareToParse(externalPress_Text), out externalPress);

                    totalPress = externalPress - internalPress;

                    // Round the number
                    totalPress = Math.Round(totalPress + 1e-7, 6);

                    dataSetManual.Tables["TableManual"].Rows[i]["TotalPressure"] = totalPress;
                }
        }

        /// <summary>
        /// This function scan used symbols to determine which symbol Decimal Separator they define, then find Decimal Separator which is used on PC, and finally replace all
        /// symbols with needed one.
        /// </summary>
        /// <param name="toParse"></param>
        /// <returns></returns>
        private string PrepareToParse(string toParse)
        {
            // Only the first matching symbol is swapped: "." is checked before ",", so in
            // "1.234,5" only the dot is replaced. A string with neither symbol, including "",
            // comes back unchanged.
            string tempDecSeparator = "";

            if (toParse.Contains(".")) { tempDecSeparator = "."; }
            else if (toParse.Contains(",")) { tempDecSeparator = ","; }
            else { return toParse; }

            // double.TryParse without a culture uses the current culture. For example, "1,5"
            // becomes "1.5" when the current separator is ".", so either typed form parses.
            var currentSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            toParse = toParse.Replace(tempDecSeparator, currentSeparator);
            return toParse;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_ManualWindAndSnowSettings));
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle internalPressureCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle externalPressureCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle totalPressureCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbWind = new System.Windows.Forms.TabPage();
            this.tbSnow = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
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
            this.tabControl.SuspendLayout();
            this.tbSnow.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ccsGroupBoxLoadExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ccsGroupBoxVManual.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccsDataGridViewManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbWind);
            this.tabControl.Controls.Add(this.tbSnow);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(657, 540);
            this.tabControl.TabIndex = 0;
            // 
            // tbWind
            // 
            this.tbWind.BackColor = System.Drawing.SystemColors.Window;
            this.tbWind.Location = new System.Drawing.Point(4, 22);
            this.tbWind.Name = "tbWind";
            this.tbWind.Padding = new System.Windows.Forms.Padding(3);
            this.tbWind.Size = new System.Drawing.Size(649, 514);
            this.tbWind.TabIndex = 0;
            this.tbWind.Text = "_Wind Load";
            this.tbWind.UseVisualStyleBackColor = true;
            // 
            // tbSnow
            // 
            this.tbSnow.BackColor = System.Drawing.SystemColors.Window;
            this.tbSnow.Controls.Add(this.tableLayoutPanel1);
            this.tbSnow.Location = new System.Drawing.Point(4, 22);
            this.tbSnow.Name = "tbSnow";
            this.tbSnow.Padding = new System.Windows.Forms.Padding(3);
            this.tbSnow.Size = new System.Drawing.Size(649, 514);
            this.tbSnow.TabIndex = 1;
            this.tbSnow.Text = "_Snow Load";
            this.tbSnow.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ccsGroupBoxLoadExplanation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ccsGroupBoxVManual, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(643, 508);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ccsGroupBoxLoadExplanation
            // 
            this.ccsGroupBoxLoadExplanation.BackColor = System.Drawing.SystemColors.Window;
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelTotal);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelInternalPressure);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelExternalPressurePressure);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelTotalWindLoadPressure);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelInternalPressure1);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelNegativePressure2);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelPositivePressure1);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.labelNegativePressure1);
            this.ccsGroupBoxLoadExplanation.Controls.Add(this.pictureBox1);
            this.ccsGroupBoxLoadExplanation.Location = new System.Drawing.Point(6, 190);
            this.ccsGroupBoxLoadExplanation.Margin = new System.Windows.Forms.Padding(6, 2, 0, 3);
            this.ccsGroupBoxLoadExplanation.Name = "ccsGroupBoxLoadExplanation";
            this.ccsGroupBoxLoadExplanation.Size = new System.Drawing.Size(636, 304);
            this.ccsGroupBoxLoadExplanation.TabIndex = 3;
            this.ccsGroupBoxLoadExplanation.TabStop = false;
            this.ccsGroupBoxLoadExplanation.Text = "__Load explanation";
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelInternalPressure.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelExternalPressurePressure.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelTotalWindLoadPressure.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelInternalPressure1.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelNegativePressure2.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelPositivePressure1.BackColor = System.Drawing.SystemColors.Window;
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
            this.labelNegativePressure1.BackColor = System.Drawing.SystemColors.Window;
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
            // ccsGroupBoxVManual
            // 
            this.ccsGroupBoxVManual.BackColor = System.Drawing.SystemColors.Window;
            this.ccsGroupBoxVManual.Controls.Add(this.tableLayoutPanel2);
            this.ccsGroupBoxVManual.Location = new System.Drawing.Point(6, 0);
            this.ccsGroupBoxVManual.Margin = new System.Windows.Forms.Padding(6, 0, 0, 3);
            this.ccsGroupBoxVManual.Name = "ccsGroupBoxVManual";
            this.ccsGroupBoxVManual.Size = new System.Drawing.Size(636, 185);
            this.ccsGroupBoxVManual.TabIndex = 1;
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
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ccsDataGridViewManual.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.ccsDataGridViewManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ccsDataGridViewManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNameDataGridViewTextBoxColumn1,
            this.InternalPressure,
            this.ExternalPressure,
            this.TotalPressure});
            this.ccsDataGridViewManual.DataMember = "TableManual";
            this.ccsDataGridViewManual.DataSource = this.dataSetManual;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ccsDataGridViewManual.DefaultCellStyle = defaultCellStyle;
            this.ccsDataGridViewManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsDataGridViewManual.GridColor = System.Drawing.SystemColors.WindowText;
            this.ccsDataGridViewManual.Location = new System.Drawing.Point(3, 3);
            this.ccsDataGridViewManual.MinimumSize = new System.Drawing.Size(50, 50);
            this.ccsDataGridViewManual.Name = "ccsDataGridViewManual";
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.SystemColors.Window;
            rowHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ccsDataGridViewManual.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.ccsDataGridViewManual.RowHeadersVisible = false;
            this.ccsDataGridViewManual.RowHeadersWidth = 20;
            this.ccsDataGridViewManual.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ccsDataGridViewManual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ccsDataGridViewManual.Size = new System.Drawing.Size(598, 163);
            this.ccsDataGridViewManual.TabIndex = 16;
            this.ccsDataGridViewManual.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ccsDataGridViewManual_CellEndEdit);
            this.ccsDataGridViewManual.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ccsDataGridViewManual_DataError);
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
            internalPressureCellStyle.Format = "N2";
            internalPressureCellStyle.NullValue = null;
            this.InternalPressure.DefaultCellStyle = internalPressureCellStyle;
            this.InternalPressure.HeaderText = "Int. pressure [kN/m2]";
            this.InternalPressure.Name = "InternalPressure";
            // 
            // ExternalPressure
            // 
            this.ExternalPressure.DataPropertyName = "ExternalPressure";
            externalPressureCellStyle.Format = "N2";
            externalPressureCellStyle.NullValue = null;
            this.ExternalPressure.DefaultCellStyle = externalPressureCellStyle;
            this.ExternalPressure.HeaderText = "Ext. pressure [kN/m2]";
            this.ExternalPressure.Name = "ExternalPressure";
            // 
            // TotalPressure
            // 
            this.TotalPressure.DataPropertyName = "TotalPressure";
            totalPressureCellStyle.Format = "N2";
            totalPressureCellStyle.NullValue = null;
            this.TotalPressure.DefaultCellStyle = totalPressureCellStyle;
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
            // DLG_ManualWindAndSnowSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl);
            this.Name = "DLG_ManualWindAndSnowSettings";
            this.Size = new System.Drawing.Size(657, 540);
            this.tabControl.ResumeLayout(false);
            this.tbSnow.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ccsGroupBoxLoadExplanation.ResumeLayout(false);
            this.ccsGroupBoxLoadExplanation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ccsGroupBoxVManual.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccsDataGridViewManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Recomputes every row, not just the edited one, so all totals match the cells after each
        /// edit.
        /// </summary>
        private void ccsDataGridViewManual_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CalculateTotal();
        }

        /// <summary>
        /// The grid raises this when a cell value cannot be committed; the handler shows the
        /// translated messages and sets nothing on the event arguments.
        /// </summary>
        private void ccsDataGridViewManual_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(m_variable_numeric_error_msg, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The grid's last row is its new-row entry row, because adding rows is not turned off.
            // Moving to its first (description) cell and calling BeginEdit(true) starts a new
            // entry with the cell's text selected.
            ccsDataGridViewManual.CurrentCell = ccsDataGridViewManual.Rows[ccsDataGridViewManual.Rows.Count - 1].Cells[0];
            ccsDataGridViewManual.BeginEdit(true);
        }
    }
}
