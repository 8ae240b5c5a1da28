/*
 * Looks up translated texts and caches them per language section and id in static dictionaries.
 * GetTranslation first selects or creates the section entry as the current one, then serves the id
 * from its cache, falling back to the translation tables on a miss. The struct entry is copied
 * into _currentTranslation, but both copies share one texts dictionary, so cache additions reach
 * the stored entry.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public partial class HN_PropertyGridTranslator
{
    private struct TranslationData
    {
        public string languageTextName;

        public Dictionary<int, string> texts;

        public void Clear()
        {
            languageTextName = null;
            texts = null;
        }
    }

    /// <summary>
    /// Not read by any method in this class.
    /// </summary>
    private static int _BUFFER_SIZE = 2048;

    private static int _DEFAULT_DICTIONARY_SIZE = 50;

    private static Dictionary<string, TranslationData> _translations = new Dictionary<string, TranslationData>();

    private static TranslationData _currentTranslation = default(TranslationData);

    private static string GetTranslationText(int id, string defaultText)
    {
        if (id < 0)
        {
            // A negative id yields null, not the default text.
            return null;
        }
        string value = null;
        if (!_currentTranslation.texts.TryGetValue(id, out value))
        {
            value = GetTranslationFromDataBase(id, defaultText);
            // Caches whatever the tables returned, so later calls with the same id skip the
            // lookup.
            _currentTranslation.texts.Add(id, value);
        }
        return value;
    }

    /// <summary>The text of the id in the current language's section of the translation tables.</summary>
    private static string GetTranslationFromDataBase(int id, string defaultText)
    {
        return Kernel.dotnet.Translation.Translation.Get(_currentTranslation.languageTextName, id, defaultText);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private static bool ResolveCurrentTranslation(string languageTextName)
    {
        // On a miss, TryGetValue resets _currentTranslation to default before its fields are
        // filled for the new section.
        if (!_translations.TryGetValue(languageTextName, out _currentTranslation))
        {
            _currentTranslation.languageTextName = languageTextName;
            _currentTranslation.texts = new Dictionary<int, string>(_DEFAULT_DICTIONARY_SIZE);
            _translations.Add(languageTextName, _currentTranslation);
        }
        // Always true, so GetTranslation never returns defaultText on its own.
        return true;
    }

    public static string GetTranslation(string languageTextName, int id, string defaultText)
    {
        if (ResolveCurrentTranslation(languageTextName))
        {
            return GetTranslationText(id, defaultText);
        }
        return defaultText;
    }

    public static void Clear()
    {
        // Empties every cached section; the next GetTranslation call rebuilds its section from the
        // tables.
        _translations.Clear();
        _currentTranslation.Clear();
    }
}
