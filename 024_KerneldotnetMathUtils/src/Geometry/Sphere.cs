/*
 * Stores a sphere as a center point and a radius; it has no methods beyond construction.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {
    public struct Sphere {
        public Vect3 Center;
        public double Radius;

        public Sphere(Vect3 pCenter, double pRadius) {
            Center = pCenter;
            Radius = pRadius;
        }
    }
}
