/*
 * Shows a fixed-size dialog holding a CTR_MapView, which is given two bitmaps from picture-box
 * resources and a lookup from uint keys to numbers. When the map view reports a region click, the
 * dialog closes and re-raises the event to its own RegionClick subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    class DLG_RomaniaMap : Form
    {
        private Panel ccsPanelMain;
        private Button ccsButtonClose;
        private GroupBox ccsGroupBoxMap;
        private CTR_MapView mapView;
        private PictureBox pictureBoxMap;
        private PictureBox pictureBoxMask;
        private Container components;

        public event MapControlEventHandler RegionClick;

        public DLG_RomaniaMap(string caption, string close_name)
        {
            InitializeComponent();
            this.ccsGroupBoxMap.Text = "";
            this.Text = caption;
            this.ccsButtonClose.Text = close_name;

            // The map view is built after InitializeComponent because it needs ccsGroupBoxMap and
            // both picture boxes to exist already.
            mapView = new CTR_MapView();
            this.ccsGroupBoxMap.Controls.Add(mapView);
            mapView.Location = new Point(9, -10);
            mapView.Name = "mapView";
            mapView.Size = new Size(600, 558);
            mapView.TabIndex = 2;
            mapView.TabStop = false;
            // InitialImage is read because it is the only image InitializeComponent sets on these
            // boxes. The casts need the stored resources to be bitmaps.
            mapView.Map = (Bitmap)pictureBoxMap.InitialImage;
            mapView.Mask = (Bitmap)pictureBoxMask.InitialImage;
            Dictionary<uint, double> mapping = new Dictionary<uint, double>();
            mapping.Add(4281629695, 1);
            mapping.Add(4294934108, 2);
            mapping.Add(4293197675, 3);
            mapView.Mapping = mapping;
            mapView.RegionClick += new MapControlEventHandler(onRegionClick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DLG_RomaniaMap));
            this.ccsPanelMain = new Panel();
            this.pictureBoxMask = new PictureBox();
            this.pictureBoxMap = new PictureBox();
            this.ccsGroupBoxMap = new GroupBox();
            this.ccsButtonClose = new Button();
            this.ccsPanelMain.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxMask).BeginInit();
            ((ISupportInitialize)this.pictureBoxMap).BeginInit();
            this.SuspendLayout();
            //
            // ccsPanelMain
            //
            this.ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
            this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
            this.ccsPanelMain.Dock = DockStyle.Fill;
            this.ccsPanelMain.Location = new Point(0, 0);
            this.ccsPanelMain.Name = "ccsPanelMain";
            this.ccsPanelMain.Size = new Size(617, 630);
            this.ccsPanelMain.TabIndex = 4;
            //
            // pictureBoxMask
            //
            this.pictureBoxMask.InitialImage = (Image)resources.GetObject("pictureBoxMask.InitialImage");
            this.pictureBoxMask.Location = new Point(134, 588);
            this.pictureBoxMask.Name = "pictureBoxMask";
            this.pictureBoxMask.Size = new Size(100, 31);
            this.pictureBoxMask.TabIndex = 5;
            this.pictureBoxMask.TabStop = false;
            //
            // pictureBoxMap
            //
            this.pictureBoxMap.InitialImage = (Image)resources.GetObject("pictureBoxMap.InitialImage");
            this.pictureBoxMap.Location = new Point(12, 583);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new Size(100, 36);
            this.pictureBoxMap.TabIndex = 4;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Visible = false;
            //
            // ccsGroupBoxMap
            //
            this.ccsGroupBoxMap.Dock = DockStyle.Top;
            this.ccsGroupBoxMap.Location = new Point(0, 0);
            this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
            this.ccsGroupBoxMap.Size = new Size(617, 575);
            this.ccsGroupBoxMap.TabIndex = 3;
            this.ccsGroupBoxMap.TabStop = false;
            this.ccsGroupBoxMap.Text = "__Map";
            //
            // ccsButtonClose
            //
            this.ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtonClose.BackColor = Color.Transparent;
            this.ccsButtonClose.Location = new Point(534, 598);
            this.ccsButtonClose.MinimumSize = new Size(0, 20);
            this.ccsButtonClose.Name = "ccsButtonClose";
            this.ccsButtonClose.Size = new Size(75, 23);
            this.ccsButtonClose.TabIndex = 2;
            this.ccsButtonClose.Text = "__Close";
            this.ccsButtonClose.UseVisualStyleBackColor = false;
            this.ccsButtonClose.Click += new EventHandler(this.ccsButtonClose_Click);
            //
            // DLG_RomaniaMap
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(617, 630);
            this.Controls.Add(this.ccsPanelMain);
            this.ForeColor = SystemColors.WindowText;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLG_RomaniaMap";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ccsPanelMain.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxMask).EndInit();
            ((ISupportInitialize)this.pictureBoxMap).EndInit();
            this.ResumeLayout(false);
        }

        private void ccsButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            // The dialog closes before subscribers run. The handler is copied first so the null
            // check and the call see the same delegate.
            Close();
            MapControlEventHandler handler = RegionClick;
            if (handler != null)
            {
                handler(sender, me);
            }
        }
    }
}
