// What the main window asks of the installation it runs in: whether it works for an integrator
// fabricator (appSettings IntegratorFabricator), in which case the integrator variant of the
// permanent data tab is shown; a key that is absent means a plain fabricator.
using System;
using System.Configuration;

namespace Ccs
{
    public static class ProgramUtilities
    {
        public static bool HasIntegratorFabricator()
        {
            return string.Equals(ConfigurationManager.AppSettings["IntegratorFabricator"], "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
