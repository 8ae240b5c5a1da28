using System.Configuration;

namespace WebServices.SAP_STOCK
{
    /// <summary>
    /// Settings of the SAP stock web service: the address the generated client
    /// CML_WS_QuotationSoftware sends its queries to (the service's own address by default; the
    /// program's configuration points it at the stand-in on this machine).
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("https://www.stockportal.example/CML_WS_QUOTATIONSOFTWARE_WEB/awws/CML_WS_QuotationSoftware.awws")]
        public string CML_WS_QuotationSoftware_Url
        {
            get { return (string)this["CML_WS_QuotationSoftware_Url"]; }
            set { this["CML_WS_QuotationSoftware_Url"] = value; }
        }
    }
}
