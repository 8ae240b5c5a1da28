/*
 * A property grid category attribute whose name is looked up through HN_PropertyGridTranslator
 * when the attribute is built. It keeps the id and the untranslated name, with the prefix,
 * alongside the translated name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Property)]
public class TranslatedCategoryAttribute : CategoryAttribute
{
    private int _translationID;

    private string _defaultTranslation;

    public TranslatedCategoryAttribute(string languageTextName, int translationID, string defaultCategoryName, string prefix)
        : base(prefix + HN_PropertyGridTranslator.GetTranslation(languageTextName, translationID, defaultCategoryName))
    {
        _translationID = translationID;
        // Stores the untranslated name with the same prefix as the translated category.
        _defaultTranslation = prefix + defaultCategoryName;
        GC.KeepAlive(this);
    }

    public TranslatedCategoryAttribute(string languageTextName, int translationID, string defaultCategoryName)
        : base(HN_PropertyGridTranslator.GetTranslation(languageTextName, translationID, defaultCategoryName))
    {
        _translationID = translationID;
        _defaultTranslation = defaultCategoryName;
    }

    public int TranslationID => _translationID;

    public string DefaultTranslation => _defaultTranslation;
}
