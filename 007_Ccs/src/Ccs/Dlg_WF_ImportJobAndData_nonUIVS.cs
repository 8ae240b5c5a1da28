/*
 * Declares the dialog's controls and data objects, builds them in the designer method, and
 * releases resources on disposal. Dispose(true) frees the object list, the designer components and
 * the native lock and vector blocks, then the global list data. A finalizer call frees only the
 * global list data.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using HDialogs;

using Telnetix.StaticConstruction.FrameworkHelpers.FileDialogs;

using JalnoVia;
using System.Data.SqlClient;
#endregion

namespace Ccs
{
	public partial class Dlg_WF_ImportJobAndData: Form
	{
		private MelneRen.CcsComboBox CBX_Filter;
		private System.Windows.Forms.OpenFileDialog DLG_openFileDialog;
		private System.Windows.Forms.Panel PNL_ToolBarTop;
		private System.Windows.Forms.Panel panelEx6;
		private System.Windows.Forms.Button BT_Cancel;
		private System.Windows.Forms.Button BT_Ok;
		private System.Data.DataSet dataSetJobs;
		private System.Data.DataTable TableJobs;
		/// <summary>
		/// TableJobs' columns are IdCode, Description, TypeTxt, Object, Image, TypeObject,
		/// DataHaveToUse and ExistingDB, in that order, so index 3 in RefreshList is Object.
		/// </summary>
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn23;
		private System.Windows.Forms.Panel P_ArticleList;
		private System.Windows.Forms.Panel PNL_Filter;
		private System.Windows.Forms.Label LBL_Filter;
		private System.Windows.Forms.DataGridView L_JobList;
		private System.Windows.Forms.Panel ccsPanelV21;
		private System.Windows.Forms.Label LBL_FileName;
		private System.Windows.Forms.Button BTN_FileName;
		private System.Windows.Forms.TextBox TXT_FileName;
		private System.Data.DataColumn dataColumn1;
		/// <summary>
		/// The grid's columns are Object, TypeObject, Image, ExistingDB, HaveToUse, TypeTxt, IDCode
		/// and description, in that order, so CellClick's column 4 is the import check box.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn TypeObject;
		private System.Windows.Forms.DataGridViewImageColumn Image;
		private System.Windows.Forms.DataGridViewImageColumn ExistingDB;
		private System.Windows.Forms.DataGridViewCheckBoxColumn HaveToUse;
		private System.Windows.Forms.DataGridViewTextBoxColumn TypeTxt;
		private System.Windows.Forms.DataGridViewTextBoxColumn IDCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn description;
		private System.Windows.Forms.CheckBox CHK_ShowBranData;
		private System.Windows.Forms.Label LBL_ProgressBar;
		private System.Windows.Forms.ProgressBar TSB_ProgressBar;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only on the disposing path. It ends with destructor, so the global data is freed
        /// last.
        /// </summary>
        unsafe private void DisposeResources()
        {
            if (m_pCurrentList != null)
            {
                ((IDisposable)m_pCurrentList).Dispose();
                m_pCurrentList = null;
            }

            IDisposable IDis = components;
            if (IDis != null )
            {
                IDis.Dispose();
            }

            Module1.delete((void*)m_lock, 8uL);
            m_lock = null;

            // The vector is null-checked and cleared after freeing, so a repeated disposal skips
            // it. Module1.gwt runs on it before its block is freed.
            if (m_ObjectsToUnlock != null)
            {
                Module1.gwt(m_ObjectsToUnlock);
                Vector* pObjectsToUnlock = m_ObjectsToUnlock;
                Module1.delete(pObjectsToUnlock, 24uL);
                m_ObjectsToUnlock = null;
            }
            destructor();
        }

        /// <summary>
        /// Shared by both dispose paths because it touches only native memory, which the finalizer
        /// path may still release.
        /// </summary>
        unsafe private void destructor()
        {
            if (m_pGlobalListData != null)
            {
                HN_ExchangeEntities* pObject = m_pGlobalListData;
                Module1.ion(pObject);
                Module1.delete(pObject, 24uL);
                m_pGlobalListData = null;
            }
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_ImportJobAndData));
			System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Data.DataColumn dataColumn18;
			components = new System.ComponentModel.Container();
			PNL_ToolBarTop = new System.Windows.Forms.Panel();
			this.LBL_ProgressBar = new System.Windows.Forms.Label();
			this.TSB_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.BT_Ok = new System.Windows.Forms.Button();
			panelEx6 = new System.Windows.Forms.Panel();
			DLG_openFileDialog = new System.Windows.Forms.OpenFileDialog();
			dataSetJobs = new System.Data.DataSet();
			TableJobs = new System.Data.DataTable();
			dataColumn15 = new System.Data.DataColumn();
			dataColumn16 = new System.Data.DataColumn();
			dataColumn17 = new System.Data.DataColumn();
			dataColumn20 = new System.Data.DataColumn();
			dataColumn21 = new System.Data.DataColumn();
			dataColumn23 = new System.Data.DataColumn();
			dataColumn1 = new System.Data.DataColumn();
			P_ArticleList = new System.Windows.Forms.Panel();
			this.PNL_Filter = new System.Windows.Forms.Panel();
			this.CHK_ShowBranData = new System.Windows.Forms.CheckBox();
			this.CBX_Filter = new MelneRen.CcsComboBox();
			this.LBL_Filter = new System.Windows.Forms.Label();
			this.L_JobList = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TypeObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Image = new System.Windows.Forms.DataGridViewImageColumn();
			this.ExistingDB = new System.Windows.Forms.DataGridViewImageColumn();
			this.HaveToUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.TypeTxt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IDCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ccsPanelV21 = new System.Windows.Forms.Panel();
			this.BTN_FileName = new System.Windows.Forms.Button();
			this.TXT_FileName = new System.Windows.Forms.TextBox();
			this.LBL_FileName = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			dataColumn18 = new System.Data.DataColumn();
			this.PNL_ToolBarTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dataSetJobs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(TableJobs)).BeginInit();
			this.P_ArticleList.SuspendLayout();
			this.PNL_Filter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.L_JobList)).BeginInit();
			this.ccsPanelV21.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataColumn18
			//
            dataColumn18.ColumnName = "Object";
            dataColumn18.DataType = typeof(object);
			// 
			// PNL_ToolBarTop
			// 
			this.PNL_ToolBarTop.BackColor = System.Drawing.SystemColors.Control;
			this.PNL_ToolBarTop.Controls.Add(this.LBL_ProgressBar);
			this.PNL_ToolBarTop.Controls.Add(this.TSB_ProgressBar);
			this.PNL_ToolBarTop.Controls.Add(this.BT_Cancel);
			this.PNL_ToolBarTop.Controls.Add(this.BT_Ok);
			this.PNL_ToolBarTop.Controls.Add(panelEx6);
			this.PNL_ToolBarTop.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PNL_ToolBarTop.Location = new System.Drawing.Point(0, 407);
			this.PNL_ToolBarTop.Name = "PNL_ToolBarTop";
			this.PNL_ToolBarTop.Size = new System.Drawing.Size(744, 35);
			this.PNL_ToolBarTop.TabIndex = 26;
			// 
			// LBL_ProgressBar
			// 
			this.LBL_ProgressBar.BackColor = System.Drawing.Color.Transparent;
			this.LBL_ProgressBar.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LBL_ProgressBar.Location = new System.Drawing.Point(7, 14);
			this.LBL_ProgressBar.MinimumSize = new System.Drawing.Size(0, 15);
			this.LBL_ProgressBar.Name = "LBL_ProgressBar";
			this.LBL_ProgressBar.Size = new System.Drawing.Size(255, 23);
			this.LBL_ProgressBar.TabIndex = 33;
			this.LBL_ProgressBar.Text = "Progress bar";
			// 
			// TSB_ProgressBar
			// 
			this.TSB_ProgressBar.Location = new System.Drawing.Point(268, 11);
			this.TSB_ProgressBar.Name = "TSB_ProgressBar";
			this.TSB_ProgressBar.Size = new System.Drawing.Size(237, 16);
			this.TSB_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.TSB_ProgressBar.TabIndex = 32;
			this.TSB_ProgressBar.TabStop = false;
			// 
			// BT_Cancel
			// 
			this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.Location = new System.Drawing.Point(666, 7);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BT_Cancel.TabIndex = 31;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
			// 
			// BT_Ok
			// 
			this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BT_Ok.CausesValidation = false;
			this.BT_Ok.Location = new System.Drawing.Point(585, 7);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new System.Drawing.Size(75, 23);
			this.BT_Ok.TabIndex = 30;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Ok.Click += new System.EventHandler(this.BT_Ok_Click);
			// 
			// panelEx6
			// 
			panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
			panelEx6.Location = new System.Drawing.Point(0, 0);
			panelEx6.Name = "panelEx6";
			panelEx6.Size = new System.Drawing.Size(744, 2);
			panelEx6.TabIndex = 29;
			// 
			// DLG_openFileDialog
			// 
			DLG_openFileDialog.FileName = "openFileDialog1";
			// 
			// dataSetJobs
			//
            dataSetJobs.DataSetName = "dataSetJobs";
            System.Data.DataTable[] temp12 = {TableJobs};
            dataSetJobs.Tables.AddRange(temp12);
			// 
			// TableJobs
			// 
            TableJobs.TableName = "TableJobs";
            System.Data.DataColumn[] temp13 = {dataColumn15, dataColumn16, dataColumn17, dataColumn18, dataColumn20, dataColumn21, dataColumn23, dataColumn1};
            TableJobs.Columns.AddRange(temp13);
			// 
			// dataColumn15
			// 
            dataColumn15.ColumnName = "IdCode";
			// 
			// dataColumn16
			// 
            dataColumn16.ColumnName = "Description";
			// 
			// dataColumn17
			// 
            dataColumn17.ColumnName = "TypeTxt";
			// 
			// dataColumn20
			//
            dataColumn20.ColumnName = "Image";
            dataColumn20.DataType = typeof(object);
			// 
			// dataColumn21
			// 
            dataColumn21.ColumnName = "TypeObject";
			// 
			// dataColumn23
			// 
			dataColumn23.Caption = "To Use";			
            dataColumn23.ColumnName = "DataHaveToUse";
			// 
			// dataColumn1
			//
            dataColumn1.ColumnName = "ExistingDB";
            dataColumn1.DataType = typeof(object);
			// 
			// P_ArticleList
			//
            P_ArticleList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
                        | System.Windows.Forms.AnchorStyles.Left)  
                        | System.Windows.Forms.AnchorStyles.Right)));
            P_ArticleList.Controls.Add(PNL_Filter);
            P_ArticleList.Controls.Add(L_JobList);
            P_ArticleList.Location = new System.Drawing.Point(0, 33);
            P_ArticleList.Name = "P_ArticleList";
            P_ArticleList.Size = new System.Drawing.Size(744, 372);
            P_ArticleList.TabIndex = 27;
			// 
			// PNL_Filter
			// 
			this.PNL_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.PNL_Filter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PNL_Filter.Controls.Add(this.CHK_ShowBranData);
			this.PNL_Filter.Controls.Add(this.CBX_Filter);
			this.PNL_Filter.Controls.Add(this.LBL_Filter);
			this.PNL_Filter.Location = new System.Drawing.Point(0, 0);
			this.PNL_Filter.Name = "PNL_Filter";
			this.PNL_Filter.Size = new System.Drawing.Size(743, 54);
			this.PNL_Filter.TabIndex = 0;
			// 
			// CHK_ShowBranData
			// 
			this.CHK_ShowBranData.AutoSize = true;
			this.CHK_ShowBranData.BackColor = System.Drawing.Color.Transparent;
			this.CHK_ShowBranData.Cursor = System.Windows.Forms.Cursors.Default;
			this.CHK_ShowBranData.Location = new System.Drawing.Point(217, 33);
			this.CHK_ShowBranData.MaximumSize = new System.Drawing.Size(0, 20);
			this.CHK_ShowBranData.MinimumSize = new System.Drawing.Size(0, 20);
			this.CHK_ShowBranData.Name = "CHK_ShowBranData";
			this.CHK_ShowBranData.Size = new System.Drawing.Size(107, 20);
			this.CHK_ShowBranData.TabIndex = 6;
			this.CHK_ShowBranData.Text = "Show brand data";
			this.CHK_ShowBranData.UseVisualStyleBackColor = false;
			this.CHK_ShowBranData.CheckedChanged += new System.EventHandler(this.CHK_ShowBranData_CheckedChanged);
			// 
			// CBX_Filter
			//
            CBX_Filter.AutoSizeDropDown = true;
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)(CBX_Filter)).DisabledBackColor = System.Drawing.SystemColors.Window;
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)(CBX_Filter)).DisabledForeColor = System.Drawing.SystemColors.WindowText;
            ((System.Windows.Forms.ListControl)(CBX_Filter)).DisplayMember = "Text";
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).DropDownHeight = 200;
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).DropDownWidth = 381;
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)(CBX_Filter)).FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            ((System.Windows.Forms.ListControl)(CBX_Filter)).FormattingEnabled = true;
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).IntegralHeight = false;
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)(CBX_Filter)).IsStandalone = false;
            ((System.Windows.Forms.ComboBox)(CBX_Filter)).ItemHeight = 14;
			this.CBX_Filter.Location = new System.Drawing.Point(217, 7);
			((System.Windows.Forms.ComboBox)(CBX_Filter)).MaxDropDownItems = 15;
			this.CBX_Filter.Name = "CBX_Filter";
			this.CBX_Filter.Size = new System.Drawing.Size(408, 20);
			this.CBX_Filter.TabIndex = 1;
			this.CBX_Filter.SelectedIndexChanged += new System.EventHandler(this.CBX_Filter_SelectedIndexChanged);
			// 
			// LBL_Filter
			// 
			this.LBL_Filter.BackColor = System.Drawing.Color.Transparent;
			this.LBL_Filter.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LBL_Filter.Location = new System.Drawing.Point(7, 7);
			this.LBL_Filter.MinimumSize = new System.Drawing.Size(0, 15);
			this.LBL_Filter.Name = "LBL_Filter";
			this.LBL_Filter.Size = new System.Drawing.Size(204, 20);
			this.LBL_Filter.TabIndex = 0;
			this.LBL_Filter.Text = "Permanent data filter:";
			// 
			// L_JobList
			// 
			this.L_JobList.AllowUserToAddRows = false;
			this.L_JobList.AllowUserToDeleteRows = false;
			this.L_JobList.AllowUserToResizeRows = false;
			this.L_JobList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.L_JobList.AutoGenerateColumns = false;
			this.L_JobList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.L_JobList.BackgroundColor = System.Drawing.SystemColors.Window;
			this.L_JobList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.L_JobList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.L_JobList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			_dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			_dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			_dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			_dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			_dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			_dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.L_JobList.ColumnHeadersDefaultCellStyle = _dataGridViewCellStyle3;
			this.L_JobList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumn[] temp14 = {this.dataGridViewTextBoxColumn1, this.TypeObject, this.Image, this.ExistingDB, this.HaveToUse, this.TypeTxt, this.IDCode, this.description};
            this.L_JobList.Columns.AddRange(temp14);
			this.L_JobList.DataMember = "TableJobs";
			this.L_JobList.DataSource = this.dataSetJobs;
			_dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			_dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
			_dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			_dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			_dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			_dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.L_JobList.DefaultCellStyle = _dataGridViewCellStyle4;
			this.L_JobList.GridColor = System.Drawing.SystemColors.WindowText;
			this.L_JobList.Location = new System.Drawing.Point(0, 56);
			this.L_JobList.Name = "L_JobList";
			this.L_JobList.ReadOnly = true;
			_dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			_dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			_dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			_dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			_dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			_dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.L_JobList.RowHeadersDefaultCellStyle = _dataGridViewCellStyle2;
			this.L_JobList.RowHeadersVisible = false;
			this.L_JobList.RowHeadersWidth = 20;
			this.L_JobList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.L_JobList.RowTemplate.DividerHeight = 1;
			this.L_JobList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.L_JobList.Size = new System.Drawing.Size(744, 314);
			this.L_JobList.TabIndex = 1;
			this.L_JobList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.L_JobList_CellClick);
			this.L_JobList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.L_JobList_ColumnHeaderMouseClick);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Object";
			this.dataGridViewTextBoxColumn1.HeaderText = "Object";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Visible = false;
			// 
			// TypeObject
			// 
			this.TypeObject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.TypeObject.DataPropertyName = "TypeObject";
			this.TypeObject.HeaderText = "TypeObject";
			this.TypeObject.Name = "TypeObject";
			this.TypeObject.ReadOnly = true;
			this.TypeObject.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.TypeObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.TypeObject.Visible = false;
			this.TypeObject.Width = 5;
			// 
			// Image
			// 
			this.Image.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Image.DataPropertyName = "Image";
			_dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			_dataGridViewCellStyle5.NullValue = null;
			this.Image.DefaultCellStyle = _dataGridViewCellStyle5;
			this.Image.HeaderText = "";
			this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
			this.Image.Name = "Image";
			this.Image.ReadOnly = true;
			this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Image.Width = 20;
			// 
			// ExistingDB
			// 
			this.ExistingDB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.ExistingDB.DataPropertyName = "ExistingDB";
			_dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			_dataGridViewCellStyle1.NullValue = null;
			this.ExistingDB.DefaultCellStyle = _dataGridViewCellStyle1;
			this.ExistingDB.HeaderText = "";
			this.ExistingDB.Image = ((System.Drawing.Image)(resources.GetObject("ExistingDB.Image")));
			this.ExistingDB.Name = "ExistingDB";
			this.ExistingDB.ReadOnly = true;
			this.ExistingDB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ExistingDB.Width = 20;
			// 
			// HaveToUse
			// 
			this.HaveToUse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.HaveToUse.DataPropertyName = "DataHaveToUse";
			this.HaveToUse.FillWeight = 60F;
			this.HaveToUse.HeaderText = "__Import";
			this.HaveToUse.Name = "HaveToUse";
			this.HaveToUse.ReadOnly = true;
			this.HaveToUse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.HaveToUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.HaveToUse.Width = 80;
			// 
			// TypeTxt
			// 
			this.TypeTxt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.TypeTxt.DataPropertyName = "TypeTxt";
			this.TypeTxt.HeaderText = "__TypeTxt";
			this.TypeTxt.Name = "TypeTxt";
			this.TypeTxt.ReadOnly = true;
			this.TypeTxt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.TypeTxt.Width = 150;
			// 
			// IDCode
			// 
			this.IDCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.IDCode.DataPropertyName = "IdCode";
			this.IDCode.HeaderText = "__Code";
			this.IDCode.Name = "IDCode";
			this.IDCode.ReadOnly = true;
			this.IDCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.IDCode.Width = 150;
			// 
			// description
			// 
			this.description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.description.DataPropertyName = "Description";
			this.description.HeaderText = "__Description";
			this.description.Name = "description";
			this.description.ReadOnly = true;
			this.description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// ccsPanelV21
			//
            this.ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV21.Controls.Add(this.BTN_FileName);
            this.ccsPanelV21.Controls.Add(this.TXT_FileName);
            this.ccsPanelV21.Controls.Add(this.LBL_FileName);
            this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Top;
			this.ccsPanelV21.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new System.Drawing.Size(744, 33);
			this.ccsPanelV21.TabIndex = 28;
			// 
			// BTN_FileName
			// 
			this.BTN_FileName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_FileName.BackColor = System.Drawing.Color.Transparent;
			this.BTN_FileName.Location = new System.Drawing.Point(605, 8);
			this.BTN_FileName.MaximumSize = new System.Drawing.Size(20, 20);
			this.BTN_FileName.MinimumSize = new System.Drawing.Size(20, 20);
			this.BTN_FileName.Name = "BTN_FileName";
			this.BTN_FileName.Size = new System.Drawing.Size(20, 20);
			this.BTN_FileName.TabIndex = 2;
			this.toolTip1.SetToolTip(this.BTN_FileName, "__Select file/folder");
			this.BTN_FileName.UseVisualStyleBackColor = false;
			this.BTN_FileName.Click += new System.EventHandler(this.BTN_FileName_Click);
			// 
			// TXT_FileName
			// 
			this.TXT_FileName.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_FileName.Enabled = false;
			this.TXT_FileName.Location = new System.Drawing.Point(217, 8);
			this.TXT_FileName.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_FileName.Name = "TXT_FileName";
			this.TXT_FileName.Size = new System.Drawing.Size(381, 20);
			this.TXT_FileName.TabIndex = 1;
			this.TXT_FileName.WordWrap = false;
			// 
			// LBL_FileName
			// 
			this.LBL_FileName.BackColor = System.Drawing.Color.Transparent;
			this.LBL_FileName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LBL_FileName.Location = new System.Drawing.Point(7, 11);
			this.LBL_FileName.MinimumSize = new System.Drawing.Size(0, 15);
			this.LBL_FileName.Name = "LBL_FileName";
			this.LBL_FileName.Size = new System.Drawing.Size(204, 23);
			this.LBL_FileName.TabIndex = 0;
			this.LBL_FileName.Text = "File name:";
			// 
			// Dlg_WF_ImportJobAndData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(744, 442);
			this.Controls.Add(this.ccsPanelV21);
			this.Controls.Add(P_ArticleList);
			this.Controls.Add(this.PNL_ToolBarTop);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(760, 480);
			this.Name = "Dlg_WF_ImportJobAndData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import job with related permanent data";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_ImportJobAndData_FormClosing);
			this.PNL_ToolBarTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dataSetJobs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(TableJobs)).EndInit();
			this.P_ArticleList.ResumeLayout(false);
			this.PNL_Filter.ResumeLayout(false);
			this.PNL_Filter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.L_JobList)).EndInit();
			this.ccsPanelV21.ResumeLayout(false);
			this.ccsPanelV21.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion

		/// <summary>
		/// The attribute lets the finally blocks still reach base.Dispose if the native calls raise
		/// a corrupted-state exception.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		unsafe protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try
				{
					DisposeResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				try
				{
					destructor();
				}
				finally
				{
					base.Dispose(false);
				}
		}
	}
}
