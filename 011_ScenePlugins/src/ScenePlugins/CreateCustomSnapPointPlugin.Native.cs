namespace ScenePlugins
{
    // The custom snap-point tool's constructor and native release (as for the tools in ScenePluginsGlue.cs).
    public partial class CreateCustomSnapPointPlugin
    {
        public unsafe CreateCustomSnapPointPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::CreateCustomSnapPointPluginNative*)NativeModule.New((ulong)sizeof(global::CreateCustomSnapPointPluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::CreateCustomSnapPointPluginNative));
                _nativePlugin = null;
            }
        }
    }
}
