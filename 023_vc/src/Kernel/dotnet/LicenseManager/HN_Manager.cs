/*
 * Wraps the native license manager pointer and exposes its license and a few numeric and flag
 * values. Instance builds a new wrapper around GetManagerInstance on every read, so two reads give
 * separate wrapper objects over the same native pointer. License builds its HN_License on the
 * first read and returns that same object afterwards, but only within one wrapper. The remaining
 * properties pass the pointer to Module1 helpers, each followed by GC.KeepAlive.
 */
namespace Kernel.dotnet.LicenseManager
{
    public partial class HN_Manager
    {
        private unsafe HLicenseManager.Manager* _manager;

        /// <summary>
        /// Null until License is first read, then holds the one HN_License this wrapper hands out.
        /// </summary>
        private HN_License _license;

        private unsafe HN_Manager(HLicenseManager.Manager* manager)
        {
            _manager = manager;
            _license = null;
        }

        public static unsafe HN_Manager Instance
        {
            get
            {
                // A fresh wrapper is built on every access, so the cached License of an earlier
                // wrapper is not reused here.
                return new HN_Manager(Module1.GetManagerInstance());
            }
        }

        public unsafe HN_License License
        {
            get
            {
                // Only the first read calls ManagerGetLicense. Later reads return the cached
                // wrapper, even if the native side would now return a different pointer.
                if (_license == null)
                {
                    _license = new HN_License(Module1.ManagerGetLicense(_manager));
                }

                System.GC.KeepAlive((object)this);
                return _license;
            }
        }

        public unsafe bool IsThermalStandalone
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool result = Module1.ManagerIsThermalStandalone(_manager);
                System.GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe long AzureMaxFileSize
        {
            get
            {
                long result = Module1.ManagerAzureMaxFileSize(_manager);
                System.GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe long AzureMaxStorage
        {
            get
            {
                long result = Module1.ManagerAzureMaxStorage(_manager);
                System.GC.KeepAlive((object)this);
                return result;
            }
        }
    }
}
