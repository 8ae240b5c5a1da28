using HDialogsDataModels;

namespace ScenePlugins
{
    public partial class MoveWithSnapPointsPlugin
    {
        /// <summary>
        /// A custom snap point of the scene is selected, which the user may remove.
        /// </summary>
        public unsafe bool CanRemoveSnapPoint()
        {
            return _scene != null && NativeApi.Scene_HasSelectedSnapPoint(_scene.GetNativeScene());
        }

        public unsafe void RemoveSelectedSnapPoint()
        {
            if (CanRemoveSnapPoint())
                NativeApi.Scene_RemoveSelectedSnapPoint(_scene.GetNativeScene());
        }
    }

    public partial class HatchPluginManaged
    {
        private string _hatchId;

        /// <summary>
        /// The hatch the tool fills the picked areas with (the hatch record's id).
        /// </summary>
        public void Activate(HN_HatchItem hatch)
        {
            _hatchId = hatch != null ? hatch.GetDbId() : null;
        }

        public string GetActiveHatchId()
        {
            return _hatchId;
        }
    }
}
