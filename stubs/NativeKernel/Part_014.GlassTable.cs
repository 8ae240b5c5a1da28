// Stand-in for the native kernel's glass-table records that 014_HDialogsDataModels' models read and
// write: the solar factor / Uw and thermal records with their values as plain fields, the choice-code
// texts, the application context's U-value settings and material lists, the panel build-up (compounds
// of layers, as written), the price column list of the palette prices, the choice lists, and the copied
// drawing data's containers of the clipboard. The kernel itself is not rebuilt: the lists start empty
// and the settings at their zero values.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>A native choice-list code: a short text.</summary>
public unsafe struct H_ChoiceCode
{
    public fixed sbyte Text[32];

    public sbyte* GetText()
    {
        fixed (sbyte* text = Text)
            return text;
    }
}

/// <summary>The kernel's solar factor / Uw record of a glazing.</summary>
public unsafe struct H_SolarFactorUw
{
    private H_ChoiceCode _psiTableChoiceCode;
    private H_ChoiceCode _ugTableChoiceCode;
    private int _psiSelIndex, _ugSelIndex, _alphaSelIndex;
    private double _psi, _ug, _tI, _g, _alpha;
    private fixed_glazing_article _fixedGlazingType;

    public H_SolarFactorUw(H_SolarFactorUw* source, fixed_glazing_article fixedGlazingType)
    {
        this = *source;
        _fixedGlazingType = fixedGlazingType;
    }

    public void Update(H_SolarFactorUw* source) => this = *source;
    public H_ChoiceCode* GetPsiTableChoiceCode() { fixed (H_ChoiceCode* c = &_psiTableChoiceCode) return c; }
    public H_ChoiceCode* GetUgTableChoiceCode() { fixed (H_ChoiceCode* c = &_ugTableChoiceCode) return c; }
    public int GetPsiSelIndex() => _psiSelIndex;
    public int GetUgSelIndex() => _ugSelIndex;
    public int GetAlphaSelIndex() => _alphaSelIndex;
    public void SetPsiSelIndex(int value) => _psiSelIndex = value;
    public void SetUgSelIndex(int value) => _ugSelIndex = value;
    public void SetAlphaSelIndex(int value) => _alphaSelIndex = value;
    public double GetPsi() => _psi;
    public double GetUg() => _ug;
    public double GetTI() => _tI;
    public double GetG() => _g;
    public double GetAlpha() => _alpha;
    public void SetPsi(double value) => _psi = value;
    public void SetUg(double value) => _ug = value;
    public void SetTI(double value) => _tI = value;
    public void SetG(double value) => _g = value;
    public void SetAlpha(double value) => _alpha = value;
    public fixed_glazing_article GetFixedGlazingType() => _fixedGlazingType;
    public void SetFixedGlazingType(fixed_glazing_article value) => _fixedGlazingType = value;
}

/// <summary>The application's U-value settings record.</summary>
public unsafe struct H_UValueConfig
{
    private H_ChoiceCode _alphaChoiceCode;

    public H_ChoiceCode* GetAlphaChoiceCode() { fixed (H_ChoiceCode* c = &_alphaChoiceCode) return c; }
}

/// <summary>The kernel's solar factor module: its one U-value settings record.</summary>
internal static unsafe class SolarFactorUw
{
    private static readonly H_UValueConfig* config = (H_UValueConfig*)NativeHeap.Block(sizeof(H_UValueConfig));

    internal static H_UValueConfig* UValueConfig() => config;
}

/// <summary>The kernel's thermal record of a glass or panel.</summary>
public unsafe struct H_ThermalData
{
    public int GlazingLayersAmount;
    public bool PanelHasFrame;
    public int PsiChoiceIndex;
    public fixed sbyte PsiSpacerName[64];
    public double GeneralPsi, FassadePsi, CustomPsi;
    public bool UseCustomPsi, UserDefinedPsi;
    public double Ug, TL, G, Alpha;
    public fixed_glazing_article FixedGlazingType;
    public int UgSelIndex;
    public H_ChoiceCode UgTableChoiceCode;
    public bool SimpleSolarFactor;
    public double Ugh, Sg1, Sg2C, Sg2E;
}

internal static unsafe partial class Module1
{
    /// <summary>Copies a thermal record.</summary>
    internal static void acju(H_ThermalData* target, H_ThermalData* source) => *target = *source;

    /// <summary>Sets a thermal record's glazing type.</summary>
    internal static void acis(H_ThermalData* thermalData, fixed_glazing_article type) => thermalData->FixedGlazingType = type;
}

internal static unsafe partial class NativeApi
{
    private static readonly void* applicationContext = NativeHeap.Block(64);

