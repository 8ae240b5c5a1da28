/*
 * Finishes the control's layout by placing the view picker, move, rotate, mirror and
 * parent-article fields and wiring their click handlers, then ends batch initialization for its
 * containers.
 */
using DevComponents.DotNetBar;
using SolraVio;
using HDialogs;
using HDialogsControllers;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MemoryBuffer;
using Presentation.Model.Velranex;
using Presentation.StaticConstruction;
using Presentation.Winforms;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.Translation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ccs
{
	public partial class Dlg_WU_PieceArticleTabsCtrl : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor, IDlg_WU_SaveControlsConfiguration
	{
		/// <summary>
		/// Holds the EndInit and ResumeLayout calls for the grids, tables and panels, so it belongs
		/// at the end of the initialization sequence.
		/// </summary>
		private void InitializeComponentPart5()
		{
			this.pictureViewFrontBack.Location = new System.Drawing.Point(3, 33);
            this.pictureViewFrontBack.Name = "pictureViewFrontBack";
            this.pictureViewFrontBack.Size = new System.Drawing.Size(24, 25);
            this.pictureViewFrontBack.TabIndex = 11;
            this.pictureViewFrontBack.TabStop = false;
            this.pictureViewFrontBack.Tag = SolraVio.CameraDefaultView.CameraViewFrontOrBack;
            this.pictureViewFrontBack.Click += new System.EventHandler(this.pictureViewFrontBack_Click);
            this.pictureViewFrontBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureViewFrontBack_MouseClick);			
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.Controls.Add(this.elementHost1);
            this.panel1.Location = new System.Drawing.Point(3, 145);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(424, 495);
            this.panel1.TabIndex = 55;
			// 
			// elementHost1
			// 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(5, 5);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(414, 485);
            this.elementHost1.TabIndex = 43;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Y:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(207, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "X:";
			// 
			// LBL_Move
			// 
            this.LBL_Move.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Move.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Move.Location = new System.Drawing.Point(3, 12);
            this.LBL_Move.MinimumSize = new System.Drawing.Size(70, 15);
            this.LBL_Move.Name = "LBL_Move";
            this.LBL_Move.Size = new System.Drawing.Size(198, 15);
            this.LBL_Move.TabIndex = 52;
            this.LBL_Move.Text = "Move";
			// 
			// BTN_Translaton
			// 
            this.BTN_Translaton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_Translaton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Translaton.BackColor = System.Drawing.Color.Transparent;
            this.BTN_Translaton.Location = new System.Drawing.Point(407, 36);
            this.BTN_Translaton.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_Translaton.Name = "BTN_Translaton";
            this.BTN_Translaton.Size = new System.Drawing.Size(20, 20);
            this.BTN_Translaton.TabIndex = 45;
            this.BTN_Translaton.UseVisualStyleBackColor = false;
            this.BTN_Translaton.Click += new System.EventHandler(this.ccsButtonTrans_Click);
			// 
			// TXT_TranslationY
			// 
            this.TXT_TranslationY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_TranslationY.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TranslationY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TranslationY.Location = new System.Drawing.Point(230, 35);
            this.TXT_TranslationY.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TranslationY.Name = "TXT_TranslationY";
            this.TXT_TranslationY.Size = new System.Drawing.Size(171, 20);
            this.TXT_TranslationY.TabIndex = 44;
            this.TXT_TranslationY.Text = "0.0";
            this.TXT_TranslationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TranslationY.WordWrap = false;
			// 
			// TXT_TranslationX
			// 
            this.TXT_TranslationX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_TranslationX.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TranslationX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TranslationX.Location = new System.Drawing.Point(230, 9);
            this.TXT_TranslationX.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TranslationX.Name = "TXT_TranslationX";
            this.TXT_TranslationX.Size = new System.Drawing.Size(171, 20);
            this.TXT_TranslationX.TabIndex = 43;
            this.TXT_TranslationX.Text = "0.0";
            this.TXT_TranslationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TranslationX.WordWrap = false;
			// 
			// LBL_RotateAxis
			// 
            this.LBL_RotateAxis.BackColor = System.Drawing.Color.Transparent;
            this.LBL_RotateAxis.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_RotateAxis.Location = new System.Drawing.Point(3, 65);
            this.LBL_RotateAxis.MinimumSize = new System.Drawing.Size(70, 15);
            this.LBL_RotateAxis.Name = "LBL_RotateAxis";
            this.LBL_RotateAxis.Size = new System.Drawing.Size(221, 15);
            this.LBL_RotateAxis.TabIndex = 49;
            this.LBL_RotateAxis.Text = "Rotate Z";
			// 
			// TXT_RotateAxis
			// 
            this.TXT_RotateAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_RotateAxis.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_RotateAxis.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_RotateAxis.Location = new System.Drawing.Point(230, 62);
            this.TXT_RotateAxis.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_RotateAxis.Name = "TXT_RotateAxis";
            this.TXT_RotateAxis.Size = new System.Drawing.Size(171, 20);
            this.TXT_RotateAxis.TabIndex = 46;
            this.TXT_RotateAxis.Text = "0.0";
            this.TXT_RotateAxis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_RotateAxis.WordWrap = false;
			// 
			// BTN_MirrorY
			// 
            this.BTN_MirrorY.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_MirrorY.BackColor = System.Drawing.Color.Transparent;
            this.BTN_MirrorY.Location = new System.Drawing.Point(230, 87);
            this.BTN_MirrorY.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_MirrorY.Name = "BTN_MirrorY";
            this.BTN_MirrorY.Size = new System.Drawing.Size(20, 20);
            this.BTN_MirrorY.TabIndex = 50;
            this.BTN_MirrorY.UseVisualStyleBackColor = false;
            this.BTN_MirrorY.Click += new System.EventHandler(this.ccsButtonMirrorX_Click);
			// 
			// BTN_Rotate
			// 
            this.BTN_Rotate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_Rotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Rotate.BackColor = System.Drawing.Color.Transparent;
            this.BTN_Rotate.Location = new System.Drawing.Point(407, 61);
            this.BTN_Rotate.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_Rotate.Name = "BTN_Rotate";
            this.BTN_Rotate.Size = new System.Drawing.Size(20, 20);
            this.BTN_Rotate.TabIndex = 47;
            this.BTN_Rotate.UseVisualStyleBackColor = false;
            this.BTN_Rotate.Click += new System.EventHandler(this.ccsButtonRotate_Click);
			// 
			// BTN_MirrorX
			// 
            this.BTN_MirrorX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_MirrorX.BackColor = System.Drawing.Color.Transparent;
            this.BTN_MirrorX.Location = new System.Drawing.Point(257, 87);
            this.BTN_MirrorX.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_MirrorX.Name = "BTN_MirrorX";
            this.BTN_MirrorX.Size = new System.Drawing.Size(20, 20);
            this.BTN_MirrorX.TabIndex = 48;
            this.BTN_MirrorX.UseVisualStyleBackColor = false;
            this.BTN_MirrorX.Click += new System.EventHandler(this.ccsButtonMirrorY_Click);
			// 
			// LBL_Mirror
			// 
            this.LBL_Mirror.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Mirror.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Mirror.Location = new System.Drawing.Point(3, 91);
            this.LBL_Mirror.MinimumSize = new System.Drawing.Size(70, 15);
            this.LBL_Mirror.Name = "LBL_Mirror";
            this.LBL_Mirror.Size = new System.Drawing.Size(221, 15);
            this.LBL_Mirror.TabIndex = 51;
            this.LBL_Mirror.Text = "Mirror:";
			// 
			// lblParentId
			// 
            this.lblParentId.BackColor = System.Drawing.Color.Transparent;
            this.lblParentId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblParentId.Location = new System.Drawing.Point(3, 117);
            this.lblParentId.MinimumSize = new System.Drawing.Size(70, 15);
            this.lblParentId.Name = "lblParentId";
            this.lblParentId.Size = new System.Drawing.Size(221, 15);
            this.lblParentId.TabIndex = 36;
            this.lblParentId.Text = "Parent piece article:";
			// 
			// btnParentIdSelect
			// 
            this.btnParentIdSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnParentIdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParentIdSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnParentIdSelect.Location = new System.Drawing.Point(407, 114);
            this.btnParentIdSelect.Name = "btnParentIdSelect";
            this.btnParentIdSelect.Size = new System.Drawing.Size(20, 20);
            this.btnParentIdSelect.TabIndex = 38;
            this.btnParentIdSelect.TabStop = false;
            this.btnParentIdSelect.UseVisualStyleBackColor = false;
            this.btnParentIdSelect.Click += new System.EventHandler(this.btnParentIdSelect_Click);
			// 
			// tBoxParentIdCode
			// 
            this.tBoxParentIdCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBoxParentIdCode.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxParentIdCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tBoxParentIdCode.Location = new System.Drawing.Point(230, 114);
            this.tBoxParentIdCode.MaxLength = 50;
            this.tBoxParentIdCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.tBoxParentIdCode.Name = "tBoxParentIdCode";
            this.tBoxParentIdCode.Size = new System.Drawing.Size(171, 20);
            this.tBoxParentIdCode.TabIndex = 37;
            this.tBoxParentIdCode.WordWrap = false;
            this.tBoxParentIdCode.Leave += new System.EventHandler(this.tBoxParentIdCode_Leave);
			// 
			// panel_IPA
			// 
            this.panel_IPA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_IPA.Location = new System.Drawing.Point(0, 0);
            this.panel_IPA.Name = "panel_IPA";
            this.panel_IPA.Size = new System.Drawing.Size(1034, 701);
            this.panel_IPA.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);

			this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl2);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WU_PieceArticleTabsCtrl";
            this.Size = new System.Drawing.Size(1096, 675);
            this.Load += new System.EventHandler(onLoad);
            this.Resize += new System.EventHandler(this.Dlg_WU_PieceArticleTabsCtrl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.DRW_SmalPicture)).EndInit();
            this.GBX_TechnicalData.ResumeLayout(false);
            this.GBX_TechnicalData.PerformLayout();
            this.contextMenuStripTechnicalData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTechnicalData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainDtTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsCBOTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_CboDefaultSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_CboSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyCBOTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPaletteCBOTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TechnicalTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subArticleType)).EndInit();
            this.GBX_SupplierCurrency.ResumeLayout(false);
            this.GBX_SupplierCurrency.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.GBX_SurfaceFinish.ResumeLayout(false);
            this.GBX_SurfaceFinish.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.GBX_TimeAssignment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_TimeAssignment)).EndInit();
            this.contextMenuStripTimeTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTimeTable)).EndInit();
            this.GBX_Material.ResumeLayout(false);
            this.GBX_Material.PerformLayout();
            this.contextMenuStripMaterialTable.ResumeLayout(false);
            this.PNL_Weight.ResumeLayout(false);
            this.PNL_Weight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Material)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMaterialTable)).EndInit();
            this.GBX_Prices.ResumeLayout(false);
            this.GBX_Prices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_PalettePricesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePriceTableComboBoxPalette)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePriceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMaterialTableComboBoxMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTimeTableComboBoxCalcVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.contextMenuStripPriceTable.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.TBC_MainData.ResumeLayout(false);
            this.TBC_MainData.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPageViews.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImageView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture3DMeshView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDXFView)).EndInit();
            this.drawingInfoPanel.ResumeLayout(false);
            this.drawingInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
            this.panel2DDXF.ResumeLayout(false);
            this.panel2DDXF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewTopBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewRightLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewFrontBack)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
	}
}
