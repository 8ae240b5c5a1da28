// Stand-in for the native kernel functions that the wrappers which 047_PresentationWPF's windows
// read call (cost and layer names, Excel header titles, choice texts). The stand-in holds no CAD
// data: a name is empty until one is written into the record.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // A record's texts and fields, by record and field name; each field is one block that stays
    // the record's, so what is written into it is read back.
    private static readonly Dictionary<Tuple<IntPtr, string>, IntPtr> recordFields = new Dictionary<Tuple<IntPtr, string>, IntPtr>();

    private static sbyte* RecordText(void* record, string field = "")
    {
        lock (recordFields) { IntPtr t; return recordFields.TryGetValue(Tuple.Create((IntPtr)record, field), out t) ? (sbyte*)t : null; }
    }

    private static void SetRecordText(void* record, sbyte* text, string field = "")
    {
        lock (recordFields)
        {
            var key = Tuple.Create((IntPtr)record, field);
            IntPtr old;
            if (recordFields.TryGetValue(key, out old)) Marshal.FreeHGlobal(old);
            recordFields[key] = Marshal.StringToHGlobalAnsi(text == null ? "" : new string(text));
        }
    }

    private static readonly Dictionary<Tuple<IntPtr, string>, int> fieldSizes = new Dictionary<Tuple<IntPtr, string>, int>();

    internal static void* RecordField(void* record, string field, int size)
    {
        lock (recordFields)
        {
            var key = Tuple.Create((IntPtr)record, "#" + field);
            IntPtr block;
            if (!recordFields.TryGetValue(key, out block))
            {
                recordFields[key] = block = (IntPtr)NativeHeap.Block(size);
                fieldSizes[key] = size;
            }
            return (void*)block;
        }
    }

    // Copies every field of one record into another (the record's copy constructor and assignment).
    private static void CopyRecord(void* from, void* to)
    {
        lock (recordFields)
            foreach (var key in new List<Tuple<IntPtr, string>>(fieldSizes.Keys))
                if (key.Item1 == (IntPtr)from)
                {
                    byte* source = (byte*)recordFields[key];
                    byte* target = (byte*)RecordField(to, key.Item2.Substring(1), fieldSizes[key]);
                    for (int i = 0; i < fieldSizes[key]; i++) target[i] = source[i];
                }
    }

    // Whether two records hold the same fields; a field only one of them has counts as zeros.
    private static bool SameRecord(void* a, void* b)
    {
        lock (recordFields)
            foreach (var key in new List<Tuple<IntPtr, string>>(fieldSizes.Keys))
                if (key.Item1 == (IntPtr)a || key.Item1 == (IntPtr)b)
                {
                    byte* x = (byte*)RecordField(a, key.Item2.Substring(1), fieldSizes[key]);
                    byte* y = (byte*)RecordField(b, key.Item2.Substring(1), fieldSizes[key]);
                    for (int i = 0; i < fieldSizes[key]; i++)
                        if (x[i] != y[i]) return false;
                }
        return true;
    }

    private static void DropRecord(void* record)
    {
        lock (recordFields)
            foreach (var key in new List<Tuple<IntPtr, string>>(fieldSizes.Keys))
                if (key.Item1 == (IntPtr)record)
                {
                    NativeHeap.Free((void*)recordFields[key]);
                    recordFields.Remove(key);
                    fieldSizes.Remove(key);
                }
    }

    // Ideal order length settings: the two switches are the settings' own fields; the stand-in
    // knows no currency and no job, so the lists are empty and the length list editor shows nothing.
    internal static bool* IdealOrderLength_OptiMultiLength(H_ProfileGroupIdealOrderLength* s) { return (bool*)RecordField(s, "OptiMultiLength", 1); }
    internal static bool* IdealOrderLength_UseList(H_ProfileGroupIdealOrderLength* s) { return (bool*)RecordField(s, "UseList", 1); }
    internal static int IdealOrderLength_CurrencyCount(H_ProfileGroupIdealOrderLength* s) { return 0; }
    internal static sbyte* IdealOrderLength_CurrencyName(H_ProfileGroupIdealOrderLength* s, int i) { return null; }
    internal static sbyte* IdealOrderLength_CurrencySymbol(H_ProfileGroupIdealOrderLength* s, int i) { return null; }
    internal static int IdealOrderLength_CurrencyDecimals(H_ProfileGroupIdealOrderLength* s, int i) { return 0; }
    internal static sbyte* IdealOrderLength_Currency(H_ProfileGroupIdealOrderLength* s) { return RecordText(s, "Currency"); }
    internal static int IdealOrderLength_ArticleCount(H_ProfileGroupIdealOrderLength* s) { return 0; }
    internal static H_LengthPart* IdealOrderLength_ArticleAt(H_ProfileGroupIdealOrderLength* s, int i) { return null; }
    internal static void IdealOrderLength_EditLengthList(H_ProfileGroupIdealOrderLength* s) { }
    internal static void LengthPart_ApplyChanges(H_LengthPart* part) { }

    // A profile combination's id in the database: the stand-in's combinations have none.
    internal static sbyte* UCombination_GetId(H_UCombination* c) { return null; }

    // Addresses: a native address keeps the texts written into it; the stand-in's database holds
    // no address, brand, country or contact type, and its address picker picks none.
    internal static sbyte* H_Address_GetText(H_Address* a, int field) { return RecordText(a, "Text" + field); }
    internal static void H_Address_SetText(H_Address* a, int field, sbyte* text) { SetRecordText(a, text, "Text" + field); }
    internal static sbyte* H_Address_GetBrand(H_Address* a) { return null; }
    internal static bool H_Address_IdExists(sbyte* id) { return false; }
    internal static H_Address* H_Address_Select(H_Address* a) { return null; }
    internal static sbyte* H_Address_GetCountryCode(sbyte* countryChoiceId, short countryIndex) { return null; }
    internal static int H_Address_GetDefaultCountry(H_Address* a) { return 0; }
    internal static int H_Address_TypeCount() { return 0; }
    internal static int H_Address_TypeId(int i) { return 0; }
    internal static sbyte* H_Address_TypeText(int i) { return null; }
    internal static sbyte* HM_LanguageText_TextOf(HM_LanguageText* t, int language, int id) { return null; }

    // The price details' Excel document: a cell's style is fields of its record (visible unless
    // hidden, size 10, black on white until set); the stand-in kernel builds a document with no
    // cell, and its header lists are empty until a header is added.
    internal static bool* ExcelCell_Bold(H_ExcelCell* c) { return (bool*)RecordField(c, "Bold", sizeof(bool)); }
    internal static bool* ExcelCell_Italic(H_ExcelCell* c) { return (bool*)RecordField(c, "Italic", sizeof(bool)); }
    internal static bool* ExcelCell_Visible(H_ExcelCell* c)
    {
        bool fresh = RecordText(c, "VisibleSet") == null;
        bool* visible = (bool*)RecordField(c, "Visible", sizeof(bool));
        if (fresh) { *visible = true; SetRecordText(c, null, "VisibleSet"); }
        return visible;
    }
    internal static int* ExcelCell_Size(H_ExcelCell* c)
    {
        bool fresh = RecordText(c, "SizeSet") == null;
        int* size = (int*)RecordField(c, "Size", sizeof(int));
        if (fresh) { *size = 10; SetRecordText(c, null, "SizeSet"); }
        return size;
    }
    internal static int* ExcelCell_Alignment(H_ExcelCell* c) { return (int*)RecordField(c, "Alignment", sizeof(int)); }
    internal static int* ExcelCell_Decimals(H_ExcelCell* c) { return (int*)RecordField(c, "Decimals", sizeof(int)); }
    internal static sbyte* ExcelCell_GetColor(H_ExcelCell* c, bool fill) { return RecordText(c, fill ? "FillColor" : "Color"); }
    internal static void ExcelCell_SetColor(H_ExcelCell* c, bool fill, sbyte* color) { SetRecordText(c, color, fill ? "FillColor" : "Color"); }
    internal static H_ExcelDocument* ExcelDocument_Build(H_ExcelHeader* header, int layout) { return (H_ExcelDocument*)NativeHeap.Block(sizeof(H_ExcelDocument)); }
    internal static int ExcelDocument_RowCount(H_ExcelDocument* d) { return 0; }
    internal static int ExcelDocument_CellCount(H_ExcelDocument* d, int row) { return 0; }
    internal static H_ExcelCell* ExcelDocument_CellAt(H_ExcelDocument* d, int row, int cell) { return null; }
    internal static void ExcelDocument_Delete(H_ExcelDocument* d) { NativeHeap.Free(d); }
    internal static int ExcelHeader_EntryCount(H_ExcelHeader* h) { return 0; }
    internal static H_ExcelHeaderEntry* ExcelHeader_EntryAt(H_ExcelHeader* h, int i) { return null; }
    internal static void ExcelHeaderEntry_SetStyles(H_ExcelHeaderEntry* e, H_ExcelCellStyle* text, H_ExcelCellStyle* number, H_ExcelCellStyle* sum) { }
    internal static sbyte* ExcelHeaderEntry_GetDescription(H_ExcelHeaderEntry* e) { return null; }
    private static readonly Dictionary<IntPtr, List<IntPtr>> headerLists = new Dictionary<IntPtr, List<IntPtr>>();
    private static List<IntPtr> Headers(H_ExcelHeaderList* l)
    {
        List<IntPtr> headers;
        if (!headerLists.TryGetValue((IntPtr)l, out headers)) headerLists[(IntPtr)l] = headers = new List<IntPtr>();
        return headers;
    }
    internal static int ExcelHeaderList_Count(H_ExcelHeaderList* l) { lock (headerLists) return Headers(l).Count; }
    internal static H_ExcelHeader* ExcelHeaderList_At(H_ExcelHeaderList* l, int i) { lock (headerLists) return (H_ExcelHeader*)Headers(l)[i]; }
    internal static H_ExcelHeader* ExcelHeaderList_Add(H_ExcelHeaderList* l)
    {
        H_ExcelHeader* header = (H_ExcelHeader*)NativeHeap.Block(160);
        lock (headerLists) Headers(l).Add((IntPtr)header);
        return header;
    }

    // Glass Excel export and import: the stand-in kernel holds no glass, so it lists none and adds
    // no data to an export; an imported row's values are taken and the row raises no error.
    internal static int GlassIO_GlassCount() { return 0; }
    internal static sbyte* GlassIO_GlassId(int i) { return null; }
    internal static sbyte* GlassIO_GlassError(int i) { return null; }
    internal static sbyte* GlassIO_GlassDescription(int i) { return null; }
    internal static sbyte* GlassIO_GlassSupplier(int i) { return null; }
    internal static H_ExcelIO* GlassIO_NewExport() { return (H_ExcelIO*)NativeHeap.Block(408); }
    internal static void GlassIO_AddGlass(H_ExcelIO* export, sbyte* glassId, int languageId) { }
    internal static void GlassIO_SetImportValue(sbyte* column, sbyte* value) { }
    internal static sbyte* GlassIO_ImportRow() { return null; }

    // The ideal order length settings: each value is a field of the settings' record, so a clone
    // (hcz) and SetFrom (gzo) copy them, and two settings are equal (0, else -1) when their fields are.
    internal static uint* SettingUInt(H_ProfileGroupIdealOrderLength* s, string name) { return (uint*)RecordField(s, name, sizeof(uint)); }
    internal static double* SettingDouble(H_ProfileGroupIdealOrderLength* s, string name) { return (double*)RecordField(s, name, sizeof(double)); }
    internal static void* hck(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "SearchRangeMin"); }
    internal static void* hcj(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "SearchRangeMax"); }
    internal static void* hci(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "SearchRangeFrom"); }
    internal static void* hch(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "SearchRangeTo"); }
    internal static void* hcg(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "Step"); }
    internal static void* hcf(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "AlternativeLength"); }
    internal static void* hce(H_ProfileGroupIdealOrderLength* s) { return SettingUInt(s, "MinWaste"); }
    internal static double* hcc(H_ProfileGroupIdealOrderLength* s) { return SettingDouble(s, "hcc"); }
    internal static double* hcd(H_ProfileGroupIdealOrderLength* s) { return SettingDouble(s, "hcd"); }
    internal static double* hcl(H_ProfileGroupIdealOrderLength* s) { return SettingDouble(s, "hcl"); }
    internal static double* hcm(H_ProfileGroupIdealOrderLength* s) { return SettingDouble(s, "hcm"); }
    internal static double* hcn(H_ProfileGroupIdealOrderLength* s) { return SettingDouble(s, "hcn"); }
    internal static double* hco(H_ProfileGroupIdealOrderLength* s) { return SettingDouble(s, "hco"); }
    internal static H_ProfileGroupIdealOrderLength* hcz(H_ProfileGroupIdealOrderLength* copy, H_ProfileGroupIdealOrderLength* from) { CopyRecord(from, copy); return copy; }
    internal static void gzo(H_ProfileGroupIdealOrderLength* to, H_ProfileGroupIdealOrderLength* from) { CopyRecord(from, to); }
    internal static void gzn(H_ProfileGroupIdealOrderLength* s) { DropRecord(s); }
    internal static int hcx(H_ProfileGroupIdealOrderLength* a, H_ProfileGroupIdealOrderLength* b) { return a == b || SameRecord(a, b) ? 0 : -1; }

    internal static sbyte* Cost_GetName(H_Cost* cost) { return RecordText(cost); }
    internal static sbyte* ExcelHeader_GetTitle(H_ExcelHeader* header) { return RecordText(header); }
    internal static void ExcelHeader_SetTitle(H_ExcelHeader* header, sbyte* title) { SetRecordText(header, title); }

    internal static sbyte* GetDimensionPrefix(H_CrossSectionDimensionConfig* config) { return RecordText(config); }
    internal static void SetDimensionPrefix(H_CrossSectionDimensionConfig* config, sbyte* prefix) { SetRecordText(config, prefix); }
    internal static sbyte* GetDimensioningFontName(H_DimensioningConfig* config) { return RecordText(config); }
    internal static void SetDimensioningFontName(H_DimensioningConfig* config, sbyte* name) { SetRecordText(config, name); }

    // A choice has one text per value; the stand-in keeps no translations, so each language reads it.
    internal static IntPtr H_Choice8_GetText(H_Choice8* choice, Kernel.dotnet.eLanguageCode language, int index)
    {
        int count = H_Choice8_ValueCount(choice);
        for (int i = 0; i < count; i++)
            if (H_Choice8_ValueIndex(choice, i) == index)
                return H_Choice8_ValueText(choice, i);
        return IntPtr.Zero;
    }
}

