////////////////////////////////////////////////////////////////
// INCLUDES
//

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using HDialogsControllers;
using HNDialogsControllerInterface;
using Kernel.dotnet.MathUtils;
using Presentation.Winforms.Translation;
////////////////////////////////////////////////////////////////
//

namespace Ccs
{
	public partial class Dlg_WF_Batch_PDF_Config : System.Windows.Forms.Form		// __LINT__ W0192 Class inheriting from external library form
	{

		/// <summary>
		/// Each dialog creates its own manager when it is constructed, and the config pointer
		/// starts as null.
		/// </summary>
		private HN_Manager m_Manager = new HN_Manager();
		private unsafe H_DxfConfig* m_DxfConfig = null;

		private System.Windows.Forms.Button BT_Ok;
		private System.Windows.Forms.Button BT_Cancel;
		private System.Windows.Forms.Button BT_FilePath;
		private System.Windows.Forms.TextBox TXT_FilePath;
		private System.Windows.Forms.Label LB_FilePath;
		private System.Windows.Forms.Panel ccsPanelV21;
		private System.Windows.Forms.Panel ccsPanelV22;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Same try/finally pattern as the DXF dialog: the base disposal runs even if the cleanup
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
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
					DisposeUnmanagedResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Disposing the container also disposes toolTip1, which InitializeComponent built with it.
		/// </summary>
		private void DisposeManagedResources()
		{
			// Clean up any resources being used.
			if (components != null)
			{
				components.Dispose();
			}

			DisposeUnmanagedResources();
		}

		private void DisposeUnmanagedResources()
		{
		}

		/// <summary>
		/// Button captions come from the BUTT_TXT table, and the title and label come from
		/// WF_DRAWSEL. Each lookup gets the current designer text as its second argument. The
		/// button table is disposed as soon as it has been used, while WF_DRAWSEL stays open until
		/// the end. The path box is emptied here.
		/// </summary>
		private void Translate()
		{
			HN_Translation transHN = new HN_Translation("WF_DRAWSEL");

			HN_Translation transBut = new HN_Translation("BUTT_TXT");
			
			BT_Ok.Text = transBut.Get(1, BT_Ok.Text);
			BT_Cancel.Text = transBut.Get(2, BT_Cancel.Text);
			transBut.Dispose();

			Text = transHN.Get(35, Text);
			transHN.Translate(LB_FilePath, 31);
			TXT_FilePath.Text = "";

			// The tooltip text comes from a third table, under key 8.
			HN_Translation transToolTips = new HN_Translation("TOOLTIP");
			if (transToolTips != null)
				toolTip1.SetToolTip(BT_FilePath, transToolTips.Get(8, "__Select file/folder"));
			transToolTips.Dispose();

			Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

			transHN.Dispose();
		}

