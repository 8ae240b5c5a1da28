/*
 * Canvas scene plugin that stores its class ID, ignores mouse moves and left clicks, and reports
 * no UI.
 */
using glm;

class DrawPolylinePluginNative : JALDENOR_ScenePlugin
{
    private int _classID;

    public DrawPolylinePluginNative(IHGM_Canvas canvas, int classID, bool isTransparent)
        : base(canvas)
    {
        _classID = classID;
    }

    public override void OnMouseMove(GroupFrame pointOnScene) {
    }

    public override bool IsStarted()
    {
        // False here, whereas the circle and line plugins report started.
        return false;
    }

    public override void OnMouseLeftClick(JALDENOR_Point3D pointOnScene) {
    }

    public override bool HaveUI()
    {
        return false;
    }
}
