using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>The texts of one language of a report form.</summary>
    public partial class HM_LanguageTextPtr : LanguageTextPointerBase
    {
        public unsafe HM_LanguageTextPtr(HM_LanguageText* t) : base(t)
        {
        }

        public unsafe WYSIWYGDataPtr GetWYSIWYGData()
        {
            WYSIWYGDataPtr result = new WYSIWYGDataPtr(Module1.HM_LanguageText_getWYSIWYGData(pointer));
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>The text of the given language as RTF, null when the language has none.</summary>
        public unsafe string GetRTFText(int language)
        {
            sbyte* text = Module1.HM_LanguageText_getRTFText(pointer, language);
            GC.KeepAlive(this);
            return text == null ? null : new string(text);
        }

        /// <summary>
        /// The entries of a choice list in the given language: its text, its alpha text (the text
        /// of the list's alpha language) and its ID, in the kernel's order.
        /// </summary>
        public unsafe System.Collections.Generic.List<Tuple<string, string, int>> GetChoices(int language)
        {
            var result = new System.Collections.Generic.List<Tuple<string, string, int>>();
            int count = Module1.HM_LanguageText_getChoiceCount(pointer);
            for (int i = 0; i < count; i++)
            {
                sbyte* text = Module1.HM_LanguageText_getChoiceText(pointer, i, language);
                sbyte* alpha = Module1.HM_LanguageText_getChoiceAlphaText(pointer, i);
                result.Add(Tuple.Create(text == null ? string.Empty : new string(text), alpha == null ? string.Empty : new string(alpha), Module1.HM_LanguageText_getChoiceID(pointer, i)));
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
