// Kernel types the report generator (028) needs and that the kernel parts (019, 020) use without declaring.
// eLanguageCode stands for the native kernel's language enumeration; IEntryPoint marks the objects a report
// starts from (Job, Order, SumList ...).
namespace Kernel.dotnet
{
    public enum eLanguageCode
    {
        NO_TRANSLATION = -4, NO_LANGUAGE = -3, UNDEFINED = -2, NONE = -1, NotSet = NONE, Unknown = NONE, UNKNOWN = NONE,
        DEFAULT = 0, Warning = DEFAULT,
        EN = 1, DE, FR, NL, IT, PT, PL, SV, NO, DK, CS, RU, ES, PTBR, EL, BE, BG, BS, HR, HU, RO, SR, SK, SL, UK, FI, AR,
        FOLLOWING_LANGUAGE,
        INVALID_TRANSLATION_FORMAT = 1000, DEPRECATED_NO_OR_WRONG_COLUMN_ID,
        ENGLISH = EN, LANGUAGE_EN = EN, ENGLISH_UK = EN, GERMAN = DE, FRENCH = FR, LNG_FR = FR, DUTCH = NL, ITALIAN = IT,
        PORTUGUESE = PT, POLISH = PL, SWEDISH = SV, NORWEGIAN = NO, DANISH = DK, CZECH = CS, RUSSIAN = RU, SPANISH = ES,
        BRAZILIAN_PORTUGUESE = PTBR, GREEK = EL, BELARUSIAN = BE, BULGARIAN = BG, BOSNIAN_AND_HERZEGOVINIAN = BS,
        CROATIAN = HR, HUNGARIAN = HU, ROMANIAN = RO, SERBIAN = SR, SLOVAK = SK, SLOVENE = SL, UKRAINIAN = UK,
        FINNISH = FI, ARABIC = AR
    }
}

namespace Kernel.dotnet.wrapper
{
    /// <summary>An object a report can start from; the report's scripts receive it through SetObject.</summary>
    public interface IEntryPoint
    {
    }
}

namespace Kernel.dotnet.wrapper
{
    /// <summary>Barcode kinds a context property can ask for; the numbers are those of the report's barcode control.</summary>
    public enum BarcodeType
    {
        Code39 = 0, Code93 = 1, Code128 = 2, EAN8 = 3, EAN13 = 4, UPCA = 5, UPCE = 6, Interleaved2of5 = 7, EAN128 = 8, EAN128A = 9,
        EAN128B = 10, EAN128C = 11, Codabar = 12, QRCode = 13, DataMatrix = 14, PDF417 = 15, Aztec = 16, QRCODE = QRCode
    }
}
