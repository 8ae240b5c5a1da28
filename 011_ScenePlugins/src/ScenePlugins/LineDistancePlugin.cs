using System;

namespace ScenePlugins
{
    //!  Class with functionality of LineDistancePlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class LineDistancePlugin : ScenePlugin, IDisposable
    {
        private unsafe LineDistancePluginNative* _nativePlugin;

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
            // Raw native handle passed to the host; this object still owns it.
            return new IntPtr(_nativePlugin);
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
                // The finalizer path releases the native plugin the same way as an explicit
                // Dispose.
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

        ~LineDistancePlugin()
        {
            Dispose(false);
        }
    }
}
