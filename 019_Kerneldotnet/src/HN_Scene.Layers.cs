using Layer;

namespace Kernel.dotnet
{
    public partial class HN_Scene
    {
        /// <summary>
        /// Adds a layer to the scene's layer list; the layer list of the layer button is bound to
        /// it and shows the new row.
        /// </summary>
        public void AddLayer(HN_Layer layer)
        {
            _layerList.Add(layer);
        }

        /// <summary>
        /// The layer new objects of the scene are drawn on.
        /// </summary>
        public void SetLayer(HN_Layer layer)
        {
            _currentLayer = layer;
        }
    }
}
