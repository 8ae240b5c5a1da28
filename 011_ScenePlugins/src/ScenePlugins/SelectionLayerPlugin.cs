using System;

namespace ScenePlugins
{
    /// <summary>
    /// Layer picking in the CAD import viewer: when an entity of the drawing is picked, the name of its layer is
    /// kept in <see cref="layerName"/> and <see cref="OnSelected"/> is raised.
    /// </summary>
    public class SelectionLayerPlugin : ScenePlugin
    {
        public string layerName;

        public event EventHandler OnSelected;

        public SelectionLayerPlugin(bool active) : base(active)
        {
        }

        /// <summary>Records the layer of the picked entity and tells the subscribers.</summary>
        public void SelectLayer(string name)
        {
            layerName = name;
            OnSelected?.Invoke(this, EventArgs.Empty);
        }
    }
}
