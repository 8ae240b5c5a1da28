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
	public partial class Dlg_WF_Batch_DXF_Config : System.Windows.Forms.Form			// __LINT__ W0192 Class inheriting from external library form
	{

		/// <summary>
		/// Raw native pointers that this class never frees. The text-mode handler writes through
		/// m_pDxfConfig, so it must point to live memory whenever the combo box can raise events.
		/// </summary>
		private unsafe CStringList* m_pDrawingNamesList;
		private HN_Manager m_pManager;
		private unsafe H_JobItemList* m_pJobItems;
		/// <summary>
		/// Maps a combo box index to the ID that is stored in the DXF config.
		/// </summary>
		private HN_SelectItemList m_pSIListTextMode;
		private unsafe H_DxfConfig* m_pDxfConfig;

		private System.Windows.Forms.Button BT_Ok;
		private MelneRen.CcsComboBox CB_TextMode;
		private System.Windows.Forms.Button BT_SelectFolder;
		private System.Windows.Forms.Label LB_FilesPath;
		private System.Windows.Forms.TextBox TXT_DxfPath;
		private System.Windows.Forms.Label LB_TextMode;
		private System.Windows.Forms.Button BT_Cancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelEx1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Each branch wraps its cleanup in try/finally, so the base Form disposal still runs if
		/// the cleanup throws.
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
		/// The container disposes toolTip1, because InitializeComponent builds the tooltip with it.
		/// The select item list is not in the container, so it is disposed here on its own.
		/// </summary>
		private void DisposeManagedResources()
		{
			System.ComponentModel.IContainer container = components;

			if (container != null)
			{
				container.Dispose();
			}
			HN_SelectItemList selectItemList = m_pSIListTextMode;

			if (selectItemList != null)
			{
				selectItemList.Dispose();
			}
			DisposeUnmanagedResources();
		}

		private void DisposeUnmanagedResources()
		{
		}

		/// <summary>
		/// BeginInvoke queues the folder selection to run after this click handler has returned,
		/// rather than inside it.
		/// </summary>
		private void BT_SelectFolder_Click(object sender, System.EventArgs e)
		{
			MFCallBack callBack = new MFCallBack(BT_SelectFolder_DoClick);

			BeginInvoke(callBack);
		}

		private void BT_Cancel_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape sets DialogResult to Cancel, which closes a modal dialog. Suppressing the key
			// stops any further handling of that press.
			if (e.KeyData == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				DialogResult = DialogResult.Cancel;
			}
		}

		private unsafe void CB_TextMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			H_SMPTable* pParameters = &m_pDxfConfig->tc_Parameters;
			// The ID is narrowed to a byte, which keeps only its low 8 bits, so an ID of 300 would
			// be stored as 44.
			pParameters->m_TextImageMode = (byte)m_pSIListTextMode.IDByIndex(CB_TextMode.SelectedIndex);
		}

		/// <summary>
		/// toolTip1 is created with the components container, so DisposeManagedResources disposes
		/// it too.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_Batch_DXF_Config));
			this.panel1 = new System.Windows.Forms.Panel();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.BT_Ok = new System.Windows.Forms.Button();
			this.panelEx1 = new System.Windows.Forms.Panel();
			this.CB_TextMode = new MelneRen.CcsComboBox();
			this.BT_SelectFolder = new System.Windows.Forms.Button();
			this.LB_FilesPath = new System.Windows.Forms.Label();
			this.TXT_DxfPath = new System.Windows.Forms.TextBox();
			this.LB_TextMode = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.BT_Cancel);
			this.panel1.Controls.Add(this.BT_Ok);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 90);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(352, 35);
			this.panel1.TabIndex = 11;
			// 
			// BT_Cancel
			// 
			this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BT_Cancel.Location = new System.Drawing.Point(274, 6);
			this.BT_Cancel.MinimumSize = new System.Drawing.Size(0, 20);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BT_Cancel.TabIndex = 1;
			this.BT_Cancel.Text = "__Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BT_Cancel_KeyDown);
			// 
			// BT_Ok
			// 
			this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BT_Ok.CausesValidation = false;
			this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BT_Ok.Location = new System.Drawing.Point(192, 6);
			this.BT_Ok.MinimumSize = new System.Drawing.Size(0, 20);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new System.Drawing.Size(75, 23);
			this.BT_Ok.TabIndex = 0;
			this.BT_Ok.Text = "__Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Ok.Click += new System.EventHandler(this.BT_Ok_Click);
			// 
			// panelEx1
			// 
			this.panelEx1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelEx1.BackColor = System.Drawing.SystemColors.Window;
			this.panelEx1.Controls.Add(this.CB_TextMode);
			this.panelEx1.Controls.Add(this.BT_SelectFolder);
			this.panelEx1.Controls.Add(this.LB_FilesPath);
			this.panelEx1.Controls.Add(this.TXT_DxfPath);
			this.panelEx1.Controls.Add(this.LB_TextMode);
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(353, 88);
			this.panelEx1.TabIndex = 12;
			// 
			// CB_TextMode
			// 
			this.CB_TextMode.AutoSizeDropDown = true;
			this.CB_TextMode.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CB_TextMode.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CB_TextMode.DisplayMember = "Text";
			this.CB_TextMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CB_TextMode.DropDownHeight = 200;
			this.CB_TextMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_TextMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CB_TextMode.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.CB_TextMode.FormattingEnabled = true;
			this.CB_TextMode.IntegralHeight = false;
			this.CB_TextMode.IsStandalone = false;
			this.CB_TextMode.ItemHeight = 14;
			this.CB_TextMode.Location = new System.Drawing.Point(108, 50);
			this.CB_TextMode.MaxDropDownItems = 60;
			this.CB_TextMode.Name = "CB_TextMode";
			this.CB_TextMode.Size = new System.Drawing.Size(206, 20);
			this.CB_TextMode.TabIndex = 11;
			this.CB_TextMode.SelectedIndexChanged += new System.EventHandler(this.CB_TextMode_SelectedIndexChanged);
			// 
			// BT_SelectFolder
			// 
			this.BT_SelectFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_SelectFolder.BackColor = System.Drawing.Color.Transparent;
			this.BT_SelectFolder.Image = ((System.Drawing.Image)(resources.GetObject("BT_SelectFolder.Image")));
			this.BT_SelectFolder.Location = new System.Drawing.Point(320, 13);
			this.BT_SelectFolder.MinimumSize = new System.Drawing.Size(0, 20);
			this.BT_SelectFolder.Name = "BT_SelectFolder";
			this.BT_SelectFolder.Size = new System.Drawing.Size(22, 20);
			this.BT_SelectFolder.TabIndex = 10;
			this.BT_SelectFolder.Text = ".....";
			this.toolTip1.SetToolTip(this.BT_SelectFolder, "__Select file/folder");
			this.BT_SelectFolder.UseVisualStyleBackColor = false;
			this.BT_SelectFolder.Click += new System.EventHandler(this.BT_SelectFolder_Click);
			// 
			// LB_FilesPath
			// 
			this.LB_FilesPath.BackColor = System.Drawing.Color.Transparent;
			this.LB_FilesPath.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LB_FilesPath.Location = new System.Drawing.Point(13, 16);
			this.LB_FilesPath.MinimumSize = new System.Drawing.Size(0, 15);
			this.LB_FilesPath.Name = "LB_FilesPath";
			this.LB_FilesPath.Size = new System.Drawing.Size(89, 23);
			this.LB_FilesPath.TabIndex = 9;
			this.LB_FilesPath.Text = "__File path";
			// 
			// TXT_DxfPath
			// 
			this.TXT_DxfPath.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_DxfPath.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_DxfPath.Location = new System.Drawing.Point(108, 13);
			this.TXT_DxfPath.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_DxfPath.Name = "TXT_DxfPath";
			this.TXT_DxfPath.Size = new System.Drawing.Size(206, 20);
			this.TXT_DxfPath.TabIndex = 8;
			this.TXT_DxfPath.WordWrap = false;
			// 
			// LB_TextMode
			// 
			this.LB_TextMode.BackColor = System.Drawing.Color.Transparent;
			this.LB_TextMode.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LB_TextMode.Location = new System.Drawing.Point(13, 50);
			this.LB_TextMode.MinimumSize = new System.Drawing.Size(0, 15);
			this.LB_TextMode.Name = "LB_TextMode";
			this.LB_TextMode.Size = new System.Drawing.Size(89, 23);
			this.LB_TextMode.TabIndex = 7;
			this.LB_TextMode.Text = "__Text mode";
			// 
			// Dlg_WF_Batch_DXF_Config
			// 
			this.AcceptButton = this.BT_Ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.BT_Cancel;
			this.ClientSize = new System.Drawing.Size(352, 125);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dlg_WF_Batch_DXF_Config";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = ".....";
			this.Load += new System.EventHandler(this.Dlg_WF_Batch_DXF_Config_Load);
			this.panel1.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
