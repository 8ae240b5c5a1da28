/*
 * Holds an integer result code and a list of zones, each one a numeric id with a name.
 */
using System.Collections.Generic;

using LicenseWeb.Enums;

namespace LicenseWeb.Models
{
    public class ZoneResponse
    {
        public class Zone
        {
            public uint ID { get; set; }
            public string Name { get; set; }
        }

        public int Result { get; set; }
        public List<Zone> Zones { get; set; }
    }
}