internal static unsafe partial class NativeMethods
{
    // The construction picker's client: the stand-in has no master group and loads no construction.
    internal static std.H_GroupElement* cp_HG_ConstructionPickerClient_getMasterGroup(void* client) { return null; }
    internal static std.NativeConstructionContent* cp_HG_ConstructionPickerClient_loadConstruction(void* client, sbyte* id) { return null; }
    internal static sbyte* cp_ConstructionContent_getHelpDescription(std.NativeConstructionContent* c) { return null; }
    internal static void* cp_ConstructionContent_getScene(std.NativeConstructionContent* c) { return null; }

    // The stand-in reads no drawing, so its layers have no name.
    internal static sbyte* HR_Layer_getName(H_Layer* layer) { return null; }
}

// The kernel's database update manager (a C++ class, 184 bytes). The update server is not had
// here: the stand-in finds no patch, forces none and cleans no group.
[StructLayout(LayoutKind.Sequential, Size = 184)]
public unsafe struct HUpdateManager
{
    public void Init(sbyte* versionExe, bool allowTestPatches) { }
    public int GetPatchCount() { return 0; }
    public sbyte* GetPatchName(int index) { return null; }
    public sbyte* GetPatchDescription(int index) { return null; }
    public sbyte* GetPatchDescriptionRTF(int index) { return null; }
    public bool DoCleanUpGroup() { return false; }
    public void ClearUpdates() { }
    public void Dispose() { }
    public static bool getStartDirectlyUpdate() { return false; }
    public static bool forceUpdateApply() { return false; }
    public static void SetDisplayMenu(bool value) { }
}

