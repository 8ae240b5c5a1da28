/*
 * A Windows Forms control that edits one split-order criteria set, reached through an unmanaged
 * pointer. It shows two grids, article exclusions and target suppliers, and each grid is bound to
 * a table in its own DataSet. A hidden object column in each table carries the HN_ListObject
 * behind the row. The constructor stores the pointer, the tab page and the manager, then runs
 * Translate before InitControlsFromObject, so the type icons already exist when any insert helper
 * reads them. Add buttons pass a type and a native list to AddNewData; remove buttons read the
 * row's object from cell 0, call DeleteCurrentRow, then reselect the first row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Presentation.Winforms.CustomControls;
using Presentation.Winforms.ExtendedButton;
using Presentation.Winforms.Collection.Base;
using Presentation.Winforms.Collection;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Database;
using Presentation.Winforms.Translation;
using Ccs;

namespace Velranex
{
	public partial class Dlg_WU_SplitOrderCriteriaSet : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Fills captions by index from the "WF_SPLITOR" translation group, replaces the designer
		/// tooltips, and clones four type icons from the manager's permanent-data icon list.
		/// </summary>
		private void Translate()
		{
			HN_Translation translator = new HN_Translation("WF_SPLITOR");

			// childs
			TranslationControlEvents.AddMouseTranslationEvent(this);

			// Index 3 serves both image columns, and index 5 serves both description columns plus
			// TXT_Description, so changing the text for one index changes every control that
			// shares it.
			translator.Translate(DGV_ImageArticleColumn, 3);
			translator.Translate(DGV_ArticleColumn, 4);
			translator.Translate(DGV_DescriptionArticleColumn, 5);

			translator.Translate(DGV_ImageSupplier, 3);
			translator.Translate(DGV_SupplierColumn, 6);
			translator.Translate(DGV_DescriptionSupplierColumn, 5);

			translator.Translate(TXT_Description, 5);
			translator.Translate(LBL_ArticleTypeSelection, 7);
			translator.Translate(LBL_ArticleExclusion, 8);
			translator.Translate(LBL_ToSupplier, 9);
			
			// SetToolTip overwrites the tooltips assigned in InitializeComponent, so these texts
			// are the ones the user sees.
			toolTip1.SetToolTip(BTN_AddLengthArticle, translator.Get(10,"__Add length article"));
			toolTip1.SetToolTip(BTN_AddPieceArticle, translator.Get(11,"__Add piece article"));
			toolTip1.SetToolTip(BTN_AddGlassTable, translator.Get(12,"__Add glass table"));
			toolTip1.SetToolTip(BTN_AddSupplier, translator.Get(13,"__Add supplier"));
			toolTip1.SetToolTip(BTN_RemoveArticle, translator.Get(14,"__Remove current article"));
			toolTip1.SetToolTip(BTN_RemoveSupplier, translator.Get(15,"__Remove current supplier"));

			// icons
			m_ImagePieceArticle = (Image)(m_pManager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.C_T_PT_PIECE)]).Clone();	
			// Each icon is looked up by its pt_type ID and cloned, so grid rows hold the control's
			// own Image objects. These fields must be set before InsertObjectArticle or
			// InsertObjectSupplier runs.
			m_ImageLengthArticle = (Image)(m_pManager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.C_T_PT_IUD)]).Clone();
			m_ImageGlassTable = (Image)(m_pManager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.C_T_PT_GTABLE)]).Clone();
			m_ImageSupplier = (Image)(m_pManager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.C_T_PT_EP_DIRECT)]).Clone();

			// save memory
			IDisposable disposableTranslator = translator;
			if (disposableTranslator != null)
			{
				// The translator is released here because nothing after this point uses it.
				disposableTranslator.Dispose();
			}
			// KeepAlive keeps the control reachable until the end of the method; most methods here
			// end the same way.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds one article row and picks its icon by list-object type. For example, a
		/// C_T_PT_PIECE object gets m_ImagePieceArticle, and a C_T_PT_IUD object gets
		/// m_ImageLengthArticle.
		/// </summary>
		private void InsertObjectArticle(DataTable rTable, HN_ListObject rListObject)
		{			
			DataRow newRow = rTable.NewRow();
			
			switch(rListObject.Type)
			{
				case CCS_pt_type.C_T_PT_IUD :
					newRow["DS_ImageArticleColumn"] = m_ImageLengthArticle;
					break;

				case CCS_pt_type.C_T_PT_PIECE :
					newRow["DS_ImageArticleColumn"] = m_ImagePieceArticle;
					break;

				case CCS_pt_type.C_T_PT_GTABLE :
					newRow["DS_ImageArticleColumn"] = m_ImageGlassTable;					
					break;

				// Any other type leaves the image cell at its default DBNull, so the row shows no
				// icon.
				default :					
					break;
			}

			// The object itself is stored in the hidden column so that the remove handlers can
			// read it back from cell 0 of the grid.
			newRow["DS_ObjectArticleColumn"] = rListObject;
			newRow["DS_ArticleColumn"] = rListObject.Code;
			newRow["DS_DescriptionArticleColumn"] = rListObject.Description;

			rTable.Rows.Add(newRow);

			GC.KeepAlive(this);
		}

		private void InsertObjectSupplier(DataTable rTable, HN_ListObject rListObject)
		{
			DataRow newRow = rTable.NewRow();
			
			// Every supplier row gets the same icon, whatever its type.
			newRow["DS_ImageSupplier"] = m_ImageSupplier;
			newRow["DS_ObjectSupplier"] = rListObject;
			newRow["DS_SupplierColumn"] = rListObject.Code;
			newRow["DS_DescriptionSupplierColumn"] = rListObject.Description;
			

			rTable.Rows.Add(newRow);
			
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Looks only at the first table of the set. If its default view has rows, row 0 is
		/// selected and scrolled into view; an empty table leaves the grid untouched.
		/// </summary>
		private void CheckFirstRow(DataSet aDataSet, DataGridView aGrid)
		{
			if (aDataSet.Tables[0].DefaultView.Count>0)
			{
				aGrid.Rows[0].Selected = true;
				aGrid.FirstDisplayedScrollingRowIndex = 0;
			}

			GC.KeepAlive(this);
		}

		private void BTN_RemoveSupplier_Click(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one row can be selected; the handler does nothing
			// when none is. Cells[0] is the hidden DGV_ObjectSupplier column.
			if (DGV_Supplier.SelectedRows.Count==1)
			{
				HN_ListObject listItem = (HN_ListObject)DGV_Supplier.CurrentRow.Cells[0].Value;

				DeleteCurrentRow(TableSupplier,listItem,"DS_ObjectSupplier");
				CheckFirstRow(this.dataSupplier,this.DGV_Supplier);
			}
		}

		private unsafe void BTN_AddSupplier_Click(object sender, EventArgs e)
		{			
			// The supplier list always receives C_T_PT_EP_DIRECT; the pointer is dereferenced,
			// which is why the method is unsafe.
			AddNewData(CCS_pt_type.C_T_PT_EP_DIRECT,m_SplitOrderCriteriaItemSet->m_pListSupplier);

			GC.KeepAlive(this);
		}

		private void BTN_RemoveArticle_Click(object sender, EventArgs e)
		{
			if (DGV_Article.SelectedRows.Count==1)
			{
				HN_ListObject listItem = (HN_ListObject)DGV_Article.CurrentRow.Cells[0].Value;

				DeleteCurrentRow(TableArticle,listItem,"DS_ObjectArticleColumn");
				CheckFirstRow(this.dataArticle,this.DGV_Article);
			}
		}

		private unsafe void BTN_AddGlassTable_Click(object sender, EventArgs e)
		{			
			// The three article add buttons all target m_pListExcludeArticle and differ only in
			// the type they pass.
			AddNewData(CCS_pt_type.C_T_PT_GTABLE,m_SplitOrderCriteriaItemSet->m_pListExcludeArticle);

			GC.KeepAlive(this);
		}

		private unsafe void BTN_AddPieceArticle_Click(object sender, EventArgs e)
		{
			AddNewData(CCS_pt_type.C_T_PT_PIECE,m_SplitOrderCriteriaItemSet->m_pListExcludeArticle);

			GC.KeepAlive(this);
		}

		private unsafe void BTN_AddLengthArticle_Click(object sender, EventArgs e)
		{				
			AddNewData(CCS_pt_type.C_T_PT_IUD,m_SplitOrderCriteriaItemSet->m_pListExcludeArticle);

			GC.KeepAlive(this);
		}

		private void TXT_Description_TextChanged(object sender, EventArgs e)
		{
			// The owning tab's title follows the description; without a tab page, only the label
			// changes.
			if (m_rTabPage!=null)
			{
				m_rTabPage.Text = TXT_Description.Text;
			}

			GC.KeepAlive(this);
		}

		// members
		private HN_Manager m_pManager;
		/// <summary>
		/// Stored exactly as received and returned unchanged by GetSplitOrderCriteriaItemSet;
		/// Dispose does not touch it.
		/// </summary>
		private unsafe H_SplitOrderCriteriaItemSet *m_SplitOrderCriteriaItemSet;
		private TabPage m_rTabPage=null;		
		Image m_ImagePieceArticle;
		Image m_ImageLengthArticle;			
		Image m_ImageGlassTable;
		Image m_ImageSupplier;
		
		public unsafe Dlg_WU_SplitOrderCriteriaSet(H_SplitOrderCriteriaItemSet *rSplitOrderCriteriaItemSet,TabPage rTabPage, HN_Manager aManager)
		{
			// Stays false if any step in the try block throws, so that finally disposes the partly
			// built control before the exception propagates.
			bool init=false;

			try
			{
				InitializeComponent();							
				m_pManager = aManager;

				m_SplitOrderCriteriaItemSet =  rSplitOrderCriteriaItemSet;
				m_rTabPage = rTabPage;
				// Replaces the Font scaling mode that InitializeComponent just set.
				AutoScaleMode = AutoScaleMode.Dpi;

				this.Translate();
                InitControlsFromObject();							
				init = true;
			}
			finally 
			{				
				if (!init) 
				{
					base.Dispose(true);
				}			
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns toolTip1, so disposing the container also disposes the tooltip.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_SplitOrderCriteriaSet));
			this.SC_General = new System.Windows.Forms.SplitContainer();
			this.LBL_ArticleTypeSelection = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.CLB_ArticleType = new System.Windows.Forms.CheckedListBox();
			this.SP_ArticleSupplier = new System.Windows.Forms.SplitContainer();
			this.LBL_ArticleExclusion = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BTN_RemoveArticle = new System.Windows.Forms.Button();
			this.BTN_AddLengthArticle = new System.Windows.Forms.Button();
			this.BTN_AddPieceArticle = new System.Windows.Forms.Button();
			this.BTN_AddGlassTable = new System.Windows.Forms.Button();
			this.DGV_Article = new System.Windows.Forms.DataGridView();
			this.DGV_ObjectArticleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DGV_ImageArticleColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.DGV_ArticleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DGV_DescriptionArticleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataArticle = new System.Data.DataSet();
			this.TableArticle = new System.Data.DataTable();
			this.DS_ArticleColumn = new System.Data.DataColumn();
			this.DS_DescriptionArticleColumn = new System.Data.DataColumn();
			this.DS_ObjectArticleColumn = new System.Data.DataColumn();
			this.DS_ImageArticleColumn = new System.Data.DataColumn();
			this.LBL_ToSupplier = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.BTN_RemoveSupplier = new System.Windows.Forms.Button();
			this.BTN_AddSupplier = new System.Windows.Forms.Button();
			this.DGV_Supplier = new System.Windows.Forms.DataGridView();
			this.DGV_ObjectSupplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DGV_ImageSupplier = new System.Windows.Forms.DataGridViewImageColumn();
			this.DGV_SupplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DGV_DescriptionSupplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataSupplier = new System.Data.DataSet();
			this.TableSupplier = new System.Data.DataTable();
			this.DS_SupplierColumn = new System.Data.DataColumn();
			this.DS_DescriptionSupplierColumn = new System.Data.DataColumn();
			this.DS_ObjectSupplier = new System.Data.DataColumn();
			this.DS_ImageSupplier = new System.Data.DataColumn();
			this.TXT_Description = new Presentation.Winforms.CustomControls.EditableLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.SC_General)).BeginInit();
			this.SC_General.Panel1.SuspendLayout();
			this.SC_General.Panel2.SuspendLayout();
			this.SC_General.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SP_ArticleSupplier)).BeginInit();
			this.SP_ArticleSupplier.Panel1.SuspendLayout();
			this.SP_ArticleSupplier.Panel2.SuspendLayout();
			this.SP_ArticleSupplier.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGV_Article)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataArticle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TableArticle)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGV_Supplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSupplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TableSupplier)).BeginInit();
			this.SuspendLayout();
			// 
			// SC_General
			// 
			this.SC_General.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.SC_General.Location = new System.Drawing.Point(3, 33);
			this.SC_General.Name = "SC_General";
			// 
			// SC_General.Panel1
			// 
			this.SC_General.Panel1.Controls.Add(this.LBL_ArticleTypeSelection);
			this.SC_General.Panel1.Controls.Add(this.panel3);
			this.SC_General.Panel1.Controls.Add(this.CLB_ArticleType);
			// 
			// SC_General.Panel2
			// 
			this.SC_General.Panel2.Controls.Add(this.SP_ArticleSupplier);
			this.SC_General.Size = new System.Drawing.Size(779, 290);
			this.SC_General.SplitterDistance = 256;
			this.SC_General.TabIndex = 5;
			// 
			// LBL_ArticleTypeSelection
			// 
			this.LBL_ArticleTypeSelection.AutoSize = true;
			this.LBL_ArticleTypeSelection.Location = new System.Drawing.Point(3, 5);
			this.LBL_ArticleTypeSelection.Name = "LBL_ArticleTypeSelection";
			this.LBL_ArticleTypeSelection.Size = new System.Drawing.Size(116, 13);
			this.LBL_ArticleTypeSelection.TabIndex = 2;
			this.LBL_ArticleTypeSelection.Text = "__Article type selection";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 260);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(256, 30);
			this.panel3.TabIndex = 1;
			// 
			// CLB_ArticleType
			// 
			this.CLB_ArticleType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.CLB_ArticleType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CLB_ArticleType.FormattingEnabled = true;
			this.CLB_ArticleType.Location = new System.Drawing.Point(2, 25);
			this.CLB_ArticleType.Name = "CLB_ArticleType";
			this.CLB_ArticleType.ScrollAlwaysVisible = true;
			this.CLB_ArticleType.Size = new System.Drawing.Size(252, 225);
			this.CLB_ArticleType.TabIndex = 0;
			// 
			// SP_ArticleSupplier
			// 
			this.SP_ArticleSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SP_ArticleSupplier.Location = new System.Drawing.Point(0, 0);
			this.SP_ArticleSupplier.Name = "SP_ArticleSupplier";
			// 
			// SP_ArticleSupplier.Panel1
			// 
			this.SP_ArticleSupplier.Panel1.Controls.Add(this.LBL_ArticleExclusion);
			this.SP_ArticleSupplier.Panel1.Controls.Add(this.panel1);
			this.SP_ArticleSupplier.Panel1.Controls.Add(this.DGV_Article);
			// 
			// SP_ArticleSupplier.Panel2
			// 
			this.SP_ArticleSupplier.Panel2.Controls.Add(this.LBL_ToSupplier);
			this.SP_ArticleSupplier.Panel2.Controls.Add(this.panel2);
			this.SP_ArticleSupplier.Panel2.Controls.Add(this.DGV_Supplier);
			this.SP_ArticleSupplier.Size = new System.Drawing.Size(519, 290);
			this.SP_ArticleSupplier.SplitterDistance = 252;
			this.SP_ArticleSupplier.TabIndex = 0;
			// 
			// LBL_ArticleExclusion
			// 
			this.LBL_ArticleExclusion.AutoSize = true;
			this.LBL_ArticleExclusion.Location = new System.Drawing.Point(3, 5);
			this.LBL_ArticleExclusion.Name = "LBL_ArticleExclusion";
			this.LBL_ArticleExclusion.Size = new System.Drawing.Size(95, 13);
			this.LBL_ArticleExclusion.TabIndex = 3;
			this.LBL_ArticleExclusion.Text = "__Article exclusion";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.BTN_RemoveArticle);
			this.panel1.Controls.Add(this.BTN_AddLengthArticle);
			this.panel1.Controls.Add(this.BTN_AddPieceArticle);
			this.panel1.Controls.Add(this.BTN_AddGlassTable);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 260);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(252, 30);
			this.panel1.TabIndex = 1;
			// 
			// BTN_RemoveArticle
			// 
			this.BTN_RemoveArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_RemoveArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_RemoveArticle.BackColor = System.Drawing.Color.Transparent;
			this.BTN_RemoveArticle.FlatAppearance.BorderSize = 0;
			this.BTN_RemoveArticle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_RemoveArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_RemoveArticle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_RemoveArticle.Image = ((System.Drawing.Image)(resources.GetObject("BTN_RemoveArticle.Image")));
			this.BTN_RemoveArticle.Location = new System.Drawing.Point(217, 4);
			this.BTN_RemoveArticle.Name = "BTN_RemoveArticle";
			this.BTN_RemoveArticle.Size = new System.Drawing.Size(32, 20);
			this.BTN_RemoveArticle.TabIndex = 77;
			this.BTN_RemoveArticle.TabStop = false;
			this.toolTip1.SetToolTip(this.BTN_RemoveArticle, "__Remove current article");
			this.BTN_RemoveArticle.UseVisualStyleBackColor = false;
			this.BTN_RemoveArticle.Click += new System.EventHandler(this.BTN_RemoveArticle_Click);
			// 
			// BTN_AddLengthArticle
			// 
			this.BTN_AddLengthArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_AddLengthArticle.BackColor = System.Drawing.Color.Transparent;
			this.BTN_AddLengthArticle.FlatAppearance.BorderSize = 0;
			this.BTN_AddLengthArticle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_AddLengthArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_AddLengthArticle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_AddLengthArticle.Image = ((System.Drawing.Image)(resources.GetObject("BTN_AddLengthArticle.Image")));
			this.BTN_AddLengthArticle.Location = new System.Drawing.Point(3, 4);
			this.BTN_AddLengthArticle.Name = "BTN_AddLengthArticle";
			this.BTN_AddLengthArticle.Size = new System.Drawing.Size(22, 20);
			this.BTN_AddLengthArticle.TabIndex = 71;
			this.BTN_AddLengthArticle.TabStop = false;
			this.toolTip1.SetToolTip(this.BTN_AddLengthArticle, "__Add new length article exclusion");
			this.BTN_AddLengthArticle.UseVisualStyleBackColor = false;
			this.BTN_AddLengthArticle.Click += new System.EventHandler(this.BTN_AddLengthArticle_Click);
			// 
			// BTN_AddPieceArticle
			// 
			this.BTN_AddPieceArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_AddPieceArticle.BackColor = System.Drawing.Color.Transparent;
			this.BTN_AddPieceArticle.FlatAppearance.BorderSize = 0;
			this.BTN_AddPieceArticle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_AddPieceArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_AddPieceArticle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_AddPieceArticle.Image = ((System.Drawing.Image)(resources.GetObject("BTN_AddPieceArticle.Image")));
			this.BTN_AddPieceArticle.Location = new System.Drawing.Point(31, 4);
			this.BTN_AddPieceArticle.Name = "BTN_AddPieceArticle";
			this.BTN_AddPieceArticle.Size = new System.Drawing.Size(22, 20);
			this.BTN_AddPieceArticle.TabIndex = 72;
			this.BTN_AddPieceArticle.TabStop = false;
			this.toolTip1.SetToolTip(this.BTN_AddPieceArticle, "__Add new piece article exclusion");
			this.BTN_AddPieceArticle.UseVisualStyleBackColor = false;
			this.BTN_AddPieceArticle.Click += new System.EventHandler(this.BTN_AddPieceArticle_Click);
			// 
			// BTN_AddGlassTable
			// 
			this.BTN_AddGlassTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_AddGlassTable.BackColor = System.Drawing.Color.Transparent;
			this.BTN_AddGlassTable.FlatAppearance.BorderSize = 0;
			this.BTN_AddGlassTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_AddGlassTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_AddGlassTable.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_AddGlassTable.Image = ((System.Drawing.Image)(resources.GetObject("BTN_AddGlassTable.Image")));
			this.BTN_AddGlassTable.Location = new System.Drawing.Point(59, 4);
			this.BTN_AddGlassTable.Name = "BTN_AddGlassTable";
			this.BTN_AddGlassTable.Size = new System.Drawing.Size(22, 20);
			this.BTN_AddGlassTable.TabIndex = 73;
			this.BTN_AddGlassTable.TabStop = false;
			this.toolTip1.SetToolTip(this.BTN_AddGlassTable, "__Add new glass table exclusion");
			this.BTN_AddGlassTable.UseVisualStyleBackColor = false;
			this.BTN_AddGlassTable.Click += new System.EventHandler(this.BTN_AddGlassTable_Click);
			// 
			// DGV_Article
			// 
			this.DGV_Article.AllowUserToAddRows = false;
			this.DGV_Article.AllowUserToDeleteRows = false;
			this.DGV_Article.AllowUserToResizeRows = false;
			this.DGV_Article.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.DGV_Article.AutoGenerateColumns = false;
			this.DGV_Article.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DGV_Article.BackgroundColor = System.Drawing.SystemColors.Window;
			this.DGV_Article.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DGV_Article.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.DGV_Article.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.DGV_Article.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGV_Article.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGV_ObjectArticleColumn,
            this.DGV_ImageArticleColumn,
            this.DGV_ArticleColumn,
            this.DGV_DescriptionArticleColumn});
			this.DGV_Article.DataMember = "TableArticle";
			this.DGV_Article.DataSource = this.dataArticle;
			this.DGV_Article.GridColor = System.Drawing.SystemColors.WindowText;
			this.DGV_Article.Location = new System.Drawing.Point(2, 25);
			this.DGV_Article.MultiSelect = false;
			this.DGV_Article.Name = "DGV_Article";
			this.DGV_Article.RowHeadersVisible = false;
			this.DGV_Article.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DGV_Article.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGV_Article.Size = new System.Drawing.Size(248, 229);
			this.DGV_Article.TabIndex = 0;
			// 
			// DGV_ObjectArticleColumn
			// 
			this.DGV_ObjectArticleColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.DGV_ObjectArticleColumn.DataPropertyName = "DS_ObjectArticleColumn";
			this.DGV_ObjectArticleColumn.Frozen = true;
			this.DGV_ObjectArticleColumn.HeaderText = "DS_ObjectArticleColumn";
			this.DGV_ObjectArticleColumn.Name = "DGV_ObjectArticleColumn";
			this.DGV_ObjectArticleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DGV_ObjectArticleColumn.Visible = false;
			// 
			// DGV_ImageArticleColumn
			// 
			this.DGV_ImageArticleColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.DGV_ImageArticleColumn.DataPropertyName = "DS_ImageArticleColumn";
			this.DGV_ImageArticleColumn.Frozen = true;
			this.DGV_ImageArticleColumn.HeaderText = "DS_ImageArticleColumn";
			this.DGV_ImageArticleColumn.Name = "DGV_ImageArticleColumn";
			this.DGV_ImageArticleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DGV_ImageArticleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.DGV_ImageArticleColumn.Width = 20;
			// 
			// DGV_ArticleColumn
			// 
			this.DGV_ArticleColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.DGV_ArticleColumn.DataPropertyName = "DS_ArticleColumn";
			this.DGV_ArticleColumn.HeaderText = "DS_ArticleColumn";
			this.DGV_ArticleColumn.Name = "DGV_ArticleColumn";
			this.DGV_ArticleColumn.Width = 117;
			// 
			// DGV_DescriptionArticleColumn
			// 
			this.DGV_DescriptionArticleColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DGV_DescriptionArticleColumn.DataPropertyName = "DS_DescriptionArticleColumn";
			this.DGV_DescriptionArticleColumn.HeaderText = "DS_DescriptionArticleColumn";
			this.DGV_DescriptionArticleColumn.Name = "DGV_DescriptionArticleColumn";
			// 
			// dataArticle
			// 
			this.dataArticle.DataSetName = "dataSetArticle";
			this.dataArticle.Tables.AddRange(new System.Data.DataTable[] {
            this.TableArticle});
			// 
			// TableArticle
			// 
			this.TableArticle.Columns.AddRange(new System.Data.DataColumn[] {
            this.DS_ArticleColumn,
            this.DS_DescriptionArticleColumn,
            this.DS_ObjectArticleColumn,
            this.DS_ImageArticleColumn});
			this.TableArticle.TableName = "TableArticle";
			// 
			// DS_ArticleColumn
			// 
			this.DS_ArticleColumn.Caption = "Article";
			this.DS_ArticleColumn.ColumnName = "DS_ArticleColumn";
			// 
			// DS_DescriptionArticleColumn
			// 
			this.DS_DescriptionArticleColumn.Caption = "Description";
			this.DS_DescriptionArticleColumn.ColumnName = "DS_DescriptionArticleColumn";
			// 
			// DS_ObjectArticleColumn
			// 
			this.DS_ObjectArticleColumn.Caption = "ObjectArticle";
			this.DS_ObjectArticleColumn.ColumnMapping = System.Data.MappingType.Hidden;
			this.DS_ObjectArticleColumn.ColumnName = "DS_ObjectArticleColumn";
			this.DS_ObjectArticleColumn.DataType = typeof(object);
			// 
			// DS_ImageArticleColumn
			// 
			this.DS_ImageArticleColumn.Caption = "ImageArticle";
			this.DS_ImageArticleColumn.ColumnName = "DS_ImageArticleColumn";
			this.DS_ImageArticleColumn.DataType = typeof(object);
			// 
			// LBL_ToSupplier
			// 
			this.LBL_ToSupplier.AutoSize = true;
			this.LBL_ToSupplier.Location = new System.Drawing.Point(3, 5);
			this.LBL_ToSupplier.Name = "LBL_ToSupplier";
			this.LBL_ToSupplier.Size = new System.Drawing.Size(71, 13);
			this.LBL_ToSupplier.TabIndex = 3;
			this.LBL_ToSupplier.Text = "__To supplier";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.BTN_RemoveSupplier);
			this.panel2.Controls.Add(this.BTN_AddSupplier);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 260);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(263, 30);
			this.panel2.TabIndex = 2;
			// 
			// BTN_RemoveSupplier
			// 
			this.BTN_RemoveSupplier.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_RemoveSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_RemoveSupplier.BackColor = System.Drawing.Color.Transparent;
			this.BTN_RemoveSupplier.FlatAppearance.BorderSize = 0;
			this.BTN_RemoveSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_RemoveSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_RemoveSupplier.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_RemoveSupplier.Image = ((System.Drawing.Image)(resources.GetObject("BTN_RemoveSupplier.Image")));
			this.BTN_RemoveSupplier.Location = new System.Drawing.Point(226, 4);
			this.BTN_RemoveSupplier.Name = "BTN_RemoveSupplier";
			this.BTN_RemoveSupplier.Size = new System.Drawing.Size(34, 20);
			this.BTN_RemoveSupplier.TabIndex = 76;
			this.BTN_RemoveSupplier.TabStop = false;
			this.toolTip1.SetToolTip(this.BTN_RemoveSupplier, "__Remove current supplier");
			this.BTN_RemoveSupplier.UseVisualStyleBackColor = false;
			this.BTN_RemoveSupplier.Click += new System.EventHandler(this.BTN_RemoveSupplier_Click);
			// 
			// BTN_AddSupplier
			// 
			this.BTN_AddSupplier.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_AddSupplier.BackColor = System.Drawing.Color.Transparent;
			this.BTN_AddSupplier.FlatAppearance.BorderSize = 0;
			this.BTN_AddSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_AddSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_AddSupplier.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_AddSupplier.Image = ((System.Drawing.Image)(resources.GetObject("BTN_AddSupplier.Image")));
			this.BTN_AddSupplier.Location = new System.Drawing.Point(3, 4);
			this.BTN_AddSupplier.Name = "BTN_AddSupplier";
			this.BTN_AddSupplier.Size = new System.Drawing.Size(22, 20);
			this.BTN_AddSupplier.TabIndex = 74;
			this.BTN_AddSupplier.TabStop = false;
			this.toolTip1.SetToolTip(this.BTN_AddSupplier, "__Add new supplier");
			this.BTN_AddSupplier.UseVisualStyleBackColor = false;
			this.BTN_AddSupplier.Click += new System.EventHandler(this.BTN_AddSupplier_Click);
			// 
			// DGV_Supplier
			// 
			this.DGV_Supplier.AllowUserToAddRows = false;
			this.DGV_Supplier.AllowUserToDeleteRows = false;
			this.DGV_Supplier.AllowUserToResizeRows = false;
			this.DGV_Supplier.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.DGV_Supplier.AutoGenerateColumns = false;
			this.DGV_Supplier.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DGV_Supplier.BackgroundColor = System.Drawing.SystemColors.Window;
			this.DGV_Supplier.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DGV_Supplier.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.DGV_Supplier.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.DGV_Supplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGV_Supplier.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGV_ObjectSupplier,
            this.DGV_ImageSupplier,
            this.DGV_SupplierColumn,
            this.DGV_DescriptionSupplierColumn});
			this.DGV_Supplier.DataMember = "TableSupplier";
			this.DGV_Supplier.DataSource = this.dataSupplier;
			this.DGV_Supplier.GridColor = System.Drawing.SystemColors.WindowText;
			this.DGV_Supplier.Location = new System.Drawing.Point(2, 25);
			this.DGV_Supplier.MultiSelect = false;
			this.DGV_Supplier.Name = "DGV_Supplier";
			this.DGV_Supplier.RowHeadersVisible = false;
			this.DGV_Supplier.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DGV_Supplier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGV_Supplier.Size = new System.Drawing.Size(259, 229);
			this.DGV_Supplier.TabIndex = 0;
			// 
			// DGV_ObjectSupplier
			// 
			this.DGV_ObjectSupplier.DataPropertyName = "DS_ObjectSupplier";
			this.DGV_ObjectSupplier.Frozen = true;
			this.DGV_ObjectSupplier.HeaderText = "DS_ObjectSupplier";
			this.DGV_ObjectSupplier.Name = "DGV_ObjectSupplier";
			this.DGV_ObjectSupplier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DGV_ObjectSupplier.Visible = false;
			// 
			// DGV_ImageSupplier
			// 
			this.DGV_ImageSupplier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.DGV_ImageSupplier.DataPropertyName = "DS_ImageSupplier";
			this.DGV_ImageSupplier.Frozen = true;
			this.DGV_ImageSupplier.HeaderText = "DS_ImageSupplier";
			this.DGV_ImageSupplier.Name = "DGV_ImageSupplier";
			this.DGV_ImageSupplier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DGV_ImageSupplier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.DGV_ImageSupplier.Width = 20;
			// 
			// DGV_SupplierColumn
			// 
			this.DGV_SupplierColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.DGV_SupplierColumn.DataPropertyName = "DS_SupplierColumn";
			this.DGV_SupplierColumn.HeaderText = "DS_SupplierColumn";
			this.DGV_SupplierColumn.Name = "DGV_SupplierColumn";
			this.DGV_SupplierColumn.Width = 126;
			// 
			// DGV_DescriptionSupplierColumn
			// 
			this.DGV_DescriptionSupplierColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DGV_DescriptionSupplierColumn.DataPropertyName = "DS_DescriptionSupplierColumn";
			this.DGV_DescriptionSupplierColumn.HeaderText = "DS_DescriptionSupplierColumn";
			this.DGV_DescriptionSupplierColumn.Name = "DGV_DescriptionSupplierColumn";
			// 
			// dataSupplier
			// 
			this.dataSupplier.DataSetName = "dataSupplier";
			this.dataSupplier.Tables.AddRange(new System.Data.DataTable[] {
            this.TableSupplier});
			// 
			// TableSupplier
			// 
			this.TableSupplier.Columns.AddRange(new System.Data.DataColumn[] {
            this.DS_SupplierColumn,
            this.DS_DescriptionSupplierColumn,
            this.DS_ObjectSupplier,
            this.DS_ImageSupplier});
			this.TableSupplier.TableName = "TableSupplier";
			// 
			// DS_SupplierColumn
			// 
			this.DS_SupplierColumn.Caption = "Supplier";
			this.DS_SupplierColumn.ColumnName = "DS_SupplierColumn";
			// 
			// DS_DescriptionSupplierColumn
			// 
			this.DS_DescriptionSupplierColumn.Caption = "Description";
			this.DS_DescriptionSupplierColumn.ColumnName = "DS_DescriptionSupplierColumn";
			// 
			// DS_ObjectSupplier
			// 
			this.DS_ObjectSupplier.Caption = "ObjectSupplier";
			this.DS_ObjectSupplier.ColumnMapping = System.Data.MappingType.Hidden;
			this.DS_ObjectSupplier.ColumnName = "DS_ObjectSupplier";
			this.DS_ObjectSupplier.DataType = typeof(object);
			// 
			// DS_ImageSupplier
			// 
			this.DS_ImageSupplier.Caption = "ImageSupplier";
			this.DS_ImageSupplier.ColumnName = "DS_ImageSupplier";
			this.DS_ImageSupplier.DataType = typeof(object);
			// 
			// TXT_Description
			// 
			this.TXT_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.TXT_Description.Editable = true;
            this.TXT_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Description.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.TXT_Description.Location = new System.Drawing.Point(3, 3);
			this.TXT_Description.Name = "TXT_Description";
			this.TXT_Description.Size = new System.Drawing.Size(779, 24);
			this.TXT_Description.TabIndex = 59;
			this.TXT_Description.Text = "__Criteria description";
			this.TXT_Description.TextChanged += new System.EventHandler(this.TXT_Description_TextChanged);
			// 
			// Dlg_WU_SplitOrderCriteriaSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TXT_Description);
			this.Controls.Add(this.SC_General);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "Dlg_WU_SplitOrderCriteriaSet";
			this.Size = new System.Drawing.Size(785, 324);
			this.SC_General.Panel1.ResumeLayout(false);
			this.SC_General.Panel1.PerformLayout();
			this.SC_General.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SC_General)).EndInit();
			this.SC_General.ResumeLayout(false);
			this.SP_ArticleSupplier.Panel1.ResumeLayout(false);
			this.SP_ArticleSupplier.Panel1.PerformLayout();
			this.SP_ArticleSupplier.Panel2.ResumeLayout(false);
			this.SP_ArticleSupplier.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SP_ArticleSupplier)).EndInit();
			this.SP_ArticleSupplier.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DGV_Article)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataArticle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TableArticle)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DGV_Supplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSupplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TableSupplier)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region ComponentInterface

		/// <summary>
		/// Liefert die interne Objektliste
		/// </summary>
		public unsafe H_SplitOrderCriteriaItemSet *GetSplitOrderCriteriaItemSet() { return m_SplitOrderCriteriaItemSet; }
		#endregion


		private System.Windows.Forms.Label LBL_ArticleTypeSelection;
		private System.Windows.Forms.Label LBL_ArticleExclusion;
		private System.Windows.Forms.Label LBL_ToSupplier;
		private Presentation.Winforms.CustomControls.EditableLabel TXT_Description;
		private System.Windows.Forms.CheckedListBox CLB_ArticleType;
		private System.Windows.Forms.SplitContainer SP_ArticleSupplier;
		private System.Data.DataSet dataSupplier;
		private System.Data.DataTable TableSupplier;
		private System.Windows.Forms.SplitContainer SC_General;
		private System.Data.DataSet dataArticle;
		private System.Data.DataTable TableArticle;
		private System.Windows.Forms.Button BTN_AddLengthArticle;
		private System.Windows.Forms.Button BTN_AddPieceArticle;
		private System.Windows.Forms.Button BTN_AddGlassTable;
		private System.Windows.Forms.Button BTN_AddSupplier;
		private System.Windows.Forms.Button BTN_RemoveSupplier;
		private System.Windows.Forms.Button BTN_RemoveArticle;
		/// <summary>
		/// These column names are the string keys used by the insert methods and by the grids'
		/// DataPropertyName bindings, so renaming one means renaming the other.
		/// </summary>
		private System.Data.DataColumn DS_ObjectArticleColumn;
		private System.Data.DataColumn DS_ImageArticleColumn;
		private System.Data.DataColumn DS_ArticleColumn;
		private System.Data.DataColumn DS_DescriptionArticleColumn;
		private System.Data.DataColumn DS_ObjectSupplier;
		private System.Data.DataColumn DS_ImageSupplier;
		private System.Data.DataColumn DS_SupplierColumn;
		private System.Data.DataColumn DS_DescriptionSupplierColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DGV_ObjectArticleColumn;
		private System.Windows.Forms.DataGridViewImageColumn DGV_ImageArticleColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DGV_ArticleColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DescriptionArticleColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DGV_ObjectSupplier;
		private System.Windows.Forms.DataGridViewImageColumn DGV_ImageSupplier;
		private System.Windows.Forms.DataGridViewTextBoxColumn DGV_SupplierColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DescriptionSupplierColumn;
		/// <summary>
		/// Both grids list the hidden object column first, which is why the remove handlers read
		/// Cells[0].
		/// </summary>
		private System.Windows.Forms.DataGridView DGV_Article;
		private System.Windows.Forms.DataGridView DGV_Supplier;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
	}
}
