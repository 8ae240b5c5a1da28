/*
 * Shows a map view, built in code inside the group box, that gets its map and mask images from two
 * designer picture boxes plus a table of eight keys. A region click closes the dialog, then
 * forwards the same sender and arguments through RegionClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
	internal partial class DLG_NorwayMap: Form
	{
		public DLG_NorwayMap(String caption, String close_name)
		{
			InitializeComponent();
			ccsGroupBoxMap.Text = "";
			Text = caption;
			ccsButtonClose.Text = close_name;

			mapView = new CTR_MapView();
			ccsGroupBoxMap.Controls.Add(mapView);
			mapView.Location = new Point(9, -10);
			mapView.Name = "mapView";
			mapView.Size = new Size(600, 558);
			mapView.TabIndex = 2;
			mapView.TabStop = false;

			// The picture boxes only carry resource images here; the map one is hidden.
			mapView.Map = (Bitmap)pictureBoxMap.InitialImage;
			mapView.Mask = (Bitmap)pictureBoxMask.InitialImage;
			// Dictionary.Add throws on a repeated key, so each key must stay unique.
			Dictionary<UInt32, double> map = new Dictionary<uint, double>();
			map.Add(4280915840u, 1.0);
			map.Add(4281972892u, 2.0);
			map.Add(4281252038u, 3.0);
			map.Add(4292867954u, 4.0);
			map.Add(4294964613u, 5.0);
			map.Add(4294944326u, 6.0);
			map.Add(4294955165u, 7.0);
			map.Add(4294901760u, 8.0);
			mapView.Mapping = map;
			mapView.RegionClick += onRegionClick;
		}

		private void ccsButtonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					components?.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			// Close comes first, so subscribers see the event after closing starts.
			Close();
			RegionClick?.Invoke(sender, me);
		}

		public event MapControlEventHandler RegionClick;
	}
}
