/*
 * Holds a license's serial key, its expiration and offline-limit dates as strings, its renewal and
 * special flags, activated module ids, seat count and offline flag, along with a method that
 * copies it.
 */
using System.Collections.Generic;

using LicenseTools;

namespace LicenseWeb.Models
{
    public class LicenseFile
    {
        public string SerialKey { get; set; }

        public string ExpirationDate { get; set; }

        public string OfflineDateLimit { get; set; }

        public bool AutomaticallyRenewed { get; set; }

        public bool IsSpecial { get; set; }

        public List<int> ModulesActivated { get; set; }

        public uint AvailableSeats { get; set; }
        
        public bool IsOffline { get; set; }

        public LicenseFile Clone()     
        {
            LicenseFile lFile = new LicenseFile();
            lFile.SerialKey = this.SerialKey;
            lFile.ExpirationDate = this.ExpirationDate;
            lFile.OfflineDateLimit = this.OfflineDateLimit;
            lFile.AutomaticallyRenewed = this.AutomaticallyRenewed;
            lFile.IsSpecial = this.IsSpecial;
            lFile.AvailableSeats = this.AvailableSeats;
            lFile.IsOffline = this.IsOffline;
            // The module list is rebuilt element by element, so editing the copy's list leaves
            // this one untouched, and a null list stays null in the copy; the strings can be
            // shared because they are immutable.
            if (this.ModulesActivated != null)
            {
                lFile.ModulesActivated = new List<int>();
                foreach(int m in this.ModulesActivated)
                {
                    lFile.ModulesActivated.Add(m);
                }
            }
            return lFile;
        }
    }
}
