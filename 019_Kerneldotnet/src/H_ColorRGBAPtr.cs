/*
 * Reads the four floats of a native colour, in the order red, green, blue, alpha, straight from
 * memory at offsets 0 to 3 with no native call.
 */
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_ColorRGBAPtr : ColorRGBAPtrBase
    {
        public unsafe H_ColorRGBAPtr(H_ColorRGBA* t) : base(t) { }
        public unsafe float GetRed()
        {
            return *(float*)pointer;
        }

        /// <summary>The second float of the native colour (red, green, blue, alpha).</summary>
        public unsafe float GetGreen()
        {
            return ((float*)pointer)[1];
        }

        public unsafe float GetBlue()
        {
            return ((float*)pointer)[2];
        }

        public unsafe float GetAlpha()
        {
            return ((float*)pointer)[3];
        }
    }
}
