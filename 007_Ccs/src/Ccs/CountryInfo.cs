/*
 * Holds a country's name and integer ID; ToString shows just the name.
 */
using System;

namespace Ccs
{
    public class CountryInfo
    {
        public string Name;
        public Int32 ID;

        public override string ToString()
        {
            return Name;
        }
    }
}
