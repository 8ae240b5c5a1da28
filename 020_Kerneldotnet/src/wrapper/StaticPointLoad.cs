/*
 * Holds one point load as plain managed values, set once in the constructor and exposed through
 * read-only properties for the context layer, with no native pointer involved. Positions are
 * integers and forces are doubles; their units appear only in the property labels, mm and daN.
 */
using System.Drawing;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1022, DefaultLabel = "Point Load")]
    public class StaticPointLoad
    {
        int _id = 0;
        int _x = 0;
        int _y = 0;
        int _z = 0;
        double _fx = 0.0;
        double _fy = 0.0;
        double _fz = 0.0;
        /// <summary>
        /// Arguments are stored as given, with no range checks, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public StaticPointLoad(int id, int x, int y, int z, double fx, double fy, double fz)
        {
            _id = id;
            _x = x;
            _y = y;
            _z = z;
            _fx = fx;
            _fy = fy;
            _fz = fz;
        }
        [ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
        public int ID
        {
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Coordinates are whole numbers, so a caller holding a fractional position must round it
        /// before construction.
        /// </summary>
        [ContextProperty(TranslateID = 1024, DefaultLabel = "X [mm]")]
        public int X
        {
            get
            {
                return _x;
            }
        }
        [ContextProperty(TranslateID = 1025, DefaultLabel = "Y [mm]")]
        public int Y
        {
            get
            {
                return _y;
            }
        }
        [ContextProperty(TranslateID = 1026, DefaultLabel = "Z [mm]")]
        public int Z
        {
            get
            {
                return _z;
            }
        }
        /// <summary>
        /// Forces keep full double precision, unlike the integer coordinates.
        /// </summary>
        [ContextProperty(TranslateID = 1027, DefaultLabel = "FX [daN]")]
        public double FX
        {
            get
            {
                return _fx;
            }
        }
        [ContextProperty(TranslateID = 1028, DefaultLabel = "FY [daN]")]
        public double FY
        {
            get
            {
                return _fy;
            }
        }
        [ContextProperty(TranslateID = 1029, DefaultLabel = "FZ [daN]")]
        public double FZ
        {
            get
            {
                return _fz;
            }
        }
    }
}
