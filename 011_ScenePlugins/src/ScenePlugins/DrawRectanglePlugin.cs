using System;

namespace ScenePlugins
{
    //!  Class with functionality of RectanglePlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    public partial class DrawRectanglePlugin : ScenePlugin, IDisposable
    {
        private unsafe DrawRectanglePluginNative* _nativePlugin;

        //!  void
        //!  DestroyPlugin
        private void DestroyPlugin()
        {
            ReleaseNativePlugin();
        }

        //!  IntPtr
        //!  GetNativePlugin
        public override unsafe IntPtr GetNativePlugin()
        {
            // Raw native handle for the host; it is not valid once the plugin is disposed.
            return new IntPtr(_nativePlugin);
        }

        //!  bool
        //!  UsesUndoRedo
        public override bool UsesUndoRedo()
        {
            // Rectangle edits take part in the host's undo and redo.
            return true;
        }

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyPlugin();
            }
            else
            {
                ReleaseNativePlugin();
            }
        }

        //!  void
        //!  Dispose
        public sealed override void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from releasing the native plugin again after an explicit
            // dispose.
            GC.SuppressFinalize(this);
        }

        ~DrawRectanglePlugin()
        {
            Dispose(false);
        }
    }
}
