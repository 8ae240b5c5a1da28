/*
 * Hosts an order editor inside a dialog. On load it translates the caption and button texts and
 * restores the window position. On resize it sizes the order's local form to the main panel. On
 * closing it asks whether to save, and on Yes it writes the edited controls back and persists the
 * order. Once the form has closed it calls Close on the order, and disposing saves the window
 * position before releasing components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Presentation.Winforms.Translation;

namespace Ccs
{
	public partial class Dlg_WF_Order : Form
	{
		private Button BT_Cancel;
		private Panel PNL_Main;
		private Panel panel1;
		private Button BT_Ok;
		private Container components;
		/// <summary>
		/// Zero lets Resize pass the panel size on to the order's local form; any nonzero value
		/// suppresses it.
		/// </summary>
		private int m_bNotEventOnResize;
		private HN_Order m_Order;

		/// <summary>
		/// Reached from Dispose(true), so the window position is saved before the components are
		/// disposed.
		/// </summary>
		private void ReleaseResources()
		{
			SaveWindowPosition();
			Container container = components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		public virtual string GetDialogName()
		{
			return "Order";
		}

		public virtual bool HasVariables()
		{
			return false;
		}

		public virtual void ClearLanguageText()
		{
			Dispose();
			GC.KeepAlive(this);
		}

		private void Dlg_WF_Order_Load(object sender, EventArgs e)
		{
			HN_Translation hN_Translation = new HN_Translation("WF_ORDER");
			HN_Translation hN_Translation2 = new HN_Translation("BUTT_TXT");
			// Entries 1 and 2 of the BUTT_TXT table label Ok and Cancel, with the designer text as
			// the fallback.
			BT_Ok.Text = hN_Translation2.Get(1, BT_Ok.Text);
			BT_Cancel.Text = hN_Translation2.Get(2, BT_Cancel.Text);
			AutoScaleMode = AutoScaleMode.Dpi;
			IDisposable disposable = hN_Translation2;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			Text = hN_Translation.Get(0, "__Order");
			RestoreWindowPosition();
			TranslationControlEvents.AddMouseTranslationEvent(this);
			IDisposable disposable2 = hN_Translation;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void Dlg_WF_Order_Resize(object sender, EventArgs e)
		{
			if (m_bNotEventOnResize == 0)
			{
				if (m_Order.LocalForm != null)
				{
					// LocalForm must be a Dlg_WU_Order here, or the cast throws.
					Dlg_WU_Order localForm = (Dlg_WU_Order)m_Order.LocalForm;
					localForm.Size = PNL_Main.Size;
				}
				GC.KeepAlive(this);
			}
		}

		private void Dlg_WF_Order_Closed(object sender, FormClosedEventArgs e)
		{
			m_Order.Close();
			GC.KeepAlive(this);
		}

		private void Dlg_WF_Order_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The prompt is skipped only when DialogResult is Cancel and the close reason is not
			// UserClosing.
			if (DialogResult != DialogResult.Cancel || e.CloseReason == CloseReason.UserClosing)
			{
				HN_Translation hN_Translation = new HN_Translation("WF_ORDER");
				DialogResult dialogResult = MessageBox.Show(this, hN_Translation.Get(1, "__Do you want to save the changes on the order?"), hN_Translation.Get(0, "__Order"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					// Control values are copied into objects before the order is saved to the
					// database, then the child object is saved and the output currency restored.
					Dlg_WU_Order dlg_WU_Order = (Dlg_WU_Order)m_Order.LocalForm;
					dlg_WU_Order.SaveControlsToObjects();
					m_Order.SaveCCSObjectToDB();
					m_Order.SaveChildObject(false);
					m_Order.RestoreDefaultOutputCurrency();
					e.Cancel = false;
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					// Cancelling the close keeps the dialog open with its edits.
					e.Cancel = true;
				}
				else
				{
					e.Cancel = false;
				}
				IDisposable disposable = hN_Translation;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			this.BT_Cancel = new Button();
			this.PNL_Main = new Panel();
			this.panel1 = new Panel();
			this.BT_Ok = new Button();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.BT_Cancel.BackColor = Color.Transparent;
			this.BT_Cancel.DialogResult = DialogResult.Cancel;
			this.BT_Cancel.Location = new Point(1111, 11);
			this.BT_Cancel.Margin = new Padding(6, 6, 6, 6);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new Size(138, 42);
			this.BT_Cancel.TabIndex = 1;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.PNL_Main.AutoScroll = true;
			this.PNL_Main.AutoSize = true;
			this.PNL_Main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.PNL_Main.Dock = DockStyle.Fill;
			this.PNL_Main.Location = new Point(0, 0);
			this.PNL_Main.Margin = new Padding(6, 6, 6, 6);
			this.PNL_Main.MinimumSize = new Size(1258, 1045);
			this.PNL_Main.Name = "PNL_Main";
			this.PNL_Main.Size = new Size(1260, 1048);
			this.PNL_Main.TabIndex = 5;
			this.PNL_Main.Text = "PNL_Main";
			this.PNL_Main.Visible = false;
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.Controls.Add(this.BT_Cancel);
			this.panel1.Controls.Add(this.BT_Ok);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 1048);
			this.panel1.Margin = new Padding(6, 6, 6, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1260, 65);
			this.panel1.TabIndex = 4;
			this.BT_Ok.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.BT_Ok.BackColor = Color.Transparent;
			this.BT_Ok.DialogResult = DialogResult.Yes;
			this.BT_Ok.Location = new Point(963, 11);
			this.BT_Ok.Margin = new Padding(6, 6, 6, 6);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new Size(138, 42);
			this.BT_Ok.TabIndex = 0;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			base.AutoScaleDimensions = new SizeF(11f, 24f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.ClientSize = new Size(1260, 1113);
			base.Controls.Add(this.PNL_Main);
			base.Controls.Add(this.panel1);
			this.ForeColor = SystemColors.WindowText;
			base.Margin = new Padding(6, 6, 6, 6);
			this.MinimumSize = new Size(1269, 1008);
			base.Name = "Dlg_WF_Order";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "__Order";
			this.FormClosing += new FormClosingEventHandler(this.Dlg_WF_Order_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.Dlg_WF_Order_Closed);
			this.Load += new EventHandler(this.Dlg_WF_Order_Load);
			this.Resize += new EventHandler(this.Dlg_WF_Order_Resize);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally block runs base disposal even if saving the position throws.
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