		private void BT_Cancel_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape sets DialogResult to Cancel, which closes the modal dialog, and the key press
			// is suppressed.
			if (e.KeyData == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// BT_FilePath is held at 20 by 20 because its minimum and maximum sizes are equal. OK and
		/// Cancel are anchored bottom-right inside the panel that is docked to the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_Batch_PDF_Config));
			this.LB_FilePath = new System.Windows.Forms.Label();
			this.BT_FilePath = new System.Windows.Forms.Button();
			this.TXT_FilePath = new System.Windows.Forms.TextBox();
			this.BT_Ok = new System.Windows.Forms.Button();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.ccsPanelV21 = new System.Windows.Forms.Panel();
			this.ccsPanelV22 = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ccsPanelV21.SuspendLayout();
			this.ccsPanelV22.SuspendLayout();
			this.SuspendLayout();
			// 
			// LB_FilePath
			// 
			this.LB_FilePath.BackColor = System.Drawing.Color.Transparent;
			this.LB_FilePath.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LB_FilePath.Location = new System.Drawing.Point(14, 18);
			this.LB_FilePath.MinimumSize = new System.Drawing.Size(0, 15);
			this.LB_FilePath.Name = "LB_FilePath";
			this.LB_FilePath.Size = new System.Drawing.Size(89, 23);
			this.LB_FilePath.TabIndex = 2;
			this.LB_FilePath.Text = "__File path";
			// 
			// BT_FilePath
			// 
			this.BT_FilePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_FilePath.BackColor = System.Drawing.Color.Transparent;
			this.BT_FilePath.Image = ((System.Drawing.Image)(resources.GetObject("BT_FilePath.Image")));
			this.BT_FilePath.Location = new System.Drawing.Point(321, 15);
			this.BT_FilePath.MaximumSize = new System.Drawing.Size(20, 20);
			this.BT_FilePath.MinimumSize = new System.Drawing.Size(20, 20);
			this.BT_FilePath.Name = "BT_FilePath";
			this.BT_FilePath.Size = new System.Drawing.Size(20, 20);
			this.BT_FilePath.TabIndex = 1;
			this.toolTip1.SetToolTip(this.BT_FilePath, "__Select file/folder");
			this.BT_FilePath.UseVisualStyleBackColor = false;
			this.BT_FilePath.Click += new System.EventHandler(this.BT_FilePath_Click);
			// 
			// TXT_FilePath
			// 
			this.TXT_FilePath.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_FilePath.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_FilePath.Location = new System.Drawing.Point(109, 15);
			this.TXT_FilePath.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_FilePath.Name = "TXT_FilePath";
			this.TXT_FilePath.Size = new System.Drawing.Size(206, 20);
			this.TXT_FilePath.TabIndex = 0;
			this.TXT_FilePath.WordWrap = false;
			// 
			// BT_Ok
			// 
			this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BT_Ok.Location = new System.Drawing.Point(182, 3);
			this.BT_Ok.MinimumSize = new System.Drawing.Size(0, 20);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new System.Drawing.Size(75, 23);
			this.BT_Ok.TabIndex = 1;
			this.BT_Ok.Text = "__Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Ok.Click += new System.EventHandler(this.BT_Ok_Click);
			// 
			// BT_Cancel
			// 
			this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BT_Cancel.Location = new System.Drawing.Point(263, 3);
			this.BT_Cancel.MinimumSize = new System.Drawing.Size(0, 20);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BT_Cancel.TabIndex = 0;
			this.BT_Cancel.Text = "__Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BT_Cancel_KeyDown);
			// 
			// ccsPanelV21
			// 
			this.ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV21.BackColor = System.Drawing.SystemColors.Control;
			this.ccsPanelV21.Controls.Add(this.BT_Ok);
			this.ccsPanelV21.Controls.Add(this.BT_Cancel);
			this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ccsPanelV21.Location = new System.Drawing.Point(0, 63);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new System.Drawing.Size(350, 35);
			this.ccsPanelV21.TabIndex = 12;
			// 
			// ccsPanelV22
			// 
			this.ccsPanelV22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV22.BackColor = System.Drawing.SystemColors.Window;
			this.ccsPanelV22.Controls.Add(this.LB_FilePath);
			this.ccsPanelV22.Controls.Add(this.TXT_FilePath);
			this.ccsPanelV22.Controls.Add(this.BT_FilePath);
			this.ccsPanelV22.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV22.Name = "ccsPanelV22";
			this.ccsPanelV22.Size = new System.Drawing.Size(353, 60);
			this.ccsPanelV22.TabIndex = 13;
			// 
			// Dlg_WF_Batch_PDF_Config
			// 
			this.AcceptButton = this.BT_Ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.BT_Cancel;
			this.ClientSize = new System.Drawing.Size(350, 98);
			this.Controls.Add(this.ccsPanelV22);
			this.Controls.Add(this.ccsPanelV21);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dlg_WF_Batch_PDF_Config";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "__PDF Configuration";
			this.Load += new System.EventHandler(this.Dlg_WF_Batch_PDF_Config_Load);
			this.ccsPanelV21.ResumeLayout(false);
			this.ccsPanelV22.ResumeLayout(false);
			this.ccsPanelV22.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
