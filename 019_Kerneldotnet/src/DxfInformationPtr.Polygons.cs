using System.Collections.Generic;

namespace Kernel.dotnet
{
    public partial class DxfInformationPtr
    {
        /// <summary>
        /// The polygons that the given layer of the block's layer list holds, each as its points in
        /// order; none when the list lacks the layer.
        /// </summary>
        private unsafe List<List<GlmSharp.vec3>> GetObjectFromList(void* layers, H_Layer* layer)
        {
            var result = new List<List<GlmSharp.vec3>>();
            int polygons = Module1.HG_LayerList_polygonCount(layers, layer);
            for (int i = 0; i < polygons; i++)
            {
                var points = new List<GlmSharp.vec3>();
                int count = Module1.HG_LayerList_pointCount(layers, layer, i);
                for (int j = 0; j < count; j++)
                {
                    double x, y, z;
                    Module1.HG_LayerList_point(layers, layer, i, j, &x, &y, &z);
                    points.Add(new GlmSharp.vec3((float)x, (float)y, (float)z));
                }
                result.Add(points);
            }
            return result;
        }
    }
}
