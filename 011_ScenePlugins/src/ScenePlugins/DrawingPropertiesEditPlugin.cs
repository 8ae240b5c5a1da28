/*
 * Picks a drawing on the canvas for property editing. Hovering draws the unselected child under
 * the pointer or deselects over empty space; left-clicking an unselected child hands it to the
 * properties presenter and draws it, while clicking empty space or the selected child deselects.
 * Both handlers use the root group's selection flag and redraw the active scene. The native class
 * maps scene positions through the scene camera.
 */
using glm;
using HGraphicsViewer;
using Kernel;

namespace ScenePlugins
{
    public class DrawingPropertiesEditPlugin : ScenePlugin
    {
        public DrawingPropertiesEditPlugin(IHGM_Canvas canvas) : base(canvas)
        { }

        public override GroupFrame OnMouseMove(GroupFrame pointOnScene)
        {
            // Without a root group nothing is hit-tested or redrawn.
            if (_canvas.RootGroup == null) return pointOnScene;
            JALDENOR_Base selected = _canvas.RootGroup.GetChildAtPoint(pointOnScene);
            if (selected != null)
            {
                // An already selected child under the pointer causes no redraw.
                if (!selected.isSelected)
                {
                    _canvas.RootGroup.DrawChildAtPoint(pointOnScene);
                    _canvas.ActiveScene.RedrawScene();
                }
            }
            else
            {
                _canvas.RootGroup.DeselectSelectedChildInGroup();
                _canvas.ActiveScene.RedrawScene();
            }
            return pointOnScene;
        }

        public override void OnMouseLeftClick(GroupFrame pointOnScene)
        {
            if (_canvas.RootGroup == null) return;
            JALDENOR_Base selected = _canvas.RootGroup.GetChildAtPoint(pointOnScene);
            if (selected == null || selected.isSelected)
            {
                _canvas.RootGroup.DeselectSelectedChildInGroup();
            }
            else
            {
                _canvas.PropertiesPresenter.EnterGettingPropertyMode(selected);
                _canvas.RootGroup.DrawChildAtPoint(pointOnScene);
            }
            _canvas.ActiveScene.RedrawScene();
        }
    }
}

class DrawingPropertiesEditPluginNative : JALDENOR_ScenePlugin
{
	public DrawingPropertiesEditPluginNative(IHGM_Canvas canvas) :
		base(canvas)
	{ }

	public GroupFrame MapPropertiesScenePoint(Vector3 scenePos)
	{
		return Module1.MapCameraPoint(Module1.GetSceneCamera(this), scenePos);
	}
}
