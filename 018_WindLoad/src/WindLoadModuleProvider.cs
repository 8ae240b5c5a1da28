using WindLoad;

/// <summary>
/// The wind module's providers as the configuration dialog asks for them: a panel settings
/// provider made for one country, and the properties view of that provider's country.
/// </summary>
internal static unsafe partial class NativeModule
{
    /// <summary>
    /// The provider of the panel settings of one country: it keeps the country in its first word.
    /// </summary>
    internal static H_IModuleProvider* CreatePanelSettingsProvider(H_ModuleProviderFactory* factory, WindLoadCountry country)
    {
        H_IModuleProvider* provider = (H_IModuleProvider*)New(ProviderSize);
        *(int*)provider = (int)country;
        return provider;
    }

    /// <summary>
    /// The properties view of the provider's country, over the provider's properties (the
    /// choices the module reads from the view).
    /// </summary>
    internal static HN_IView ProvideView(HN_ViewProviderFactory* factory, H_IModuleProvider* provider)
    {
        HN_IView view = CountryView(provider);
        view.SetProperties(ProviderProperties(provider, view));
        return view;
    }

    private static HN_IView CountryView(H_IModuleProvider* provider)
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
