/*
 * A modal dialog for choosing a currency from a combo box. The choice is held as a native
 * DbIdHandle pointer. GetSelectedCurrency hands the caller's buffer and that pointer to
 * Module1.kpn. Ok closes with DialogResult.Yes, and Cancel closes with Cancel. Disposing frees the
 * native handle and the designer components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Kernel.dotnet.ParametricBlocks;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.Translation;

namespace Ccs
{
	public partial class Dlg_WF_CurrencyChoice : Form
	{
		/// <summary>
		/// The method returns the same pointer the caller passed in, so the caller owns that
		/// storage and its lifetime.
		/// </summary>
		public unsafe DbIdHandle* GetSelectedCurrency(DbIdHandle* selected)
		{
			Module1.kpn(selected, this.selectedCurrency);
			return selected;
		}

		private unsafe void ReleaseResources()
		{
			DbIdHandle* ptr = this.selectedCurrency;
			if (ptr != null)
			{
				// The handle is freed with a size of 64 and the field is then nulled, so a second
				// release skips the delete.
				Module1.delete((void*)ptr, 64ul);
				this.selectedCurrency = null;
			}
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void OnOk_BTN_Click(object sender, EventArgs e)
		{
			// Ok reports DialogResult.Yes rather than OK, so callers must test for Yes.
			base.DialogResult = DialogResult.Yes;
			base.Close();
		}

		/// <summary>
		/// This handler is also attached to the form's own Click event, so a click on an empty part
		/// of the form cancels the dialog.
		/// </summary>
		private void OnCancel_BTN_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void InitializeComponent()
		{
			this.panelEx1 = new Panel();
			this.BT_Ok = new Button();
			this.BT_Cancel = new Button();
			this.labelX1 = new Label();
			this.cb_Currency = new ComboBoxEx();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.BackColor = SystemColors.Control;
			this.panelEx1.Controls.Add(this.BT_Ok);
			this.panelEx1.Controls.Add(this.BT_Cancel);
			this.panelEx1.Dock = DockStyle.Bottom;
			this.panelEx1.Location = new Point(0, 83);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(341, 35);
			this.panelEx1.TabIndex = 16;
			this.BT_Ok.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.BT_Ok.BackColor = Color.Transparent;
			this.BT_Ok.DialogResult = DialogResult.Yes;
			this.BT_Ok.Location = new Point(182, 6);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new Size(75, 23);
			this.BT_Ok.TabIndex = 3;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.BT_Cancel.BackColor = Color.Transparent;
			this.BT_Cancel.DialogResult = DialogResult.Cancel;
			this.BT_Cancel.Location = new Point(263, 6);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new Size(75, 23);
			this.BT_Cancel.TabIndex = 2;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.labelX1.Location = new Point(32, 31);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(75, 23);
			this.labelX1.TabIndex = 1;
			this.labelX1.Text = "__Currency";
			this.cb_Currency.DisplayMember = "Text";
			this.cb_Currency.DrawMode = DrawMode.OwnerDrawFixed;
			this.cb_Currency.FormattingEnabled = true;
			this.cb_Currency.ItemHeight = 14;
			this.cb_Currency.Location = new Point(113, 29);
			this.cb_Currency.Name = "cb_Currency";
			this.cb_Currency.Size = new Size(187, 20);
			this.cb_Currency.TabIndex = 0;
			this.cb_Currency.SelectedIndexChanged += this.cb_Currency_SelectedIndexChanged;
			this.BackColor = SystemColors.Window;
			base.CancelButton = this.BT_Cancel;
			base.ClientSize = new Size(341, 118);
			base.Controls.Add(this.panelEx1);
			base.Controls.Add(this.cb_Currency);
			base.Controls.Add(this.labelX1);
			base.Name = "Dlg_WF_CurrencyChoice";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "__Select currency";
			base.Click += this.OnCancel_BTN_Click;
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

		private unsafe DbIdHandle* selectedCurrency;

		private Panel panelEx1;

		private Label labelX1;

		private Button BT_Cancel;

		private Button BT_Ok;

		private ComboBoxEx cb_Currency;

		private Container components;
	}
}
