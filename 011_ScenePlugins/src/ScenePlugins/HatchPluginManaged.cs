using System;

namespace ScenePlugins
{
    //!  Class with functionality of HatchPlugin from graphics editor (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class HatchPluginManaged : ScenePlugin, IDisposable
    {
        /// <summary>
        /// Native type is named in the global namespace because its name collides with names in
        /// this namespace.
        /// </summary>
        private unsafe global::HatchPlugin* _nativePlugin;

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
        public override bool UsesUndoRedo()  // override jen pro C++/CLI
        {
            // Hatch edits take part in the host's undo and redo.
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
            // Stops the finalizer from releasing the native plugin a second time.
            GC.SuppressFinalize(this);
        }

        ~HatchPluginManaged()
        {
            Dispose(false);
        }
    }
}
