/*
 * Reads the manager's storage access token, the manager's customer number and a licence's serial
 * key from the native licence manager. Each getter calls a Module1 forwarder that hands the raw
 * handle to NativeLicenseManager. It copies any returned char pointer into a managed string, then
 * calls GC.KeepAlive so the wrapper stays reachable until the native call has returned.
 */
namespace Kernel.dotnet.LicenseManager
{
    public partial class HN_Manager
    {
        /// <summary>
        /// The shared access signature of the customer's cloud storage (empty without one).
        /// </summary>
        public unsafe string AzureSASToken
        {
            get
            {
                // new string on a null char pointer gives an empty string, so a missing token
                // reads as empty rather than null.
                string result = new string(Module1.ManagerAzureSASToken(_manager));
                System.GC.KeepAlive((object)this);
                return result;
            }
        }

        /// <summary>
        /// The licensed customer's number.
        /// </summary>
        public unsafe int CustomerID
        {
            get
            {
                int result = Module1.ManagerCustomerID(_manager);
                System.GC.KeepAlive((object)this);
                return result;
            }
        }
    }

    public partial class HN_License
    {
        public unsafe string SerialKey
        {
            get
            {
                // The native string is copied before KeepAlive, so the returned value does not
                // depend on native memory afterwards.
                string result = new string(Module1.LicenseSerialKey(_license));
                System.GC.KeepAlive((object)this);
                return result;
            }
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>
    /// These forwarders only pass the handle through; they do no checks or conversions of their
    /// own.
    /// </summary>
    internal static unsafe sbyte* ManagerAzureSASToken(HLicenseManager.Manager* p0) => NativeLicenseManager.AzureSASToken(p0);
    internal static unsafe int ManagerCustomerID(HLicenseManager.Manager* p0) => NativeLicenseManager.CustomerID(p0);
    internal static unsafe sbyte* LicenseSerialKey(HLicenseManager.License* p0) => NativeLicenseManager.SerialKey(p0);
}
