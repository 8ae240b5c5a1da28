/*
 * Holds a camera's two angles, Delta and Phi, and a direction X, Y, Z. Each property only reads or
 * writes its backing field, with no checks and no link between the angles and the direction.
 * FrameworkPtr.Camera fills every field from the kernel's angles on each read.
 */
namespace Kernel.dotnet.Framework
{
    public class CameraConstruction
    {
        double delta, phi, x, y, z;

        public double Delta
        {
            get
            {
                return delta;
            }
            set
            {
                delta = value;
            }
        }

        public double Phi
        {
            get
            {
                return phi;
            }
            set
            {
                phi = value;
            }
        }

        public double X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }
    }
}
