// Stands in for the kernel's permanent-data store (its database of records): the records that the
// program creates and saves, by kind and code, for the session. A record is the native block that
// its object writes into (what is set on the block stays with it), with the code and description it
// was saved under; a group record holds the codes and kinds it links. The kernel's lists, pickers
// and material lists read the records from here; deleting a record deletes it. The store starts
// empty: nothing is canned.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;

internal static unsafe class PermanentDataStore
{
    internal sealed class Record
    {
        public CCS_pt_type Type;
        public string Code;
        public string Description;
        public IntPtr Block;
    }

    private static readonly List<Record> records = new List<Record>();

    internal static Record Find(CCS_pt_type type, string code)
    {
        lock (records) return records.FirstOrDefault(r => r.Type == type && r.Code == code);
    }

    // The records of a kind in the order they were first saved; a parent record other than 0
    // holds none here (the stand-in's records have no parent).
    internal static List<Record> OfType(CCS_pt_type type, long parent = 0)
    {
        lock (records) return parent != 0 ? new List<Record>() : records.Where(r => r.Type == type).ToList();
    }

    internal static Record Save(CCS_pt_type type, string code, string description, void* block)
    {
        lock (records)
        {
            Record record = Find(type, code);
            if (record == null)
            {
                if (block == null) return null;
                records.Add(record = new Record { Type = type, Code = code });
            }
            if (block != null) record.Block = (IntPtr)block;
            record.Description = description ?? "";
            return record;
        }
    }

    // The libraries (fabricators) that the stored codes name, each once in the order first saved:
    // the part of a code before its '/' (the system's "ZENVORIA" and the user's "K" of the
    // manager's main groups, a record coded "K/..."); of the records of one kind, or of all, which
    // always hold the system's own library, the root of every kind's main group (Velranex.cs).
    internal static List<string> Libraries(CCS_pt_type? type = null)
    {
        List<string> libraries;
        lock (records)
            libraries = records.Where(r => (type == null || r.Type == type) && r.Code.IndexOf('/') > 0).Select(r => r.Code.Substring(0, r.Code.IndexOf('/'))).Distinct().ToList();
        if (type == null && !libraries.Contains("ZENVORIA"))
            libraries.Add("ZENVORIA");
        return libraries;
    }

    internal static bool Delete(CCS_pt_type type, string code)
    {
        lock (records) return records.RemoveAll(r => r.Type == type && r.Code == code) > 0;
    }
}

internal unsafe partial class Module1
{
    /// <summary>Saves the record of that kind and code, its block and description; without a block given, a record kept already keeps its block (and none is made).</summary>
    internal static void SavePermanentData(CCS_pt_type type, string code, string description, PermanentData* record)
    {
        if (!string.IsNullOrEmpty(code)) PermanentDataStore.Save(type, code, description, record);
    }

    internal static bool DeletePermanentData(CCS_pt_type type, string code) { return PermanentDataStore.Delete(type, code); }

    /// <summary>A new record of the kind under the target code, a copy of the source record: its block, what is kept beside the block (a static construction's values copies of its own) and its description.</summary>
    internal static PermanentData* CopyPermanentData(CCS_pt_type type, string source, string target)
    {
        PermanentDataStore.Record from = PermanentDataStore.Find(type, source);
        if (from == null) return null;
        var copy = (PermanentData*)NativeHeap.Block(sizeof(PermanentData));
        Buffer.MemoryCopy((void*)from.Block, copy, sizeof(PermanentData), sizeof(PermanentData));
        NativeRecordValues.CopyAll((void*)from.Block, copy, type == CCS_pt_type.STCO ? StaticConstruction_CopyValue : (Func<string, object, object>)null);
        PermanentDataStore.Save(type, target, from.Description, copy);
        return copy;
    }

    // The stored record of the code and kind, opened (the stand-in takes no lock); null when the
    // store holds none.
    internal static PermanentData* ptObject_OpenWithLock(string code, CCS_pt_type type, int mode, PtLockSpec* lockSpec)
    {
        PermanentDataStore.Record record = PermanentDataStore.Find(type, code);
        return record == null ? null : (PermanentData*)record.Block;
    }