// The kernel's user preferences: one block for the session. The stand-in grants no special
// licence and no special right (licence checks stay in force), is no client, speaks the first
// language, and takes the mail server from the [SMTP] category of Ccs.ini (HOST, PORT, SENDER,
// ACCOUNT, PASSWORD), so a setting points the e-mail at a server.
[StructLayout(LayoutKind.Sequential, Size = 64)]
public unsafe struct HP_UserConfiguration
{
    private static HP_UserConfiguration* preferences;
    private static H_CADStyleConfiguration* cadStyles;

    internal static HP_UserConfiguration* GetUserPerferences()
    {
        if (preferences == null) preferences = (HP_UserConfiguration*)NativeHeap.Block(sizeof(HP_UserConfiguration));
        return preferences;
    }
    internal static HP_UserConfiguration* GetCurrentUserConfig() { return GetUserPerferences(); }
    internal H_CADStyleConfiguration* getCadStyleConfiguration()
    {
        if (cadStyles == null) cadStyles = (H_CADStyleConfiguration*)NativeHeap.Block(sizeof(H_CADStyleConfiguration));
        return cadStyles;
    }
    internal static void ReleaseObject(PtObject* a0, void* a1) { }
    internal static int GetClientModeType(HP_UserConfiguration* a0) { return 0; }
    internal static int GetIfHasSpecialRights(HP_UserConfiguration* a0) { return 0; }
    internal static bool GetIfBeSpecialLicenses(HP_UserConfiguration* a0) { return false; }
    internal static int GetProgramLanguage(HP_UserConfiguration* a0) { return 0; }
    internal static int GetDataLanguage(HP_UserConfiguration* a0) { return 0; }
    internal static sbyte* GetSmtpHost(HP_UserConfiguration* a0) { return ConfigurationFileStandIn.Get("SMTP", "HOST"); }
    internal static sbyte* GetSmtpSender(HP_UserConfiguration* a0) { return ConfigurationFileStandIn.Get("SMTP", "SENDER"); }
    internal static sbyte* GetSmtpAccount(HP_UserConfiguration* a0) { return ConfigurationFileStandIn.Get("SMTP", "ACCOUNT"); }
    internal static sbyte* GetSmtpPassword(HP_UserConfiguration* a0) { return ConfigurationFileStandIn.Get("SMTP", "PASSWORD"); }
    internal static int GetFabricatorCount(HP_UserConfiguration* a0) { return 0; }
    internal static sbyte* GetFabricator(HP_UserConfiguration* a0, int i) { return null; }
    internal static int GetSmtpPort(HP_UserConfiguration* a0)
    {
        sbyte* port = ConfigurationFileStandIn.Get("SMTP", "PORT");
        int value;
        return port != null && int.TryParse(new string(port), out value) ? value : 0;
    }
}

