/*
 * Canvas scene plugin that keeps its class ID, ignores mouse moves and left clicks, always reports
 * itself started and reports no UI.
 */
using glm;

class DrawLinePluginNative : JALDENOR_ScenePlugin
{
	private int _classID;

	public DrawLinePluginNative(IHGM_Canvas canvas, int classID, bool isTransparent)
		: base(canvas)
	{
		_classID = classID;
	}

	public override void OnMouseMove(GroupFrame pointOnScene) {
	}

	public override bool IsStarted()
	{
		return true;
	}

	public override void OnMouseLeftClick(JALDENOR_Point3D pointOnScene) {
	}

	public override bool HaveUI()
	{
		return false;
	}
}
