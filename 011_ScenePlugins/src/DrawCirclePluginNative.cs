/*
 * Canvas scene plugin with empty mouse handlers that stores its class ID, always reports itself
 * started, and reports no UI.
 */
using glm;

class DrawCirclePluginNative : JALDENOR_ScenePlugin
{
	private int _classID;

	public DrawCirclePluginNative(IHGM_Canvas canvas, int classID, bool isTransparent)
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
