// Stands in for the native translation catalogue reader (HTranslation.dll), which is not in the commit.
// The catalogue is a text file, translate.txt beside the program, in the form the report generator
// writes: a "[SECTION]" line opens a section, then each line "id, "text"" gives the text of one number.
// A number that the catalogue lacks gives no text (a null pointer), so the caller's default is used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

internal static class HTranslation
{
    internal static string CatalogueFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "translate.txt");

    private static readonly Dictionary<string, Dictionary<int, IntPtr>> sections = new Dictionary<string, Dictionary<int, IntPtr>>(StringComparer.OrdinalIgnoreCase);
    private static string loadedFile;
    private static DateTime loadedStamp;
    private static readonly Regex entry = new Regex("^\\s*(\\d+)\\s*,\\s*\"(.*)\"\\s*$");

    internal static IntPtr GetTranslation(IntPtr section, int id)
    {
        string name = Marshal.PtrToStringAnsi(section) ?? "";
        lock (sections)
        {
            Load();
            Dictionary<int, IntPtr> texts;
            IntPtr text;
            if (sections.TryGetValue(name, out texts) && texts.TryGetValue(id, out text))
                return text;
        }
        return IntPtr.Zero;
    }

    /// <summary>The numbers that one section of the catalogue holds.</summary>
    internal static int[] GetSectionIds(IntPtr section)
    {
        string name = Marshal.PtrToStringAnsi(section) ?? "";
        lock (sections)
        {
            Load();
            Dictionary<int, IntPtr> texts;
            return sections.TryGetValue(name, out texts) ? new List<int>(texts.Keys).ToArray() : new int[0];
        }
    }

    /// <summary>The catalogue holds one language, the one installed with the program.</summary>
    internal static IntPtr GetTranslation(IntPtr section, int id, int language)
    {
        return GetTranslation(section, id);
    }

    private static void Load()
    {
        DateTime stamp = File.Exists(CatalogueFile) ? File.GetLastWriteTimeUtc(CatalogueFile) : DateTime.MinValue;
        if (loadedFile == CatalogueFile && loadedStamp == stamp)
            return;
        foreach (Dictionary<int, IntPtr> texts in sections.Values)
            foreach (IntPtr p in texts.Values)
                Marshal.FreeHGlobal(p);
        sections.Clear();
        loadedFile = CatalogueFile;
        loadedStamp = stamp;
        if (stamp == DateTime.MinValue)
            return;
        Dictionary<int, IntPtr> current = null;
        foreach (string line in File.ReadAllLines(CatalogueFile))
        {
            string l = line.Trim();
            if (l.StartsWith("[") && l.EndsWith("]"))
            {
                string name = l.Substring(1, l.Length - 2);
                if (!sections.TryGetValue(name, out current))
                    sections[name] = current = new Dictionary<int, IntPtr>();
                continue;
            }
            Match m = entry.Match(l);
            if (current != null && m.Success && !current.ContainsKey(int.Parse(m.Groups[1].Value)))
                current[int.Parse(m.Groups[1].Value)] = Marshal.StringToHGlobalAnsi(m.Groups[2].Value);
        }
    }
}
