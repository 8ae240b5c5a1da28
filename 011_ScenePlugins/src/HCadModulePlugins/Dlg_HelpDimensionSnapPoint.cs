/*
 * Shows a modal help dialog that explains how to snap objects together before adding a dimension
 * between them. It shows one of two help pictures at a time, and a button switches between them.
 * Captions are localized through HN_Localization, using the built-in text as the fallback. Dispose
 * releases the designer components before the base form.
 */
using Kernel.dotnet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HCadModulePlugins
{
	public partial class Dlg_HelpDimensionSnapPoint : Form
	{
		public Dlg_HelpDimensionSnapPoint()
		{
			// These defaults must be set before Translate runs, because it passes them as the
			// fallback text.
			this._trSnapToPoint = "_Snap To Point";
			this._trSnapAtDistance = "_Snap At Distance";
			bool constructed = false;
			try
			{
				this.InitializeComponent();
				this.Translate();
				this.Translate();
				constructed = true;
			}
			finally
			{
				// If InitializeComponent or Translate throws, the partly built form is disposed
				// before the exception propagates.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeManaged()
		{
			System.ComponentModel.Container container = this.components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
			GC.KeepAlive(this);
		}

		private void btnSwitchHelp_Click(object sender, EventArgs e)
		{
			this.SuspendLayout();
			// This swaps the two pictures. Initially pbSnap1 is shown and pbSnap2 is hidden; after
			// one click pbSnap1 is hidden, pbSnap2 is shown, and the button reads the
			// snap-at-distance caption.
			this.pbSnap1.Visible = this.pbSnap2.Visible;
			byte b = (byte)((!this.pbSnap1.Visible) ? 1 : 0);
			this.pbSnap2.Visible = b != 0;
			if (this.pbSnap1.Visible)
			{
				this.btnSwitchHelp.Text = this._trSnapToPoint;
			}
			else
			{
				this.btnSwitchHelp.Text = this._trSnapAtDistance;
			}
			// A full layout pass lets the auto-sized form and panels adjust to the newly visible
			// picture.
			this.ResumeLayout(true);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Translate()
		{
			object[] array = new object[0];
			this.Text = HN_Localization.Translate("CADMODULE", 177, this.Text, array);
			object[] array2 = new object[0];
			this.lInf1.Text = HN_Localization.Translate("CADMODULE", 178, this.lInf1.Text, array2);
			object[] array3 = new object[0];
			this.lInf2.Text = HN_Localization.Translate("CADMODULE", 179, this.lInf2.Text, array3);
			object[] array4 = new object[0];
			this.lTip.Text = HN_Localization.Translate("CADMODULE", 180, this.lTip.Text, array4);
			object[] array5 = new object[0];
			this.lDisplay.Text = HN_Localization.Translate("CADMODULE", 183, this.lDisplay.Text, array5);
			object[] array6 = new object[0];
			this.btnOK.Text = HN_Localization.Translate("BUTT_TXT", 1, this.btnOK.Text, array6);
			object[] array7 = new object[0];
			this._trSnapToPoint = HN_Localization.Translate("CADMODULE", 181, this._trSnapToPoint, array7);
			object[] array8 = new object[0];
			this._trSnapAtDistance = HN_Localization.Translate("CADMODULE", 182, this._trSnapAtDistance, array8);
			// This caption matches the initial state, in which pbSnap1 is visible and pbSnap2 is
			// hidden.
			this.btnSwitchHelp.Text = this._trSnapToPoint;
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_HelpDimensionSnapPoint));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lInf2 = new Label();
			this.lInf1 = new Label();
			this.pbSnap1 = new PictureBox();
			this.pbSnap2 = new PictureBox();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.lDisplay = new Label();
			this.lTip = new Label();
			this.btnSwitchHelp = new Button();
			this.btnOK = new Button();
			((Panel)this.tableLayoutPanel1).SuspendLayout();
			((ISupportInitialize)this.pbSnap1).BeginInit();
			((ISupportInitialize)this.pbSnap2).BeginInit();
			((Panel)this.tableLayoutPanel2).SuspendLayout();
			((Control)this).SuspendLayout();
			((Panel)this.tableLayoutPanel1).AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.lInf2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lInf1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pbSnap1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.pbSnap2, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 5);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.MaximumSize = new Size(462, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new Padding(10);
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(462, 1063);
			this.tableLayoutPanel1.TabIndex = 0;
			this.lInf2.AutoSize = true;
			this.lInf2.Location = new Point(13, 33);
			this.lInf2.MaximumSize = new Size(450, 0);
			this.lInf2.Name = "lInf2";
			this.lInf2.Padding = new Padding(0, 0, 0, 10);
			this.lInf2.Size = new Size(377, 23);
			this.lInf2.TabIndex = 6;
			this.lInf2.Text = "_To create this dimension You need to snap them together using snapping tool";
			this.lInf1.AutoSize = true;
			this.lInf1.Location = new Point(13, 10);
			this.lInf1.MaximumSize = new Size(450, 0);
			this.lInf1.Name = "lInf1";
			this.lInf1.Padding = new Padding(0, 0, 0, 10);
			this.lInf1.Size = new Size(324, 23);
			this.lInf1.TabIndex = 4;
			this.lInf1.Text = "_You try to add dimension between objects that are not connected.";
			this.pbSnap1.Image = (Image)componentResourceManager.GetObject("pbSnap1.Image");
			this.pbSnap1.Location = new Point(13, 59);
			this.pbSnap1.Name = "pbSnap1";
			this.pbSnap1.Size = new Size(436, 460);
			this.pbSnap1.TabIndex = 1;
			this.pbSnap1.TabStop = false;
			this.pbSnap2.Image = (Image)componentResourceManager.GetObject("pbSnap2.Image");
			this.pbSnap2.Location = new Point(13, 525);
			this.pbSnap2.Name = "pbSnap2";
			this.pbSnap2.Size = new Size(436, 460);
			this.pbSnap2.TabIndex = 5;
			this.pbSnap2.TabStop = false;
			this.pbSnap2.Visible = false;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.lDisplay, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lTip, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnSwitchHelp, 2, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Top;
			this.tableLayoutPanel2.Location = new Point(13, 991);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Size = new Size(436, 30);
			this.tableLayoutPanel2.TabIndex = 7;
			this.lDisplay.Anchor = AnchorStyles.Left;
			this.lDisplay.AutoSize = true;
			this.lDisplay.Location = new Point(354, 8);
			this.lDisplay.Name = "lDisplay";
			this.lDisplay.Size = new Size(50, 13);
			this.lDisplay.TabIndex = 9;
			this.lDisplay.Text = "_Display:";
			this.lTip.AutoSize = true;
			this.lTip.Location = new Point(3, 0);
			this.lTip.Name = "lTip";
			this.lTip.Size = new Size(305, 26);
			this.lTip.TabIndex = 7;
			this.lTip.Text = "_Tip: During snapping You can click on scene and then select snappoint to snap object at distance";
			this.btnSwitchHelp.Anchor = AnchorStyles.Left;
			((Control)this.btnSwitchHelp).AutoSize = true;
			this.btnSwitchHelp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnSwitchHelp.Location = new Point(410, 3);
			this.btnSwitchHelp.Name = "btnSwitchHelp";
			this.btnSwitchHelp.Size = new Size(23, 23);
			this.btnSwitchHelp.TabIndex = 8;
			((Control)this.btnSwitchHelp).Text = "_";
			this.btnSwitchHelp.UseVisualStyleBackColor = true;
			this.btnSwitchHelp.Click += new EventHandler(this.btnSwitchHelp_Click);
			this.btnOK.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnOK.Location = new Point(371, 1027);
			this.btnOK.Margin = new Padding(3, 3, 6, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 1;
			((Control)this.btnOK).Text = "_OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			((Form)this).AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new Size(463, 1061);
			((Control)this).Controls.Add(this.tableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dlg_HelpDimensionSnapPoint";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Snapping Help";
			((Panel)this.tableLayoutPanel1).ResumeLayout(false);
			((Panel)this.tableLayoutPanel1).PerformLayout();
			((ISupportInitialize)this.pbSnap1).EndInit();
			((ISupportInitialize)this.pbSnap2).EndInit();
			((Panel)this.tableLayoutPanel2).ResumeLayout(false);
			((Panel)this.tableLayoutPanel2).PerformLayout();
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block makes sure the base form is still disposed if releasing the
				// components throws.
				try
				{
					this.DisposeManaged();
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

		private TableLayoutPanel tableLayoutPanel1;

		private PictureBox pbSnap1;

		private Label lInf1;

		private Label lInf2;

		private Button btnOK;

		private TableLayoutPanel tableLayoutPanel2;

		private Label lTip;

		private PictureBox pbSnap2;

		private Label lDisplay;

		private Button btnSwitchHelp;

		/// <summary>
		/// This holds the translated caption the switch button shows while pbSnap1 is visible.
		/// </summary>
		private string _trSnapToPoint;

		private string _trSnapAtDistance;

		private System.ComponentModel.Container components;
	}
}
