using System;

namespace ScenePlugins
{
    //!  Class with functionality of LinePlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    public partial class DrawLinePlugin : ScenePlugin, IDisposable
    {
        private unsafe DrawLinePluginNative* _nativePlugin;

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
            return new IntPtr(_nativePlugin);
        }

        //!  bool
        //!  UsesUndoRedo
        public override bool UsesUndoRedo()
        {
            return true;
        }


        //!  void
        //!  OnManagerSet
        public override void OnManagerSet()
        {
            // Each line tool gets its own overlay of input fields, registered with the same
            // manager; the overlay takes this plugin as its parent.
            var dpePlugin = new DrawingPropertiesEditPlugin(this);
            _manager.Add(dpePlugin);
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
            // Stops the finalizer from releasing the native plugin a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Fallback for when Dispose is never called; it releases the native plugin the same way.
        /// </summary>
        ~DrawLinePlugin()
        {
            Dispose(false);
        }
    }
}
