using System;
using System.Collections.Generic;

namespace Kernel.dotnet
{
    /// <summary>
    /// An id read from its full text, and the lists of stored objects that the pickers and the
    /// report generator walk through.
    /// </summary>
    public partial class HN_PermanentDataId
    {
        /// <summary>The reverse of FullText: a variable stays whole, else "prefix/id".</summary>
        public HN_PermanentDataId(string fullText) : this()
        {
            int at = IsVariable(fullText) ? -1 : fullText.IndexOf(_separator, StringComparison.Ordinal);
            if (at < 0)
                _id = fullText;
            else
            {
                _prefix = fullText.Substring(0, at);
                _id = fullText.Substring(at + _separator.Length);
            }
        }

        /// <summary>True when the text names no stored object (empty, or a bare prefix).</summary>
        public static bool IsNot(string fullText)
        {
            if (string.IsNullOrEmpty(fullText))
                return true;
            var id = new HN_PermanentDataId(fullText);
            return string.IsNullOrEmpty(id.ID);
        }

        /// <summary>Code and description of every stored object of the type.</summary>
        public static List<Tuple<string, string>> GetAllObjectsByType(ePermanentData type)
        {
            return Module1.PermanentData_GetAllObjectsByType((int)type) ?? new List<Tuple<string, string>>();
        }

        /// <summary>The codes of the stored objects that belong to the group.</summary>
        public static List<string> GetAllObjectsByGroupID(H_DbIdPtr group)
        {
            return Module1.PermanentData_GetAllObjectsByGroupID(group.AsText()) ?? new List<string>();
        }

        /// <summary>Code and description of every stored text that the report generator opens.</summary>
        public static List<Tuple<string, string>> GetWYSIWYGTexts()
        {
            var result = new List<Tuple<string, string>>();
            foreach (Tuple<string, string> text in GetAllObjectsByType(ePermanentData.ReportTexts))
            {
                HP_FormLanguageTextPtr form = HP_FormLanguageTextPtr.Get(text.Item1);
                if (form == null)
                    continue;
                if (form.IsWYSIWYG())
                    result.Add(text);
                form.Release();
            }
            return result;
        }

        public static void DeletePermanentData(string code, ePermanentData type)
        {
            Module1.PermanentData_Delete(code, (int)type);
        }
    }
}
