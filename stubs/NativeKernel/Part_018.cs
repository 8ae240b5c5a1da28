// Stands in for the native wind-load module of the C++ kernel (018_WindLoad): the module and view
// provider factories (NativeModule) and the wind-load result serializer (NativeSerializer). The
// load formulas live in that module and are not rebuilt: a provider is a zeroed block that keeps
// only the country it was made for, and the view provider hands back the managed properties view
// of that country; the serializer answers the type's default.
#pragma warning disable
using System;
using System.Runtime.InteropServices;
using WindLoad;

internal enum E_COUNTRY_NAME
{
    CN_FRANCE = 0,
}

internal static unsafe partial class NativeModule
{
    private const int ProviderSize = 64;

    internal static void* New(ulong size)
    {
        int n = (int)Math.Max(size, (ulong)ProviderSize);
        byte* p = (byte*)Marshal.AllocHGlobal(n);
        for (int i = 0; i < n; i++)
            p[i] = 0;
        return p;
    }

    internal static void Delete(void* p, ulong size)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// The provider of the panel settings of one country: it keeps the country in its first word.
    /// </summary>
    internal static H_IModuleProvider* CreatePanelSettingsProvider(H_ModuleProviderFactory* factory, WindLoadCountry country)
    {
        H_IModuleProvider* provider = (H_IModuleProvider*)New((ulong)ProviderSize);
        *(int*)provider = (int)country;
        return provider;
    }

    /// <summary>
    /// The properties view of the provider's country.
    /// </summary>
    internal static HN_IView ProvideView(HN_ViewProviderFactory* factory, H_IModuleProvider* provider)
    {
        WindLoadCountry country = provider == null ? WindLoadCountry.eLoiOperationnelleFrance : (WindLoadCountry)(*(int*)provider);
        switch (country)
        {
            case WindLoadCountry.eStandardGermany:
            case WindLoadCountry.eStandardGermanyEC:
                return new DLG_GermanPropertiesView();
            case WindLoadCountry.eStandardSpain:
                return new Dlg_WU_SpainPropertiesView();
            case WindLoadCountry.eStandardPortugal:
                return new Dlg_WU_PortugalPropertiesView();
            case WindLoadCountry.eStandardUK:
                return new Dlg_WU_UKPropertiesView();
            case WindLoadCountry.eStandardSwizzand:
                return new Dlg_WU_SwitzerlandPropertiesView();
            case WindLoadCountry.eStandardBelgium:
                return new Dlg_WU_BelgiumPropertiesView();
            case WindLoadCountry.eStandardNetherlands:
                return new Dlg_WU_NetherlandsPropertiesView();
            case WindLoadCountry.eStandardNorway:
                return new DLG_NorwayPropertiesView();
            case WindLoadCountry.eStandardSweden:
                return new DLG_SwedenPropertiesView();
            case WindLoadCountry.eStandardAustria:
                return new DLG_AustriaPropertiesView();
            case WindLoadCountry.eStandardDenmark:
                return new Dlg_DenmarkPropertiesView();
            case WindLoadCountry.eStandardCzech:
                return new DLG_CzechPropertiesView();
            case WindLoadCountry.eStandardSlovenia:
                return new DLG_SloveniaPropertiesView();
            case WindLoadCountry.eStandardHungary:
                return new DLG_HungaryPropertiesView();
            case WindLoadCountry.eStandardRomania:
                return new DLG_RomaniaPropertiesView();
            case WindLoadCountry.eStandardFinland:
                return new DLG_FinlandPropertiesView();
            case WindLoadCountry.eStandardItaly:
                return new Dlg_WU_ItalyPropertiesView();
            case WindLoadCountry.eFrance_FD_DTU_365_P3_2010_10:
                DLG_FrancePropertiesView dtu = new DLG_FrancePropertiesView();
                dtu.SetNorm_FD_DTU_365_P3_2010_10(true);
                return dtu;
            default:
                return new DLG_FrancePropertiesView();
        }
    }
}

internal static unsafe class NativeSerializer
{
    internal static void Destruct(H_WindLoadResultSerializer* serializer) { }
    internal static void Delete(void* p, ulong size) { NativeModule.Delete(p, size); }
    internal static double GetWidth(H_WindLoadResultSerializer* serializer) { return default; }
    internal static double GetDepth(H_WindLoadResultSerializer* serializer) { return default; }
    internal static double GetHeight(H_WindLoadResultSerializer* serializer) { return default; }
    internal static bool IsManualEntry(H_WindLoadResultSerializer* serializer) { return default; }
    internal static ulong GetSnowValueCount(H_WindLoadResultSerializer* serializer) { return default; }
    internal static double GetSnowValue(H_WindLoadResultSerializer* serializer, int index) { return default; }
    internal static int GetCalculationMode(H_WindLoadResultSerializer* serializer) { return default; }
    internal static E_COUNTRY_NAME GetCountry(H_WindLoadResultSerializer* serializer) { return default; }
}

namespace sing
{
    /// <summary>
    /// Terrain categories of the native German wind calculation (DIN EN 1991-1-4/NA).
    /// </summary>
    internal enum Terrain_Cat
    {
        e_Terr_Cat1,
        e_Terr_Cat2,
        e_Terr_Cat3,
        e_Terr_Cat4,
        e_Terr_Cat_UNDEF,
    }
}
