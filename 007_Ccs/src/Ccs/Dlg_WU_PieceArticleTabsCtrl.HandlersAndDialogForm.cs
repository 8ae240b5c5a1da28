/*
 * Handles the UI events of the piece article tab control and hosts that control in a dialog form.
 * The price grid handlers copy an edited package unit down to the reference-code rows that follow
 * it, and add or remove those rows when the reference-code column is toggled. The preview handlers
 * show one of four panels at a time: image, 3D mesh, 2D DXF or drawing info. The VisibleChanged
 * handlers then highlight the matching thumbnail. The form resizes itself to fit the control it is
 * given, and saves the control's values when Ok is pressed.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph.Nodes;
using Kernel.dotnet.SceneGraph.Nodes.Interfaces;
using Kernel.dotnet.SceneGraph.Nodes.ManagedNodes;
using Kernel.dotnet.Database;
using Kernel.dotnet.Database.dsProductionPrepTableAdapters;

using Presentation.Winforms.SceneGraphViewer;

#endregion

namespace Ccs
{
    public partial class Dlg_WU_PieceArticleTabsCtrl : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor, IDlg_WU_SaveControlsConfiguration
    {
        #region EventHandlers
        /// <summary>
        /// After a price cell is validated, refreshes the currency symbol and, for a package-unit
        /// column, copies the new unit down to the rows that follow. Example: the edited row is
        /// table row 3, rows 4 and 5 have a surfaceFinish, and row 6 has none. Rows 4 and 5 get the
        /// unit and the loop stops at row 6.
        /// </summary>
        private void DGV_PalettePricesList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                var column = this.DGV_PalettePricesList.Columns[e.ColumnIndex];
                var rowIndex = e.RowIndex;

                // The currency symbol is not refreshed for edits to the palette header, palette,
                // ID, article ID or reference-code columns.
                if (rowIndex >= 0 && column.Name != sPaletteHeaderTxt && column.Name != "palette"
                   && column.Name != "paletteID" && column.Name != "artID"
                    && column.Name != this.dataGridViewTextBoxColumnPrice_RefCode.Name)
                    this.UpdateCurrencySymbolInPricePanel();

                if (DGV_PalettePricesList.Rows[rowIndex].DataBoundItem is DataRowView rowView)
                {
                    var row = rowView.Row;
                    DataTable table = dataSet1.Tables["pricetable"];
                    var packageUnitColumn = table.Columns[column.DataPropertyName];

                    if (IsPackageUnitColumn(packageUnitColumn))
                    {
                        // The grid index can differ from the table index when the grid is sorted,
                        // so the bound DataRow is looked up in the table. A row not found in the
                        // table gives -1 and ends the handler.
                        var rowTableIndex = table.Rows.IndexOf(row);
                        if (rowTableIndex < 0)
                            return;

                        string updatedUnit = this.DGV_PalettePricesList.Rows[rowIndex].Cells[e.ColumnIndex].Value.ToString();
                        for (int ridx = rowTableIndex + 1; ridx < table.Rows.Count; ++ridx)
                        {
                            DataRow rdow = table.Rows[ridx];
                            // A row with an empty surfaceFinish starts the next palette block, so
                            // the copy stops there.
                            if (rdow["surfaceFinish"].ToString() == "")
                                break;
                            rdow[packageUnitColumn.ColumnName] = updatedUnit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blank text is replaced by "0". Assigning that text raises TextChanged again, and that
        /// second pass reaches PieceArticleChanged.
        /// </summary>
        private void TXT_CalculationVariableSufix_TextChanged(object sender, EventArgs e)
        {
            if (this.TXT_CalculationVariableSufix.Text.Trim() == string.Empty)
                this.TXT_CalculationVariableSufix.Text = "0";
            else
                this.PieceArticleChanged(null, null);
        }
        /// <summary>
        /// Marks the article as changed first. The native article type is then written only when
        /// the selection differs from the stored type and m_bDataDirectionToDS is false. The new
        /// type is passed as a byte.
        /// </summary>
        private unsafe void CBX_SubArticleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PieceArticleChanged(null, null);

            if (this.m_p_HN_PieceArticle != null &&
                    this.m_p_HN_PieceArticle.PPieceArticle != null &&
                    this.CBX_SubArticleType.SelectedValue != null &&
                    !this.m_bDataDirectionToDS)
            {
                int iNewType = Convert.ToInt32(this.CBX_SubArticleType.SelectedValue);
                if (iNewType != TabsController.CCGPieceArticleGetTypeFromDB((HP_Article*)this.m_p_HN_PieceArticle.PPieceArticle))
                    TabsController.CCGPieceArticleSetType((HP_Article*)this.m_p_HN_PieceArticle.PPieceArticle, (byte)iNewType);
            }
        }
        /// <summary>
        /// With no picture left, the preview and remove buttons are disabled so they cannot act on
        /// a null image.
        /// </summary>
        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            this.m_Picture = null;
            this.DRW_SmalPicture.Image = null;
            this.pictureImage.Image = null;
            this.btnOpenImagePreview.Enabled = false;
            this.btnRemoveImage.Enabled = false;
        }
        private void btnOpenImagePreview_Click(object sender, EventArgs e)
        {
            this.m_ImagePreview.Image = m_Picture;
            this.m_ImagePreview.Show();
            this.m_ImagePreview.BringToFront();
        }
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            this.LoadImageA();
        }
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only Ctrl held alone, with no other modifier, passes true; Ctrl+Shift does not.
        /// </summary>
        private void btnParentIdSelect_Click(object sender, EventArgs e)
        {
            bool bKeepSearching = ModifierKeys == Keys.Control;
            SelectParentId(bKeepSearching);
        }
        /// <summary>
        /// Imports the DXF views and then makes the 2D DXF panel the only visible preview panel.
        /// </summary>
        private void bt_Import2DDxf_Click(object sender, EventArgs e)
        {
            LoadDXFViews();
            this.panel2DDXF.Visible = true;

            this.panel5.Visible = false;
            this.pictureImage.Visible = false;
            this.drawingInfoPanel.Visible = false;
        }
        /// <summary>
        /// Loads the mesh, puts the scene graph viewer into panel5, refreshes it and shows only
        /// that panel.
        /// </summary>
        private void bt_Import3D_Click(object sender, EventArgs e)
        {
            LoadMesh();
            panel5.Controls.Add(GetOrCreateSceneGraphViewer());
            RefreshSceneGraphViewer();

            this.panel5.Visible = true;
            this.pictureImage.Visible = false;
            this.drawingInfoPanel.Visible = false;
            this.panel2DDXF.Visible = false;
        }
        private void bt_ImportImage_Click(object sender, EventArgs e)
        {
            LoadImageA();

            this.pictureImage.Visible = true;
            this.panel5.Visible = false;
            this.drawingInfoPanel.Visible = false;
            this.panel2DDXF.Visible = false;
        }
        /// <summary>
        /// Shows the 3D viewer without loading a mesh, so it displays whatever the viewer already
        /// holds. The view label is hidden here and shown again by the DXF thumbnail.
        /// </summary>
        private void picture3DMeshView_Click(object sender, EventArgs e)
        {
            panel5.Controls.Add(GetOrCreateSceneGraphViewer());
            RefreshSceneGraphViewer();

            this.panel5.Visible = true;
            this.pictureImage.Visible = false;
            this.drawingInfoPanel.Visible = false;
            this.panel2DDXF.Visible = false;
            this.lbSelectedView.Visible = false;


            // Sets the highlight directly in addition to the panel VisibleChanged handlers, so the
            // thumbnail state is right even when a panel's visibility does not change.
            this.picture3DMeshView.BackColor = Color.LightGray;
            this.pictureDXFView.BackColor = Color.Transparent;
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureImageView.BackColor = Color.Transparent;

        }
        private void pictureDXFView_Click(object sender, EventArgs e)
        {
            this.panel2DDXF.Visible = true;

            this.pictureImage.Visible = false;
            this.panel5.Visible = false;
            this.drawingInfoPanel.Visible = false;

            this.lbSelectedView.Visible = true;

            this.pictureDXFView.BackColor = Color.LightGray;
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureImageView.BackColor = Color.Transparent;
            this.picture3DMeshView.BackColor = Color.Transparent;
        }
        private void pictureImageView_Click(object sender, EventArgs e)
        {
            this.pictureImage.Visible = true;

            this.panel5.Visible = false;
            this.drawingInfoPanel.Visible = false;
            this.panel2DDXF.Visible = false;

            this.pictureImageView.BackColor = Color.LightGray;
            this.pictureBox3.BackColor = Color.Transparent;
            this.picture3DMeshView.BackColor = Color.Transparent;
            this.pictureDXFView.BackColor = Color.Transparent;
        }
        /// <summary>
        /// No back colors are set here; the highlight comes only from the VisibleChanged handlers.
        /// </summary>
        private void pictureDrawingInfoView_Click(object sender, EventArgs e)
        {
            this.drawingInfoPanel.Visible = true;

            this.pictureImage.Visible = false;
            this.panel5.Visible = false;
            this.panel2DDXF.Visible = false;
        }
        private unsafe void pictureViewFrontBack_Click(object sender, EventArgs e)
        {
            // DXF view indices come in pairs: 0/1 front-back, 2/3 right-left, 4/5 top-bottom, and
            // 6 all. Click handlers choose the even index and also report the default view flag
            // through OnViewChanged. SetView, UpdateDXFViewControl and LookUp are always called in
            // that order after the index changes.
            this.m_ActiveDXFView = 0;
            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
            OnViewChanged(DefaultView.kBitFrontBackView);
        }
        private unsafe void pictureViewRigthLeft_Click(object sender, EventArgs e)
        {
            this.m_ActiveDXFView = 2;
            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
            OnViewChanged(DefaultView.kBitLeftRightView);
        }
        private unsafe void pictureViewTopBottom_Click(object sender, EventArgs e)
        {
            this.m_ActiveDXFView = 4;
            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
            OnViewChanged(DefaultView.kBitTopBottomView);
        }
        private unsafe void pictureViewAll_Click(object sender, EventArgs e)
        {
            this.m_ActiveDXFView = 6;
            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
            OnViewChanged(DefaultView.kBitISO);
        }
        /// <summary>
        /// A right button picks the odd index of the pair (1 here); any other button picks the even
        /// one. These handlers do not call OnViewChanged.
        /// </summary>
        private unsafe void pictureViewFrontBack_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.m_ActiveDXFView = 1;
            else
                this.m_ActiveDXFView = 0;

            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
        }
        private unsafe void pictureViewRightLeft_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.m_ActiveDXFView = 3;
            else
                this.m_ActiveDXFView = 2;

            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
        }
        private unsafe void pictureViewTopBottom_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.m_ActiveDXFView = 5;
            else
                this.m_ActiveDXFView = 4;

            SetView(this.GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
        }
        private unsafe void panel2DDXF_VisibleChanged(object sender, EventArgs e)
        {
            // The view controls are made accessible only while the DXF panel is visible, and only
            // when there is no DrawingManager or the article is not brand data. With a null
            // DrawingManager the check short-circuits before the article is touched.
            this.pictureDXFView.BackColor = this.panel2DDXF.Visible ? Color.LightGray : Color.Transparent;

            bool flagShowHideViewsControls =
                (Manager.PManager.DrawingManager == null || !m_p_HN_PieceArticle.IsBrandData()) &&
                this.panel2DDXF.Visible;

            SetControlsFromViewsTabAssesible(flagShowHideViewsControls);
        }
        private void panel5_VisibleChanged(object sender, EventArgs e)
        {
            this.picture3DMeshView.BackColor = this.panel5.Visible ? Color.LightGray : Color.Transparent;
        }
        private void pictureImage_VisibleChanged(object sender, EventArgs e)
        {
            this.pictureImageView.BackColor = this.pictureImage.Visible ? Color.LightGray : Color.Transparent;
        }
        private void drawingInfoPanel_VisibleChanged(object sender, EventArgs e)
        {
            this.pictureBox3.BackColor = this.drawingInfoPanel.Visible ? Color.LightGray : Color.Transparent;
        }
        private unsafe void bt_Export2DDXF_Click(object sender, EventArgs e)
        {
            // Opens the DXF import/export dialog modally on the current native article.
            Dlg_WF_PieceArticleDXFImportExport dlg = new Dlg_WF_PieceArticleDXFImportExport(this.m_p_HN_PieceArticle.PPieceArticle, false);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Shows or hides the reference-code column and adds or removes the reference-code rows to
        /// match. Layout is suspended during the bulk change.
        /// </summary>
        private unsafe void cbDisplayRefCode_CheckedChanged(object sender, EventArgs e)
        {
            this.dataGridViewTextBoxColumnPrice_RefCode.Visible = this.cbDisplayRefCode.Checked;

            this.DGV_PalettePricesList.SuspendLayout();
            DataTable table = this.dataSet1.Tables["pricetable"];
            if (!this.cbDisplayRefCode.Checked)
            {
                // Rows to remove are collected first because removing while indexing forward would
                // skip the row after each removal.
                List<DataRow> lRemoveRows = new List<DataRow>();
                for (int ridx = 0; ridx < table.Rows.Count; ++ridx)
                {
                    DataRow drCur = table.Rows[ridx];
                    if (drCur["surfaceFinish"].ToString() != string.Empty)
                        lRemoveRows.Add(drCur);
                }
                foreach (DataRow drCur in lRemoveRows)
                    table.Rows.Remove(drCur);
            }
            else
            {
                // Rows.Count is read on each pass, so rows that AddSurfaceFinishToTableByPalette
                // inserts are also visited. Only rows with an empty surfaceFinish, the palette
                // rows, are passed to it.
                for (int ridx = 0; ridx < table.Rows.Count; ++ridx)
                {
                    DataRow dr = table.Rows[ridx];
                    if (dr["surfaceFinish"].ToString() == string.Empty)
                    {
                        this.AddSurfaceFinishToTableByPalette(table, dr, ridx, 0);
                    }
                }
            }
            this.DGV_PalettePricesList.ResumeLayout();
        }
        private void DGV_PalettePricesListCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Reference-code rows are read-only except for their reference-code column. The row is
            // taken from the grid row's bound item, so it stays correct when the grid is sorted.
            if (this.DGV_PalettePricesList.Rows[e.RowIndex].DataBoundItem is DataRowView rowView && rowView.Row["surfaceFinish"].ToString() != string.Empty && this.DGV_PalettePricesList.Columns[e.ColumnIndex].Name != this.dataGridViewTextBoxColumnPrice_RefCode.Name)
                e.Cancel = true;
        }
        /// <summary>
        /// Moves the grid into a temporary modal form for more room. A control has one parent, so
        /// adding it to frm takes it out of GBX_Prices. After the dialog closes, the grid is put
        /// back, filling the group box and brought to the front.
        /// </summary>
        private void bShowBigPriceEditor_Click(object sender, EventArgs e)
        {
            var frm = new Form();
            frm.Text = this.GBX_Prices.Text;
            frm.Width = 700;
            frm.Height = 500;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.Icon = HN_Utils.GetBrandIcon();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Controls.Add(this.DGV_PalettePricesList);
            frm.ShowDialog();
            this.GBX_Prices.SuspendLayout();
            this.GBX_Prices.Controls.Add(this.DGV_PalettePricesList);
            this.DGV_PalettePricesList.Dock = DockStyle.Fill;
            this.DGV_PalettePricesList.BringToFront();
            this.GBX_Prices.ResumeLayout();
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Each path calls only its own cleanup helper. The base Dispose runs in finally, so it
        /// runs even if that helper throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

    public partial class Dlg_WF_PieceArticleTabsCtrl : Form
    {
        /// <summary>
        /// The hosted tab control is set by AddPieceArticleDlg. BT_Ok_Click uses it, so
        /// AddPieceArticleDlg must be called before Ok can be pressed.
        /// </summary>
        private Dlg_WU_PieceArticleTabsCtrl m_PieceArticleTabsCtrl;
        private Button BT_Cancel;
        private Button BT_Ok;
		private Panel PNL_Main;
		private Panel PNL_Buttons;
        /// <summary>
        /// Variable del designador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Methodes
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, never from the
            // finalizer path.
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
		#endregion

		#region Exported Methodes
		/// <summary>
		/// Takes in the tab control, sets up the form to fit it, and makes it the only child of
		/// PNL_Main. 566 is the designed height of PNL_Main. If the control is taller, the form
		/// keeps its extra height on top of the control's height. For example, a form 629 high
		/// gives heightDif 63, so a control 700 high makes the form 763. The control's minimum size
		/// is then pinned to 686 by its current height.
		/// </summary>
		public void AddPieceArticleDlg(Dlg_WU_PieceArticleTabsCtrl PieceArticleTabsCtrl)
		{
			m_PieceArticleTabsCtrl = PieceArticleTabsCtrl;

			if (PieceArticleTabsCtrl.Size.Height > 566)
			{
				int heightDif = this.Size.Height - 566;
				this.Size = new System.Drawing.Size(this.Size.Width, m_PieceArticleTabsCtrl.Size.Height + heightDif);
				m_PieceArticleTabsCtrl.MinimumSize = new Size(686, m_PieceArticleTabsCtrl.Size.Height);
			}

			m_PieceArticleTabsCtrl.Dock = DockStyle.Fill;

			// Replaces the designer's fixed dialog border so the user can resize or maximize the
			// form once a control is hosted.
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.PNL_Main.Dock = DockStyle.Fill;
			this.PNL_Main.MinimumSize = new Size(686, 566);
			// Clearing first leaves PNL_Main holding only the new control if this method is called
			// more than once.
			this.PNL_Main.Controls.Clear();

			this.PNL_Main.Controls.Add(m_PieceArticleTabsCtrl);
		}
		#endregion

        #region Code Wazard
		/// <summary>
		/// Does nothing itself; the button's Cancel DialogResult closes the form.
		/// </summary>
		private void BT_Cancel_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Saves the control's values before the form closes. The button's DialogResult is Yes, not
		/// OK, so callers must test for Yes.
		/// </summary>
		private void BT_Ok_Click(object sender, EventArgs e)
		{
			m_PieceArticleTabsCtrl.SaveControlsToObjects();
		}
        /// <summary>
        /// Designer layout: PNL_Main is 686x566 at the top, and a 35-high button panel is docked at
        /// the bottom, giving a 686x601 client area. Ok and Cancel are the form's accept and cancel
        /// buttons.
        /// </summary>
        private void InitializeComponent()
		{
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.BT_Ok = new System.Windows.Forms.Button();
			this.PNL_Main = new System.Windows.Forms.Panel();
			this.PNL_Buttons = new System.Windows.Forms.Panel();
			this.PNL_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// BT_Cancel
			// 
			this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BT_Cancel.Location = new System.Drawing.Point(603, 5);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BT_Cancel.TabIndex = 0;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
			// 
			// BT_Ok
			// 
			this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.BT_Ok.Location = new System.Drawing.Point(522, 5);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new System.Drawing.Size(75, 23);
			this.BT_Ok.TabIndex = 1;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Ok.Click += new System.EventHandler(this.BT_Ok_Click);
			// 
			// PNL_Main
			// 
			this.PNL_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.PNL_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PNL_Main.Location = new System.Drawing.Point(0, 0);
			this.PNL_Main.MinimumSize = new System.Drawing.Size(686, 566);
			this.PNL_Main.Name = "PNL_Main";
			this.PNL_Main.Size = new System.Drawing.Size(686, 566);
			this.PNL_Main.TabIndex = 1;
			// 
			// PNL_Buttons
			// 
			this.PNL_Buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PNL_Buttons.BackColor = System.Drawing.SystemColors.Control;
			this.PNL_Buttons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PNL_Buttons.Controls.Add(this.BT_Cancel);
			this.PNL_Buttons.Controls.Add(this.BT_Ok);
			this.PNL_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PNL_Buttons.Location = new System.Drawing.Point(0, 566);
			this.PNL_Buttons.Name = "PNL_Buttons";
			this.PNL_Buttons.Size = new System.Drawing.Size(686, 35);
			this.PNL_Buttons.TabIndex = 0;
			// 
			// Dlg_WF_PieceArticleTabsCtrl
			// 
			this.AcceptButton = this.BT_Ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.BT_Cancel;
			this.ClientSize = new System.Drawing.Size(686, 601);
			this.Controls.Add(this.PNL_Main);
			this.Controls.Add(this.PNL_Buttons);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(692, 629);
			this.Name = "Dlg_WF_PieceArticleTabsCtrl";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Piece Article";
			this.PNL_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Code Wazard
    }
}
