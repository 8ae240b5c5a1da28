/*
 * Shows a dialog where the user picks suppliers for an order supplier list and chooses whether
 * split criteria apply. The constructor keeps a native supplier list pointer, builds the checkbox
 * list and the designer controls, then fills the checkboxes. Load translates the texts and sizes
 * the window to fit those checkboxes. After the dialog closes, the caller reads UseSplitCriteria.
 */
#pragma warning disable CA1806

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Ccs
{
	/// <summary>
	/// Dialog to select the suppliers for the order supplier list.
	/// The user can also choose to use the split criteria.
	/// </summary>
	public partial class Dlg_WF_SupplierListSelection : Form
	{
		#region Constructor

		/// <summary>
		/// Constructor. 
		/// </summary>
		public unsafe Dlg_WF_SupplierListSelection(CCSSuppNameList* supplierList)
		{
			m_SupplierList = supplierList;
			// Created before FillSupplierCheckBoxes runs and before Load reads it; being readonly,
			// it can be assigned only here.
			CHK_SupplierList = new List<CheckBox> ();
			//
			// Required for the Windows Forms Designer support.
			//
			InitializeComponent();
			FillSupplierCheckBoxes();
		}

		#endregion Constructor

		protected Button BT_Cancel;
		/// <summary>
		/// Its DialogResult is set to Yes in InitializeComponent, so accepting the dialog returns
		/// Yes, not OK.
		/// </summary>
		protected Button BT_Ok;

		private void Dlg_WF_SupplierListSelection_Load(Object sender, EventArgs e)
		{
			HN_Translation frameworkTranslation;
			frameworkTranslation = new HN_Translation("WF_SUPPLST");

			HN_Translation CdmTranslation;
            CdmTranslation = new HN_Translation("BUTT_TXT");
            BT_Ok.Text = CdmTranslation.Get(1, BT_Ok.Text);
            BT_Cancel.Text = CdmTranslation.Get (2, BT_Cancel.Text);

			// Replaces the Font scaling mode that InitializeComponent set.
			this.AutoScaleMode = AutoScaleMode.Dpi;
			if (CdmTranslation != null)
				CdmTranslation.Dispose();
			this.Text = frameworkTranslation.Get(0, "__Order Supplier List Selection");

			Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

			// Width is the rightmost checkbox edge, at least 300; height is the bottom of the last
			// checkbox, at least 150. With no checkboxes the window becomes 330 by 250; a last
			// checkbox at Y 400 that is 17 high gives a height of 517.
			int iWidth = 0;
			for ( int index = 0; index < CHK_SupplierList.Count;  index++)
			{
				CheckBox checkBox = CHK_SupplierList[index];
				Point chkPoint = checkBox.Location;
				Size chkSize = checkBox.Size;
				iWidth = Math.Max(iWidth, chkSize.Width + chkPoint.X);
			}
			iWidth = Math.Max(iWidth, 300);
			int iHeight = 0;
			if (CHK_SupplierList.Count > 0)
			{
				// Only the last checkbox is measured, so this relies on the list holding them in
				// top-to-bottom order.
				CheckBox lastChk = CHK_SupplierList[CHK_SupplierList.Count - 1];
				Point checkPoint = lastChk.Location;
				Size lastCheckSize = lastChk.Size;
				iHeight = lastCheckSize.Height + checkPoint.Y;
			}
			iHeight = Math.Max(iHeight, 150);
			Size min = new Size (iWidth + 30, iHeight + 100);
			this.MinimumSize = min;
			this.Size = min;
			CBX_UseSplitCriteria.Text = frameworkTranslation.Get(2, "__Use split criteria");
			// Disposed only here because the checkbox text above still needs it.
			if (frameworkTranslation != null)
				frameworkTranslation.Dispose();
		}

		#region Disposal stuff

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                if ( components != null)
					components.Dispose();
            }
            base.Dispose(disposing);
		}

		#endregion Disposal stuff

        /// <summary>
        /// Reads the checkbox directly, so it still answers after the dialog has closed, as long as
        /// the form is not disposed.
        /// </summary>
        public bool UseSplitCriteria()
        {
			return CBX_UseSplitCriteria.Checked;
        }
    }//Dlg_WF_SupplierListSelection

    #region Windows Form Designer generated code
    public partial class Dlg_WF_SupplierListSelection : Form
    {
        private unsafe CCSSuppNameList *m_SupplierList;
        private System.Windows.Forms.Panel PNL_General;
        private readonly List<CheckBox> CHK_SupplierList;
	    protected System.ComponentModel.Container components;
        private System.Windows.Forms.Panel ccsPanelV21;
        private System.Windows.Forms.CheckBox CBX_UseSplitCriteria;
        private System.Windows.Forms.Panel ccsPanelV22;

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.PNL_General = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.ccsPanelV21 = new System.Windows.Forms.Panel();
            this.ccsPanelV22 = new System.Windows.Forms.Panel();
            this.CBX_UseSplitCriteria = new System.Windows.Forms.CheckBox();
            this.PNL_General.SuspendLayout();
            this.ccsPanelV21.SuspendLayout();
            this.ccsPanelV22.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_General
            // 
            this.PNL_General.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_General.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_General.Controls.Add(this.CBX_UseSplitCriteria);
            this.PNL_General.Location = new System.Drawing.Point(0, 0);
            this.PNL_General.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_General.Name = "PNL_General";
            this.PNL_General.Size = new System.Drawing.Size(505, 276);
            this.PNL_General.TabIndex = 0;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(425, 6);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 50;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(344, 6);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 49;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // ccsPanelV21
            // 
            this.ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV21.BackColor = System.Drawing.SystemColors.Control;
            this.ccsPanelV21.Controls.Add(this.BT_Cancel);
            this.ccsPanelV21.Controls.Add(this.BT_Ok);
            this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ccsPanelV21.Location = new System.Drawing.Point(0, 276);
            this.ccsPanelV21.Margin = new System.Windows.Forms.Padding(0);
            this.ccsPanelV21.Name = "ccsPanelV21";
            this.ccsPanelV21.Size = new System.Drawing.Size(505, 35);
            this.ccsPanelV21.TabIndex = 50;
            // 
            // ccsPanelV22
            // 
            this.ccsPanelV22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV22.Controls.Add(this.PNL_General);
            this.ccsPanelV22.Controls.Add(this.ccsPanelV21);
            this.ccsPanelV22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsPanelV22.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelV22.Name = "ccsPanelV22";
            this.ccsPanelV22.Size = new System.Drawing.Size(505, 311);
            this.ccsPanelV22.TabIndex = 51;
            // 
            // CBX_UseSplitCriteria
            // 
            this.CBX_UseSplitCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CBX_UseSplitCriteria.AutoSize = true;
            this.CBX_UseSplitCriteria.Location = new System.Drawing.Point(9, 252);
            this.CBX_UseSplitCriteria.Name = "CBX_UseSplitCriteria";
            this.CBX_UseSplitCriteria.Size = new System.Drawing.Size(112, 17);
            this.CBX_UseSplitCriteria.TabIndex = 0;
            this.CBX_UseSplitCriteria.Text = "__Use split criteria";
            this.CBX_UseSplitCriteria.UseVisualStyleBackColor = true;
            // 
            // Dlg_WF_SupplierListSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(505, 311);
            this.Controls.Add(this.ccsPanelV22);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WF_SupplierListSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Order Supplier List Selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_SupplierListSelection_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_SupplierListSelection_Load);
            this.PNL_General.ResumeLayout(false);
            this.PNL_General.PerformLayout();
            this.ccsPanelV21.ResumeLayout(false);
            this.ccsPanelV22.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
    #endregion //#region Windows Form Designer generated code
}
