using System.Configuration;

namespace HColorSetting
{
    /// <summary>
    /// The user's language settings: HN_UsedLanguage is the index of the language the program
    /// shows (0 the first language), kept in the user's settings file.
    /// </summary>
    public sealed class Language : ApplicationSettingsBase
    {
        private static readonly Language defaultInstance = (Language)Synchronized(new Language());

        public static Language Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int HN_UsedLanguage
        {
            get { return (int)this["HN_UsedLanguage"]; }
            set { this["HN_UsedLanguage"] = value; }
        }
    }
}
