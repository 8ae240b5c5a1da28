/*
 * Shows a fixed-size dialog with a map view control inside its group box. The view gets a map
 * image and a mask image from two picture boxes' resource images, plus a table of four keys mapped
 * to values. When the user clicks a region, the dialog closes and then forwards that click to its
 * own RegionClick subscribers. The close button only closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLoad;

namespace WindLoad
{
	internal class DLG_BelgiumMap : Form
	{
		private System.Windows.Forms.Panel ccsPanelMain;
		private System.Windows.Forms.Button ccsButtonClose;
		private System.Windows.Forms.GroupBox ccsGroupBoxMap;
		private CTR_MapView mapView;
		private System.Windows.Forms.PictureBox pictureBoxMap;
		private System.Windows.Forms.PictureBox pictureBoxMask;
		private System.ComponentModel.Container components;

		public event MapControlEventHandler RegionClick;

		[SpecialName]
		protected void raise_RegionClick(object value0, MapControlEventArgs value1)
		{
			MapControlEventHandler regionClick = this.RegionClick;
			regionClick?.Invoke(value0, value1);
		}

		public DLG_BelgiumMap(string caption, string close_name)
		{
			// Set only after every setup step succeeds, so if any step throws, the finally block
			// disposes the partly built form.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				this.ccsGroupBoxMap.Text = "";
				base.Text = caption;
				this.ccsButtonClose.Text = close_name;
				this.mapView = new CTR_MapView();
				this.ccsGroupBoxMap.Controls.Add(this.mapView);
				// The view was added to the group box first, so this position is relative to the
				// box, and a y of -10 lifts it over the box's top edge.
				this.mapView.Location = new Point(9, -10);
				this.mapView.Name = "mapView";
				this.mapView.Size = new Size(600, 558);
				this.mapView.TabIndex = 2;
				this.mapView.TabStop = false;
				this.mapView.Map = (Bitmap)this.pictureBoxMap.InitialImage;
				this.mapView.Mask = (Bitmap)this.pictureBoxMask.InitialImage;
				// Four keys mapped to 1.0 through 4.0, handed to the view as its Mapping.
				Dictionary<uint, double> dictionary = new Dictionary<uint, double>();
				dictionary.Add(4278294508u, 1.0);
				dictionary.Add(4278299941u, 2.0);
				dictionary.Add(4294892544u, 3.0);
				dictionary.Add(4294836224u, 4.0);
				this.mapView.Mapping = dictionary;
				this.mapView.RegionClick += this.onRegionClick;
				GC.KeepAlive(this);
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Runs only on explicit disposal, and base.Dispose in the finally block still
					// runs if this throws.
					this.DisposeComponents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void DisposeComponents()
		{
			Container container = this.components;
			container?.Dispose();
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WindLoad.DLG_BelgiumMap));
			this.ccsPanelMain = new System.Windows.Forms.Panel();
			this.pictureBoxMask = new System.Windows.Forms.PictureBox();
			this.pictureBoxMap = new System.Windows.Forms.PictureBox();
			this.ccsGroupBoxMap = new System.Windows.Forms.GroupBox();
			this.ccsButtonClose = new System.Windows.Forms.Button();
			this.ccsPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
			base.SuspendLayout();
			this.ccsPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
			this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
			this.ccsPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelMain.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelMain.Name = "ccsPanelMain";
			this.ccsPanelMain.Size = new System.Drawing.Size(617, 630);
			this.ccsPanelMain.TabIndex = 4;
			this.pictureBoxMask.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject("pictureBoxMask.InitialImage");
			this.pictureBoxMask.Location = new System.Drawing.Point(134, 588);
			this.pictureBoxMask.Name = "pictureBoxMask";
			this.pictureBoxMask.Size = new System.Drawing.Size(100, 31);
			this.pictureBoxMask.TabIndex = 5;
			this.pictureBoxMask.TabStop = false;
			this.pictureBoxMap.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject("pictureBoxMap.InitialImage");
			this.pictureBoxMap.Location = new System.Drawing.Point(12, 583);
			this.pictureBoxMap.Name = "pictureBoxMap";
			this.pictureBoxMap.Size = new System.Drawing.Size(100, 36);
			this.pictureBoxMap.TabIndex = 4;
			this.pictureBoxMap.TabStop = false;
			this.pictureBoxMap.Visible = false;
			this.ccsGroupBoxMap.Dock = System.Windows.Forms.DockStyle.Top;
			this.ccsGroupBoxMap.Location = new System.Drawing.Point(0, 0);
			this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			this.ccsGroupBoxMap.Size = new System.Drawing.Size(617, 577);
			this.ccsGroupBoxMap.TabIndex = 3;
			this.ccsGroupBoxMap.TabStop = false;
			this.ccsGroupBoxMap.Text = "__Map";
			this.ccsButtonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonClose.Location = new System.Drawing.Point(533, 598);
			this.ccsButtonClose.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonClose.Name = "ccsButtonClose";
			this.ccsButtonClose.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonClose.TabIndex = 2;
			this.ccsButtonClose.Text = "__Close";
			this.ccsButtonClose.UseVisualStyleBackColor = false;
			this.ccsButtonClose.Click += new System.EventHandler(this.ccsButtonClose_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(617, 630);
			base.Controls.Add(this.ccsPanelMain);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DLG_BelgiumMap";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ccsPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
			base.ResumeLayout(false);
		}

		private void ccsButtonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			// Closes before raising, so subscribers run after closing has begun; the sender and
			// arguments from the view are passed on unchanged.
			this.Close();
			this.raise_RegionClick(sender, me);
		}
	}
}
