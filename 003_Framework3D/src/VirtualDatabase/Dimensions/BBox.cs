using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Framework3D.VirtualDatabase.Dimensions
{
    /// <summary>
    /// The bounding box of a dimension group's segments in the group's own frame; it only grows.
    /// An empty box has min above max.
    /// </summary>
    public class BBox
    {
        public Vect3 min = new Vect3(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
        public Vect3 max = new Vect3(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity);

        public void Increase(Vect3 p)
        {
            min = new Vect3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
            max = new Vect3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
        }

        /// <summary>The area that the box covers in its x-y plane; 0 while it is empty.</summary>
        public double GetArea()
        {
            if (max.x < min.x || max.y < min.y)
                return 0;
            return (max.x - min.x) * (max.y - min.y);
        }
    }
}
