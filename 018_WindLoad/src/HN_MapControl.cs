/*
 * Carries a region id from the map control's click event to its handlers.
 */
using System;

namespace WindLoad
{
	public class MapControlEventArgs : EventArgs
	{
		public double id;

		public MapControlEventArgs(double id)
		{
			this.id = id;
		}
	}

	public delegate void MapControlEventHandler(object sender, MapControlEventArgs e);
}
