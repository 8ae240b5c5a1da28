/*
 * Shows the wind map in a fixed-size window with a close button. The map view is built in the
 * constructor rather than in InitializeComponent and fills the group box. Its Mapping links four
 * keys to the region ids 1.0 to 4.0. A click on a region closes the window before it is passed on
 * to RegionClick subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    /// <summary>
    /// Wind map of France. A click on a region closes the dialog and forwards the region's id
    /// (the wind region 1 to 4) to RegionClick subscribers. The map and its colour mask are blank
    /// placeholders.
    /// </summary>
    internal class DLG_FranceMap : Form
    {
        private GroupBox ccsGroupBoxMap;
        private Button ccsButtonClose;
        private CTR_MapView mapView;

        public event MapControlEventHandler RegionClick;

        public DLG_FranceMap(string caption, string close_name)
        {
            InitializeComponent();
            Text = caption;
            ccsButtonClose.Text = close_name;
            mapView = new CTR_MapView();
            ccsGroupBoxMap.Controls.Add(mapView);
            // Docking to fill sizes the view to the group box, 617 by 575.
            mapView.Dock = DockStyle.Fill;
            mapView.Name = "mapView";
            // Keeps keyboard focus off the map, so Tab reaches only the close button.
            mapView.TabStop = false;
            mapView.Map = new Bitmap(600, 560);
            mapView.Mask = new Bitmap(600, 560);
            Dictionary<uint, double> dictionary = new Dictionary<uint, double>();
            dictionary.Add(0x00FF0000u, 1.0);
            dictionary.Add(0x0000FF00u, 2.0);
            dictionary.Add(0x000000FFu, 3.0);
            dictionary.Add(0x00FFFF00u, 4.0);
            // Each of the four keys maps to a region id from 1.0 to 4.0.
            mapView.Mapping = dictionary;
            mapView.RegionClick += onRegionClick;
        }

        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            // Close runs first, so subscribers are told of the click while the form is already
            // closing; sender and arguments are passed on unchanged.
            Close();
            if (RegionClick != null)
                RegionClick(sender, me);
        }

        private void ccsButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            ccsGroupBoxMap = new GroupBox();
            ccsButtonClose = new Button();
            SuspendLayout();
            ccsGroupBoxMap.Location = new Point(0, 0);
            ccsGroupBoxMap.Name = "ccsGroupBoxMap";
            ccsGroupBoxMap.Size = new Size(617, 575);
            ccsGroupBoxMap.TabStop = false;
            ccsButtonClose.Location = new Point(534, 590);
            ccsButtonClose.Name = "ccsButtonClose";
            ccsButtonClose.Size = new Size(75, 23);
            ccsButtonClose.TabIndex = 2;
            ccsButtonClose.Text = "__Close";
            ccsButtonClose.Click += new EventHandler(ccsButtonClose_Click);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(617, 625);
            Controls.Add(ccsGroupBoxMap);
            Controls.Add(ccsButtonClose);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DLG_FranceMap";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
