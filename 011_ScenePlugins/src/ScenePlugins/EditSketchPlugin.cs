using System;

namespace ScenePlugins
{
    //!  Class with functionality of EditSketchPlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class EditSketchPlugin : ScenePlugin, IDisposable
    {
        private unsafe EditSketchPluginNative* _nativePlugin;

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
            // Raw native handle passed to the host; it stays valid only until Dispose.
            return new IntPtr(_nativePlugin);
        }

        //!  bool
        //!  UsesUndoRedo
        public override bool UsesUndoRedo()
        {
            // Sketch edits take part in the host's undo and redo.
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
            // Stops the finalizer from releasing the native plugin again after Dispose.
            GC.SuppressFinalize(this);
        }

        ~EditSketchPlugin()
        {
            Dispose(false);
        }
    }
}
