/*
 * Turns a fixed set of label IDs into text through HN_Localization with one context and a built-in
 * default for each ID. The two getters differ only in the language they take from the user
 * configuration: the program language for screen texts, the data language for stored texts. Both
 * look up the default before they translate, so only IDs that are in the table can be used.
 */
using System.Collections.Generic;
using Kernel.dotnet;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Labels of the editor's batch jobs (translation export/import, data history, compile all), in
    /// the REPORT_GEN context. GetLabelClient gives a label in the user's program language,
    /// GetLabelServer in the data language, for texts that are stored with the data.
    /// </summary>
    public static class LanguageTB
    {
        /// <summary>
        /// Every lookup uses this context, so these IDs only need to be unique within it.
        /// </summary>
        private const string CONTEXT = "REPORT_GEN";

        /// <summary>
        /// The IDs run from 900 to 919 in a row; each one needs a matching entry in _defaults
        /// below.
        /// </summary>
        public const int IDREPORTGENERATOR_TranslationsTitle = 900;
        public const int IDREPORTGENERATOR_TranslationsExport = 901;
        public const int IDREPORTGENERATOR_TranslationsImport = 902;
        public const int IDREPORTGENERATOR_TranslationsImportHistString = 903;
        public const int IDREPORTGENERATOR_TranslationsLabel = 904;
        public const int IDREPORTGENERATOR_TranslationsAnd = 905;
        public const int IDREPORTGENERATOR_TranslationsParameter = 906;
        public const int IDREPORTGENERATOR_TranslationSet = 907;
        public const int IDREPORTGENERATOR_ExportDataHistoryTitle = 908;
        public const int IDREPORTGENERATOR_ExportDataHistory = 909;
        /// <summary>
        /// Its default holds three column headers separated by semicolons.
        /// </summary>
        public const int IDREPORTGENERATOR_ExportDataHistoryHeaders = 910;
        public const int IDREPORTGENERATOR_CompilationTitle = 911;
        public const int IDREPORTGENERATOR_CompilationMessage = 912;
        public const int IDREPORTGENERATOR_CompilationMessageNumOf = 913;
        public const int IDREPORTGENERATOR_CompilationMessageTextLabel = 914;
        public const int IDREPORTGENERATOR_CompilationMessageOrData = 915;
        public const int IDREPORTGENERATOR_CompilationMessageNotExist = 916;
        public const int IDREPORTGENERATOR_CompilationMessageLocationSentence1 = 917;
        public const int IDREPORTGENERATOR_CompilationMessageLocationSentence2 = 918;
        public const int IDREPORTGENERATOR_CompilationMessageSaved = 919;

        /// <summary>
        /// A fallback text for each ID. Indexing the dictionary throws KeyNotFoundException for any
        /// int that has no entry here, so a new ID must be added to this table as well as declared.
        /// </summary>
        private static readonly Dictionary<int, string> _defaults = new Dictionary<int, string>
        {
            { IDREPORTGENERATOR_TranslationsTitle, "__Translations" },
            { IDREPORTGENERATOR_TranslationsExport, "__Exporting translations..." },
            { IDREPORTGENERATOR_TranslationsImport, "__Importing translations..." },
            { IDREPORTGENERATOR_TranslationsImportHistString, "__Translations imported: " },
            { IDREPORTGENERATOR_TranslationsLabel, "__label(s)" },
            { IDREPORTGENERATOR_TranslationsAnd, "__and" },
            { IDREPORTGENERATOR_TranslationsParameter, "__parameter(s)" },
            { IDREPORTGENERATOR_TranslationSet, "__translated" },
            { IDREPORTGENERATOR_ExportDataHistoryTitle, "__Data history" },
            { IDREPORTGENERATOR_ExportDataHistory, "__Exporting the data history..." },
            { IDREPORTGENERATOR_ExportDataHistoryHeaders, "__Text;Date;Description" },
            { IDREPORTGENERATOR_CompilationTitle, "__Compilation" },
            { IDREPORTGENERATOR_CompilationMessage, "__Compiling the reports..." },
            { IDREPORTGENERATOR_CompilationMessageNumOf, "__of" },
            { IDREPORTGENERATOR_CompilationMessageTextLabel, "__the text" },
            { IDREPORTGENERATOR_CompilationMessageOrData, "__or the data" },
            { IDREPORTGENERATOR_CompilationMessageNotExist, "__does not exist" },
            { IDREPORTGENERATOR_CompilationMessageLocationSentence1, "__the starting location" },
            { IDREPORTGENERATOR_CompilationMessageLocationSentence2, "__is not valid" },
            { IDREPORTGENERATOR_CompilationMessageSaved, "__compiled and saved" },
        };

        public static string GetLabelClient(int id)
        {
            // The default is fetched first, so an unknown ID throws before Translate is reached.
            return HN_Localization.Translate(CONTEXT, id, HN_UserConfiguration.GetInstance().GetProgramLanguage(), _defaults[id]);
        }

        public static string GetLabelServer(int id)
        {
            // Same lookup as GetLabelClient, but in the data language, so the text matches the
            // language of the stored data rather than the user's screen.
            return HN_Localization.Translate(CONTEXT, id, HN_UserConfiguration.GetInstance().GetDataLanguage(), _defaults[id]);
        }
    }
}
