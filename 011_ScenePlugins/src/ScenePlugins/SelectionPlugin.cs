using System;

namespace ScenePlugins
{
    /// <summary>
    /// The plugin that picks objects of a scene and tells its subscribers that the selection
    /// changed.
    /// </summary>
    public class SelectionPlugin : ScenePlugin
    {
        public event EventHandler OnSelected;

        public SelectionPlugin(bool active) : base(active)
        {
        }

        /// <summary>
        /// The kernel deletes the scene's selected objects; the selection is then empty.
        /// </summary>
        public unsafe void DeleteSelected(HDrawingPicker.HN_DrawingPickerController pickerController)
        {
            if (_scene != null)
                NativeApi.Scene_DeleteSelection(_scene.GetNativeScene());
            SelectionChanged();
        }

        /// <summary>Tells the subscribers that the selection of the scene changed.</summary>
        public void SelectionChanged()
        {
            OnSelected?.Invoke(this, EventArgs.Empty);
        }
    }
}
