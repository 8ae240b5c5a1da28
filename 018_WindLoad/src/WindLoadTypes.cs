namespace WindLoad
{
    /// <summary>
    /// How the wind module is shown: the Inertie_* displays of the window, facade, roof and
    /// Syrotec modules, and the LINE, SURFACE, VOLUME and ADVANCED displays that the static
    /// calculation picks from the shape of its model.
    /// </summary>
    public enum DisplayType
    {
        Inertie_Syrotec = 0,
        Inertie_Window = 1,
        Inertie_Fasade = 2,
        Inertie_Roof = 3,
        Inertie_Syrotec_Wind_Snow = 4,
        LINE = 5,
        SURFACE = 6,
        VOLUME = 7,
        ADVANCED = 8,
    }

    /// <summary>
    /// Country (and standard) of the calculation. The numbers are the COUNTRY codes of the
    /// settings text and of H_WindLoadResultSerializerWrapper.GetCountryName.
    /// </summary>
    public enum WindLoadCountry
    {
        eLoiOperationnelleFrance = 0,
        eStandardGermany = 1,
        eStandardGermanyEC = 2,
        eStandardSpain = 3,
        eStandardPortugal = 4,
        eStandardUK = 5,
        eStandardSwizzand = 6,
        eStandardBelgium = 7,
        eStandardNetherlands = 8,
        eStandardNorway = 9,
        eStandardSweden = 10,
        eStandardAustria = 11,
        eStandardDenmark = 12,
        eStandardCzech = 13,
        eStandardSlovenia = 14,
        eStandardHungary = 15,
        eStandardRomania = 16,
        eStandardFinland = 17,
        eStandardItaly = 18,
        eFrance_FD_DTU_365_P3_2010_10 = 19,
    }

    public delegate void CountryControlEventHandler(object sender, CountryControlEventArgs e);
}

namespace WindLoad
{
    /// <summary>
    /// Wind zones of the Slovenian map; the map's region ids are the zone numbers.
    /// </summary>
    public enum WindZone
    {
        Zone1 = 1,
        Zone2 = 2,
        Zone3 = 3,
    }
}
