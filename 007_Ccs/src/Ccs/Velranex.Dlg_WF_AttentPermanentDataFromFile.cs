/*
 * A Windows Forms dialog with a duplicate-data check box, a "..." file button beside a label, a
 * read-only grid of data codes and errors, and a quit button. The two-argument constructor first
 * runs the designer setup through this() and then keeps the manager and the kind of permanent data
 * to work on. The quit button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using H3DReadModel;
using Kernel;
using HEXAGON;
using Path=HEXAGON.Path;
using HWindowsControls;

namespace Ccs
{
	/// <summary>
	/// Dlg_WF_AttentPermanentDataFromFile.
	/// </summary>
	public partial class Dlg_WF_AttentPermanentDataFromFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox cb_DuplicateData;
		private System.Windows.Forms.Button btn_LoadFile;
		private System.Windows.Forms.Button btn_Close;
		/// <summary>
		/// The grid is edited only from code (EditProgrammatically) and both its columns are
		/// read-only, so its rows come from code, not from the user.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridView_Errors;
		private string notAllowedCharacter;
		private string inputDoesNotExist;
		private string outputDoesNotExist;
		private string databaseAccessError;
		private string error;
		private string database;
		private string opengingFileError;
		private string outputExistsInFile;
		private string errorsDetected;
		private string loadFileError;
		private string badIDCondition;
		private string inputGetted;
		private string databaseError;
		private string badIDConditionOutput;
		private string errorOpeningDB;
		private string databaseStore;
		private string invalidCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn DataCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn Errors;
		private System.Windows.Forms.Label label_SelectFile;
		private System.ComponentModel.Container components;
		/// <summary>
		/// These are set only by the two-argument constructor; with the designer's parameterless
		/// constructor they stay null and the enum default.
		/// </summary>
		private HN_Manager m_Manager;
		private CCS_pt_type m_CurrentObjectType;

		public Dlg_WF_AttentPermanentDataFromFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		/// <summary>Changes the database IDs of the given permanent data type from a file.</summary>
		public Dlg_WF_AttentPermanentDataFromFile(HN_Manager aManager, CCS_pt_type aCurrentObjectType) : this()
		{
			m_Manager = aManager;
			m_CurrentObjectType = aCurrentObjectType;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose frees the designer's components; a finalizer call
			// (disposing false) goes straight to the base.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cb_DuplicateData = new System.Windows.Forms.CheckBox();
			this.btn_LoadFile = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.dataGridView_Errors = new System.Windows.Forms.DataGridView();
			this.DataCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Errors = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label_SelectFile = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Errors)).BeginInit();
			this.SuspendLayout();
			// 
			// cb_DuplicateData
			// 
			this.cb_DuplicateData.AutoSize = true;
			this.cb_DuplicateData.Location = new System.Drawing.Point(10, 13);
			this.cb_DuplicateData.Name = "cb_DuplicateData";
			this.cb_DuplicateData.Size = new System.Drawing.Size(101, 17);
			this.cb_DuplicateData.TabIndex = 3;
			this.cb_DuplicateData.Text = "_Duplicate data";
			this.cb_DuplicateData.UseVisualStyleBackColor = true;
			// 
			// btn_LoadFile
			// 
			this.btn_LoadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_LoadFile.Location = new System.Drawing.Point(324, 9);
			this.btn_LoadFile.Name = "btn_LoadFile";
			this.btn_LoadFile.Size = new System.Drawing.Size(23, 23);
			this.btn_LoadFile.TabIndex = 4;
			this.btn_LoadFile.Text = "...";
			this.btn_LoadFile.UseVisualStyleBackColor = true;
			this.btn_LoadFile.Click += new System.EventHandler(this.btn_LoadFile_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Close.Location = new System.Drawing.Point(272, 191);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(75, 23);
			this.btn_Close.TabIndex = 5;
			this.btn_Close.Text = "_Quit";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// dataGridView_Errors
			// 
			this.dataGridView_Errors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView_Errors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView_Errors.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView_Errors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Errors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataCode,
            this.Errors});
			this.dataGridView_Errors.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView_Errors.Location = new System.Drawing.Point(12, 38);
			this.dataGridView_Errors.Name = "dataGridView_Errors";
			this.dataGridView_Errors.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dataGridView_Errors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_Errors.Size = new System.Drawing.Size(335, 147);
			this.dataGridView_Errors.TabIndex = 6;
			// 
			// DataCode
			// 
			this.DataCode.HeaderText = "_Data code";
			this.DataCode.Name = "DataCode";
			this.DataCode.ReadOnly = true;
			// 
			// Errors
			// 
			this.Errors.HeaderText = "_Error";
			this.Errors.Name = "Errors";
			this.Errors.ReadOnly = true;
			// 
			// label_SelectFile
			// 
			this.label_SelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_SelectFile.Location = new System.Drawing.Point(189, 14);
			this.label_SelectFile.Name = "label_SelectFile";
			this.label_SelectFile.Size = new System.Drawing.Size(124, 16);
			this.label_SelectFile.TabIndex = 7;
			this.label_SelectFile.Text = "_Select a file :";
			this.label_SelectFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Dlg_WF_AttentPermanentDataFromFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(359, 226);
			this.Controls.Add(this.label_SelectFile);
			this.Controls.Add(this.dataGridView_Errors);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_LoadFile);
			this.Controls.Add(this.cb_DuplicateData);
			this.Name = "Dlg_WF_AttentPermanentDataFromFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_Change database IDs from a file";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Errors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private void btn_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
