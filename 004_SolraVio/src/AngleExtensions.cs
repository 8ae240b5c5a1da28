using System;

namespace SolraVio.Core
{
    public static class AngleExtensions
    {
        /// <summary>An angle in degrees, in radians (as the scene's rotations take it).</summary>
        public static float ToRadians(this int degrees)
        {
            return (float)(degrees * Math.PI / 180.0);
        }
    }
}
