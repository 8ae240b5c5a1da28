using System.Collections.Generic;
using System.Runtime.InteropServices;
using Presentation.Winforms.Translation;

namespace Kernel.dotnet
{
    public partial class HN_Localization
    {
        /// <summary>
        /// Reads every translation of a context from the catalogue; while recording, the context's
        /// category holds each text read, so lookups can count their occurrences.
        /// </summary>
        private static Dictionary<int, string> loadTranslations(string context, eLanguageCode language, [MarshalAs(UnmanagedType.U1)] bool setDeveloperIfNeeded)
        {
            var translations = new Dictionary<int, string>();
            var section = new Translation.Translation(context);
            foreach (int id in HTranslation.GetSectionIds(section.Section))
                translations[id] = Marshal.PtrToStringAnsi(HTranslation.GetTranslation(section.Section, id, (int)language));
            if (_isRecording)
            {
                CategoryRecord record = getCategoryRecordByCategoryName(context);
                if (record == null)
                    _categoriesRecords.Add(record = new CategoryRecord(context));
                foreach (var translation in translations)
                    record.AddRecord(translation.Key, translation.Value);
            }
            return translations;
        }

        /// <summary>True when the program runs with translation editing on (Ctrl+Shift click).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsTranslationActivated()
        {
            return H_Translate.TagEnabled;
        }

        /// <summary>
        /// Opens the translation editor on an id of this context, then gives its text as it now stands.
        /// </summary>
        public string TranslateWithDialog(int id, string defaultString)
        {
            var section = new Translation.Translation(_context);
            ITranslationDialog.TranslationDialog?.ShowDialog(section.Section, id);
            string text = section.Get(id, (string)null);
            if (text != null)
                _translations[id] = text;
            return Translate(id, defaultString);
        }
    }
}
