using System.Collections.Generic;
using System.Drawing;

namespace HDialogsDataModels
{
	public class HN_GlobalTool
	{
		private static HN_GlobalTool _globalTool = null;

		public HN_GlobalTool()
		{
		}

		public static void SetInstance(HN_GlobalTool globalTool)
		{
			_globalTool = globalTool;
		}

		/// <summary>
		/// Null until SetInstance runs, so callers must check.
		/// </summary>
		public static HN_GlobalTool GetInstance()
		{
			return _globalTool;
		}

		/// <summary>
		/// Returns no picture unless a subclass overrides it.
		/// </summary>
		public virtual Bitmap CreateImageByDrawingId(uint drawingId)
		{
			return null;
		}

		/// <summary>
		/// The hatches of the permanent data that the hatch galleries offer; none unless a
		/// subclass overrides it.
		/// </summary>
		public virtual List<HN_HatchItem> CreateListOfHatches()
		{
			return new List<HN_HatchItem>();
		}

		/// <summary>
		/// The ids of the hatches that CreateListOfHatches gives, for the hatch property's pattern list.
		/// </summary>
		public virtual List<string> CreateListOfHatchesIds()
		{
			return new List<string>();
		}
	}
}
