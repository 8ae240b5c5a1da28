/*
 * Plain data holders for a wind zone drawing: zone panels as named corner polygons and dimension
 * lines between two points, each tagged with an integer building side.
 */
using System.Collections.Generic;

namespace WindLoad
{
    public class BuildingZonesWindVisualization
    {
        public List<Zone> ZonePanels;
        public List<Dimension> Dimensions;
        public int WindDirection;

        public class Coord
        {
            public double X, Y, Z;
        }

        public class Zone
        {
            public List<Coord> Corners;
            public string Name;
            public int BuildingSide;
        }

        public class Dimension
        {
            public Coord Begin, End;
            public string Value;
            public int BuildingSide;
        }
    }
}
