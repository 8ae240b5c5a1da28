// Stand-in for the native kernel's report records (the WYSIWYG data of 019's WYSIWYGDataPtr, which
// the report generator's window 044 fills and reads back), the report parameters that a user keeps
// per starting location, and the lists of stored objects. The records hold what is written into
// them; the stand-in has no database, so it lists no stored objects and stores no user.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
    private class WysiwygRecord
    {
        public readonly byte[][] Buffers = new byte[4][];
        public string StartingLocation;
    }

    private static readonly Dictionary<IntPtr, WysiwygRecord> wysiwygRecords = new Dictionary<IntPtr, WysiwygRecord>();

    private static WysiwygRecord wysiwygRecord(WysiwygData* data)
    {
        WysiwygRecord record;
        if (!wysiwygRecords.TryGetValue((IntPtr)data, out record))
            wysiwygRecords[(IntPtr)data] = record = new WysiwygRecord();
        return record;
    }

    internal static WysiwygData* CWYSIWYGData_create() { return (WysiwygData*)NativeHeap.Block(sizeof(WysiwygData)); }
    internal static void CWYSIWYGData_release(WysiwygData* a0) { wysiwygRecords.Remove((IntPtr)a0); }
    internal static byte[] CWYSIWYGData_getBuffer(WysiwygData* a0, int part) { return wysiwygRecord(a0).Buffers[part]; }
    internal static void CWYSIWYGData_setBuffer(WysiwygData* a0, int part, byte[] value) { wysiwygRecord(a0).Buffers[part] = value; }
    internal static string CWYSIWYGData_getStartingLocation(WysiwygData* a0) { return wysiwygRecord(a0).StartingLocation; }
    internal static void CWYSIWYGData_setStartingLocation(WysiwygData* a0, string name) { wysiwygRecord(a0).StartingLocation = name; }

    internal static void CWYSIWYGData_copyTo(WysiwygData* from, WysiwygData* to)
    {
        WysiwygRecord source = wysiwygRecord(from), target = wysiwygRecord(to);
        for (int i = 0; i < source.Buffers.Length; i++)
            target.Buffers[i] = source.Buffers[i] == null ? null : (byte[])source.Buffers[i].Clone();
        target.StartingLocation = source.StartingLocation;
    }

    private static readonly Dictionary<IntPtr, Dictionary<string, byte[]>> locationParameters = new Dictionary<IntPtr, Dictionary<string, byte[]>>();

    internal static byte[] HP_UserConfiguration_GetLocationParameter(HP_UserConfiguration* user, string location)
    {
        Dictionary<string, byte[]> parameters;
        byte[] data;
        return locationParameters.TryGetValue((IntPtr)user, out parameters) && parameters.TryGetValue(location, out data) ? data : null;
    }

    internal static void HP_UserConfiguration_SetLocationParameter(HP_UserConfiguration* user, string location, byte[] data)
    {
        Dictionary<string, byte[]> parameters;
        if (!locationParameters.TryGetValue((IntPtr)user, out parameters))
            locationParameters[(IntPtr)user] = parameters = new Dictionary<string, byte[]>();
        if (data == null)
            parameters.Remove(location);
        else
            parameters[location] = data;
    }

    internal static Dictionary<string, byte[]> HP_UserConfiguration_GetLocationParameters(HP_UserConfiguration* user)
    {
        Dictionary<string, byte[]> parameters;
        return locationParameters.TryGetValue((IntPtr)user, out parameters) ? new Dictionary<string, byte[]>(parameters) : new Dictionary<string, byte[]>();
    }

    private static readonly Dictionary<IntPtr, Dictionary<string, string>> defaultReports = new Dictionary<IntPtr, Dictionary<string, string>>();

    internal static string HP_UserConfiguration_GetDefaultReport(HP_UserConfiguration* user, string kind)
    {
        Dictionary<string, string> reports;
        string code;
        return defaultReports.TryGetValue((IntPtr)user, out reports) && reports.TryGetValue(kind, out code) ? code : null;
    }

    internal static void HP_UserConfiguration_SetDefaultReport(HP_UserConfiguration* user, string kind, string code)
    {
        Dictionary<string, string> reports;
        if (!defaultReports.TryGetValue((IntPtr)user, out reports))
            defaultReports[(IntPtr)user] = reports = new Dictionary<string, string>();
        reports[kind] = code;
    }

    // No database: a user is never written to it.
    internal static bool HP_UserConfiguration_CompressAndStore(HP_UserConfiguration* user) { return false; }

    internal static List<Tuple<string, string>> PermanentData_GetAllObjectsByType(int type) { return new List<Tuple<string, string>>(); }
    internal static List<string> PermanentData_GetAllObjectsByGroupID(string group) { return new List<string>(); }
    internal static void PermanentData_Delete(string code, int type) { }
}

