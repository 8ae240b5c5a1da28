/*
 * Lists the modules a licence grants. It asks the native licence manager for their count, then
 * fetches each one by index and casts the number to LicenseModule.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.LicenseManager
{
    /// <summary>The program modules that a licence can grant.</summary>
    public enum LicenseModule
    {
        EXECUTE
    }

    public partial class HN_License
    {
        /// <summary>The modules that the licence grants.</summary>
        public unsafe List<LicenseModule> Modules
        {
            get
            {
                List<LicenseModule> modules = new List<LicenseModule>();
                int count = NativeLicenseManager.ModuleCount(_license);
                for (int i = 0; i < count; i++)
                    modules.Add((LicenseModule)NativeLicenseManager.ModuleAt(_license, i));
                System.GC.KeepAlive((object)this);
                return modules;
            }
        }
    }
}
