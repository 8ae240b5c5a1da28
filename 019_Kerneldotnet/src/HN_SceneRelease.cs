namespace Kernel.dotnet
{
    // The release steps that HN_Scene and HN_SelectionManager call from both dispose paths:
    // they drop what the wrapper owns and may run twice.
    public partial class HN_Scene
    {
        // The scene the weak pointer names; its first word is the scene itself.
        internal unsafe JALDENOR_Scene* GetNativeScene()
        {
            return _scene == null ? null : *(JALDENOR_Scene**)_scene;
        }

        private unsafe void InternalDispose()
        {
            if (_currentLayer != null)
            {
                _currentLayer.Dispose();
                _currentLayer = null;
            }
            _sceneCallback = null;
            _scene = null;
        }
    }

    public partial class HN_SelectionManager
    {
        private unsafe void Release()
        {
            _scene = null;
        }
    }
}