    internal static void RenamePermanentData(string source, string target, CCS_pt_type type)
    {
        PermanentDataStore.Record record = PermanentDataStore.Find(type, source);
        if (record != null && PermanentDataStore.Find(type, target) == null) record.Code = target;
    }

    internal static bool PermanentDataCodeExists(CCS_pt_type type, string code) { return PermanentDataStore.Find(type, code) != null; }

    // The records of a kind (under a parent record, 0 for all), by position: code and description.
    internal static int GetPermanentDataCount(CCS_pt_type type, long parent) { return PermanentDataStore.OfType(type, parent).Count; }
    internal static string GetPermanentDataCode(CCS_pt_type type, long parent, int index) { return PermanentDataStore.OfType(type, parent)[index].Code; }
    internal static string GetPermanentDataDescription(CCS_pt_type type, long parent, int index) { return PermanentDataStore.OfType(type, parent)[index].Description; }
    internal static string GetPermanentDataDescriptionByCode(CCS_pt_type type, string code) { return PermanentDataStore.Find(type, code)?.Description; }

    // The fabricators are the libraries of the stored records (by position; the first is
    // fabricator 0); the partner prefixes are the libraries too, a kind's those of its records.
    internal static int GetFabricatorCount() { return PermanentDataStore.Libraries().Count; }
    internal static sbyte* GetFabricatorPrefix(int index) { return (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(PermanentDataStore.Libraries()[index]); }
    internal static int GetPartnerPrefixCount() { return PermanentDataStore.Libraries().Count; }
    internal static string GetPartnerPrefix(int index) { return PermanentDataStore.Libraries()[index]; }
    internal static void PopulateWithFabricatorPrefixForPermanentData(HN_SelectItemList list, bool onlyCustomerData) { AddLibraries(list, PermanentDataStore.Libraries()); }
    internal static void PopulateWithPartnerPrefixForPermanentData(HN_SelectItemList list, CCS_pt_type type) { AddLibraries(list, PermanentDataStore.Libraries(type)); }
    private static void AddLibraries(HN_SelectItemList list, List<string> libraries)
    {
        for (int i = 0; i < libraries.Count; i++) list.Add(new HN_SelectItem(i, libraries[i]));
    }

    // The kernel's index of the records of a kind, with their ids and texts.
    internal static int DbIndex_Count(CCS_pt_type type) { return GetPermanentDataCount(type, 0); }
    internal static string DbIndex_GetId(CCS_pt_type type, int index) { return GetPermanentDataCode(type, 0, index); }
    internal static string DbIndex_GetText(CCS_pt_type type, int index) { return GetPermanentDataDescription(type, 0, index); }

    // A material record's values (HN_Material's native side), by index: density, Young's modulus,
    // resistance, thermal expansion, Poisson's ratio, its groups (glass, panel, glass gap, panel
    // gap, piece article, length article), field index and kind; and its texts (the Gabi code, the
    // material it is mapped to, its drawing).
    internal static double Material_GetValue(HP_Material* material, int index) { return NativeRecordValues.Get<double>(material, "value" + index); }
    internal static void Material_SetValue(HP_Material* material, int index, double value) { NativeRecordValues.Set(material, "value" + index, value); }
    internal static string Material_GetText(HP_Material* material, int index) { return NativeRecordValues.Get<string>(material, "text" + index) ?? ""; }
    internal static void Material_SetText(HP_Material* material, int index, string value) { NativeRecordValues.Set(material, "text" + index, value); }

    // A dynamic selection record's filters (the XML of its choices; empty until written).
    internal static string DynamicSelection_GetFilters(HP_DynamicSelection* selection) { return NativeRecordValues.Get<string>(selection, "filters") ?? ""; }
    internal static void DynamicSelection_SetFilters(HP_DynamicSelection* selection, string filters) { NativeRecordValues.Set(selection, "filters", filters); }
}

// The kind of material that a glass table's layer takes (Dlg_WU_GlassPanelTable asks for 2 glass,
// 3 panel, 4 glass gap and 5 panel gap): each is one of a material's groups.
public enum PARENT_MATERIAL_TYPE { E_MATERIAL_GLASS = 2, E_MATERIAL_DISPLAY = 3, E_MATERIAL_GLASS_GAP = 4, E_MATERIAL_DISPLAY_GAP = 5 }

internal static unsafe partial class NativeApi
{
    private static readonly Dictionary<IntPtr, List<IntPtr>> materialLists = new Dictionary<IntPtr, List<IntPtr>>();

