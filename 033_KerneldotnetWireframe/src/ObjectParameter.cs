using System;

namespace Kernel.dotnet.Wireframe
{
	/// <summary>
	/// Names of the parametric dimensions; None is the last value.
	/// </summary>
	public enum ObjectParameter
	{
		Depth,
		Width,
		Height,
		Length,
		Radius,
		CutDepth,
		CutDepth1,
		CutDepth2,
		CutPosition,

		/// <summary>
		/// Width of the cut
		/// </summary>
		CutWidth ,

		/// <summary>
		/// Depth of the left/right member of a T-shaped edge cut (Frame belt)
		/// </summary>
		T_Depth ,

		/// <summary>
		/// Width of the left/right member of a T-shaped edge cut (Frame belt)
		/// </summary>
		T_Width ,

		/// <summary>
		/// Position of the left/right member of a T-shaped edge cut, in relation to the cut width
		/// </summary>
		T_Position ,

		/// <summary>
		/// Represents the width of the sliding sash
		/// </summary>
		Sash_Width ,

		Right_Width ,

		Left_Width ,

		Delta_Left ,

		Delta_Right ,

		EveHeight ,

		EveHeight_Left ,

		EveHeight_Right ,

		RidgeHeight ,

		Alpha ,

		Depth1 ,

		D1 ,
		D2 ,
		D3 ,
		D4 ,
		D5 ,
		D6 ,
		D7 ,

		Depth2 ,

		SegmentsNo,

		Partition,
		
		TotalHeight,
		
		NumberOfSteps,

		RailPosition,

		Formula,

		UseFormula,

		Left_SashWidth,
		Right_SashWidth,
		Left_Formula,
		Right_Formula,
		Angle,
		None
	}

	/// <summary>
	/// Portion of an object that is in use; Full is 0.
	/// </summary>
	public enum ObjectPartition
	{
		Full = 0,
		Half,
		Quarter
	}
}
