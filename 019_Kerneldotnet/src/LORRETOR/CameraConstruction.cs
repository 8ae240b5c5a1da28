/*
 * Holds a camera placement as five plain doubles, X, Y, Z, Delta and Phi. Each property reads and
 * writes only its own private field, with no validation, no units and no native backing. A new
 * instance therefore starts with every value at 0.0 until a caller assigns it.
 */
namespace Kernel.dotnet.LORRETOR
{
    public class CameraConstruction
    {
        private double _delta;
        private double _phi;
        private double _x;
        private double _y;
        private double _z;

        public double Delta
        {
            get
            {
                return this._delta;
            }
            set
            {
                this._delta = value;
            }
        }

        public double Phi
        {
            get
            {
                return this._phi;
            }
            set
            {
                this._phi = value;
            }
        }

        public double X
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }

        public double Y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        public double Z
        {
            get
            {
                return this._z;
            }
            set
            {
                this._z = value;
            }
        }
    }
}