    internal static void* GetApplicationContext() => applicationContext;
    internal static int GetSpecialRightsFlag(void* context) => ((int*)context)[0];
    internal static void* GetUValueConfig(void* context) => (byte*)context + 8;
    internal static int GetUMethodCode(void* config) => *(int*)config;
    // Whether the user may type U values, and the most that a glass's and a panel's may be: the
    // [U_VALUE] category of Ccs.ini (USER_U_VALUE, MAX_U_GLASS, MAX_U_PANEL); without it, no user U
    // values and no room above 0.
    internal static bool GetUserUValueEnabled(void* config) => UValueSetting("USER_U_VALUE") != 0;
    internal static double GetMaxUGlass(void* config) => UValueSetting("MAX_U_GLASS");
    internal static double GetMaxUPanel(void* config) => UValueSetting("MAX_U_PANEL");
    private static double UValueSetting(string key)
    {
        sbyte* value = ConfigurationFileStandIn.Get("U_VALUE", key);
        return value != null && double.TryParse(new string(value), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double number) ? number : 0;
    }
    internal static E_UMethod ToUMethod(int code) => (E_UMethod)code;

    // The material lists of a kind: the stored materials (Part_007h).

    /// <summary>A material's name and id sit as texts at the start of its record.</summary>
    internal static sbyte* GetMaterialName(H_MaterialItem* material) => (sbyte*)material;
    internal static sbyte* GetMaterialIdText(H_MaterialItem* material) => (sbyte*)material + 32;

    /// <summary>
    /// A glass table's build-up, kept with the table as the program writes it: its compounds, each a list
    /// of layers (a material item with its thickness). A layer read is the reader's copy (its material
    /// model frees it).
    /// </summary>
    internal static H_PanelCompounds* GetPanelCompounds(HM_GlassTable* glassTable) => (H_PanelCompounds*)glassTable;
    private static List<IntPtr> Parts(void* owner)
    {
        var parts = NativeRecordValues.Get<List<IntPtr>>(owner, "buildUp");
        if (parts == null) NativeRecordValues.Set(owner, "buildUp", parts = new List<IntPtr>());
        return parts;
    }
    internal static uint GetCompoundCount(H_PanelCompounds* compounds) => (uint)Parts(compounds).Count;
    internal static void* GetCompound(H_PanelCompounds* compounds, uint index) => (void*)Parts(compounds)[(int)index];
    internal static uint GetCompoundComponentCount(void* compound) => (uint)Parts(compound).Count;
    internal static H_MaterialItem* GetCompoundComponent(void* compound, uint index)
    {
        var layer = (H_MaterialItem*)Parts(compound)[(int)index];
        var copy = (H_MaterialItem*)NativeHeap.Block(sizeof(H_MaterialItem));
        NativeMethods.CopyMaterialItem(copy, layer);
        NativeRecordValues.Set(copy, "thickness", GetComponentThickness(layer));
        return copy;
    }
    internal static double GetComponentThickness(H_MaterialItem* component) => NativeRecordValues.Get<double>(component, "thickness");
    internal static void ClearCompounds(H_PanelCompounds* compounds) => Parts(compounds).Clear();
    internal static void* AddCompound(H_PanelCompounds* compounds)
    {
        void* compound = NativeHeap.Block(8);
        Parts(compounds).Add((IntPtr)compound);
        return compound;
    }
    /// <summary>A new layer of the compound, of that thickness; the caller writes its material into it.</summary>
    internal static H_MaterialItem* AddCompoundComponent(void* compound, double thickness)
    {
        var component = (H_MaterialItem*)NativeHeap.Block(sizeof(H_MaterialItem));
        NativeRecordValues.Set(component, "thickness", thickness);
        Parts(compound).Add((IntPtr)component);
        return component;
    }
    internal static byte GetFixedGlazingArticle(HM_GlassTable* glassTable) => ((byte*)glassTable)[0];

    /// <summary>A glass table's thermal record, kept with the table (a new one where there is no table).</summary>
    /// <summary>A glass table's palette price list (a metal sheet's prices per palette), kept with the table.</summary>
    internal static H_PriceColumnList* GetPalettePrices(HM_GlassTable* glassTable) => (H_PriceColumnList*)Module1.RecordField(glassTable, "PalettePrices", 8);

    internal static H_ThermalData* GetThermalData(HM_GlassTable* glassTable) => (H_ThermalData*)(glassTable == null ? NativeHeap.Block(sizeof(H_ThermalData)) : Module1.RecordField(glassTable, "ThermalData", sizeof(H_ThermalData)));
}

/// <summary>
/// The kernel's price records and price column lists of the model-manage dialogs. A price column list
/// is a table: package-unit column ids, rows of palettes, a price for each row and column; the tables
/// are held here by the list's address.
/// </summary>
internal static unsafe class HModelManageDialogNative
{
    internal static class swig
    {
        private sealed class PriceTable
        {
            public readonly List<uint> Columns = new List<uint>();
            public readonly List<string> Palettes = new List<string>();
            public readonly Dictionary<(uint, uint), double> Prices = new Dictionary<(uint, uint), double>();
        }

        private static readonly Dictionary<IntPtr, PriceTable> tables = new Dictionary<IntPtr, PriceTable>();

