/*
 * A modal disclaimer dialog whose message comes from the WF_DISCLAI translation table, at the
 * index given to the constructor. Translate replaces the designer texts with translated ones.
 * WF_DISCLAI entry 1 supplies the title and entry 2 the checkbox, and BUTT_TXT entries 1 and 2
 * supply Ok and Cancel. Ticking the checkbox enables Ok and clearing it disables Ok. The dialog
 * closes with Yes from Ok or No from Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;

namespace Ccs
{
	public class Dlg_WF_Disclaimer : Form
	{
		/// <summary>The disclaimer whose text is the given entry of its translation table (WF_DISCLAI).</summary>
		public Dlg_WF_Disclaimer(int iTexteIndex, HN_Manager aManager)
		{
			m_iTexteIndex = iTexteIndex;
			m_pManager = aManager;
			InitializeComponent();
			// Translation must run after InitializeComponent; otherwise the designer assignments
			// would overwrite the translated texts. For example, an index of 5 makes the message
			// WF_DISCLAI entry 5, with the current resource text passed as the second argument.
			Translate();
			using (HN_Translation translation = new HN_Translation("WF_DISCLAI"))
				TXT_Message.Text = translation.Get(m_iTexteIndex, TXT_Message.Text);
		}

		private void CHK_Understanding_CheckedChanged(object sender, EventArgs e)
		{
			// Ok is enabled exactly when the box is checked, so the user cannot accept without
			// acknowledging the warning.
			this.BT_Ok.Enabled = this.CHK_Understanding.Checked;
			GC.KeepAlive(this);
		}

		private void Translate()
		{
			HN_Translation hn_Translation = new HN_Translation("WF_DISCLAI");
			this.Text = hn_Translation.Get(1, this.Text);
			HN_Translation hn_Translation2 = new HN_Translation("BUTT_TXT");
			this.BT_Ok.Text = hn_Translation2.Get(1, this.BT_Ok.Text);
			this.BT_Cancel.Text = hn_Translation2.Get(2, this.BT_Cancel.Text);
			// The BUTT_TXT table is disposed as soon as both button texts are read. The WF_DISCLAI
			// table stays open until the checkbox has been translated.
			IDisposable disposable = hn_Translation2;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			hn_Translation.Translate(CHK_Understanding, 2);
			IDisposable disposable2 = hn_Translation;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void ReleaseManagedResources()
		{
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			this.ReleaseNativeResources();
		}

		private void ReleaseNativeResources()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			// The finalizer path releases only native resources; the managed components are left
			// alone.
			try
			{
				this.ReleaseNativeResources();
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_Disclaimer));
			this.CHK_Understanding = new CheckBox();
			this.BT_Cancel = new Button();
			this.BT_Ok = new Button();
			this.PNL_Main = new Panel();
			this.ccsPanelV21 = new Panel();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.TXT_Message = new TextBox();
			this.PNL_Main.SuspendLayout();
			this.ccsPanelV21.SuspendLayout();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.CHK_Understanding.AutoSize = true;
			this.CHK_Understanding.BackColor = Color.Transparent;
			this.CHK_Understanding.ForeColor = SystemColors.WindowText;
			this.CHK_Understanding.Location = new Point(12, 8);
			this.CHK_Understanding.MaximumSize = new Size(0, 20);
			this.CHK_Understanding.MinimumSize = new Size(0, 20);
			this.CHK_Understanding.Name = "CHK_Understanding";
			this.CHK_Understanding.Size = new Size(167, 20);
			this.CHK_Understanding.TabIndex = 2;
			this.CHK_Understanding.Text = "Yes, I understand the warning";
			this.CHK_Understanding.UseVisualStyleBackColor = false;
			this.CHK_Understanding.CheckedChanged += this.CHK_Understanding_CheckedChanged;
			this.BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.BT_Cancel.BackColor = Color.Transparent;
			this.BT_Cancel.DialogResult = DialogResult.No;
			this.BT_Cancel.ForeColor = SystemColors.WindowText;
			this.BT_Cancel.Location = new Point(575, 6);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new Size(75, 23);
			this.BT_Cancel.TabIndex = 1;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Ok.AccessibleRole = AccessibleRole.PushButton;
			this.BT_Ok.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.BT_Ok.BackColor = Color.Transparent;
			this.BT_Ok.DialogResult = DialogResult.Yes;
			this.BT_Ok.ForeColor = SystemColors.WindowText;
			this.BT_Ok.Location = new Point(494, 6);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new Size(75, 23);
			this.BT_Ok.TabIndex = 0;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.PNL_Main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.PNL_Main.Controls.Add(this.ccsPanelV21);
			this.PNL_Main.Controls.Add(this.pictureBox2);
			this.PNL_Main.Controls.Add(this.pictureBox1);
			this.PNL_Main.Controls.Add(this.TXT_Message);
			this.PNL_Main.Dock = DockStyle.Fill;
			this.PNL_Main.Location = new Point(0, 0);
			this.PNL_Main.Name = "PNL_Main";
			this.PNL_Main.Size = new Size(655, 325);
			this.PNL_Main.TabIndex = 3;
			this.PNL_Main.Text = "PNL_Main";
			this.ccsPanelV21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ccsPanelV21.BackColor = SystemColors.Control;
			this.ccsPanelV21.Controls.Add(this.BT_Cancel);
			this.ccsPanelV21.Controls.Add(this.BT_Ok);
			this.ccsPanelV21.Controls.Add(this.CHK_Understanding);
			this.ccsPanelV21.Dock = DockStyle.Bottom;
			this.ccsPanelV21.Location = new Point(0, 290);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new Size(655, 35);
			this.ccsPanelV21.TabIndex = 3;
			this.pictureBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pictureBox2.Image = (Image)componentResourceManager.GetObject("pictureBox2.Image");
			this.pictureBox2.Location = new Point(590, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(65, 53);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(65, 53);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.TXT_Message.AcceptsReturn = true;
			this.TXT_Message.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.TXT_Message.BackColor = SystemColors.Window;
			this.TXT_Message.BorderStyle = BorderStyle.None;
			this.TXT_Message.Enabled = false;
			this.TXT_Message.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TXT_Message.ForeColor = SystemColors.WindowText;
			this.TXT_Message.Location = new Point(0, 54);
			this.TXT_Message.MinimumSize = new Size(4, 20);
			this.TXT_Message.Multiline = true;
			this.TXT_Message.Name = "TXT_Message";
			this.TXT_Message.ReadOnly = true;
			this.TXT_Message.Size = new Size(655, 235);
			this.TXT_Message.TabIndex = 0;
			this.TXT_Message.Text = componentResourceManager.GetString("TXT_Message.Text");
			base.AcceptButton = this.BT_Ok;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.CancelButton = this.BT_Cancel;
			base.ClientSize = new Size(655, 325);
			base.Controls.Add(this.PNL_Main);
			this.ForeColor = SystemColors.WindowText;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.MinimumSize = new Size(600, 300);
			base.Name = "Dlg_WF_Disclaimer";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Disclaimer";
			this.PNL_Main.ResumeLayout(false);
			this.PNL_Main.PerformLayout();
			this.ccsPanelV21.ResumeLayout(false);
			this.ccsPanelV21.PerformLayout();
			((ISupportInitialize)this.pictureBox2).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}

		private HN_Manager m_pManager;

		private int m_iTexteIndex;

		private Button BT_Cancel;

		private Button BT_Ok;

		private Panel ccsPanelV21;

		private Panel PNL_Main;

		private TextBox TXT_Message;

		private CheckBox CHK_Understanding;

		private PictureBox pictureBox1;

		private PictureBox pictureBox2;

		private Container components;
	}
}
