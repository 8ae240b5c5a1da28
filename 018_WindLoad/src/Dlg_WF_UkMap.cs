/*
 * Shows a fixed-size dialog that places a CTR_MapView in the map group box and gives it two
 * bitmaps from hidden picture boxes plus a table of numbers keyed by 32-bit values.
 * InitializeComponent must run first because the constructor reads the picture boxes and group box
 * that it creates. Clicking a region of the view closes the dialog and passes the same arguments
 * on through the dialog's own RegionClick event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    internal partial class Dlg_WF_UkMap : Form
    {
        private CTR_MapView mapView;

        public Dlg_WF_UkMap(String caption, String close_name)
        {
            InitializeComponent();
            ccsGroupBoxMap.Text = "";
            this.Text = caption;
            ccsButtonClose.Text = close_name;

            mapView = new CTR_MapView();
            ccsGroupBoxMap.Controls.Add(mapView);

            mapView.Location = new Point(9, 3);
            mapView.Name = "mapView";
            mapView.Size = new Size(447, 570);
            mapView.TabIndex = 2;
            mapView.TabStop = false;

            // The hidden picture boxes only carry these images; the casts throw
            // InvalidCastException if a resource is not a Bitmap.
            mapView.Map = (Bitmap)pictureBoxMap.BackgroundImage;
            mapView.Mask = (Bitmap)pictureBoxMask.BackgroundImage;

            // Several keys share a value, such as four keys mapping to 300.0. A repeated key would
            // make Add throw ArgumentException.
            Dictionary<UInt32, Double> map_Mapping = new Dictionary<uint, double>();
            map_Mapping.Add(0xFF974478, 305.0);
            map_Mapping.Add(0xFFF89598, 300.0);
            map_Mapping.Add(0xFFDA251C, 300.0);
            map_Mapping.Add(0xFFF19AA0, 300.0);
            map_Mapping.Add(0xFFC02825, 300.0);
            map_Mapping.Add(0xFFDA251E, 295.0);
            map_Mapping.Add(0xFFAF674F, 295.0);
            map_Mapping.Add(0xFFED982D, 295.0);
            map_Mapping.Add(0xFFEE972D, 290.0);
            map_Mapping.Add(0xFFF2C02D, 285.0);
            map_Mapping.Add(0xFFF6D901, 280.0);
            map_Mapping.Add(0xFFFFF500, 275.0);
            map_Mapping.Add(0xFFF7F28E, 270.0);
            map_Mapping.Add(0xFFD1DABD, 265.0);
            map_Mapping.Add(0xFFB6D2DE, 260.0);
            map_Mapping.Add(0xFF46B5E3, 255.0);
            map_Mapping.Add(0xFF00FFFF, 255.0);
            map_Mapping.Add(0xFF0093DD, 250.0);
            map_Mapping.Add(0xFF48B4E2, 245.0);
            map_Mapping.Add(0xFF7DB9D3, 240.0);
            map_Mapping.Add(0xFFAED0DC, 235.0);
            map_Mapping.Add(0xFF86C9C2, 230.0);
            map_Mapping.Add(0xFF83C89C, 225.0);
            map_Mapping.Add(0xFF45AD4E, 220.0);
            map_Mapping.Add(0xFF00923F, 215.0);
            mapView.Mapping = map_Mapping;

            mapView.RegionClick += new MapControlEventHandler(onRegionClick);

        }

        private void ccsButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            this.Close();
            // Copying the delegate first means a subscriber removed after the null check cannot
            // cause a null call. Close has already been requested when the handlers run.
            MapControlEventHandler handler = this.RegionClick;
            if (handler != null)
            {
                handler(sender, me);
            }
        }

        /// <summary>
        /// Subscribers receive the sender and arguments from the map view unchanged.
        /// </summary>
        public event MapControlEventHandler RegionClick;
    }
}
