namespace Kernel.StaticConstruction.FrameworkHelper
{
	/// <summary>
	/// Kinds of deflection limit, one bit each (the keys StaticLimitChannelDisplacement stores them
	/// under). A beam's own limit carries CustomLimitForBeam together with its id. The calculation
	/// forms name the kinds after the members of their shape; those names stand here as aliases.
	/// </summary>
	[System.Flags]
	public enum LimitChannelDisplacementType
	{
		None = 1,
		Mullion = 2,
		TransomIX = 4,
		TransomIY = 8,
		Rafter = 16,
		Facade = 32,
		Roof = 64,
		Eave = 128,
		RoofTransomIX = 256,
		RoofTransomIY = 512,
		FacadeTransomIX = 1024,
		FacadeTransomIY = 2048,
		EaveTransomIX = 4096,
		EaveTransomIY = 8192,
		CustomLimitForBeam = 16384,

		// One pane and facade.
		MullionLoad = Mullion,
		TransomHorizontalLoad = TransomIX,
		TransomVerticalLoad = TransomIY,
		VerticalRaftLoad = Rafter,
		// Two panes and sloped facade.
		VF_WY = TransomIX,
		VF_WZ = TransomIY,
		SP_WZ = Rafter,
		AF_WZ = Roof,
		FS_WZ = Facade,
		FS_L = Mullion,
		AK_EWY = RoofTransomIX,
		AK_EWZ = RoofTransomIY,
		FS_EWY = FacadeTransomIX,
		FS_EWZ = FacadeTransomIY,
		// Veranda.
		ALIGNMENT_INNER_SASH = Rafter,
		ALIGNMENT_INTERMEDIATE_PROP = Mullion,
		ALIGNMENT_STANDING_CHANNEL = Eave,
		ALIGNMENT_TRANSOM_IX = RoofTransomIX,
		ALIGNMENT_TRANSOM_IY = RoofTransomIY,
		ALIGNMENT_EAVE_Ix = EaveTransomIX,
		ALIGNMENT_EAVE_Iy = EaveTransomIY,
		ALIGNMENT_FACADE_TRANSOM_IX = FacadeTransomIX,
		ALIGNMENT_FACADE_TRANSOM_IY = FacadeTransomIY,
		// Window, composite construction and beam.
		CENTER_PROP = None,
		INNER_POST = Mullion,
		COMPLETE_SYSTEM_OVERALL = None,
		SETTING_BLOCK_HORIZONTAL = TransomIX,
		SETTING_BLOCK_VERTICALLY = TransomIY,
	}
}
