/*
 * Hosts the supplier selection user control in a fixed-size window above an Ok/Cancel button
 * strip, translates its captions on load, and reads the chosen address back from the hosted
 * control. Disposal releases the hosted control and clears the field, so the SupplierAddress
 * property can only be read before Dispose.
 */
namespace Ccs {

	using System;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;

	using Presentation.Winforms.Translation;

	public partial class Dlg_WF_SupplierSelection : Form {
		HN_Manager m_pManager;
		Dlg_WU_SupplierSelection m_pDlgSupplierSelection;
		private int m_bAllowEmptySupplier;
		private int m_ocfResult;
		private Panel PNL_General;
		private Button BT_Cancel;
		private Panel ccsPanelV21;
		protected Button BT_Ok;
		protected System.ComponentModel.Container components;

		/// <summary>
		/// The base disposal runs in finally, so the form is still disposed even if the container
		/// or the hosted control throws while being released.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					System.ComponentModel.Container container = this.components;
					if (container != null) {
						container.Dispose();
					}
					Dlg_WU_SupplierSelection pDlgSupplierSelection = this.m_pDlgSupplierSelection;
					if (pDlgSupplierSelection != null) {
						pDlgSupplierSelection.Dispose();
						this.m_pDlgSupplierSelection = null;
					}
				} finally {
					base.Dispose(true);
				}
            } else {
				base.Dispose(false);
			}
        }
		public HN_Address SupplierAddress {
			get {
				// This reads through to the hosted control, so it throws if
				// m_pDlgSupplierSelection was never assigned or has already been disposed.
				HN_Address supplierAddress = this.m_pDlgSupplierSelection.SupplierAddress;
				GC.KeepAlive(this);
				return supplierAddress;
			}
		}
		public int GetResult() {
			return this.m_ocfResult;
		}
		void Dlg_WF_SupplierSelection_Load(object sender, EventArgs e) {
			HN_Translation pTranslation = new HN_Translation("WF_SUPP");
			HN_Translation pTranslationButt = new HN_Translation("BUTT_TXT");
			this.BT_Ok.Text = pTranslationButt.Get(1, this.BT_Ok.Text);
			this.BT_Cancel.Text = pTranslationButt.Get(2, this.BT_Cancel.Text);
			// Switching to Dpi scaling at load time replaces the Font scaling mode set in
			// InitializeComponent.
			AutoScaleMode = AutoScaleMode.Dpi;
			(pTranslationButt as IDisposable)?.Dispose();
			Text = pTranslation.Get(0, "__Order Supplier Selection");
			TranslationControlEvents.AddMouseTranslationEvent(this);
			(pTranslation as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The Ok button closes the dialog with DialogResult.Yes rather than OK, so callers
		/// checking the dialog result must compare against Yes. The 32-pixel button strip starts at
		/// y 265, directly below the 265-pixel-high general panel.
		/// </summary>
		void InitializeComponent() {
			this.PNL_General = new Panel();
			this.BT_Cancel = new Button();
			this.BT_Ok = new Button();
			Panel tempccsPanelV21 = new Panel();
			this.ccsPanelV21 = tempccsPanelV21;
			tempccsPanelV21.SuspendLayout();
			SuspendLayout();
			this.PNL_General.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.PNL_General.Location = new Point(0, 0);
			this.PNL_General.Name = "PNL_General";
			this.PNL_General.Size = new Size(375, 265);
			this.PNL_General.TabIndex = 0;
			this.BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BT_Cancel.BackColor = Color.Transparent;
			this.BT_Cancel.DialogResult = DialogResult.Cancel;
			this.BT_Cancel.Location = new Point(295, 4);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new Size(75, 23);
			this.BT_Cancel.TabIndex = 48;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Ok.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BT_Ok.BackColor = Color.Transparent;
			this.BT_Ok.DialogResult = DialogResult.Yes;
			this.BT_Ok.Location = new Point(214, 4);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new Size(75, 23);
			this.BT_Ok.TabIndex = 47;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Ok.Click += BT_Ok_Click;
			this.ccsPanelV21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ccsPanelV21.BackColor = SystemColors.Control;
			this.ccsPanelV21.Controls.Add(this.BT_Ok);
			this.ccsPanelV21.Controls.Add(this.BT_Cancel);
			this.ccsPanelV21.Location = new Point(0, 265);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new Size(375, 32);
			this.ccsPanelV21.TabIndex = 49;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			ClientSize = new Size(374, 296);
			Controls.Add(this.ccsPanelV21);
			Controls.Add(this.PNL_General);
			ForeColor = SystemColors.WindowText;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Dlg_WF_SupplierSelection";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "__Order Supplier Selection";
			FormClosing += Dlg_WF_SupplierSelection_FormClosing;
			Load += Dlg_WF_SupplierSelection_Load;
			tempccsPanelV21.ResumeLayout(false);
			ResumeLayout(false);
		}
		void BT_Ok_Click(object sender, EventArgs e) {
		}
    }
}
