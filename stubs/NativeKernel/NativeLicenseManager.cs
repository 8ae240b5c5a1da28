// Stands in for the native licence manager (HLicenseManager) of the C++ kernel, like a licence
// server's stand-in: it always refuses. The manager and its licence exist, but the licence grants
// nothing: not special, not offline, no seats, no module, no thermal stand-alone mode, no cloud storage.
internal static unsafe partial class NativeLicenseManager
{
    private static HLicenseManager.Manager* manager;
    private static HLicenseManager.License* license;

    internal static HLicenseManager.Manager* GetManagerInstance()
    {
        if (manager == null) manager = (HLicenseManager.Manager*)NativeHeap.Block(sizeof(HLicenseManager.Manager));
        return manager;
    }

    internal static HLicenseManager.License* GetLicense(HLicenseManager.Manager* m)
    {
        if (license == null) license = (HLicenseManager.License*)NativeHeap.Block(sizeof(HLicenseManager.License));
        return license;
    }

    internal static bool IsSpecial(HLicenseManager.License* l) { return false; }
    internal static bool IsOffline(HLicenseManager.License* l) { return false; }
    internal static uint AvailableSeats(HLicenseManager.License* l) { return 0; }
    internal static int ModuleCount(HLicenseManager.License* l) { return 0; }
    internal static int ModuleAt(HLicenseManager.License* l, int index) { return -1; }
    internal static bool IsThermalStandalone(HLicenseManager.Manager* m) { return false; }
    internal static long AzureMaxFileSize(HLicenseManager.Manager* m) { return 0; }
    internal static long AzureMaxStorage(HLicenseManager.Manager* m) { return 0; }
}

internal static unsafe partial class NativeLicenseManager
{
    // The ids of this computer that a licence is bound to (LicenseTools' ids: the motherboard's and
    // the disk's hashes where the system gives them, then the network cards), comma-separated.
    internal static string ComputerIds(HLicenseManager.Manager* m)
    {
        return LicenseTools.Utils.ConcatStringList(LicenseTools.Utils.GetComputerIds());
    }
}
