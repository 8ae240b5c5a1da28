using System.Collections.Generic;

namespace Ccs
{
    /// <summary>The countries that the kernel holds a statics configuration for.</summary>
    public static class CountryUtils
    {
        /// <summary>Adds each country (its name and the kernel's id) to the list; false when the kernel has none.</summary>
        public static bool PopulateCountryInfoList(List<CountryInfo> list)
        {
            int count = Module1.StaticsCountry_Count();
            for (int i = 0; i < count; i++)
            {
                CountryInfo info = new CountryInfo();
                info.ID = Module1.StaticsCountry_GetId(i);
                info.Name = Module1.StaticsCountry_GetName(i);
                list.Add(info);
            }
            return count > 0;
        }
    }
}
