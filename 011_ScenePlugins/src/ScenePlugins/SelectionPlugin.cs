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

        /// <summary>Tells the subscribers that the selection of the scene changed.</summary>
        public void SelectionChanged()
        {
            OnSelected?.Invoke(this, EventArgs.Empty);
        }
    }
}
