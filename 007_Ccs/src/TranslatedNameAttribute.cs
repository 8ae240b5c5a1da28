using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

/// <summary>General attribute that a custom translation function is applied.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class TranslatedNameAttribute : DisplayNameAttribute
{
    /// <summary>
    /// The display name is fixed once, when the attribute is constructed, so a later change of
    /// language only shows up for attributes created after that change.
    /// </summary>
    private int _translationID;
    private string _defaultTranslation;

    /// <summary>Specifies that a custom translation function is applied to an group name.</summary>
    /// <param name="languageTextName">名称付き文字列集の名称。</param>
    /// <param name="translationID">翻訳ID</param>
    /// <param name="defaultName">翻訳とIDが見つからない場合に表示される指名。</param>
    /// <param name="prefix">前に付加する文字列。</param>
    /// <param name="suffix">後ろに付加する文字列。</param>
    public TranslatedNameAttribute(string languageTextName, int translationID, string defaultName, string prefix, string suffix)
        : base(prefix + HN_PropertyGridTranslator.GetTranslation(languageTextName, translationID, defaultName) + suffix)
    {
        _translationID = translationID;
        // Keeps the untranslated name with the same prefix and suffix as the displayed name, so it
        // lines up with DisplayName when the translation is missing.
        _defaultTranslation  = prefix + defaultName + suffix;
    }
    /// <summary>Specifies that a custom translation function is applied to an group name.</summary>
    /// <param name="languageTextName">名称付き文字列集の名称。</param>
    /// <param name="translationID">翻訳ID</param>
    /// <param name="defaultName">翻訳とIDが見つからない場合に表示される指名。</param>
    /// <param name="prefix">前に付加する文字列。</param>
    public TranslatedNameAttribute(string languageTextName, int translationID, string defaultName, string prefix)
        : base(prefix + HN_PropertyGridTranslator.GetTranslation(languageTextName, translationID, defaultName))
    {
        _translationID = translationID;
        // Same rule as the five-argument form, but there is no suffix to add.
        _defaultTranslation = prefix + defaultName;
    }
    /// <summary>Specifies that a custom translation function is applied to an group name.</summary>
    /// <param name="languageTextName">名称付き文字列集の名称。</param>
    /// <param name="translationID">翻訳ID</param>
    /// <param name="defaultName">翻訳とIDが見つからない場合に表示される指名。</param>
    public TranslatedNameAttribute(string languageTextName, int translationID, string defaultName)
        : base(HN_PropertyGridTranslator.GetTranslation(languageTextName, translationID, defaultName))
    {
        _translationID = translationID;
        // With no prefix or suffix, this is the bare default name.
        _defaultTranslation = defaultName;
    }
    /// <summary>翻訳ID</summary>
    public int TranslationID
    {
        get { return _translationID; }
    }
    /// <summary>翻訳文字列。</summary>
    public string DefaultTranslation
    {
        get { return _defaultTranslation; }
    }
}
