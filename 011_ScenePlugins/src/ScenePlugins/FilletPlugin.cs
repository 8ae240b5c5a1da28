using System;

namespace ScenePlugins
{
    //!  Class with functionality of FilletPlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class FilletPlugin : ScenePlugin, IDisposable
    {
        private unsafe FilletPluginNative* _nativePlugin;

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

        //!  void
        //!  SetRadius
        public unsafe void SetRadius(double radius)
        {
            // The radius goes straight to the native tool with no range check here.
            Module1.SetFilletRadius(_nativePlugin, radius);
        }

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both branches release the native plugin, so Dispose and finalization free it the
                // same way.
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

        ~FilletPlugin()
        {
            Dispose(false);
        }
    }
}
