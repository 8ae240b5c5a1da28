/*
 * Counts how often each translation id is met within a category and keeps every fallback text that
 * differs from the expected one. AddRecord must run for an id before AddOccurrence, which
 * otherwise throws KeyNotFoundException. Clean zeroes the counts and diffs but keeps the ids and
 * translations.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet
{
    public class TranslationRecord
    {
        private int _occurrences;
        public int Occurrences
        {
            get { return _occurrences; }
        }

        private string _translateTxtTranslation;
        public string TranslateTxtTranslation
        {
            get
            {
                return _translateTxtTranslation;
            }
        }

        private List<string> _translationDiffs = new List<string>();
        public List<string> TranslationDiffs
        {
            get { return _translationDiffs; }
        }

        public TranslationRecord(string translateTxtTranslation)
        {
            _translateTxtTranslation = translateTxtTranslation;
            _occurrences = 0;
        }

        public void IncrementOccurrenceCount(string fallbackTranslation)
        {
            // A fallback equal to "__" plus the translation counts as matching. For translation
            // "Door", "__Door" adds no diff, but "Door" or "__Gate" does. Every call still raises
            // the count, and a null fallback throws here.
            if (!fallbackTranslation.Equals("__" + _translateTxtTranslation))
            {
                _translationDiffs.Add(fallbackTranslation);
            }
            _occurrences++;
        }

        public void Clean()
        {
            _occurrences = 0;
            _translationDiffs.Clear();
        }
    }

    public class CategoryRecord
    {
        private string _categoryName;
        public string CategoryName
        {
            get { return _categoryName; }
        }

        private Dictionary<int, TranslationRecord> _translations = new Dictionary<int, TranslationRecord>();
        public Dictionary<int, TranslationRecord> Translations
        {
            get
            {
                return _translations;
            }
        }

        public CategoryRecord(string categoryName)
        {
            _categoryName = categoryName;
        }

        public void AddRecord(int id, string translateTxtTranslation)
        {
            TranslationRecord r = null;
            // A duplicate id keeps its first translation, and the new text is dropped.
            if (!_translations.TryGetValue(id, out r))
            {
                r = new TranslationRecord(translateTxtTranslation);
                _translations.Add(id, r);
            }
        }

        public void AddOccurrence(int id, string fallbackTranslation)
        {
            _translations[id].IncrementOccurrenceCount(fallbackTranslation);
        }

        public void Clean()
        {
            // The entries stay in place, so the same ids can be counted again without calling
            // AddRecord.
            foreach(var pair in _translations)
            {
                pair.Value.Clean();
            }
        }
    }
}
