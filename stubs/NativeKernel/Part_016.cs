// Stand-in for the native OpenGL scene of the CAD kernel behind 016_f (camera, canvas, plugin list,
// rendering): the kernel and its renderer are not rebuilt. Objects are zeroed blocks; the camera
// maps the control's pixels one to one onto the scene; the native plugin list holds no tools, so no
// native tool takes keys, text or mouse moves.
internal static unsafe partial class NativeModule
{
    internal static void SetPluginCamera(JALDENOR_ScenePlugin* plugin, JALDENOR_Camera* camera) { }
    internal static void SetPluginActive(JALDENOR_ScenePlugin* plugin, bool active) { }
    internal static void AddNativePlugin(NativePluginList* list, JALDENOR_ScenePlugin* plugin) { }
    internal static void RemoveNativePlugin(NativePluginList* list, JALDENOR_ScenePlugin* plugin) { }
    internal static void DestroyNativePluginList(NativePluginList* list) { }
    internal static void delete(void* p, ulong size) => NativeHeap.Free(p);
    internal static void PluginsScaleChanged(NativePluginList* list) { }
    internal static bool ActivePluginsUseTextInput(NativePluginList* list) => false;
    internal static void PluginsKeyDown(NativePluginList* list, int keyCode, bool* stopPropagate, bool alt, bool shift, bool ctrl) { }
    internal static void PluginsKeyUp(NativePluginList* list, int keyCode, bool* stopPropagate, bool alt, bool shift, bool ctrl) { }
    internal static void PluginsMouseMove(NativePluginList* list, double x, double y) { }
    internal static void ScreenToScene(JALDENOR_Camera* camera, int x, int y, double* sceneX, double* sceneY)
    {
        *sceneX = x;
        *sceneY = y;
    }
    internal static void RenderScene(OpenGlCanvas* canvas, JALDENOR_Scene* scene, JALDENOR_Camera* camera, bool coordinateSystem) { }
    internal static void LoadTextures(OpenGlCanvas* canvas, OpenGlScene* scene) { }
    internal static OpenGlScene* ConvertScene(JALDENOR_Scene* scene) => (OpenGlScene*)scene;
    internal static void CameraZoomAll(JALDENOR_Camera* camera, JALDENOR_Scene* scene) { }
    internal static void BeginMove(JALDENOR_Camera* camera, int x, int y) { }
    internal static void MoveTo(JALDENOR_Camera* camera, int x, int y) { }
    internal static void CameraViewFromFront(JALDENOR_Camera* camera) { }
    internal static void CameraViewFromBack(JALDENOR_Camera* camera) { }
    internal static void CameraViewFromTop(JALDENOR_Camera* camera) { }
    internal static void CameraViewFromBottom(JALDENOR_Camera* camera) { }
    internal static void CameraViewFromLeft(JALDENOR_Camera* camera) { }
    internal static void CameraViewFromRight(JALDENOR_Camera* camera) { }
    internal static void SceneUndo(JALDENOR_Scene* scene) { }
    internal static void SceneRedo(JALDENOR_Scene* scene) { }
}

internal unsafe partial class Module1
{
    internal static void delete(glm.bz* p, ulong size) => NativeHeap.Free(p);
    internal static void delete(JALDENOR_Camera* p, ulong size) => NativeHeap.Free(p);
    internal static void delete(OpenGlCanvas* p, ulong size) => NativeHeap.Free(p);
    internal static void delete(H_Font* p, ulong size) => NativeHeap.Free(p);
}
