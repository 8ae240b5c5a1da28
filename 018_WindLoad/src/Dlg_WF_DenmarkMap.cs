/*
 * Shows a fixed-size dialog that hosts a CTR_MapView built in the constructor. The view gets a map
 * bitmap and a mask bitmap taken from two hidden picture boxes loaded from resources, plus a table
 * mapping four uint keys to the values 1.0 to 4.0. When the view reports a region click, the
 * dialog closes itself and then passes the same sender and arguments on to its own RegionClick
 * subscribers. The Close button only closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindLoad
{
    internal class Dlg_WF_DenmarkMap : Form
    {
        public Dlg_WF_DenmarkMap(string caption, string close_name)
        {
            // Tracks whether construction finished; if any step throws, the finally block disposes
            // the partly built form before the exception propagates.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.ccsGroupBoxMap.Text = "";

                this.Text = caption;
                this.ccsButtonClose.Text = close_name;

                this.mapView = new CTR_MapView();
                this.ccsGroupBoxMap.Controls.Add(this.mapView);
                this.mapView.Location = new Point(9, 3);
                this.mapView.Name = "mapView";
                this.mapView.Size = new Size(713, 557);
                this.mapView.TabIndex = 2;
                this.mapView.TabStop = false;
                // The hidden picture boxes only hold resource images, which are handed to the
                // view, so InitializeComponent must run before this.
                this.mapView.Map = (Bitmap)this.pictureBoxMap.Image;
                this.mapView.Mask = (Bitmap)this.pictureBoxMask.BackgroundImage;
                // Keys must be unique, because Dictionary.Add throws on a duplicate, which would
                // send construction into the dispose path in finally.
                Dictionary<uint, double> mapping = new Dictionary<uint, double>();
                mapping.Add(0xFF0000FE, 1.0);
                mapping.Add(0xFF01FF01, 2.0);
                mapping.Add(0xFFFFFF00, 3.0);
                mapping.Add(0xFFFEFE00, 4.0);
                this.mapView.Mapping = mapping;
                this.mapView.RegionClick += this.onRegionClick;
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
            // The Synchronized attribute makes adding and removing handlers take a lock on this
            // instance.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { this.regionClickHandler = (MapControlEventHandler)Delegate.Combine(this.regionClickHandler, value); }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { this.regionClickHandler = (MapControlEventHandler)Delegate.Remove(this.regionClickHandler, value); }
        }

        [SpecialName]
        protected void raise_RegionClick(object value0, MapControlEventArgs value1)
        {
            // Copying the delegate to a local means a concurrent unsubscribe cannot null it
            // between the check and the call.
            MapControlEventHandler handler = this.regionClickHandler;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        private void disposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_DenmarkMap));
            this.ccsPanelMain = new Panel();
            this.pictureBoxMask = new PictureBox();
            this.pictureBoxMap = new PictureBox();
            this.ccsGroupBoxMap = new GroupBox();
            this.ccsButtonClose = new Button();
            this.ccsPanelMain.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxMask).BeginInit();
            ((ISupportInitialize)this.pictureBoxMap).BeginInit();
            this.SuspendLayout();
            this.ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ccsPanelMain.BackColor = SystemColors.Window;
            this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
            this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
            this.ccsPanelMain.Dock = DockStyle.Fill;
            this.ccsPanelMain.ForeColor = SystemColors.WindowText;
            this.ccsPanelMain.Location = new Point(0, 0);
            this.ccsPanelMain.Name = "ccsPanelMain";
            this.ccsPanelMain.Size = new Size(735, 635);
            this.ccsPanelMain.TabIndex = 4;
            this.pictureBoxMask.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxMask.BackgroundImage");
            this.pictureBoxMask.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxMask.Location = new Point(73, 599);
            this.pictureBoxMask.Name = "pictureBoxMask";
            this.pictureBoxMask.Size = new Size(44, 26);
            this.pictureBoxMask.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxMask.TabIndex = 4;
            this.pictureBoxMask.TabStop = false;
            this.pictureBoxMask.Visible = false;
            this.pictureBoxMap.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxMap.Image = (Image)componentResourceManager.GetObject("pictureBoxMap.Image");
            this.pictureBoxMap.Location = new Point(12, 597);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new Size(44, 26);
            this.pictureBoxMap.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxMap.TabIndex = 3;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Visible = false;
            this.ccsGroupBoxMap.Dock = DockStyle.Top;
            this.ccsGroupBoxMap.Location = new Point(0, 0);
            this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
            this.ccsGroupBoxMap.Size = new Size(735, 593);
            this.ccsGroupBoxMap.TabIndex = 3;
            this.ccsGroupBoxMap.TabStop = false;
            this.ccsGroupBoxMap.Text = "__Map";
            this.ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtonClose.BackColor = Color.Transparent;
            this.ccsButtonClose.ForeColor = SystemColors.WindowText;
            this.ccsButtonClose.Location = new Point(651, 604);
            this.ccsButtonClose.MinimumSize = new Size(0, 20);
            this.ccsButtonClose.Name = "ccsButtonClose";
            this.ccsButtonClose.Size = new Size(75, 22);
            this.ccsButtonClose.TabIndex = 2;
            this.ccsButtonClose.Text = "__Close";
            this.ccsButtonClose.UseVisualStyleBackColor = false;
            this.ccsButtonClose.Click += this.ccsButtonClose_Click;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(735, 635);
            this.Controls.Add(this.ccsPanelMain);
            this.ForeColor = SystemColors.WindowText;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_DenmarkMap";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ccsPanelMain.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxMask).EndInit();
            ((ISupportInitialize)this.pictureBoxMap).EndInit();
            this.ResumeLayout(false);
        }

        private void ccsButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            // The dialog is closed before subscribers run, so they see it already closed.
            this.Close();
            this.raise_RegionClick(sender, me);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The components container is disposed only on explicit disposal, and base
                // disposal still runs if that throws.
                try
                {
                    this.disposeComponents();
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

        private MapControlEventHandler regionClickHandler;

        private CTR_MapView mapView;

        private Panel ccsPanelMain;

        private Button ccsButtonClose;

        private GroupBox ccsGroupBoxMap;

        private PictureBox pictureBoxMask;

        private PictureBox pictureBoxMap;

        private Container components;
    }
}