    /// <summary>The stored materials of one kind (those in the group of that kind), each as an item with its name (the material's description, else its code) and its id (the code).</summary>
    internal static H_MaterialList* GetMaterialList(void* context, PARENT_MATERIAL_TYPE type)
    {
        var items = new List<IntPtr>();
        foreach (PermanentDataStore.Record record in PermanentDataStore.OfType(CCS_pt_type.mph_material))
        {
            if (Module1.Material_GetValue((HP_Material*)record.Block, 5 + MaterialGroup(type)) == 0) continue;
            var item = (H_MaterialItem*)NativeHeap.Block(sizeof(H_MaterialItem));
            WriteText((sbyte*)item, string.IsNullOrEmpty(record.Description) ? record.Code : record.Description);
            WriteText((sbyte*)item + 32, record.Code);
            items.Add((IntPtr)item);
        }
        var list = (H_MaterialList*)NativeHeap.Block(sizeof(H_MaterialList));
        lock (materialLists) materialLists[(IntPtr)list] = items;
        return list;
    }

    internal static uint GetMaterialCount(H_MaterialList* list) { lock (materialLists) return materialLists.TryGetValue((IntPtr)list, out var items) ? (uint)items.Count : 0; }
    internal static H_MaterialItem* GetMaterialItem(H_MaterialList* list, uint index) { lock (materialLists) return (H_MaterialItem*)materialLists[(IntPtr)list][(int)index]; }

    // The material group of a layer kind, in the order of the material's groups (glass, panel,
    // glass gap, panel gap).
    private static int MaterialGroup(PARENT_MATERIAL_TYPE type)
    {
        switch (type)
        {
            case PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY: return 1;
            case PARENT_MATERIAL_TYPE.E_MATERIAL_GLASS_GAP: return 2;
            case PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY_GAP: return 3;
            default: return 0;
        }
    }

    // A text of at most 31 characters, zero-ended, in a 32-byte field.
    private static void WriteText(sbyte* field, string text)
    {
        int i = 0;
        for (; text != null && i < text.Length && i < 31; i++) field[i] = (sbyte)text[i];
        field[i] = 0;
    }
}

// The kernel's language item list (a text in several languages, such as a hatch's description): the
// text of each language, kept beside the list; a copy takes the texts of the list copied.
internal unsafe partial class Module1
{
    private static Dictionary<int, string> LanguageTexts(H_LanguageItemList* list)
    {
        var texts = NativeRecordValues.Get<Dictionary<int, string>>(list, "texts");
        if (texts == null && list != null) NativeRecordValues.Set(list, "texts", texts = new Dictionary<int, string>());
        return texts;
    }

    // A glass table record's description (as a hatch's: Part_014).
    internal static H_LanguageItemList* HP_GlassTable_GetDescription(HP_GlassTable* glassTable) => (H_LanguageItemList*)RecordField(glassTable, "Description", sizeof(H_LanguageItemList));

    internal static string H_LanguageItemList_GetText(H_LanguageItemList* list, int language) { return LanguageTexts(list) != null && LanguageTexts(list).TryGetValue(language, out string text) ? text : null; }
    internal static void H_LanguageItemList_SetText(H_LanguageItemList* list, int language, string text) { if (list != null) LanguageTexts(list)[language] = text; }
    internal static void H_LanguageItemList_Copy(H_LanguageItemList* target, H_LanguageItemList* source)
    {
        if (target != null && source != null) NativeRecordValues.Set(target, "texts", new Dictionary<int, string>(LanguageTexts(source)));
    }
}

// The kernel's pickers of stored data: the parameters keep the kind they list, whether a new one
// may be made there and dual colours shown, and the code chosen; the picker is the program's own
// window (the surface finishes' for surface finishes) over the store's records of the kind. The
// pickers of an id, a kind, an address and a palette go through it.
internal unsafe partial class Module1
{
    internal static H_WinFormPickerParameters* H_WinFormPickerParameters_Create(int type)
    {
        var parameters = (H_WinFormPickerParameters*)NativeHeap.Block(sizeof(H_WinFormPickerParameters));
        NativeRecordValues.Set(parameters, "type", (CCS_pt_type)type);
        return parameters;
    }

