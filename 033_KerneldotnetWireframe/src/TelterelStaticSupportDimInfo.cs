/*
 * Groups support properties with a MaxMovement value; the Supports list starts empty, and only
 * this class can replace it.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    public class TelterelStaticSupportDimInfo
    {
        public double MaxMovement
        {
            get;
            set;
        }

        public List<TelterelStaticSupportProperties> Supports
        {
            get;
            private set;
        } = new List<TelterelStaticSupportProperties>();
    }
}