        private static PriceTable Table(H_PriceColumnList* list)
        {
            if (!tables.TryGetValue((IntPtr)list, out PriceTable table))
                tables[(IntPtr)list] = table = new PriceTable();
            return table;
        }

        internal static void* @new(int size) => NativeHeap.Block(size);
        internal static void delete(void* p, int size) => NativeHeap.Free(p);

        /// <summary>Copies a price record.</summary>
        internal static void akjj(H_Price* target, H_Price* source)
        {
            if (target != null && source != null)
                Buffer.MemoryCopy(source, target, 168, 168);
        }

        internal static int NoError() => 0;

        /// <summary>Adds a package-unit column (once per id).</summary>
        internal static void alkp(H_PriceColumnList* list, uint columnId, int error)
        {
            if (!Table(list).Columns.Contains(columnId))
                Table(list).Columns.Add(columnId);
        }

        internal static uint alkr(H_PriceColumnList* list) => (uint)Table(list).Columns.Count;
        internal static uint alkq(H_PriceColumnList* list, uint column) => Table(list).Columns[(int)column];
        internal static uint alkw(H_PriceColumnList* list) => (uint)Table(list).Palettes.Count;
        internal static string alkv(H_PriceColumnList* list, uint column, uint row) => Table(list).Palettes[(int)row];

        internal static double GetPrice(H_PriceColumnList* list, uint column, uint row)
            => Table(list).Prices.TryGetValue((column, row), out double price) ? price : 0.0;

        internal static void SetPrice(H_PriceColumnList* list, uint column, uint row, double price) => Table(list).Prices[(column, row)] = price;

        internal static void AddRow(H_PriceColumnList* list, string paletteId)
        {
            if (!Table(list).Palettes.Contains(paletteId))
                Table(list).Palettes.Add(paletteId);
        }

        internal static uint FindRow(H_PriceColumnList* list, string paletteId) => (uint)Table(list).Palettes.IndexOf(paletteId);

        /// <summary>The copied drawing data's containers: emptied, then destroyed before their block is freed; the
        /// stand-in's containers hold no elements of their own.</summary>
        internal static void aigx(NativeRecord75* objects) { }
        internal static void aije(NativeRecord75* objects) { }
        internal static void aigv(NativeRecord84* objects) { }
        internal static void aijb(NativeRecord84* objects) { }
        internal static void aigt(NativeRecord79* objects) { }
        internal static void aiiy(NativeRecord79* objects) { }
        internal static void aigr(NativeRecord83* objects) { }
        internal static void aiiv(NativeRecord83* objects) { }
        internal static void aigp(NativeRecord74* objects) { }
        internal static void aiis(NativeRecord74* objects) { }
        internal static void aign(NativeRecord76* objects) { }
        internal static void aiip(NativeRecord76* objects) { }
        internal static void aigl(NativeRecord78* objects) { }
        internal static void aiim(NativeRecord78* objects) { }
        internal static void aigj(NativeRecord81* objects) { }
        internal static void aiij(NativeRecord81* objects) { }
        internal static void aigh(NativeRecord82* objects) { }
        internal static void aiig(NativeRecord82* objects) { }
        internal static void aigf(NativeRecord80* objects) { }
        internal static void aiid(NativeRecord80* objects) { }

        /// <summary>The palettes of the current user; the stand-in kernel's database holds none.</summary>
        internal static uint PaletteCount() => 0;
        internal static string PaletteId(uint index) => null;
        internal static string PaletteName(uint index) => null;
    }
}

/// <summary>The kernel's price record constructor.</summary>
internal static unsafe class MNH_Price
{
    internal static H_Price* akjk(H_Price* price) => price;
}

internal static unsafe partial class NativeApi
{
    /// <summary>The kernel's choice lists: entries of value and description by list code, kept here.</summary>
    private static readonly Dictionary<string, List<KeyValuePair<string, string>>> choiceLists = new Dictionary<string, List<KeyValuePair<string, string>>>();

    private static List<KeyValuePair<string, string>> ChoiceList(string choiceCode)
        => choiceCode != null && choiceLists.TryGetValue(choiceCode, out var list) ? list : new List<KeyValuePair<string, string>>();

    internal static int GetChoiceCount(string choiceCode) => ChoiceList(choiceCode).Count;
    internal static string GetChoiceValue(string choiceCode, int index) => ChoiceList(choiceCode)[index].Key;
    internal static string GetChoiceDescription(string choiceCode, int index) => ChoiceList(choiceCode)[index].Value;

    /// <summary>Replaces a choice list's entries (value, description).</summary>
    internal static void SetChoiceList(string choiceCode, List<KeyValuePair<string, string>> entries) => choiceLists[choiceCode] = entries;
}

internal static unsafe partial class NativeMethods
{
    /// <summary>A material item's name and id copied into another.</summary>
    internal static void CopyMaterialItem(H_MaterialItem* target, H_MaterialItem* source)
    {
        if (target != null && source != null) Buffer.MemoryCopy(source, target, sizeof(H_MaterialItem), sizeof(H_MaterialItem));
    }
}
