using System.Collections.Generic;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Support of a beam end or of a fixation row, as the native calculation codes it.
	/// </summary>
	public enum BeamLoadSupportType
	{
		None = 0,
		BLST_FIXED = 1,
		BLST_PINNED = 2,
		BLST_MOVE = 3,

		Fixed = BLST_FIXED,
		Pinned = BLST_PINNED,
		Type1 = BLST_PINNED,
		BarVertical = BLST_PINNED,
		BarAxial = BLST_MOVE,
	}

	/// <summary>
	/// Kind of a load case of the one-beam calculation.
	/// </summary>
	public enum BeamLoadCase
	{
		Constant = 0,
		Exploitation = 1,
		Wind = 2,
		Snow = 3,
	}

	/// <summary>
	/// A named load case of the one-beam calculation.
	/// </summary>
	public class StaticBeamLoadCase
	{
		public StaticBeamLoadCase(string name, BeamLoadCase type)
		{
			Name = name;
			Type = type;
		}

		public string Name { get; set; }

		public BeamLoadCase Type { get; set; }
	}

	/// <summary>
	/// The loads of one load case on one segment of the beam, in one direction: point loads (a
	/// force F at a distance X) and a distributed load from PL1 at X1 to PL2 at X2; a plain
	/// distributed load has PL1 from X1 to X2.
	/// </summary>
	public class StaticBeamLoad
	{
		public class F_And_X_Pair
		{
			public F_And_X_Pair(double f, double x)
			{
				F = f;
				X = x;
			}

			public double F { get; set; }

			public double X { get; set; }
		}

		public StaticBeamLoad(string loadCaseName, int segmentId)
		{
			LoadCaseName = loadCaseName;
			SegmentId = segmentId;
			FandX = new List<F_And_X_Pair>();
		}

		public string LoadCaseName { get; set; }

		public int SegmentId { get; set; }

		public bool IsVertical { get; set; }

		public bool IsPlain { get; set; }

		public List<F_And_X_Pair> FandX { get; set; }

		public double PL1 { get; set; }

		public double PL2 { get; set; }

		public double X1 { get; set; }

		public double X2 { get; set; }
	}
}
