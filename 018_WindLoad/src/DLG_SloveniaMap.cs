/*
 * A dialog that shows a clickable map and closes as soon as the user picks a region on it. The
 * constructor builds a CTR_MapView and feeds it two bitmaps and a table from mask colours to
 * numbers. The view's region click closes the dialog and is passed on to this form's own
 * RegionClick subscribers.
 */
namespace WindLoad
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class DLG_SloveniaMap : Form
    {
        private IContainer components = null;
        private GroupBox ccsGroupBoxMap;
        private Button ccsButtonClose;
        private PictureBox pictureBoxMap;
        public event MapControlEventHandler RegionClick;
        private PictureBox pictureBoxMask;
        private Panel ccsPanelMain;
        private CTR_MapView mapView;

        public DLG_SloveniaMap(string caption, string close_name)
        {
            this.InitializeComponent();
            this.ccsGroupBoxMap.Text = "";
            base.Text = caption;
            this.ccsButtonClose.Text = close_name;
            this.mapView = new CTR_MapView();
            this.ccsGroupBoxMap.Controls.Add(this.mapView);
            this.mapView.Location = new Point(9, -10);
            this.mapView.Name = "mapView";
            this.mapView.Size = new Size(600, 0x22e);
            this.mapView.TabIndex = 2;
            this.mapView.TabStop = false;
            // The picture boxes only carry the map and mask bitmaps loaded from resources, so
            // InitializeComponent must run before these casts.
            this.mapView.Map = (Bitmap) this.pictureBoxMap.InitialImage;
            this.mapView.Mask = (Bitmap) this.pictureBoxMask.InitialImage;
            // Each key is a 32-bit colour value with full alpha, and each maps to one of the
            // numbers 1 to 3.
            System.Collections.Generic.Dictionary<uint, double> dictionary = new System.Collections.Generic.Dictionary<uint, double>();
            dictionary.Add(0xffabc0df, 1);
            dictionary.Add(0xff7687b8, 2);
            dictionary.Add(0xff6e72a9, 3);
            this.mapView.Mapping = dictionary;
            this.mapView.RegionClick += new MapControlEventHandler(this.onRegionClick);
        }

        private void ccsButtonClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DLG_SloveniaMap));
            this.ccsPanelMain = new Panel();
            this.pictureBoxMask = new PictureBox();
            this.pictureBoxMap = new PictureBox();
            this.ccsGroupBoxMap = new GroupBox();
            this.ccsButtonClose = new Button();
            this.ccsPanelMain.SuspendLayout();
            ((ISupportInitialize) this.pictureBoxMask).BeginInit();
            ((ISupportInitialize) this.pictureBoxMap).BeginInit();
            base.SuspendLayout();
            this.ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
            this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
            this.ccsPanelMain.Dock = DockStyle.Fill;
            this.ccsPanelMain.Location = new Point(0, 0);
            this.ccsPanelMain.Name = "ccsPanelMain";
            this.ccsPanelMain.Size = new Size(0x269, 630);
            this.ccsPanelMain.TabIndex = 4;
            this.pictureBoxMask.InitialImage = (Image) resources.GetObject("pictureBoxMask.InitialImage");
            this.pictureBoxMask.Location = new Point(0x86, 0x24c);
            this.pictureBoxMask.Name = "pictureBoxMask";
            this.pictureBoxMask.Size = new Size(100, 0x1f);
            this.pictureBoxMask.TabIndex = 5;
            this.pictureBoxMask.TabStop = false;
            this.pictureBoxMap.InitialImage = (Image) resources.GetObject("pictureBoxMap.InitialImage");
            this.pictureBoxMap.Location = new Point(12, 0x247);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new Size(100, 0x24);
            this.pictureBoxMap.TabIndex = 4;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Visible = false;
            this.ccsGroupBoxMap.Dock = DockStyle.Top;
            this.ccsGroupBoxMap.Location = new Point(0, 0);
            this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
            this.ccsGroupBoxMap.Size = new Size(0x269, 0x23f);
            this.ccsGroupBoxMap.TabIndex = 3;
            this.ccsGroupBoxMap.TabStop = false;
            this.ccsGroupBoxMap.Text = "__Map";
            this.ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtonClose.BackColor = Color.Transparent;
            this.ccsButtonClose.Location = new Point(0x216, 0x256);
            this.ccsButtonClose.MinimumSize = new Size(0, 20);
            this.ccsButtonClose.Name = "ccsButtonClose";
            this.ccsButtonClose.Size = new Size(0x4b, 0x17);
            this.ccsButtonClose.TabIndex = 2;
            this.ccsButtonClose.Text = "__Close";
            this.ccsButtonClose.UseVisualStyleBackColor = false;
            this.ccsButtonClose.Click += new EventHandler(this.ccsButtonClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = SystemColors.Window;
            base.ClientSize = new Size(0x269, 630);
            base.Controls.Add(this.ccsPanelMain);
            this.ForeColor = SystemColors.WindowText;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DLG_SloveniaMap";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.ccsPanelMain.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBoxMask).EndInit();
            ((ISupportInitialize) this.pictureBoxMap).EndInit();
            base.ResumeLayout(false);
        }

        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            // The dialog closes before the event is raised, so subscribers run while the form is
            // already closing.
            base.Close();
            if (this.RegionClick != null)
            {
                this.RegionClick(sender, me);
            }
        }
    }
}