// The stand-in's language texts hold no text in any language.
internal unsafe partial class Module1
{
    internal static sbyte* HM_LanguageText_getRTFText(HM_LanguageText* a0, int a1) { return null; }
}

// The form texts (report forms) of the kernel, kept by code for the session: a form text that the
// program opens is made on its first opening with the code, description and kind (WYSIWYG or
// text) that the program gives it; its language text holds the WYSIWYG data (document, structure,
// global data, compiled script, starting location) that the report window writes into it, and a
// store keeps the history entry given with it. HP_FormLanguageText_get gives the form text back.
internal unsafe partial class Module1
{
    private class FormText
    {
        public IntPtr Code, Description, LastHistory;
        public bool IsWysiwyg;
        public HM_LanguageText* Text;
    }

    private static readonly Dictionary<string, IntPtr> formTextsByCode = new Dictionary<string, IntPtr>();
    private static readonly Dictionary<IntPtr, FormText> formTexts = new Dictionary<IntPtr, FormText>();

    internal static HP_FormLanguageText* FormLanguageText_Open(string code, string description, bool isWysiwyg, out bool created)
    {
        IntPtr record;
        created = !formTextsByCode.TryGetValue(code, out record);
        if (created)
        {
            formTextsByCode[code] = record = (IntPtr)NativeHeap.Block(sizeof(HP_FormLanguageText));
            formTexts[record] = new FormText
            {
                Code = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(code),
                Description = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(description ?? ""),
                IsWysiwyg = isWysiwyg,
                Text = (HM_LanguageText*)NativeHeap.Block(sizeof(HM_LanguageText))
            };
        }
        return (HP_FormLanguageText*)record;
    }

    internal static HP_FormLanguageText* HP_FormLanguageText_get(sbyte* code)
    {
        IntPtr record;
        return formTextsByCode.TryGetValue(new string(code), out record) ? (HP_FormLanguageText*)record : null;
    }

    private static FormText formText(HP_FormLanguageText* text) { return formTexts[(IntPtr)text]; }

    internal static sbyte* HP_FormLanguageText_getCode(HP_FormLanguageText* a0) { return (sbyte*)formText(a0).Code; }
    internal static sbyte* HP_FormLanguageText_getDescription(HP_FormLanguageText* a0) { return (sbyte*)formText(a0).Description; }
    internal static void HP_FormLanguageText_setDescription(HP_FormLanguageText* a0, sbyte* a1, bool a2) { formText(a0).Description = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(new string(a1)); }
    internal static sbyte* HP_FormLanguageText_getLastHistory(HP_FormLanguageText* a0) { return (sbyte*)formText(a0).LastHistory; }
    internal static int HP_FormLanguageText_isWYSIWYG_native(HP_FormLanguageText* a0) { return formText(a0).IsWysiwyg ? 1 : 0; }
    internal static HM_LanguageText* HP_FormLanguageText_getLanguageText_native(HP_FormLanguageText* a0) { return formText(a0).Text; }
    internal static WysiwygData* HM_LanguageText_getWYSIWYGData(HM_LanguageText* a0) { return (WysiwygData*)NativeRecordValues.Owned(a0, "wysiwyg", sizeof(WysiwygData)); }

    // Stored for the session, with the history entry when one is given.
    internal static bool HP_FormLanguageText_compressAndStore(HP_FormLanguageText* a0, sbyte* a1)
    {
        if (a1 != null)
            formText(a0).LastHistory = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(new string(a1));
        return true;
    }
}
