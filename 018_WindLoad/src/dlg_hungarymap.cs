/*
 * A fixed-size modal form that shows a clickable map in a CTR_MapView and reports which region was
 * clicked. The constructor loads the map and mask bitmaps from two picture boxes' InitialImage
 * resources. It also gives the view a table from packed uint keys to region numbers 1 to 4. The
 * view's RegionClick goes through onRegionClick, which closes the form and then raises this form's
 * own RegionClick, so callers must subscribe before showing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    internal class DLG_HungaryMap : Form
    {
        public event MapControlEventHandler RegionClick;

        System.Windows.Forms.Panel ccsPanelMain;
        System.Windows.Forms.Button ccsButtonClose;
        System.Windows.Forms.GroupBox ccsGroupBoxMap;
        CTR_MapView mapView;
        System.Windows.Forms.PictureBox pictureBoxMap;
        System.Windows.Forms.PictureBox pictureBoxMask;
        System.ComponentModel.Container components;

        public DLG_HungaryMap(string caption, string close_name)
        {
            InitializeComponent();

            ccsGroupBoxMap.Text = "";
            this.Text = caption;
            this.ccsButtonClose.Text = close_name;

            // The view is built here rather than in InitializeComponent; its negative top offset
            // pulls it up over the group box's header.
            mapView = new CTR_MapView();
            this.ccsGroupBoxMap.Controls.Add(this.mapView);
            this.mapView.Location = new Point(9, -10);
            this.mapView.Name = "mapView";
            this.mapView.Size = new Size(600, 558);
            this.mapView.TabIndex = 2;
            this.mapView.TabStop = false;

            // Both casts need the stored resources to be bitmaps.
            mapView.Map = (Bitmap)pictureBoxMap.InitialImage;
            mapView.Mask = (Bitmap)pictureBoxMask.InitialImage;

            // Each key packs four bytes into one uint with the first listed byte highest. The keys
            // must be distinct, or Add throws.
            Dictionary<uint, double> dd = new Dictionary<uint, double>();
            dd.Add((0xFFu << 24 | 0x01u << 16 | 0x97u << 8 | 0xECu << 0), 1);
            dd.Add((0xFFu << 24 | 0x01u << 16 | 0xADu << 8 | 0x25u << 0), 2);
            dd.Add((0xFFu << 24 | 0xFEu << 16 | 0xDCu << 8 | 0x00u << 0), 3);
            dd.Add((0xFFu << 24 | 0xFEu << 16 | 0x00u << 8 | 0x00u << 0), 4);
            mapView.Mapping = dd;

            mapView.RegionClick += new MapControlEventHandler(onRegionClick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_HungaryMap));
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
            this.pictureBoxMask.Size = new System.Drawing.Size(100, 31);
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
            this.ccsGroupBoxMap.Size = new System.Drawing.Size(617, 575);
            this.ccsGroupBoxMap.TabIndex = 3;
            this.ccsGroupBoxMap.TabStop = false;
            this.ccsGroupBoxMap.Text = "__Map";
            // 
            // ccsButtonClose
            // 
            this.ccsButtonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonClose.Location = new System.Drawing.Point(534, 598);
            this.ccsButtonClose.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonClose.Name = "ccsButtonClose";
            this.ccsButtonClose.Size = new System.Drawing.Size(75, 23);
            this.ccsButtonClose.TabIndex = 2;
            this.ccsButtonClose.Text = "__Close";
            this.ccsButtonClose.UseVisualStyleBackColor = false;
            this.ccsButtonClose.Click += new System.EventHandler(this.ccsButtonClose_Click);
            // 
            // DLG_HungaryMap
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
            this.Name = "DLG_HungaryMap";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ccsPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
            this.ResumeLayout(false);

        }

        #region Events

        void ccsButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void onRegionClick(object sender, MapControlEventArgs me)
        {
            // Closing happens first, so subscribers run after the form is closed. They receive the
            // view as sender and its original event args.
            this.Close();
            if (RegionClick != null)
                RegionClick(sender, me);
        }

        #endregion
    }

}
