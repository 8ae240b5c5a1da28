using System;
using System.Windows.Forms;
using Ccs;

namespace Velranex
{
    partial class Dlg_WF_ExportPermanentData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_ExportPermanentData));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DLG_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BT_SearchFile = new System.Windows.Forms.Button();
            this.PLN_Options = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSaveAsXML = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.ApplyBtn = new System.Windows.Forms.Button();
            this.ExportSelection = new System.Windows.Forms.Button();
            this.ImportSelection = new System.Windows.Forms.Button();
            this.groupPanel1 = new System.Windows.Forms.GroupBox();
            this.lblCheckAll = new System.Windows.Forms.Label();
            this.lblCheckSelection = new System.Windows.Forms.Label();
            this.btnUncheckSelection = new System.Windows.Forms.Button();
            this.btnCheckSelection = new System.Windows.Forms.Button();
            this.labelCounter = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.clearAFBtn = new System.Windows.Forms.Button();
            this.textBoxX1 = new System.Windows.Forms.TextBox();
            this.labelX2 = new System.Windows.Forms.Label();
            this.dataGridViewX1 = new System.Windows.Forms.DataGridView();
            this.Import = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Modification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnFilterData = new System.Windows.Forms.Button();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.labelX1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TBX_FolderFileName = new System.Windows.Forms.TextBox();
            this.CB_PermanentDataType = new MelneRen.CcsComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.PLN_Options.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // DLG_openFileDialog
            // 
            this.DLG_openFileDialog.FileName = "openFileDialog1";
            // 
            // BT_SearchFile
            // 
            this.BT_SearchFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_SearchFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_SearchFile.BackColor = System.Drawing.Color.Transparent;
            this.BT_SearchFile.Image = ((System.Drawing.Image)(resources.GetObject("BT_SearchFile.Image")));
            this.BT_SearchFile.Location = new System.Drawing.Point(941, 22);
            this.BT_SearchFile.Name = "BT_SearchFile";
            this.BT_SearchFile.Size = new System.Drawing.Size(24, 20);
            this.BT_SearchFile.TabIndex = 2;
            this.toolTip1.SetToolTip(this.BT_SearchFile, "__Select file/folder");
            this.BT_SearchFile.UseVisualStyleBackColor = false;
            this.BT_SearchFile.Click += new System.EventHandler(this.BT_SearchFile_Click);
            // 
            // PLN_Options
            // 
            this.PLN_Options.Controls.Add(this.panel1);
            this.PLN_Options.Controls.Add(this.groupPanel1);
            this.PLN_Options.Controls.Add(this.label1);
            this.PLN_Options.Controls.Add(this.label2);
            this.PLN_Options.Controls.Add(this.TBX_FolderFileName);
            this.PLN_Options.Controls.Add(this.CB_PermanentDataType);
            this.PLN_Options.Controls.Add(this.BT_SearchFile);
            this.PLN_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PLN_Options.Location = new System.Drawing.Point(0, 0);
            this.PLN_Options.MinimumSize = new System.Drawing.Size(0, 21);
            this.PLN_Options.Name = "PLN_Options";
            this.PLN_Options.Size = new System.Drawing.Size(984, 589);
            this.PLN_Options.TabIndex = 39;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.btnSaveAsXML);
            this.panel1.Controls.Add(this.CloseBtn);
            this.panel1.Controls.Add(this.ApplyBtn);
            this.panel1.Controls.Add(this.ExportSelection);
            this.panel1.Controls.Add(this.ImportSelection);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 554);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 35);
            this.panel1.TabIndex = 16;
            // 
            // btnSaveAsXML
            // 
            this.btnSaveAsXML.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAsXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAsXML.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveAsXML.Location = new System.Drawing.Point(697, 5);
            this.btnSaveAsXML.Name = "btnSaveAsXML";
            this.btnSaveAsXML.Size = new System.Drawing.Size(105, 23);
            this.btnSaveAsXML.TabIndex = 2;
            this.btnSaveAsXML.Text = "Save as XML";
            this.btnSaveAsXML.UseVisualStyleBackColor = false;
            this.btnSaveAsXML.Click += new System.EventHandler(this.evSaveAsXML);
            // 
            // CloseBtn
            // 
            this.CloseBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.BackColor = System.Drawing.Color.Transparent;
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(898, 5);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = false;
            // 
            // ApplyBtn
            // 
            this.ApplyBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyBtn.BackColor = System.Drawing.Color.Transparent;
            this.ApplyBtn.Location = new System.Drawing.Point(807, 5);
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Size = new System.Drawing.Size(85, 23);
            this.ApplyBtn.TabIndex = 0;
            this.ApplyBtn.Text = "Save to file";
            this.ApplyBtn.UseVisualStyleBackColor = false;
            this.ApplyBtn.Click += new System.EventHandler(this.BT_Apply_Click_1);
            // 
            // ExportSelection
            // 
            this.ExportSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ExportSelection.BackColor = System.Drawing.Color.Transparent;
            this.ExportSelection.Location = new System.Drawing.Point(6, 5);
            this.ExportSelection.Name = "ExportSelection";
            this.ExportSelection.Size = new System.Drawing.Size(100, 23);
            this.ExportSelection.TabIndex = 0;
            this.ExportSelection.Text = "Export Selection";
            this.ExportSelection.UseVisualStyleBackColor = false;
            this.ExportSelection.Click += new System.EventHandler(this.exportSelectionToFile);
            // 
            // ImportSelection
            // 
            this.ImportSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ImportSelection.BackColor = System.Drawing.Color.Transparent;
            this.ImportSelection.Location = new System.Drawing.Point(112, 5);
            this.ImportSelection.Name = "ImportSelection";
            this.ImportSelection.Size = new System.Drawing.Size(100, 23);
            this.ImportSelection.TabIndex = 0;
            this.ImportSelection.Text = "Import Selection";
            this.ImportSelection.UseVisualStyleBackColor = false;
            this.ImportSelection.Click += new System.EventHandler(this.importSelectionFromFile);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.Controls.Add(this.lblCheckAll);
            this.groupPanel1.Controls.Add(this.lblCheckSelection);
            this.groupPanel1.Controls.Add(this.btnUncheckSelection);
            this.groupPanel1.Controls.Add(this.btnCheckSelection);
            this.groupPanel1.Controls.Add(this.labelCounter);
            this.groupPanel1.Controls.Add(this.btnSearch);
            this.groupPanel1.Controls.Add(this.clearAFBtn);
            this.groupPanel1.Controls.Add(this.textBoxX1);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.dataGridViewX1);
            this.groupPanel1.Controls.Add(this.btnUncheckAll);
            this.groupPanel1.Controls.Add(this.btnCheckAll);
            this.groupPanel1.Controls.Add(this.btnFilterData);
            this.groupPanel1.Controls.Add(this.tbFilter);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Location = new System.Drawing.Point(12, 48);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel1.Size = new System.Drawing.Size(953, 488);
            this.groupPanel1.TabIndex = 18;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Select data";
            // 
            // lblCheckAll
            // 
            this.lblCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckAll.AutoSize = true;
            this.lblCheckAll.Location = new System.Drawing.Point(703, 26);
            this.lblCheckAll.Name = "lblCheckAll";
            this.lblCheckAll.Size = new System.Drawing.Size(138, 13);
            this.lblCheckAll.TabIndex = 22;
            this.lblCheckAll.Text = "__Check/Uncheck by filter:";
            // 
            // lblCheckSelection
            // 
            this.lblCheckSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckSelection.AutoSize = true;
            this.lblCheckSelection.Location = new System.Drawing.Point(703, 52);
            this.lblCheckSelection.Name = "lblCheckSelection";
            this.lblCheckSelection.Size = new System.Drawing.Size(161, 13);
            this.lblCheckSelection.TabIndex = 21;
            this.lblCheckSelection.Text = "__Check/Uncheck by selection:";
            // 
            // btnUncheckSelection
            // 
            this.btnUncheckSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUncheckSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUncheckSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnUncheckSelection.Enabled = false;
            this.btnUncheckSelection.Image = ((System.Drawing.Image)(resources.GetObject("btnUncheckSelection.Image")));
            this.btnUncheckSelection.Location = new System.Drawing.Point(924, 48);
            this.btnUncheckSelection.Name = "btnUncheckSelection";
            this.btnUncheckSelection.Size = new System.Drawing.Size(20, 20);
            this.btnUncheckSelection.TabIndex = 20;
            this.toolTip1.SetToolTip(this.btnUncheckSelection, "__Deselect all");
            this.btnUncheckSelection.UseVisualStyleBackColor = false;
            this.btnUncheckSelection.Click += new System.EventHandler(this.btnUncheckSelection_Click);
            // 
            // btnCheckSelection
            // 
            this.btnCheckSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckSelection.Enabled = false;
            this.btnCheckSelection.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckSelection.Image")));
            this.btnCheckSelection.Location = new System.Drawing.Point(898, 48);
            this.btnCheckSelection.Name = "btnCheckSelection";
            this.btnCheckSelection.Size = new System.Drawing.Size(20, 20);
            this.btnCheckSelection.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btnCheckSelection, "__Select all");
            this.btnCheckSelection.UseVisualStyleBackColor = false;
            this.btnCheckSelection.Click += new System.EventHandler(this.btnCheckSelection_Click);
            // 
            // labelCounter
            // 
            this.labelCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounter.Location = new System.Drawing.Point(6, 462);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(186, 23);
            this.labelCounter.TabIndex = 18;
            this.labelCounter.Text = "0 v. 0";
            this.labelCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Location = new System.Drawing.Point(310, 52);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(93, 20);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // clearAFBtn
            // 
            this.clearAFBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.clearAFBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearAFBtn.BackColor = System.Drawing.Color.Transparent;
            this.clearAFBtn.Location = new System.Drawing.Point(879, 78);
            this.clearAFBtn.Name = "clearAFBtn";
            this.clearAFBtn.Size = new System.Drawing.Size(65, 20);
            this.clearAFBtn.TabIndex = 9;
            this.clearAFBtn.Text = "Clear AF";
            this.clearAFBtn.UseVisualStyleBackColor = false;
            this.clearAFBtn.Visible = false;
            this.clearAFBtn.Click += new System.EventHandler(this.clearAFBtn_Click);
            // 
            // textBoxX1
            // 
            this.textBoxX1.Location = new System.Drawing.Point(170, 52);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(134, 20);
            this.textBoxX1.TabIndex = 7;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(6, 56);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(158, 13);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "Description search:";
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewX1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewX1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Import,
            this.Number,
            this.Description,
            this.Modification});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.SystemColors.WindowText;
            this.dataGridViewX1.Location = new System.Drawing.Point(6, 107);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(941, 352);
            this.dataGridViewX1.TabIndex = 5;
            this.dataGridViewX1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellValueChanged);
            this.dataGridViewX1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewX1_CurrentCellDirtyStateChanged);
            this.dataGridViewX1.SelectionChanged += new System.EventHandler(this.GridSelectionChanged);
            // 
            // Import
            // 
            this.Import.HeaderText = "Export";
            this.Import.Name = "Import";
            this.Import.Width = 224;
            // 
            // Number
            // 
            this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Number.DataPropertyName = "DbId";
            this.Number.FillWeight = 120F;
            this.Number.HeaderText = "Number";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Modification
            // 
            this.Modification.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Modification.HeaderText = "Last modified";
            this.Modification.Name = "Modification";
            this.Modification.ReadOnly = true;
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUncheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUncheckAll.BackColor = System.Drawing.Color.Transparent;
            this.btnUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUncheckAll.Image")));
            this.btnUncheckAll.Location = new System.Drawing.Point(924, 22);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(20, 20);
            this.btnUncheckAll.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnUncheckAll, "__Deselect all");
            this.btnUncheckAll.UseVisualStyleBackColor = false;
            this.btnUncheckAll.Click += new System.EventHandler(this.OnDeselectAll);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckAll.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckAll.Image")));
            this.btnCheckAll.Location = new System.Drawing.Point(898, 22);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(20, 20);
            this.btnCheckAll.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnCheckAll, "__Select all");
            this.btnCheckAll.UseVisualStyleBackColor = false;
            this.btnCheckAll.Click += new System.EventHandler(this.OnSelectAll);
            // 
            // btnFilterData
            // 
            this.btnFilterData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFilterData.BackColor = System.Drawing.Color.Transparent;
            this.btnFilterData.Location = new System.Drawing.Point(310, 22);
            this.btnFilterData.Name = "btnFilterData";
            this.btnFilterData.Size = new System.Drawing.Size(93, 20);
            this.btnFilterData.TabIndex = 2;
            this.btnFilterData.Text = "Filter data";
            this.btnFilterData.UseVisualStyleBackColor = false;
            this.btnFilterData.Click += new System.EventHandler(this.OnFilterData);
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(170, 23);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(134, 20);
            this.tbFilter.TabIndex = 1;
            this.tbFilter.Text = "*";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(6, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(158, 13);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Filter:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(336, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "File name:";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(15, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 21);
            this.label2.TabIndex = 14;
            this.label2.Text = "Data type:";
            // 
            // TBX_FolderFileName
            // 
            this.TBX_FolderFileName.AllowDrop = true;
            this.TBX_FolderFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.TBX_FolderFileName.BackColor = System.Drawing.SystemColors.Window;
            this.TBX_FolderFileName.Enabled = false;
            this.TBX_FolderFileName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TBX_FolderFileName.Location = new System.Drawing.Point(411, 22);
            this.TBX_FolderFileName.MinimumSize = new System.Drawing.Size(4, 20);
            this.TBX_FolderFileName.Name = "TBX_FolderFileName";
            this.TBX_FolderFileName.Size = new System.Drawing.Size(519, 20);
            this.TBX_FolderFileName.TabIndex = 1;
            this.TBX_FolderFileName.WordWrap = false;
            // 
            // CB_PermanentDataType
            // 
            this.CB_PermanentDataType.AutoSizeDropDown = true;
            this.CB_PermanentDataType.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CB_PermanentDataType.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CB_PermanentDataType.DisplayMember = "Text";
            this.CB_PermanentDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CB_PermanentDataType.DropDownHeight = 200;
            this.CB_PermanentDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PermanentDataType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PermanentDataType.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CB_PermanentDataType.FormattingEnabled = true;
            this.CB_PermanentDataType.IntegralHeight = false;
            this.CB_PermanentDataType.IsStandalone = false;
            this.CB_PermanentDataType.ItemHeight = 14;
            this.CB_PermanentDataType.Location = new System.Drawing.Point(90, 22);
            this.CB_PermanentDataType.MaxDropDownItems = 15;
            this.CB_PermanentDataType.Name = "CB_PermanentDataType";
            this.CB_PermanentDataType.Size = new System.Drawing.Size(240, 20);
            this.CB_PermanentDataType.TabIndex = 0;
            this.CB_PermanentDataType.SelectedIndexChanged += new System.EventHandler(this.CB_PermanentDataType_SelectedIndexChanged);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(223, 10);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(465, 15);
            this.progressBar.TabIndex = 2;
            this.progressBar.Visible = false;
            // 
            // Dlg_WF_ExportPermanentData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(984, 589);
            this.Controls.Add(this.PLN_Options);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 450);
            this.Name = "Dlg_WF_ExportPermanentData";
            this.ShowInTaskbar = false;
            this.Text = "Export permanent data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_ExportPermanentData_FormClosing);
            this.Shown += new System.EventHandler(this.Dlg_WF_ExportPermanentData_Shown);
            this.PLN_Options.ResumeLayout(false);
            this.PLN_Options.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Private Methods

        private void ShowCounter()
        {
            int total = dataGridViewX1.Rows.Count;
            int success = 0;
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                if (row.Cells[0].Value != null && (bool)row.Cells[0].Value)
                {
                    success++;
                }
                else
                {
                }
            }
            this.labelCounter.Text = string.Format("{0} v. {1}", success, total);
        }
        #endregion
        #region Private Method Handlers
        private void BT_Apply_Click_1(object sender, EventArgs e)
        {
            Export();
        }

        private void OnSearchDescription()
        {
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                if (((HN_GridItem)row.DataBoundItem).Description.ToLower().Contains(textBoxX1.Text.ToLower()))
                {
                    row.Cells[0].Value = true;
                }
            }
            
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            OnSearchDescription();
        }

        private void dataGridViewX1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewX1.IsCurrentCellDirty)
            {
                dataGridViewX1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridViewX1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            DataGridViewRow row = dataGridViewX1.Rows[e.RowIndex];
            if (row.Cells[0].Value == null)
            {
                return;
            }
            ((HN_GridItem)row.DataBoundItem).IsSelected = (bool)row.Cells[0].Value;
            if (RefreshCounter)
            {
                ShowCounter();
            }
        }

        private void btnCheckSelection_Click(object sender, EventArgs e)
        {
            int count = dataGridViewX1.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    dataGridViewX1.SelectedRows[i].Cells[0].Value = true;
                }
            }
        }

        private void btnUncheckSelection_Click(object sender, EventArgs e)
        {
            int count = dataGridViewX1.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    dataGridViewX1.SelectedRows[i].Cells[0].Value = false;
                }
            }
        }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            btnCheckSelection.Enabled = false;
            btnUncheckSelection.Enabled = false;
            if (dataGridViewX1.SelectedRows.Count > 1)
            {
                btnCheckSelection.Enabled = true;
                btnUncheckSelection.Enabled = true;
            }
        }
        #endregion

        #region Private Members
        private global::System.Windows.Forms.OpenFileDialog DLG_openFileDialog;
        private global::System.Windows.Forms.Button BT_SearchFile;
        private global::System.Windows.Forms.Panel PLN_Options;
        private global::System.Windows.Forms.TextBox TBX_FolderFileName;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.Panel panel1;
        private global::System.Windows.Forms.Button CloseBtn;
        private global::System.Windows.Forms.Button ApplyBtn;
        private global::System.Windows.Forms.Button ExportSelection;
        private global::System.Windows.Forms.Button ImportSelection;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupPanel1;
        private MelneRen.CcsComboBox CB_PermanentDataType;
        private System.Windows.Forms.Button btnUncheckSelection;
        private System.Windows.Forms.Button btnCheckSelection;
        private System.Windows.Forms.Label labelCounter;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button clearAFBtn;
        private System.Windows.Forms.TextBox textBoxX1;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.DataGridView dataGridViewX1;
        private System.Windows.Forms.Button btnUncheckAll;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Button btnFilterData;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.Label lblCheckAll;
        private System.Windows.Forms.Label lblCheckSelection;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Import;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modification;
        private System.Windows.Forms.Button btnSaveAsXML;
        private System.Windows.Forms.ProgressBar progressBar;
        #endregion
    }
}
