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
		// Parameters of the parametric building blocks.
		DOOR_WIDTH, DOOR_HEIGHT, W, TOTAL_WIDTH, ALPHA, LEFT_TOTAL_WIDTH, RIGHT_TOTAL_WIDTH, LEFT_W,
		RIGHT_W, SEGMENTING, Segments, SEGMENTSNUMBER, RIDGE_HEIGHT, EVE_HEIGHT, TOTAL_HEIGHT, ETRAZENG,
		FACADEWIDTH, FACADEWIDTH0, FACADEWIDTH1, FACADEWIDTH2, FACADEWIDTH3, FACADEWIDTH4, FACADEWIDTH5,
		FACADEWIDTH6, FACADEWIDTH7, eve_height, symmetric_ridge_height, SHAPE_REFERENCE, ConnectionWidth,
		RoofHeightBack, RoofHeightFront, FunctionSashWidth, FunctionFormula, SillBoxDepth, FoundWidth,
		FoundDepth, InnerSealWidth, InnerSealHeight, WindowLeftWidth, WindowRightWidth,
		DelimitedSubwallLength, NoOfSegments, PB_Depth, FB_RidgeHeight, FB_EveHeight, PB_Width,
		PB_TotalHeight, PB_BlockCutPosition1, PB_BlockCutWidth, PB_BlockCutD1, PB_BlockCutD2, PB_Height1,
		PB_Height2, PB_Height3, PB_Height4, BLOCKFACE_WIDTH, BLOCKFACE_EVE_HEIGHT, BLOCKFACE_HEIGHT,
		PARAMVALUE_14, BUILDINGBLOCK_DEPTH, PARAMVALUE_1, BUILDINGBLOCK_TOTALHEIGHT, PARAMVALUE_16,
		PARAMVALUE_17, BLOCKFACE_ANGLE, BLOCKFACE_ALFA, BP_RIGHTWIDTH, BP_WIDTH, BP_DEPTH, BP_ABSLEFTWIDTH,
		BP_EAVEHEIGHT, BP_RIDGEHEIGHT, BP_TOTALHEIGHT, SL_ALPHA, BP_ABSRIGHTWIDTH, BP_SIZE00, BP_SIZE01,
		LWidth_R, LDepth, LWidth_L, LHeight, LRidgeAltitude, LWidth, LTotalHeight, LAlpha,
		LEveHeightAngleFromOutside, LAngleDeviationFromAlpha, LRoofDepth, LRoofWidth, TWidth, TDepth,
		TPosition, MonopenteRidgeHeight, MonopenteEaveHeight, BottomFaceRidgeHeight, RestoredRidgeHeight,
		ePB101_Width, ePB101_Depth, ePB101_EveHeight, ePB101_RidgeHeight, ePB101_TotalHeight, DEPTH, WIDTH,
		EVES_HEIGHT, EAVE_HEIGHT, EaveHeight, TWIDTH, TDEPTH, HEIGHT, OuterHeightHall, RoofHighMaxHeight,
		HalfWidth, Xa, Xb, Xc, Xd, Xe, Xf, ConnectionFaceWidth, PB_EveHeight, PB_RidgeHeight, Side3, Side2,
		Side1, Side4, PB020_SegmentsNo, FACE_WIDTH, NO_OF_SEGMENTS_OF_CURVE, WidthRight, LeftEveHeight,
		RightEveHeight, FinalHeight, HeightEve, HeightRidge, HorizontalConnectionSpacing,
		VerticalConnectionSpacing,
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
