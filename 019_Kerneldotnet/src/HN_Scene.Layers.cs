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
    }
}
