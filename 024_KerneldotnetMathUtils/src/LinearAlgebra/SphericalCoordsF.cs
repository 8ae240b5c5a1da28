using System;
using System.Linq;
using static System.Math;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// Spheric coordinates of a 3D point
    /// </summary>
    public struct SphericalCoordsF
    {
        /// <summary>
        /// Azimuth angle in radians
        /// </summary>
        public float Azimuth;

        /// <summary>
        /// Elevation angle in radians
        /// </summary>
        public float Elevation;

        /// <summary>
        /// Radius
        /// </summary>
        public float Radius;

        /// <summary>
        /// Azimuth angle in degrees
        /// </summary>
        public float AzimuthInDeg
        {
            get
            {
                return MathX.Rad2Deg(Azimuth);
            }
        }

        /// <summary>
        /// Elevation angle in degrees
        /// </summary>
        public float ElevationInDeg
        {
            get
            {
                return MathX.Rad2Deg(Elevation);
            }
        }

        /// <summary>
        /// Create poin coords from spherical coordinates
        /// </summary>
        /// <param name="azimuth">Azimuth angle in radians</param>
        /// <param name="elevation">Elevation angle in radians</param>
        /// <param name="radius">Radius</param>
        public SphericalCoordsF(float azimuth, float elevation, float radius)
        {
            Azimuth = azimuth;
            Elevation = elevation;
            Radius = radius;
        }


        /// <summary>
        /// Get equivalent point in cartesian coordinates
        /// </summary>
        /// <returns></returns>
        public Vect3F ToCartesian()
        {
            float phi = Azimuth;
            // Elevation is measured from the horizontal plane, while the formulas below need the
            // polar angle measured from +z, so theta = pi/2 - elevation. An elevation of 0 gives
            // theta = pi/2, which is z = 0.
            float theta = (float)(PI / 2) - Elevation;
            float R = Radius;

            float sinPhi = MathX.Sin(phi);
            float cosPhi = MathX.Cos(phi);

            float sinTheta = MathX.Sin(theta);
            float cosTheta = MathX.Cos(theta);

            // Standard conversion with z up: azimuth 0 and elevation 0 at radius 1 give (1,0,0),
            // and elevation pi/2 gives (0,0,1).
            float x = R * sinTheta * cosPhi;
            float y = R * sinTheta * sinPhi;
            float z = R * cosTheta;
            return new Vect3F(x, y, z);
        }

        /// <summary>
        /// Create PointCoords from azimuth and elevation angles defined in degrees
        /// </summary>
        /// <param name="azimuthDeg">Azimuth angle in degrees</param>
        /// <param name="elevationDeg">Elevation angle in degrees</param>
        /// <param name="radius">Radius</param>
        /// <returns></returns>
        public static SphericalCoordsF FromDegrees(float azimuthDeg, float elevationDeg, float radius)
        {
            float azimuthRad = MathX.Deg2Rad(azimuthDeg);
            float elevationRad = MathX.Deg2Rad(elevationDeg);
            return new SphericalCoordsF(azimuthRad, elevationRad, radius);
        }


        /// <summary>
        /// Creates a unit vector (in spherical coordinates) using azimuth and elevation angles
        /// </summary>
        /// <param name="azimuthDeg">Azimuth angle in degrees</param>
        /// <param name="elevationDeg">Elevation angle in degrees</param>
        /// <returns></returns>
        public static SphericalCoordsF UnitVectorFromDegrees(float azimuthDeg, float elevationDeg)
        {
            float azimuthRad = MathX.Deg2Rad(azimuthDeg);
            float elevationRad = MathX.Deg2Rad(elevationDeg);
            return new SphericalCoordsF(azimuthRad, elevationRad, 1);
        }


        /// <summary>
        /// Inverse of ToCartesian. A zero vector makes v.z / radius equal 0/0 = NaN, so the
        /// elevation comes out NaN. Rounding can push the ratio slightly past ±1, which also makes
        /// Acos return NaN.
        /// </summary>
        public static SphericalCoordsF FromCartesian(Vect3F v)
        {
            float radius = v.Length;
            float elevation = MathX.Acos(v.z / radius);
            // Atan2 returns azimuth in (-pi, pi], so a point at azimuth 270 degrees reads back as
            // -90 degrees.
            float azimuth = MathX.Atan2(v.y, v.x);
            // Acos gives the polar angle from +z, and subtracting it from pi/2 converts it back to
            // elevation above the horizontal plane.
            return new SphericalCoordsF(azimuth, (float)(PI / 2) - elevation, radius);
        }

        /// <summary>
        /// Get a vector of unit length with same orientation as this vector - set Radius component to 1
        /// </summary>
        public SphericalCoordsF Normalized
        {
            get
            {
                // The struct is copied, so this instance keeps its radius and only the returned
                // copy has Radius set to 1.
                SphericalCoordsF newCoords = this;
                newCoords.Radius = 1;
                return newCoords;
            }
        }

        /// <summary>
        /// Get text representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The angles are shown in degrees and the radius as is. The interpolation uses the
            // current culture, so the decimal separator can vary.
            return $"(az={AzimuthInDeg}°" + $" el={ElevationInDeg}°" + $" r={Radius})";
        }
    }

}
