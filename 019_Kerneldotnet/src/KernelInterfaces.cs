using System;

namespace Kernel.dotnet
{
    /// <summary>An object that can be put on the clipboard and made again from its type name.</summary>
    public interface IClippable
    {
        string GetTypeName();
        int BufferSize();
        int CountItemsCopy();
        void InitElement();
    }

    public delegate void ItemAddedEventHandler(object sender, ArrayAddedEventArgs e);

    public delegate void ItemRemovedEventHandler(object sender, ArrayRemovedEventArgs e);

    public delegate void ListClearedEventHandler(object sender, EventArgs e);

    /// <summary>A list that tells its listeners when items are added or removed, or when it is cleared.</summary>
    public interface IBindable
    {
        event ItemAddedEventHandler Added;
        event ItemRemovedEventHandler Removed;
        event ListClearedEventHandler Cleared;
    }

    /// <summary>
    /// Languages of the translation catalogues. The kernel knows each language under its code and
    /// under its name; both stand for the same value.
    /// </summary>
    public enum eLanguageCode
    {
        NONE = -1, NotSet = NONE, Unknown = NONE, UNKNOWN = NONE, UNDEFINED = NONE, NO_LANGUAGE = NONE,
        DEFAULT = 0,
        EN = 1, ENGLISH = EN, LANGUAGE_EN = EN,
        FR = 2, FRENCH = FR, LNG_FR = FR,
        DE = 3, GERMAN = DE,
        NL = 4, DUTCH = NL,
        IT = 5, ITALIAN = IT,
        ES = 6, SPANISH = ES,
        PT = 7, PORTUGUESE = PT,
        PTBR = 8, BRAZILIAN_PORTUGUESE = PTBR,
        PL = 9, POLISH = PL,
        CS = 10, CZECH = CS,
        SK = 11, SLOVAK = SK,
        HU = 12, HUNGARIAN = HU,
        RO = 13, ROMANIAN = RO,
        RU = 14, RUSSIAN = RU,
        UK = 15, UKRAINIAN = UK,
        BE = 16, BELARUSIAN = BE,
        BG = 17, BULGARIAN = BG,
        HR = 18, CROATIAN = HR,
        SR = 19, SERBIAN = SR,
        BS = 20, BOSNIAN_AND_HERZEGOVINIAN = BS,
        SL = 21, SLOVENE = SL,
        EL = 22, GREEK = EL,
        DK = 23, DANISH = DK,
        NO = 24, NORWEGIAN = NO,
        SV = 25, SWEDISH = SV,
        FINNISH = 26,
        ARABIC = 27,
        ENGLISH_UK = 28,
        /// <summary>Values from here on are no language: they mark the state of a catalogue column.</summary>
        DEPRECATED_NO_OR_WRONG_COLUMN_ID = 100,
        FOLLOWING_LANGUAGE,
        INVALID_TRANSLATION_FORMAT,
        NO_TRANSLATION,
        Warning
    }
}

namespace Kernel.dotnet.wrapper
{
    /// <summary>Something a report can show as a picture: it draws itself at the size asked.</summary>
    public interface IImageConverter
    {
        ImageProperties Properties { get; set; }

        System.Drawing.Image CastTo(System.Drawing.SizeF size);
    }

    /// <summary>An object a report script can start from (job, order, global data, drawing).</summary>
    public interface IEntryPoint
    {
        /// <summary>Releases the native objects that the entry point has handed out.</summary>
        void ReleaseComponents();
    }
}
