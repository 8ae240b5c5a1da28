/*
 * Gives float callers the System.Math functions: each method widens its arguments to double, calls
 * the double-precision function and narrows the result back to float.
 */
using System;

namespace Kernel.dotnet.MathUtils
{
    /// <summary>
    /// Single-precision counterparts of the System.Math functions the float types use.
    /// </summary>
    public static class MathX
    {
        public static float Sqrt(float value) { return (float)Math.Sqrt(value); }
        public static float Sin(float angle) { return (float)Math.Sin(angle); }
        public static float Cos(float angle) { return (float)Math.Cos(angle); }
        public static float Acos(float value) { return (float)Math.Acos(value); }
        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
        /// <summary>
        /// Math.Round with a digit count rounds a midpoint to the even neighbour by default.
        /// </summary>
        public static float Round(float value, int digits) { return (float)Math.Round(value, digits); }
        /// <summary>
        /// The factor is computed in double and narrowed once, so 180 degrees gives about
        /// 3.1415927.
        /// </summary>
        public static float Deg2Rad(float degrees) { return degrees * (float)(Math.PI / 180.0); }
        public static float Rad2Deg(float radians) { return radians * (float)(180.0 / Math.PI); }
    }
}
