namespace ScenePlugins
{
    // The snap-point move tool's constructor and native release (as for the tools in ScenePluginsGlue.cs).
    public partial class MoveWithSnapPointsPlugin
    {
        public unsafe MoveWithSnapPointsPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::MoveWithSnapPointsPluginNative*)NativeModule.New((ulong)sizeof(global::MoveWithSnapPointsPluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::MoveWithSnapPointsPluginNative));
                _nativePlugin = null;
            }
        }
    }
}
