/*
 * Copies the serializer's visualization data into managed objects, one per wind direction. For
 * each direction it asks the native serializer for a count and then reads items by index. Zones
 * are read first, each with its corners, and then the dimension lines. Every call is addressed by
 * the direction index d and, below it, by zone, corner or dimension index. When the direction
 * count is zero, an empty list is returned.
 */
using System;
using System.Collections.Generic;

namespace WindLoad
{
    public partial class H_WindLoadResultSerializerWrapper
    {
        /// <summary>
        /// The wind zones of the building as the calculation laid them out, one entry a wind
        /// direction: the zones on each side of the building with their corners, and the dimension
        /// lines that measure them.
        /// </summary>
        unsafe public List<BuildingZonesWindVisualization> GetBuildingZonesVisualization()
        {
            var result = new List<BuildingZonesWindVisualization>();
            // The direction count bounds d, and every later call for this direction is passed d.
            int directions = Module1.WindLoadResultSerializer_GetVisualizationCount(_serializer);
            for (int d = 0; d < directions; d++)
            {
                var visualization = new BuildingZonesWindVisualization
                {
                    WindDirection = Module1.WindLoadResultSerializer_GetWindDirection(_serializer, d),
                    ZonePanels = new List<BuildingZonesWindVisualization.Zone>(),
                    Dimensions = new List<BuildingZonesWindVisualization.Dimension>()
                };
                // Zone and dimension counts are per direction; with 2 directions of 3 zones each,
                // GetZoneCount is called twice and the zone loop runs 6 times.
                int zones = Module1.WindLoadResultSerializer_GetZoneCount(_serializer, d);
                for (int z = 0; z < zones; z++)
                {
                    var zone = new BuildingZonesWindVisualization.Zone
                    {
                        Name = new string(Module1.WindLoadResultSerializer_GetZoneName(_serializer, d, z)),
                        BuildingSide = Module1.WindLoadResultSerializer_GetZoneSide(_serializer, d, z),
                        Corners = new List<BuildingZonesWindVisualization.Coord>()
                    };
                    int corners = Module1.WindLoadResultSerializer_GetZoneCornerCount(_serializer, d, z);
                    for (int c = 0; c < corners; c++)
                    {
                        // zc is named apart from the loop index z; the three locals live on the
                        // stack, so their addresses can be passed without pinning.
                        double x, y, zc;
                        Module1.WindLoadResultSerializer_GetZoneCorner(_serializer, d, z, c, &x, &y, &zc);
                        zone.Corners.Add(new BuildingZonesWindVisualization.Coord { X = x, Y = y, Z = zc });
                    }
                    visualization.ZonePanels.Add(zone);
                }
                int dimensions = Module1.WindLoadResultSerializer_GetDimensionCount(_serializer, d);
                for (int i = 0; i < dimensions; i++)
                {
                    double bx, by, bz, ex, ey, ez;
                    // A dimension line has two 3D points, its label text and the building side it
                    // measures.
                    Module1.WindLoadResultSerializer_GetDimension(_serializer, d, i, &bx, &by, &bz, &ex, &ey, &ez);
                    visualization.Dimensions.Add(new BuildingZonesWindVisualization.Dimension
                    {
                        Begin = new BuildingZonesWindVisualization.Coord { X = bx, Y = by, Z = bz },
                        End = new BuildingZonesWindVisualization.Coord { X = ex, Y = ey, Z = ez },
                        Value = new string(Module1.WindLoadResultSerializer_GetDimensionText(_serializer, d, i)),
                        BuildingSide = Module1.WindLoadResultSerializer_GetDimensionSide(_serializer, d, i)
                    });
                }
                result.Add(visualization);
            }
            // Keeps this wrapper reachable until the last native call on _serializer has returned,
            // so no finalization of the wrapper can run while the loops still read through the
            // pointer.
            GC.KeepAlive(this);
            return result;
        }
    }
}
