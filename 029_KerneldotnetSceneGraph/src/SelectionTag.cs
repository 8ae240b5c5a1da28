namespace Kernel.dotnet.SceneGraph
{
	using System;

	/// <summary>
	/// What a scene element shows, set on it when the scene is built and read when pictures are
	/// saved, when elements are shown or hidden by kind and when a pick is sorted out. One bit a kind,
	/// so that kinds can be put together; NoTag marks a plain element (a group) whose children carry
	/// the tags.
	/// </summary>
	[Flags]
	public enum SelectionTag : ulong
	{
		NoTag = 0,
		Default = 1UL << 0,
		Edge = 1UL << 1,
		EdgeID = 1UL << 2,
		EdgeIndex = 1UL << 3,
		EdgeCode = 1UL << 4,
		Text_Edge = 1UL << 5,
		Infill = 1UL << 6,
		InfillID = 1UL << 7,
		InfillIndex = 1UL << 8,
		InfillCode = 1UL << 9,
		InfillBorder = 1UL << 10,
		InfillComposition = 1UL << 11,
		InfillHoriz = 1UL << 12,
		InfillThickness = 1UL << 13,
		Infill_Thickness = 1UL << 14,
		Infill_Thickness_Composition = 1UL << 15,
		InfillWire = 1UL << 16,
		InfillWireOverlap = 1UL << 17,
		Text_Infill = 1UL << 18,
		EmptyAddonInfill = 1UL << 19,
		MullionInfills = 1UL << 20,
		Node = 1UL << 21,
		NodeID = 1UL << 22,
		NodeIndex = 1UL << 23,
		CompositionID = 1UL << 24,
		DynamicIndex = 1UL << 25,
		Rib = 1UL << 26,
		Dimension = 1UL << 27,
		Letter = 1UL << 28,
		LineNumbers = 1UL << 29,
		MarkingLine = 1UL << 30,
		MeasurePoint = 1UL << 31,
		StartPoint = 1UL << 32,
		Symbol = 1UL << 33,
		LORRETOR = 1UL << 34,
		ST_LORRETOR = 1UL << 35,
		ST_MAL = 1UL << 36,
		ST_MAL_Zool = 1UL << 37,
		Madant = 1UL << 38,
		TESTDRAINAGE = 1UL << 39,
		WhiteBackground = 1UL << 40,
		ksfHighlight = 1UL << 41,
		ksfEdgeHighlight = 1UL << 42
	}
}
