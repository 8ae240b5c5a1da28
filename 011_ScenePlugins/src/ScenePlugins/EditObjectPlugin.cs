using System;

namespace ScenePlugins
{
    //!  Class with functionality of EditObjectPlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class EditObjectPlugin : ScenePlugin, IDisposable
    {
        private unsafe EditObjectPluginNative* _nativePlugin;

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
            // Raw native handle passed to the host; this object keeps ownership of it.
            return new IntPtr(_nativePlugin);
        }

        // ReSharper restore SuggestBaseTypeForParameter

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            // Disposing and finalizing both release the native plugin; the branches differ only in
            // the path they take.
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

        ~EditObjectPlugin()
        {
            Dispose(false);
        }
    }
}
