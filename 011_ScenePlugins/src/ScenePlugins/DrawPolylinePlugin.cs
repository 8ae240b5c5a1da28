using System;

namespace ScenePlugins
{
    //!  The polyline tool of the drawing editor (bridge to the native polyline plugin).
    public class DrawPolylinePlugin : ScenePlugin, IDisposable
    {
        private unsafe DrawPolylinePluginNative* _nativePlugin;

        public unsafe DrawPolylinePlugin(bool active) : base(active)
        {
            _nativePlugin = NativeModule.NewPlugin(new DrawPolylinePluginNative(default(IHGM_Canvas), 0, false));
        }

        public override unsafe IntPtr GetNativePlugin()
        {
            return new IntPtr(_nativePlugin);
        }

        public override bool UsesUndoRedo()
        {
            return true;
        }

        public override unsafe void Dispose()
        {
            NativeModule.DeletePlugin(_nativePlugin);
            _nativePlugin = null;
        }
    }

    //!  The editor's tool that moves, stretches and trims the selected objects; the work is the
    //!  kernel's, the stand-in has no native tool.
    public class ModificatorPlugin : ScenePlugin
    {
        public ModificatorPlugin(bool active) : base(active)
        {
        }

        public override bool UsesUndoRedo()
        {
            return true;
        }
    }

    //!  Snapping of the pointer to the objects' points while drawing.
    public class SnapPlugin : ScenePlugin
    {
        public SnapPlugin(bool active) : base(active)
        {
        }
    }

    //!  Puts snap lines (vertical or horizontal) or snap points into the drawing, or, in delete
    //!  mode, takes them away.
    public class SnapLineAndPointPlugin : ScenePlugin
    {
        private bool _isLine;
        private bool _vertical;
        private bool _deleteMode;

        public SnapLineAndPointPlugin(bool active) : base(active)
        {
        }

        public void SetIsLine(bool isLine)
        {
            _isLine = isLine;
        }

        public void SetVertical(bool vertical)
        {
            _vertical = vertical;
        }

        public void SetDeleteMode(bool deleteMode)
        {
            _deleteMode = deleteMode;
        }

        public bool IsInDeleteMode()
        {
            return _deleteMode;
        }

        public bool IsInVerticalMode()
        {
            return _isLine && _vertical;
        }

        public override bool UsesUndoRedo()
        {
            return true;
        }
    }
}
