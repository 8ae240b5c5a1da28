using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using windload_custom_settings;

namespace WindLoad {
	partial class DLG_NetherlandsMap {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Panel ccsPanelMain;
		private System.Windows.Forms.Button ccsButtonClose;
		private System.Windows.Forms.GroupBox ccsGroupBoxMap;
		private CTR_MapView mapView;
		private System.Windows.Forms.PictureBox pictureBoxMap;
		private System.Windows.Forms.PictureBox pictureBoxMask;

		public DLG_NetherlandsMap(string caption, string close_name) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ccsGroupBoxMap.Text = "";

			this.Text = caption;
			this.ccsButtonClose.Text = close_name;

			mapView = new CTR_MapView();
			this.ccsGroupBoxMap.Controls.Add(mapView);

			//
			// mapView
			//
			mapView.Location = new System.Drawing.Point(9, -10);
			mapView.Name = "mapView";
			mapView.Size = new System.Drawing.Size(600, 558);
			mapView.TabIndex = 2;
			mapView.TabStop = false;
			mapView.Map = (Bitmap) pictureBoxMap.InitialImage;
			mapView.Mask = (Bitmap) pictureBoxMask.InitialImage;

			Dictionary<uint, Double> map = new Dictionary<uint, Double>();
			map.Add(4278222018, 1.0);
			map.Add(4278227519, 2.0);
			map.Add(4294964480, 3.0);
			mapView.Mapping = map;


			mapView.RegionClick += new MapControlEventHandler(onRegionClick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_NetherlandsMap));
			this.ccsPanelMain = new System.Windows.Forms.Panel();
			this.pictureBoxMask = new System.Windows.Forms.PictureBox();
			this.pictureBoxMap = new System.Windows.Forms.PictureBox();
			this.ccsGroupBoxMap = new System.Windows.Forms.GroupBox();
			this.ccsButtonClose = new System.Windows.Forms.Button();
			this.ccsPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
			this.SuspendLayout();
			// 
			// ccsPanelMain
			// 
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
			// 
			// pictureBoxMask
			// 
			this.pictureBoxMask.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMask.InitialImage")));
			this.pictureBoxMask.Location = new System.Drawing.Point(134, 588);
			this.pictureBoxMask.Name = "pictureBoxMask";
			this.pictureBoxMask.Size = new System.Drawing.Size(103, 31);
			this.pictureBoxMask.TabIndex = 5;
			this.pictureBoxMask.TabStop = false;
			// 
			// pictureBoxMap
			// 
			this.pictureBoxMap.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMap.InitialImage")));
			this.pictureBoxMap.Location = new System.Drawing.Point(12, 583);
			this.pictureBoxMap.Name = "pictureBoxMap";
			this.pictureBoxMap.Size = new System.Drawing.Size(100, 36);
			this.pictureBoxMap.TabIndex = 4;
			this.pictureBoxMap.TabStop = false;
			this.pictureBoxMap.Visible = false;
			// 
			// ccsGroupBoxMap
			// 
			this.ccsGroupBoxMap.Dock = System.Windows.Forms.DockStyle.Top;
			this.ccsGroupBoxMap.Location = new System.Drawing.Point(0, 0);
			this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			this.ccsGroupBoxMap.Size = new System.Drawing.Size(617, 577);
			this.ccsGroupBoxMap.TabIndex = 3;
			this.ccsGroupBoxMap.TabStop = false;
			this.ccsGroupBoxMap.Text = "__Map";
			// 
			// ccsButtonClose
			// 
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
			// 
			// DLG_NetherlandsMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(617, 630);
			this.Controls.Add(this.ccsPanelMain);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLG_NetherlandsMap";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ccsPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ccsButtonClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me) {
			this.Close();
			raise_RegionClick(sender, me);
		}
	}
}
