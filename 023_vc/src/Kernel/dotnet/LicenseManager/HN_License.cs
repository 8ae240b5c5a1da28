/*
 * Wraps a native license pointer and exposes three read-only values from it. Each property passes
 * the stored pointer to a Module1 helper and returns the result. GC.KeepAlive after each call
 * keeps this wrapper reachable until the native read returns. The pointer is taken as given and is
 * never freed here.
 */
namespace Kernel.dotnet.LicenseManager
{
    public partial class HN_License
    {
        private unsafe HLicenseManager.License* _license;

        /// <summary>
        /// Stores the pointer without any check, so a null pointer is passed unchanged to every
        /// later helper call.
        /// </summary>
        public unsafe HN_License(HLicenseManager.License* license)
        {
            _license = license;
        }

        public unsafe bool IsSpecial
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool result = Module1.LicenseIsSpecial(_license);
                System.GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe bool IsOffline
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool result = Module1.LicenseIsOffline(_license);
                System.GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe int AvailableSeats
        {
            get
            {
                // The native count is unsigned, and the cast to int keeps the same bits. In an
                // unchecked context, a count above int.MaxValue, such as 2147483648, comes out
                // negative.
                uint result = Module1.LicenseAvailableSeats(_license);
                System.GC.KeepAlive((object)this);
                return (int)result;
            }
        }
    }
}
