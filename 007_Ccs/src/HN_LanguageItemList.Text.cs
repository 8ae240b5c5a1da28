// The texts of HN_LanguageItemList that its callers read and write (a record's description in the
// user's language): kept in the list's native language item list, under the language used.
public partial class HN_LanguageItemList
{
    public override unsafe string GetTextInCurrentLanguage(bool aIsCodeK)
    {
        return Module1.H_LanguageItemList_GetText(languageItemList, HColorSetting.Language.Default.HN_UsedLanguage) ?? "";
    }

    public override unsafe void SetTextInCurrentLanguage(string text, bool aIsCodeK)
    {
        Module1.H_LanguageItemList_SetText(languageItemList, HColorSetting.Language.Default.HN_UsedLanguage, text);
        System.GC.KeepAlive(this);
    }
}
