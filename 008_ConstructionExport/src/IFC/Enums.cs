namespace ConstructionExport.IFC {
	public enum TempBuildingTypeEnum {
		None,
		Window,
		Door,
		Conservatory,
		CurtainWall
	}

	/// <summary>
	/// Values are set explicitly, so reordering members keeps their stored numbers.
	/// </summary>
	internal enum COMPONENT_TYPE {
		COMPONENT_TYPE_PANEL = 0,
		COMPONENT_TYPE_PANEL_SPACER = 1 // Distansprofil
	};

	/// <summary>
	/// The component types as GlassPartInfo.ComponentType holds them.
	/// </summary>
	public static class GlassPartType {
		public const int PANE_NO_SPACER = (int)COMPONENT_TYPE.COMPONENT_TYPE_PANEL;
	}
}
