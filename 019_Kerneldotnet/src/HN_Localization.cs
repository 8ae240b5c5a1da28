using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CsLanguages;
using Kernel.dotnet.Error;
using static global::Module1;

namespace Kernel.dotnet
{
    /// <summary>
    /// Controller for all possible translations within the GUI of the product
    /// </summary>
    public partial class HN_Localization : IDisposable
    {
        // HM_LanguageText
        private unsafe HM_LanguageText* _pLanguageText;

        // Collection of translations for the current context
        private Dictionary<int, string> _translations;

        // Context of localization
        private string _context;

        // Id of the current language for the translation
        private language_type LanguageId;

        /// <summary>
        /// Recording state is static and shared by every instance and thread, with no locking.
        /// </summary>
        private static bool _isRecording = false;

        /// <summary>
        /// Records from all contexts, one CategoryRecord per category name; it is filled only while
        /// recording is on.
        /// </summary>
        private static List<CategoryRecord> _categoriesRecords = new List<CategoryRecord>();

        /// <summary>
        /// Constructor with a definite context and a language code
        /// </summary>
        /// <param name="context">Context for the object</param>
        /// <param name="givenLanguage">Language code</param>
        public HN_Localization(string context, eLanguageCode givenLanguage, [MarshalAs(UnmanagedType.U1)] bool setDeveloperIfNeeded)
        {
            _context = context;
            // The translations are loaded once here; later Translate calls on this instance reuse
            // this dictionary.
            _translations = loadTranslations(context, givenLanguage, setDeveloperIfNeeded);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor with a definite context and a language code
        /// </summary>
        /// <param name="context">Context for the object</param>
        /// <param name="givenLanguage">Language code</param>
        public HN_Localization(string context, eLanguageCode givenLanguage)
        {
            _context = context;
            _translations = loadTranslations(context, givenLanguage, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor with a definite context and no language code
        /// </summary>
        /// <param name="context">Context for the object</param>
        public HN_Localization(string context)
        {
            _context = context;
            // eLanguageCode.NONE means no language is forced, and the loader picks the language.
            _translations = loadTranslations(context, eLanguageCode.NONE, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private void InternalDispose()
        {
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        private void InternalFinalize()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                InternalDispose();
                return;
            }
            InternalFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Check if the id exists
        /// </summary>
        /// <param name="id">id to verify</param>
        /// <returns>If the id exist or not</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FindID(int id)
        {
            bool result = _translations.ContainsKey(id);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Given a context and an id, returns the corresponding translation and format it with the given args
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="id">Id</param>
        /// <param name="forceLanguage">Language code</param>
        /// <param name="defaultString">Default string if not found</param>
        /// <param name="args">Parameters to replace using place-holder in the format "{indice}" </param>
        public static string Translate(string context, int id, eLanguageCode forceLanguage, string defaultString, params object[] args)
        {
            // The static overloads load the context's translations on every call; for repeated
            // lookups, an instance avoids that.
            return translateId(loadTranslations(context, forceLanguage, false), context, id, defaultString, args);
        }

        /// <summary>
        /// Given a context and an id, returns the corresponding translation and format it with the given args
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="id">Id</param>
        /// <param name="defaultString">Default string if not found</param>
        /// <param name="args">Parameters to replace using place-holder in the format "{indice}"</param>
        public static string Translate(string context, int id, string defaultString, params object[] args)
        {
            return translateId(loadTranslations(context, eLanguageCode.NONE, false), context, id, defaultString, args);
        }

        /// <summary>
        /// Given an id, returns the corresponding translation and format it with the given args
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="defaultString">Default string if not found</param>
        /// <param name="args">Parameters to replace using place-holder in the format "{indice}"</param>
        /// <summary>
        /// The translation of the id, empty when there is none.
        /// </summary>
        public string Translate(int id)
        {
            return Translate(id, "");
        }

        public string Translate(int id, string defaultString, params object[] args)
        {
            string result = translateId(_translations, _context, id, defaultString, args);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Given a context, a translation and an original language code, return the corresponding id
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="translate">Translation</param>
        /// <param name="originLanguage">Original language</param>
        public static int SearchID(string context, string translate, eLanguageCode originLanguage)
        {
            return searchId(loadTranslations(context, originLanguage, false), translate);
        }

        /// <summary>
        /// Given a translation and an original language code, return the corresponding id
        /// </summary>
        /// <param name="translate">Translation</param>
        public int SearchID(string translate)
        {
            int result = searchId(_translations, translate);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Start recording translations occurrences
        /// </summary>
        public static void Record()
        {
            // Recording is switched off while the old records are cleaned, so no lookup adds an
            // occurrence halfway through, then switched on again.
            _isRecording = false;
            cleanupRecords(false);
            _isRecording = true;
        }

        /// <summary>
        /// Stop recording translations occurrences
        /// </summary>
        /// <returns>List of translations </returns>
        public static List<CategoryRecord> Extract()
        {
            // Returns the live static list, not a copy, so a later Record call clears the records
            // the caller already holds.
            _isRecording = false;
            return _categoriesRecords;
        }

        /// <summary>
        /// Return translation given an id and format with arguments
        /// </summary>
        /// <param name="translations">List of translations</param>
        /// <param name="id">Id</param>
        /// <param name="defaultString">Default string as result</param>
        /// <param name="args">place-holders</param>
        private static string translateId(Dictionary<int, string> translations, string context, int id, string defaultString, params object[] args)
        {
            // An unknown id falls back to defaultString, which is still formatted with args.
            var result = defaultString;
            if (translations.ContainsKey(id))
            {
                result = translations[id];
                if(_isRecording)
                    getCategoryRecordByCategoryName(context)?.AddOccurrence(id, defaultString);
            }
            else if (_isRecording)
            {
                var cr = getCategoryRecordByCategoryName(context);
                // A missing id is recorded with a placeholder text so it can be found in the
                // extracted records.
                cr?.AddRecord(id, "<???>");
                cr?.AddOccurrence(id, "__<???>");
            }

            // Throws FormatException if the text has a placeholder index beyond args or stray
            // braces, and ArgumentNullException if the text is null. For example, "{0} of {1}"
            // with (2, 5) gives "2 of 5".
            return string.Format(result, args);
        }

        /// <summary>
        /// Search for an id given a translation
        /// </summary>
        /// <param name="translations">Dictionary of translations</param>
        /// <param name="translate">Translation</param>
        private static int searchId(Dictionary<int, string> translations, string translate)
        {
            // A linear scan that returns the first match in dictionary order; if several ids share
            // a text, which one is returned is not defined.
            foreach (var translation in translations)
            {
                if (translation.Value == translate)
                    return translation.Key;
            }

            // -1 means no translation has this exact text; the comparison is ordinal and
            // case-sensitive.
            return -1;
        }

        /// <summary>
        /// Returns a recording category from its name
        /// </summary>
        /// <param name="categoryName">Name of the category</param>
        private static CategoryRecord getCategoryRecordByCategoryName(string categoryName)
        {
            foreach (var category in _categoriesRecords)
                if (category.CategoryName.Equals(categoryName))
                    return category;

            // The caller must check for null; nothing creates a category when none is found.
            return null;
        }

        /// <summary>
        /// Start recording
        /// </summary>
        private static void startRecording()
        {
            _isRecording = true;
        }

        /// <summary>
        /// Stop recording
        /// </summary>
        private static void stopRecording()
        {
            _isRecording = false;
        }

        /// <summary>
        /// Reset all stored records
        /// </summary>
        private static void cleanupRecords([MarshalAs(UnmanagedType.U1)] bool hardCleanup)
        {
            if (_categoriesRecords != null)
            {
                // Clean is called on each record, but the list keeps its entries.
                foreach (var cat in _categoriesRecords)
                    cat.Clean();
                if (hardCleanup)
                    if (_categoriesRecords is IDisposable d) d.Dispose();
            }
        }
    }
}
