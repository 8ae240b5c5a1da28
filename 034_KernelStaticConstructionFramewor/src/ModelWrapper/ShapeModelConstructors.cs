namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// How the vents of a window open.
	/// </summary>
	public enum StaticInfillType
	{
		CASEMENT,
		SLIDER,
	}

	// The shape models that the geometry step makes for a new shape: each takes a native shape
	// block of its own, which holds its dimensions and member counts as the native model does.

	public partial class WindowModel
	{
		public unsafe WindowModel()
			: this((H_WindowModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul))
		{
		}

		/// <summary>
		/// Dimensions in millimetres.
		/// </summary>
		public int Length { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }
		public int Height { get { return GetDimension(Dimension.Height); } set { SetDimension(Dimension.Height, value); } }

		public StaticInfillType InfillType { get; set; }
	}

	public partial class OnePaneModel
	{
		public unsafe OnePaneModel()
			: this((H_OnePaneModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul))
		{
			// a new pane's sides, as the geometry step's boxes show them before any input (the
			// rafter length that its checks fall back on is their diagonal)
			Height = 1414;
			B = 1414;
		}

		/// <summary>
		/// Slope of the roof pane, in degrees, as the geometry step entered it.
		/// </summary>
		public double Alpha { get; set; }
	}

	public partial class TwoPanesModel
	{
		public unsafe TwoPanesModel()
			: this((H_TwoPanesModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul))
		{
			// the panes' sides as the geometry step's boxes show them (the rafter lengths A1 and
			// A2 that its checks fall back on are their diagonals)
			B1 = B2 = H1 = H2 = 1414;
		}

		/// <summary>
		/// Slope of the roof pane, in degrees, as the geometry step entered it.
		/// </summary>
		public double Alpha1 { get; set; }
		public double Alpha2 { get; set; }
	}

	public partial class SloppedFacadeModel
	{
		public unsafe SloppedFacadeModel()
			: this((H_SloppedFacadeModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul))
		{
			// the roof's sides as the geometry step's boxes show them (the rafter length A that
			// its checks fall back on is their diagonal)
			B = H1 = 2500;
		}

		/// <summary>
		/// Slope of the roof pane, in degrees, as the geometry step entered it.
		/// </summary>
		public double Alpha { get; set; }
	}

	public partial class VerandaModel
	{
		public unsafe VerandaModel()
			: this((H_VerandaModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul))
		{
		}

		/// <summary>
		/// Slope of the roof pane, in degrees, as the geometry step entered it.
		/// </summary>
		public double Alpha { get; set; }
	}
}
