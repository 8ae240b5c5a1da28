using System;
using System.Collections.Generic;
using System.Globalization;

namespace WindLoad
{
    // The wind and snow results of a framework as the result text holds them (KEY:VALUE entries,
    // each closed by '$'): the wind and snow zone numbers (WindZoneVALUE, SnowZoneVALUE), the
    // pressures entered by hand for each named zone (WINDMANUAL_name) and the calculated
    // pressure of each named zone on each side 1 to 4 of the building (WINDZONE_side_name).
    public partial class H_WindLoadResultSerializerWrapper
    {
        private readonly string _results;

        unsafe public H_WindLoadResultSerializerWrapper(string results)
        {
            _results = results ?? "";
            _serializer = (H_WindLoadResultSerializer*)NativeModule.New(720UL);
        }

        /// <summary>The zones entered by hand: their names and pressures.</summary>
        public List<Tuple<string, double>> GetWindManual()
        {
            var zones = new List<Tuple<string, double>>();
            foreach (var entry in Entries("WINDMANUAL_"))
                zones.Add(Tuple.Create(entry.Item1, entry.Item2));
            return zones;
        }

        /// <summary>The calculated zones: the side of the building, the zone's name and its pressure.</summary>
        public List<Tuple<byte, string, double>> GetWindZones()
        {
            var zones = new List<Tuple<byte, string, double>>();
            foreach (var entry in Entries("WINDZONE_"))
            {
                int separator = entry.Item1.IndexOf('_');
                byte side;
                if (separator > 0 && byte.TryParse(entry.Item1.Substring(0, separator), out side))
                    zones.Add(Tuple.Create(side, entry.Item1.Substring(separator + 1), entry.Item2));
            }
            return zones;
        }

        /// <summary>Whether the results text was calculated for the 3D framework (see the instance method).</summary>
        public static bool IsCalculatedForFramework3D(string results)
        {
            using (var wrapper = new H_WindLoadResultSerializerWrapper(results))
                return wrapper.IsCalculatedForFramework3D();
        }

        /// <summary>Whether the results text was calculated under the Italian rules.</summary>
        unsafe public static bool IsItalySelected(string results)
        {
            using (var wrapper = new H_WindLoadResultSerializerWrapper(results))
                return NativeSerializer.GetCountry(wrapper._serializer) == E_COUNTRY_NAME.CN_ITALY;
        }

        public static void GetZoneID(string results, ref int windZoneId, ref int snowZoneId)
        {
            windZoneId = (int)GetDoubleValueByCode(results, "WindZoneVALUE");
            snowZoneId = (int)GetDoubleValueByCode(results, "SnowZoneVALUE");
        }

        private IEnumerable<Tuple<string, double>> Entries(string prefix)
        {
            foreach (string entry in _results.Split('$'))
            {
                int colon = entry.IndexOf(':');
                double value;
                if (colon > prefix.Length && entry.StartsWith(prefix, StringComparison.Ordinal)
                    && double.TryParse(entry.Substring(colon + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    yield return Tuple.Create(entry.Substring(prefix.Length, colon - prefix.Length), value);
            }
        }
    }
}