// The job's and job item's cloud ids (QR code), the job's code and the item's number that the QR code
// files window tags its uploads with: texts of the records, empty until written.
internal unsafe partial class Module1
{
    internal static sbyte* H_Job_GetQRCodeID(H_Job* job) { return RecordText(job, "QRCodeID"); }
    internal static sbyte* H_Job_GetCode(H_Job* job) { return RecordText(job, "Code"); }
    internal static sbyte* H_JobItem_GetItemNumber(H_JobItem* item) { return RecordText(item, "ItemNumber"); }
    internal static void H_JobItem_SetQRCodeID(H_JobItem* item, sbyte* id) { SetRecordText(item, id, "QRCodeID"); }
}

// The licence's cloud access: the stand-in refuses, as for every licence question: no shared access
// signature (no cloud storage), customer 0, no serial key.
internal static unsafe partial class NativeLicenseManager
{
    internal static sbyte* AzureSASToken(HLicenseManager.Manager* m) { return null; }
    internal static int CustomerID(HLicenseManager.Manager* m) { return 0; }
    internal static sbyte* SerialKey(HLicenseManager.License* l) { return null; }
}

// The machine output formats of the kernel: a LORRETOR machine writes its standard, aluminium or
// script file; a saw its standard or Telrivia file.
public enum ENG_LORRETORFormat { ENG_LORRETORFormat_STANDARD, ENG_LORRETORFormat_ALU, ENG_LORRETORFormat_SCRIPT }
public enum ENG_SAWFormat { ENG_SAWFormat_STANDARD, ENG_SAWFormat_TELRIVIA }

