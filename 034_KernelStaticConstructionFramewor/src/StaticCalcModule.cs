using System.Collections.Generic;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Support of the native calculation; the codes are those of BeamLoadSupportType.
	/// </summary>
	public enum ESupportType
	{
		SSDT_NONE = 0,
		SSDT_FIXED = 1,
		SSDT_PINNED = 2,
		SSDT_MOVABLE = 3,
	}

	/// <summary>
	/// How a support is drawn in the 3D view.
	/// </summary>
	public enum StaticSupportDisplayType
	{
		SSDT_FIXED = 0,
		SSDT_PINNED = 1,
		SSDT_MOVABLE = 2,

		FIXED = SSDT_FIXED,
		PINNED = SSDT_PINNED,
		MOVABLE = SSDT_MOVABLE,
	}

	/// <summary>
	/// Origin of a support: placed by hand, or made from a fixation row of the shape.
	/// </summary>
	public enum StaticSupportyType
	{
		None = 0,
		Fixation = 1,
	}

	/// <summary>
	/// One row of a panel's internal supports: its support type, where it stands (a distance
	/// along the panel, or a span between two nodes) and the row id it came from.
	/// </summary>
	public class StaticInternalSupportFixation
	{
		public StaticInternalSupportFixation(BeamLoadSupportType type, double distance, int rowId)
		{
			Type = type;
			Distance = distance;
			RowId = rowId;
		}

		public StaticInternalSupportFixation(BeamLoadSupportType type, StaticNode begin, StaticNode end, int rowId)
		{
			Type = type;
			BeginNode = begin;
			EndNode = end;
			RowId = rowId;
		}

		public BeamLoadSupportType Type { get; set; }

		public double Distance { get; set; }

		public int RowId { get; set; }

		public StaticNode BeginNode { get; set; }

		public StaticNode EndNode { get; set; }
	}

	/// <summary>
	/// The support fixations of a shape: the internal rows of each panel and the supports of its
	/// top and bottom edges.
	/// </summary>
	public class StaticSupportsFixations
	{
		public StaticSupportsFixations()
		{
			Panel1InternalSupports = new List<StaticInternalSupportFixation>();
			Panel2InternalSupports = new List<StaticInternalSupportFixation>();
		}

		public List<StaticInternalSupportFixation> Panel1InternalSupports { get; set; }

		public List<StaticInternalSupportFixation> Panel2InternalSupports { get; set; }

		public BeamLoadSupportType TopSupportsType { get; set; }

		public BeamLoadSupportType BottomSupportsType { get; set; }
	}
}

namespace Kernel.StaticConstruction.FrameworkHelper
{
	/// <summary>
	/// Names that the support files take in through "using static".
	/// </summary>
	public static class StaticCalcModule
	{
	}
}
