/*
 * Shows a fixed-size dialog holding a map-view control whose map and mask bitmaps come from two
 * hidden picture boxes loaded from resources. The constructor builds the view after
 * InitializeComponent, so those images already exist, and gives it three keys mapped to 1, 2 and
 * 3. A region click closes the dialog, then forwards the same sender and arguments to this form's
 * RegionClick subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace WindLoad
{
	internal class Dlg_WF_SpainMap : Form
	{
		private MapControlEventHandler apm;

		private CTR_MapView mapView;

		private Panel ccsPanelMain;

		private Button ccsButtonClose;

		private GroupBox ccsGroupBoxMap;

		private PictureBox pictureBoxMask;

		private PictureBox pictureBoxMap;

		private Container components;

		public event MapControlEventHandler RegionClick
		{
			// Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				apm = (MapControlEventHandler)Delegate.Combine(apm, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				apm = (MapControlEventHandler)Delegate.Remove(apm, value);
			}
		}

		public Dlg_WF_SpainMap(string caption, string close_name)
		{
			InitializeComponent();
			ccsGroupBoxMap.Text = "";
			Text = caption;
			ccsButtonClose.Text = close_name;
			CTR_MapView val = new CTR_MapView();
			mapView = val;
			ccsGroupBoxMap.Controls.Add(val);
			mapView.Location = new Point(9, 3);
			mapView.Name = "mapView";
			mapView.Size = new Size(713, 557);
			mapView.TabIndex = 2;
			mapView.TabStop = false;
			// Map comes from the map box's Image but Mask from the mask box's BackgroundImage;
			// both boxes stay invisible.
			mapView.Map = (Bitmap)pictureBoxMap.Image;
			mapView.Mask = (Bitmap)pictureBoxMask.BackgroundImage;
			Dictionary<uint, double> mapping = new Dictionary<uint, double>();
			mapping.Add(4278294508u, 1.0);
			mapping.Add(4278299941u, 2.0);
			mapping.Add(4294892544u, 3.0);
			mapView.Mapping = mapping;
			mapView.RegionClick += onRegionClick;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_SpainMap));
			ccsPanelMain = new Panel();
			pictureBoxMask = new PictureBox();
			pictureBoxMap = new PictureBox();
			ccsGroupBoxMap = new GroupBox();
			ccsButtonClose = new Button();
			ccsPanelMain.SuspendLayout();
			((ISupportInitialize)pictureBoxMask).BeginInit();
			((ISupportInitialize)pictureBoxMap).BeginInit();
			SuspendLayout();
			ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ccsPanelMain.Controls.Add(pictureBoxMask);
			ccsPanelMain.Controls.Add(pictureBoxMap);
			ccsPanelMain.Controls.Add(ccsGroupBoxMap);
			ccsPanelMain.Controls.Add(ccsButtonClose);
			ccsPanelMain.Dock = DockStyle.Fill;
			ccsPanelMain.Location = new Point(0, 0);
			ccsPanelMain.Name = "ccsPanelMain";
			ccsPanelMain.Size = new Size(735, 635);
			ccsPanelMain.TabIndex = 4;
			pictureBoxMask.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxMask.BackgroundImage");
			pictureBoxMask.BackgroundImageLayout = ImageLayout.Stretch;
			pictureBoxMask.Image = (Image)componentResourceManager.GetObject("pictureBoxMask.Image");
			pictureBoxMask.Location = new Point(73, 599);
			pictureBoxMask.Name = "pictureBoxMask";
			pictureBoxMask.Size = new Size(44, 26);
			pictureBoxMask.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBoxMask.TabIndex = 4;
			pictureBoxMask.TabStop = false;
			pictureBoxMask.Visible = false;
			pictureBoxMap.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxMap.BackgroundImage");
			pictureBoxMap.BackgroundImageLayout = ImageLayout.Stretch;
			pictureBoxMap.Image = (Image)componentResourceManager.GetObject("pictureBoxMap.Image");
			pictureBoxMap.Location = new Point(12, 597);
			pictureBoxMap.Name = "pictureBoxMap";
			pictureBoxMap.Size = new Size(44, 26);
			pictureBoxMap.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBoxMap.TabIndex = 3;
			pictureBoxMap.TabStop = false;
			pictureBoxMap.Visible = false;
			ccsGroupBoxMap.Dock = DockStyle.Top;
			ccsGroupBoxMap.Location = new Point(0, 0);
			ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			ccsGroupBoxMap.Size = new Size(735, 593);
			ccsGroupBoxMap.TabIndex = 3;
			ccsGroupBoxMap.TabStop = false;
			ccsGroupBoxMap.Text = "__Map";
			ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
			ccsButtonClose.BackColor = Color.Transparent;
			ccsButtonClose.Location = new Point(651, 604);
			ccsButtonClose.MinimumSize = new Size(0, 20);
			ccsButtonClose.Name = "ccsButtonClose";
			ccsButtonClose.Size = new Size(75, 22);
			ccsButtonClose.TabIndex = 2;
			ccsButtonClose.Text = "__Close";
			ccsButtonClose.UseVisualStyleBackColor = false;
			ccsButtonClose.Click += ccsButtonClose_Click;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			ClientSize = new Size(735, 635);
			Controls.Add(ccsPanelMain);
			ForeColor = SystemColors.WindowText;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Dlg_WF_SpainMap";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			ccsPanelMain.ResumeLayout(false);
			((ISupportInitialize)pictureBoxMask).EndInit();
			((ISupportInitialize)pictureBoxMap).EndInit();
			ResumeLayout(false);
		}

		private void ccsButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			Close();
			// Subscribers run after Close; with none, apm is null and nothing is raised.
			apm?.Invoke(sender, me);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
