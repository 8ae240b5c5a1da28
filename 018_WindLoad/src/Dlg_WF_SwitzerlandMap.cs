/*
 * A modal-style map dialog that turns a click into a numeric region value. The constructor places
 * a map view control inside the map panel. It feeds that control the bitmaps held by two hidden
 * picture boxes and a table from uint keys to values 1.0 through 6.0, then translates the legend
 * labels. A click on a map region, or on any of the seven legend swatches, closes the dialog and
 * then raises RegionClick. Callers therefore subscribe to RegionClick before showing the dialog.
 */
using HWindLoad;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace WindLoad
{
	internal class Dlg_WF_SwitzerlandMap : Form
	{
		private MapControlEventHandler regionClickHandler;

		private CTR_MapView mapView;

		private Panel ccsPanelMain;

		private Button ccsButtonClose;

		private GroupBox ccsGroupBoxMap;

		private PictureBox pictureBoxMask;

		private PictureBox pictureBoxMap;

		private Panel panelMap;

		private PictureBox pictureBoxGeneral1;

		private PictureBox pictureBoxGeneral3;

		private PictureBox pictureBoxGeneral2;

		private PictureBox pictureBoxAlps1;

		private Label ccsLabelGeneral;

		private Label ccsLabelGeneral1;

		private Label ccsLabelGeneral2;

		private Label ccsLabelGeneral3;

		private Label ccsLabelAlps1;

		private Label ccsLabelAlps2;

		private Label ccsLabelJura;

		private Label ccsLabelJuraTxt;

		private Label ccsLabelAlps;

		private Label ccsLabelAlps3;

		private PictureBox pictureBoxAlps3;

		private PictureBox pictureBoxAlps2;

		private PictureBox pictureBoxJura;

		private IContainer components = null;

		public Dlg_WF_SwitzerlandMap(string caption, string close_name, HN_Translator translator)
		{
			// Stays false until every step succeeds, so the finally block disposes a half-built
			// form when any step throws.
			bool constructed = false;
			try
			{
				this.InitializeComponent();
				this.ccsGroupBoxMap.Text = "";
				base.Text = caption;
				this.ccsButtonClose.Text = close_name;
				this.mapView = new CTR_MapView();
				this.panelMap.Controls.Add(this.mapView);
				this.mapView.Location = new Point(0, 0);
				this.mapView.Name = "mapView";
				this.mapView.Size = new Size(719, 478);
				this.mapView.TabIndex = 2;
				this.mapView.TabStop = false;
				// The hidden picture boxes serve only as holders for these images; a non-Bitmap
				// image makes the cast throw, which triggers the disposal below.
				this.mapView.Map = (Bitmap)this.pictureBoxMap.Image;
				this.mapView.Mask = (Bitmap)this.pictureBoxMask.Image;
				// Keys map to the values 1.0–6.0, the same values the General and Alps swatch
				// handlers raise; the Jura swatch raises 7.0, which has no key here.
				this.mapView.Mapping = new Dictionary<uint, double>
				{
					{
						4294964889u,
						1.0
					},
					{
						4293966218u,
						2.0
					},
					{
						4291525990u,
						3.0
					},
					{
						4287024285u,
						4.0
					},
					{
						4287135679u,
						5.0
					},
					{
						4290166239u,
						6.0
					}
				};
				// With no translator the design-time texts stay as they are. The keys for the
				// numbered labels use ccsRadioButton names rather than the label names.
				if (translator != null)
				{
					this.ccsLabelGeneral.Text = translator.GetTranslation("ccsLabelGeneral", this.ccsLabelGeneral.Text);
					this.ccsLabelGeneral1.Text = translator.GetTranslation("ccsRadioButtonGeneral1", this.ccsLabelGeneral1.Text);
					this.ccsLabelGeneral2.Text = translator.GetTranslation("ccsRadioButtonGeneral2", this.ccsLabelGeneral2.Text);
					this.ccsLabelGeneral3.Text = translator.GetTranslation("ccsRadioButtonGeneral3", this.ccsLabelGeneral3.Text);
					this.ccsLabelAlps.Text = translator.GetTranslation("ccsLabelAlps", this.ccsLabelAlps.Text);
					this.ccsLabelAlps1.Text = translator.GetTranslation("ccsRadioButtonAlps1", this.ccsLabelAlps1.Text);
					this.ccsLabelAlps2.Text = translator.GetTranslation("ccsRadioButtonAlps2", this.ccsLabelAlps2.Text);
					this.ccsLabelAlps3.Text = translator.GetTranslation("ccsRadioButtonAlps3", this.ccsLabelAlps3.Text);
					this.ccsLabelJura.Text = translator.GetTranslation("ccsLabelJura", this.ccsLabelJura.Text);
					this.ccsLabelJuraTxt.Text = translator.GetTranslation("ccsRadioButtonJura", this.ccsLabelJuraTxt.Text);
				}
				// Subscribed last, so a map click cannot arrive before the view and the labels are
				// fully set up.
				this.mapView.RegionClick += new MapControlEventHandler(this.onRegionClick);
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public event MapControlEventHandler RegionClick
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a subscriber while the delegate is combined or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.regionClickHandler = (MapControlEventHandler)Delegate.Combine(this.regionClickHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.regionClickHandler = (MapControlEventHandler)Delegate.Remove(this.regionClickHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_RegionClick(object value0, MapControlEventArgs value1)
		{
			// Copied to a local first, so a subscriber removed between the null check and the call
			// cannot cause a null invocation.
			MapControlEventHandler handler = this.regionClickHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_SwitzerlandMap));
			this.ccsPanelMain = new Panel();
			this.pictureBoxMask = new PictureBox();
			this.pictureBoxMap = new PictureBox();
			this.ccsGroupBoxMap = new GroupBox();
			this.ccsLabelJuraTxt = new Label();
			this.pictureBoxJura = new PictureBox();
			this.ccsLabelAlps3 = new Label();
			this.pictureBoxAlps3 = new PictureBox();
			this.pictureBoxAlps2 = new PictureBox();
			this.pictureBoxAlps1 = new PictureBox();
			this.ccsLabelGeneral3 = new Label();
			this.ccsLabelGeneral2 = new Label();
			this.ccsLabelGeneral1 = new Label();
			this.ccsLabelAlps2 = new Label();
			this.ccsLabelAlps1 = new Label();
			this.ccsLabelJura = new Label();
			this.ccsLabelAlps = new Label();
			this.ccsLabelGeneral = new Label();
			this.pictureBoxGeneral3 = new PictureBox();
			this.pictureBoxGeneral2 = new PictureBox();
			this.pictureBoxGeneral1 = new PictureBox();
			this.panelMap = new Panel();
			this.ccsButtonClose = new Button();
			this.ccsPanelMain.SuspendLayout();
			((ISupportInitialize)this.pictureBoxMask).BeginInit();
			((ISupportInitialize)this.pictureBoxMap).BeginInit();
			this.ccsGroupBoxMap.SuspendLayout();
			((ISupportInitialize)this.pictureBoxJura).BeginInit();
			((ISupportInitialize)this.pictureBoxAlps3).BeginInit();
			((ISupportInitialize)this.pictureBoxAlps2).BeginInit();
			((ISupportInitialize)this.pictureBoxAlps1).BeginInit();
			((ISupportInitialize)this.pictureBoxGeneral3).BeginInit();
			((ISupportInitialize)this.pictureBoxGeneral2).BeginInit();
			((ISupportInitialize)this.pictureBoxGeneral1).BeginInit();
			base.SuspendLayout();
			this.ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
			this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
			this.ccsPanelMain.Dock = DockStyle.Fill;
			this.ccsPanelMain.Location = new Point(0, 0);
			this.ccsPanelMain.Name = "ccsPanelMain";
			this.ccsPanelMain.Size = new Size(735, 635);
			this.ccsPanelMain.TabIndex = 4;
			this.pictureBoxMask.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxMask.Image = (Image)componentResourceManager.GetObject("pictureBoxMask.Image");
			this.pictureBoxMask.Location = new Point(73, 599);
			this.pictureBoxMask.Name = "pictureBoxMask";
			this.pictureBoxMask.Size = new Size(44, 26);
			this.pictureBoxMask.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxMask.TabIndex = 4;
			this.pictureBoxMask.TabStop = false;
			this.pictureBoxMask.Visible = false;
			this.pictureBoxMap.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxMap.Image = (Image)componentResourceManager.GetObject("pictureBoxMap.Image");
			this.pictureBoxMap.Location = new Point(12, 599);
			this.pictureBoxMap.Name = "pictureBoxMap";
			this.pictureBoxMap.Size = new Size(44, 26);
			this.pictureBoxMap.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxMap.TabIndex = 3;
			this.pictureBoxMap.TabStop = false;
			this.pictureBoxMap.Visible = false;
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelJuraTxt);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxJura);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelAlps3);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxAlps3);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxAlps2);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxAlps1);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelGeneral3);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelGeneral2);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelGeneral1);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelAlps2);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelAlps1);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelJura);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelAlps);
			this.ccsGroupBoxMap.Controls.Add(this.ccsLabelGeneral);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxGeneral3);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxGeneral2);
			this.ccsGroupBoxMap.Controls.Add(this.pictureBoxGeneral1);
			this.ccsGroupBoxMap.Controls.Add(this.panelMap);
			this.ccsGroupBoxMap.Dock = DockStyle.Top;
			this.ccsGroupBoxMap.Location = new Point(0, 0);
			this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			this.ccsGroupBoxMap.Size = new Size(735, 593);
			this.ccsGroupBoxMap.TabIndex = 3;
			this.ccsGroupBoxMap.TabStop = false;
			this.ccsGroupBoxMap.Text = "__Map";
			this.ccsLabelJuraTxt.AutoSize = true;
			this.ccsLabelJuraTxt.BackColor = Color.Transparent;
			this.ccsLabelJuraTxt.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelJuraTxt.ForeColor = SystemColors.WindowText;
			this.ccsLabelJuraTxt.Location = new Point(515, 508);
			this.ccsLabelJuraTxt.MinimumSize = new Size(0, 15);
			this.ccsLabelJuraTxt.Name = "ccsLabelJuraTxt";
			this.ccsLabelJuraTxt.Size = new Size(165, 15);
			this.ccsLabelJuraTxt.TabIndex = 123;
			this.ccsLabelJuraTxt.Text = "__Ridges and peaks - 2,4 kN/m2";
			this.pictureBoxJura.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxJura.BackgroundImage");
			this.pictureBoxJura.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxJura.Cursor = Cursors.Hand;
			this.pictureBoxJura.Location = new Point(471, 508);
			this.pictureBoxJura.Name = "pictureBoxJura";
			this.pictureBoxJura.Size = new Size(38, 18);
			this.pictureBoxJura.TabIndex = 122;
			this.pictureBoxJura.TabStop = false;
			this.pictureBoxJura.Click += new EventHandler(this.pictureBoxJura_Click);
			this.ccsLabelAlps3.AutoSize = true;
			this.ccsLabelAlps3.BackColor = Color.Transparent;
			this.ccsLabelAlps3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelAlps3.ForeColor = SystemColors.WindowText;
			this.ccsLabelAlps3.Location = new Point(245, 548);
			this.ccsLabelAlps3.MinimumSize = new Size(0, 15);
			this.ccsLabelAlps3.Name = "ccsLabelAlps3";
			this.ccsLabelAlps3.Size = new Size(165, 15);
			this.ccsLabelAlps3.TabIndex = 121;
			this.ccsLabelAlps3.Text = "__Ridges and peaks - 2,4 kN/m2";
			this.pictureBoxAlps3.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxAlps3.BackgroundImage");
			this.pictureBoxAlps3.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxAlps3.Cursor = Cursors.Hand;
			this.pictureBoxAlps3.Location = new Point(201, 548);
			this.pictureBoxAlps3.Name = "pictureBoxAlps3";
			this.pictureBoxAlps3.Size = new Size(38, 18);
			this.pictureBoxAlps3.TabIndex = 120;
			this.pictureBoxAlps3.TabStop = false;
			this.pictureBoxAlps3.Click += new EventHandler(this.pictureBoxAlps3_Click);
			this.pictureBoxAlps2.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxAlps2.BackgroundImage");
			this.pictureBoxAlps2.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxAlps2.Cursor = Cursors.Hand;
			this.pictureBoxAlps2.Location = new Point(201, 528);
			this.pictureBoxAlps2.Name = "pictureBoxAlps2";
			this.pictureBoxAlps2.Size = new Size(38, 18);
			this.pictureBoxAlps2.TabIndex = 119;
			this.pictureBoxAlps2.TabStop = false;
			this.pictureBoxAlps2.Click += new EventHandler(this.pictureBoxAlps2_Click);
			this.pictureBoxAlps1.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxAlps1.BackgroundImage");
			this.pictureBoxAlps1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxAlps1.Cursor = Cursors.Hand;
			this.pictureBoxAlps1.Location = new Point(201, 508);
			this.pictureBoxAlps1.Name = "pictureBoxAlps1";
			this.pictureBoxAlps1.Size = new Size(38, 18);
			this.pictureBoxAlps1.TabIndex = 118;
			this.pictureBoxAlps1.TabStop = false;
			this.pictureBoxAlps1.Click += new EventHandler(this.pictureBoxAlps1_Click);
			this.ccsLabelGeneral3.AutoSize = true;
			this.ccsLabelGeneral3.BackColor = Color.Transparent;
			this.ccsLabelGeneral3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelGeneral3.ForeColor = SystemColors.WindowText;
			this.ccsLabelGeneral3.Location = new Point(52, 548);
			this.ccsLabelGeneral3.MinimumSize = new Size(0, 15);
			this.ccsLabelGeneral3.Name = "ccsLabelGeneral3";
			this.ccsLabelGeneral3.Size = new Size(70, 15);
			this.ccsLabelGeneral3.TabIndex = 117;
			this.ccsLabelGeneral3.Text = "__1,3 kN/m2";
			this.ccsLabelGeneral2.AutoSize = true;
			this.ccsLabelGeneral2.BackColor = Color.Transparent;
			this.ccsLabelGeneral2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelGeneral2.ForeColor = SystemColors.WindowText;
			this.ccsLabelGeneral2.Location = new Point(52, 528);
			this.ccsLabelGeneral2.MinimumSize = new Size(0, 15);
			this.ccsLabelGeneral2.Name = "ccsLabelGeneral2";
			this.ccsLabelGeneral2.Size = new Size(70, 15);
			this.ccsLabelGeneral2.TabIndex = 116;
			this.ccsLabelGeneral2.Text = "__1,1 kN/m2";
			this.ccsLabelGeneral1.AutoSize = true;
			this.ccsLabelGeneral1.BackColor = Color.Transparent;
			this.ccsLabelGeneral1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelGeneral1.ForeColor = SystemColors.WindowText;
			this.ccsLabelGeneral1.Location = new Point(52, 508);
			this.ccsLabelGeneral1.MinimumSize = new Size(0, 15);
			this.ccsLabelGeneral1.Name = "ccsLabelGeneral1";
			this.ccsLabelGeneral1.Size = new Size(70, 15);
			this.ccsLabelGeneral1.TabIndex = 115;
			this.ccsLabelGeneral1.Text = "__0,9 kN/m2";
			this.ccsLabelAlps2.AutoSize = true;
			this.ccsLabelAlps2.BackColor = Color.Transparent;
			this.ccsLabelAlps2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelAlps2.ForeColor = SystemColors.WindowText;
			this.ccsLabelAlps2.Location = new Point(245, 528);
			this.ccsLabelAlps2.MinimumSize = new Size(0, 15);
			this.ccsLabelAlps2.Name = "ccsLabelAlps2";
			this.ccsLabelAlps2.Size = new Size(179, 15);
			this.ccsLabelAlps2.TabIndex = 114;
			this.ccsLabelAlps2.Text = "__Transition zones 1,4 – 3.3 kN/m2 ";
			this.ccsLabelAlps1.AutoSize = true;
			this.ccsLabelAlps1.BackColor = Color.Transparent;
			this.ccsLabelAlps1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelAlps1.ForeColor = SystemColors.WindowText;
			this.ccsLabelAlps1.Location = new Point(245, 508);
			this.ccsLabelAlps1.MinimumSize = new Size(0, 15);
			this.ccsLabelAlps1.Name = "ccsLabelAlps1";
			this.ccsLabelAlps1.Size = new Size(179, 15);
			this.ccsLabelAlps1.TabIndex = 113;
			this.ccsLabelAlps1.Text = "__Transition zones 1,1 – 3.3 kN/m2 ";
			this.ccsLabelJura.AutoSize = true;
			this.ccsLabelJura.BackColor = Color.Transparent;
			this.ccsLabelJura.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelJura.ForeColor = SystemColors.WindowText;
			this.ccsLabelJura.Location = new Point(471, 487);
			this.ccsLabelJura.MinimumSize = new Size(0, 15);
			this.ccsLabelJura.Name = "ccsLabelJura";
			this.ccsLabelJura.Size = new Size(39, 15);
			this.ccsLabelJura.TabIndex = 112;
			this.ccsLabelJura.Text = "__Jura";
			this.ccsLabelAlps.AutoSize = true;
			this.ccsLabelAlps.BackColor = Color.Transparent;
			this.ccsLabelAlps.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelAlps.ForeColor = SystemColors.WindowText;
			this.ccsLabelAlps.Location = new Point(201, 487);
			this.ccsLabelAlps.MinimumSize = new Size(0, 15);
			this.ccsLabelAlps.Name = "ccsLabelAlps";
			this.ccsLabelAlps.Size = new Size(39, 15);
			this.ccsLabelAlps.TabIndex = 111;
			this.ccsLabelAlps.Text = "__Alps";
			this.ccsLabelGeneral.AutoSize = true;
			this.ccsLabelGeneral.BackColor = Color.Transparent;
			this.ccsLabelGeneral.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.ccsLabelGeneral.ForeColor = SystemColors.WindowText;
			this.ccsLabelGeneral.Location = new Point(8, 487);
			this.ccsLabelGeneral.MinimumSize = new Size(0, 15);
			this.ccsLabelGeneral.Name = "ccsLabelGeneral";
			this.ccsLabelGeneral.Size = new Size(56, 15);
			this.ccsLabelGeneral.TabIndex = 110;
			this.ccsLabelGeneral.Text = "__General";
			this.pictureBoxGeneral3.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxGeneral3.BackgroundImage");
			this.pictureBoxGeneral3.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxGeneral3.Cursor = Cursors.Hand;
			this.pictureBoxGeneral3.Location = new Point(8, 548);
			this.pictureBoxGeneral3.Name = "pictureBoxGeneral3";
			this.pictureBoxGeneral3.Size = new Size(38, 18);
			this.pictureBoxGeneral3.TabIndex = 109;
			this.pictureBoxGeneral3.TabStop = false;
			this.pictureBoxGeneral3.Click += new EventHandler(this.pictureBoxGeneral3_Click);
			this.pictureBoxGeneral2.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxGeneral2.BackgroundImage");
			this.pictureBoxGeneral2.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxGeneral2.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxGeneral2.Cursor = Cursors.Hand;
			this.pictureBoxGeneral2.Image = (Image)componentResourceManager.GetObject("pictureBoxGeneral2.Image");
			this.pictureBoxGeneral2.Location = new Point(8, 528);
			this.pictureBoxGeneral2.Name = "pictureBoxGeneral2";
			this.pictureBoxGeneral2.Size = new Size(38, 18);
			this.pictureBoxGeneral2.TabIndex = 108;
			this.pictureBoxGeneral2.TabStop = false;
			this.pictureBoxGeneral2.Click += new EventHandler(this.pictureBoxGeneral2_Click);
			this.pictureBoxGeneral1.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxGeneral1.BackgroundImage");
			this.pictureBoxGeneral1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxGeneral1.Cursor = Cursors.Hand;
			this.pictureBoxGeneral1.Location = new Point(8, 508);
			this.pictureBoxGeneral1.Name = "pictureBoxGeneral1";
			this.pictureBoxGeneral1.Size = new Size(38, 18);
			this.pictureBoxGeneral1.TabIndex = 105;
			this.pictureBoxGeneral1.TabStop = false;
			this.pictureBoxGeneral1.Click += new EventHandler(this.pictureBoxGeneral1_Click);
			this.panelMap.Location = new Point(9, 19);
			this.panelMap.Name = "panelMap";
			this.panelMap.Size = new Size(719, 462);
			this.panelMap.TabIndex = 0;
			this.ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
			this.ccsButtonClose.BackColor = Color.Transparent;
			this.ccsButtonClose.Location = new Point(651, 604);
			this.ccsButtonClose.MinimumSize = new Size(0, 20);
			this.ccsButtonClose.Name = "ccsButtonClose";
			this.ccsButtonClose.Size = new Size(75, 23);
			this.ccsButtonClose.TabIndex = 2;
			this.ccsButtonClose.Text = "__Close";
			this.ccsButtonClose.UseVisualStyleBackColor = false;
			this.ccsButtonClose.Click += new EventHandler(this.ccsButtonClose_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.ClientSize = new Size(735, 635);
			base.Controls.Add(this.ccsPanelMain);
			this.ForeColor = SystemColors.WindowText;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Dlg_WF_SwitzerlandMap";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.ccsPanelMain.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxMask).EndInit();
			((ISupportInitialize)this.pictureBoxMap).EndInit();
			this.ccsGroupBoxMap.ResumeLayout(false);
			this.ccsGroupBoxMap.PerformLayout();
			((ISupportInitialize)this.pictureBoxJura).EndInit();
			((ISupportInitialize)this.pictureBoxAlps3).EndInit();
			((ISupportInitialize)this.pictureBoxAlps2).EndInit();
			((ISupportInitialize)this.pictureBoxAlps1).EndInit();
			((ISupportInitialize)this.pictureBoxGeneral3).EndInit();
			((ISupportInitialize)this.pictureBoxGeneral2).EndInit();
			((ISupportInitialize)this.pictureBoxGeneral1).EndInit();
			base.ResumeLayout(false);
		}

		private void ccsButtonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			// The dialog closes before the handlers run. The map view's own sender and args are
			// passed on unchanged, not this dialog.
			this.Close();
			this.raise_RegionClick(sender, me);
		}

		private void pictureBoxGeneral1_Click(object sender, EventArgs e)
		{
			this.Close();
			// Unlike map clicks, swatch clicks report this dialog as sender. Each swatch hardcodes
			// its value: General 1–3, Alps 4–6, Jura 7.
			this.raise_RegionClick(this, new MapControlEventArgs(1.0));
		}

		private void pictureBoxGeneral2_Click(object sender, EventArgs e)
		{
			this.Close();
			this.raise_RegionClick(this, new MapControlEventArgs(2.0));
		}

		private void pictureBoxGeneral3_Click(object sender, EventArgs e)
		{
			this.Close();
			this.raise_RegionClick(this, new MapControlEventArgs(3.0));
		}

		private void pictureBoxAlps1_Click(object sender, EventArgs e)
		{
			this.Close();
			this.raise_RegionClick(this, new MapControlEventArgs(4.0));
		}

		private void pictureBoxAlps2_Click(object sender, EventArgs e)
		{
			this.Close();
			this.raise_RegionClick(this, new MapControlEventArgs(5.0));
		}

		private void pictureBoxAlps3_Click(object sender, EventArgs e)
		{
			this.Close();
			this.raise_RegionClick(this, new MapControlEventArgs(6.0));
		}

		private void pictureBoxJura_Click(object sender, EventArgs e)
		{
			this.Close();
			this.raise_RegionClick(this, new MapControlEventArgs(7.0));
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Run inside try so that base.Dispose(true) in the finally still releases the
					// form's controls if disposing the container throws.
					this.DisposeComponents();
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
