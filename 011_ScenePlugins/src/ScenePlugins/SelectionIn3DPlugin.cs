namespace ScenePlugins
{
    /// <summary>
    /// Point picking in the glass table's 3D preview; the native side (SelectionIn3DPluginNative,
    /// Module1.HandlePoint3DSelection) handles the picked point.
    /// </summary>
    public class SelectionIn3DPlugin : ScenePlugin
    {
    }
}