// The kernel's machine configuration (the machine ranking of the optimisation data): its machines in
// rank order, each with its settings record, and the length articles (none in the stand-in). A
// machine is created empty of its type, or as a copy of another's settings; the DXF export is a
// licensed module, which the stand-in, refusing every licence, does not grant.
internal unsafe partial class Module1
{
    private static readonly List<IntPtr> configurationMachines = new List<IntPtr>();

    internal static H_OptimizationData* H_OptimizationData_Create() { return (H_OptimizationData*)NativeHeap.Block(sizeof(H_OptimizationData)); }
    internal static ArticleCollection* MachineConfiguration_GetArticles(H_OptimizationData* a0) { return (ArticleCollection*)RecordField(a0, "Articles", sizeof(ArticleCollection)); }
    internal static int MachineConfiguration_GetMachineCount(H_OptimizationData* a0) { lock (configurationMachines) return configurationMachines.Count; }
    internal static H_MachineRankingElement* MachineConfiguration_GetMachine(H_OptimizationData* a0, int index) { lock (configurationMachines) return (H_MachineRankingElement*)configurationMachines[index]; }
    internal static H_Machine* H_MachineRankingElement_GetMachine(H_MachineRankingElement* a0) { return (H_Machine*)a0; }
    internal static bool H_MachineRankingElement_IsInUse(H_MachineRankingElement* a0) { return true; }
    internal static int H_MachineRankingElement_GetRanking(H_MachineRankingElement* a0) { lock (configurationMachines) return configurationMachines.IndexOf((IntPtr)a0) + 1; }
    internal static bool H_MachineRankingElement_IsDefault(H_MachineRankingElement* a0) { return false; }
    internal static void MachineConfiguration_AddMachine(H_OptimizationData* a0, H_Machine* machine) { lock (configurationMachines) if (!configurationMachines.Contains((IntPtr)machine)) configurationMachines.Add((IntPtr)machine); }
    internal static void MachineConfiguration_RemoveMachine(H_OptimizationData* a0, H_Machine* machine) { lock (configurationMachines) configurationMachines.Remove((IntPtr)machine); }
    internal static void MachineConfiguration_Save(H_OptimizationData* a0) { }
    internal static bool MachineConfiguration_HasDxfModule(H_OptimizationData* a0) { return false; }
    // The output styles of the job number and of the job item on the machines' files, kept with the data.
    internal static int* iig(H_OptimizationData* a0) { return (int*)RecordField(a0, "JobNumberStyle", sizeof(int)); }
    internal static int* iih(H_OptimizationData* a0) { return (int*)RecordField(a0, "JobItemStyle", sizeof(int)); }
    internal static bool H_Machine_ImportFromPermanentData(H_Machine* a0) { return a0 != null; }

    internal static H_Machine* H_Machine_Create(int machineType)
    {
        H_Machine* machine = (H_Machine*)NativeHeap.Block(sizeof(H_Machine));
        H_Machine_getData(machine)->machineType = machineType;
        return machine;
    }

    internal static H_Machine* H_Machine_Copy(H_Machine* source)
    {
        H_Machine* machine = (H_Machine*)NativeHeap.Block(sizeof(H_Machine));
        *H_Machine_getData(machine) = *H_Machine_getData(source);
        return machine;
    }
}
