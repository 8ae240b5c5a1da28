using System;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// A 2D point given by its azimuth (radians, counter-clockwise from the X axis) and radius.
    /// </summary>
    public struct PolarCoords
    {
        public double Azimuth;
        public double Radius;

        public PolarCoords(double azimuth, double radius)
        {
            Azimuth = azimuth;
            Radius = radius;
        }

        public Vect2 ToCartesian()
        {
            return new Vect2(Radius * Math.Cos(Azimuth), Radius * Math.Sin(Azimuth));
        }
    }
}