    internal static CCS_pt_type H_WinFormPickerParameters_GetType(H_WinFormPickerParameters* parameters) { return NativeRecordValues.Get<CCS_pt_type>(parameters, "type"); }
    internal static bool H_WinFormPickerParameters_GetAllowCreation(H_WinFormPickerParameters* parameters) { return NativeRecordValues.Get<bool>(parameters, "allowCreation"); }
    internal static void H_WinFormPickerParameters_SetAllowCreation(H_WinFormPickerParameters* parameters, bool allow) { NativeRecordValues.Set(parameters, "allowCreation", allow); }
    internal static bool H_WinFormPickerParameters_GetShowDualColor(H_WinFormPickerParameters* parameters) { return NativeRecordValues.Get<bool>(parameters, "showDualColor"); }
    internal static void H_WinFormPickerParameters_SetShowDualColor(H_WinFormPickerParameters* parameters, bool show) { NativeRecordValues.Set(parameters, "showDualColor", show); }
    internal static void H_WinFormPickerParameters_SetSelectedCode(H_WinFormPickerParameters* parameters, string code) { NativeRecordValues.Set(parameters, "code", code); }

    internal static sbyte* H_WinFormPickerParameters_GetSelectedCode(H_WinFormPickerParameters* parameters)
    {
        string code = NativeRecordValues.Get<string>(parameters, "code");
        return code == null ? null : (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(code);
    }

    /// <summary>Shows the picker of the parameters' kind; true when a record was chosen (its code then kept on the parameters).</summary>
    internal static bool H_WinFormPickerParameters_Picker(H_WinFormPickerParameters* parameters)
    {
        using (System.Windows.Forms.Form picker = H_WinFormPickerParameters_GetType(parameters) == CCS_pt_type.SurfaceFinish
            ? (System.Windows.Forms.Form)new Ccs.Dlg_WF_PickerSelectionSurfaceFinish(parameters) : new Ccs.Dlg_WF_PickerSelection(parameters))
            return picker.ShowDialog() == System.Windows.Forms.DialogResult.OK && NativeRecordValues.Get<string>(parameters, "code") != null;
    }

    // The code chosen in the picker of the kind; null when none was.
    private static string Pick(CCS_pt_type type)
    {
        H_WinFormPickerParameters* parameters = H_WinFormPickerParameters_Create((int)type);
        return H_WinFormPickerParameters_Picker(parameters) ? NativeRecordValues.Get<string>(parameters, "code") : null;
    }

    internal static string OpenPermanentDataPicker(CCS_pt_type type) { return Pick(type); }
    internal static string PickAddress(HN_Manager manager, string prefix, string code) { return Pick(CCS_pt_type.PT_ADRESS); }
    internal static string PickPalette(HN_Manager manager, string code) { return Pick(CCS_pt_type.pt_Palette); }

    // A database id keeps its text (the parts joined by '/'); its picker sets it to the code chosen.
    internal static void DbId_SetText(DbId* id, sbyte* text) { NativeRecordValues.Set(id, "text", text == null ? "" : new string(text)); }
    internal static IntPtr DbId_AsText(DbId* id, sbyte* separator)
    {
        string text = NativeRecordValues.Get<string>(id, "text") ?? "";
        return System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(separator == null ? text : text.Replace("/", new string(separator)));
    }

    internal static bool DbId_OpenPicker(DbId* id, CCS_pt_type type, DbId* group, sbyte** reason)
    {
        string code = Pick(type);
        if (code != null) NativeRecordValues.Set(id, "text", code);
        return code != null;
    }
}
