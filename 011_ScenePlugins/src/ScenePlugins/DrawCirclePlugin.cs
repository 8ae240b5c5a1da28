using System;

namespace ScenePlugins
{
    //!  Class with functionality of CirclePlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class DrawCirclePlugin : ScenePlugin, IDisposable
    {
        /// <summary>
        /// Native circle tool; its handle is given to the host through GetNativePlugin.
        /// </summary>
        private unsafe DrawCirclePluginNative* _nativePlugin;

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
            // Returns IntPtr.Zero if no native plugin is held; callers must not keep the handle
            // after Dispose.
            return new IntPtr(_nativePlugin);
        }

        // ReSharper restore SuggestBaseTypeForParameter

        //!  bool
        //!  UsesUndoRedo
        public override bool UsesUndoRedo()
        {
            // Tells the host that this tool's edits take part in undo and redo.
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

        ~DrawCirclePlugin()
        {
            Dispose(false);
        }
    }
}
