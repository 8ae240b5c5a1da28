// Stands in for the native enums of the C++ kernel that the parts list of 007_Ccs (and 019's part
// wrappers) read: the kind of a part, in the order of Kernel.dotnet.PartList.part_type, which the
// wrappers cast it to.
#pragma warning disable

public enum piece_type { LENGTH, PANE, PIECE, FRAME, INFILL }

internal static unsafe partial class NativeMethods
{
    // The text of a native infill id (the parts list compares infills by it); the opaque id
    // carries none here.
    internal static string hom_infill_id_string(H_InfillId* a0) { return default; }
}

// The state of a job item's LORRETOR calculation that Dlg_WU_Item sends to the main window.
public enum ePSLorretorStatus { }

// The native EPD transport record that HN_EPDTransport edits.
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct HP_EPDTransport { }

// The kind of a solar protection (Dlg_WU_SolarProtection's type choice, in the kernel's order).
public enum E_SolarProtectionType { }

// The kernel's current construction (the item the kernel works on) and its stack of saved
// current items, which Dlg_WU_Item pushes and pops around a settings dialog; and the items of a
// job's specific articles. The ids of the opaque native records can't be read here, so a search
// for an article id finds nothing.
internal static unsafe class CCSItem
{
    internal static H_Construction* Current;
    internal static void Set(H_Construction* construction) { Current = construction; }
}

internal static unsafe class CCS
{
    private static readonly System.Collections.Generic.Stack<System.IntPtr> items = new System.Collections.Generic.Stack<System.IntPtr>();
    private static readonly System.Collections.Generic.Dictionary<System.IntPtr, System.Collections.Generic.List<System.IntPtr>> specificArticles =
        new System.Collections.Generic.Dictionary<System.IntPtr, System.Collections.Generic.List<System.IntPtr>>();

    internal static System.Collections.Generic.Stack<System.IntPtr> ItemStack() { return items; }
    internal static H_Construction* CcsConstruction() { return CCSItem.Current; }
    internal static void PushItem(System.Collections.Generic.Stack<System.IntPtr> stack, H_Construction* construction) { stack.Push((System.IntPtr)construction); }
    internal static H_Construction* PopItem(System.Collections.Generic.Stack<System.IntPtr> stack) { return stack.Count > 0 ? (H_Construction*)stack.Pop() : null; }
    internal static void ShowUValueSettings(H_Construction* construction) { }

    private static System.Collections.Generic.List<System.IntPtr> ItemsOf(H_SpecificArticle* article)
    {
        if (!specificArticles.TryGetValue((System.IntPtr)article, out var list))
            specificArticles[(System.IntPtr)article] = list = new System.Collections.Generic.List<System.IntPtr>();
        return list;
    }
    internal static void AddSpecificArticleItem(H_SpecificArticle* article, H_SpecificArticleItem* item, CCS_pt_type type) { ItemsOf(article).Add((System.IntPtr)item); }
    internal static void RemoveSpecificArticleItem(H_SpecificArticle* article, H_SpecificArticleItem* item, CCS_pt_type type) { ItemsOf(article).Remove((System.IntPtr)item); }
    internal static bool ExistSpecificGlass(H_SpecificArticle* article, H_DbId* articleId) { return false; }
    internal static bool ExistSpecificSurface(H_SpecificArticle* article, H_DbId* articleId) { return false; }
    internal static bool ExistSpecificPiece(H_SpecificArticle* article, H_DbId* articleId) { return false; }
    internal static bool ExistSpecificLength(H_SpecificArticle* article, H_DbId* articleId) { return false; }
    internal static bool ExistSpecificLength(H_SpecificArticle* article, H_DbId* articleId, H_DbId* surfaceId, E_SEARCH_SPECIFIC_LENGTH typeSearch) { return false; }
}

// The kernel's bridge for the order form (Dlg_WU_Order): the calculation table of an order, its
// sub-orders by supplier and surface, and the setup cost and surcharge of its profiles. The
// kernel holds the orders, so the stand-in finds no sub-order, reads no table and counts no cost.
namespace CcsMFC2CLR
{
    internal static unsafe class Api
    {
        internal static H_CalculationSelection* GetCalculationSelection(H_OrderNew* order) { return (H_CalculationSelection*)NativeHeap.Block(64); }
        internal static void SetUsingOptimalCalculationTable(H_CalculationSelection* selection, int optimal) { }
        internal static bool Delete_CalcTable_Code_rTable_In_COrder(H_CalculationSelection* selection, bool deleted) { return false; }
        internal static int ValidateCalculationTable(H_CalculationSelection* selection, int mode, void* error) { return -1; }
        internal static void SetCalculationMode(H_CalculationSelection* selection, int mode) { }
        internal static void ReadCalculationTable(H_CalculationSelection* selection) { }
        internal static void SetCalculationTableChanged(H_CalculationSelection* selection, bool changed) { }
        internal static void* GetChildOrders(H_OrderNew* order) { return null; }
        internal static H_OrderNew* FindSubOrderBySupplierAndSurface(void* childOrders, H_DbId* supplierId, int surfaceType) { return null; }
        internal static DbIdHandle* GetSubOrder(H_OrderNew* subOrder) { return null; }
        internal static int GetSurfaceType(H_OrderNew* subOrder) { return 0; }
        internal static void* GetListArticleProfile(H_OrderNew* order) { return null; }
        internal static void* GetListWeightArticleProfile(H_OrderNew* order) { return null; }
        internal static double SetupCost(void* profiles) { return 0; }
        internal static double TotalBarsWeight(void* profiles) { return 0; }
        internal static double SurchargeForProfileUnitOfMeasure(void* profiles) { return 0; }
        internal static void WriteLogFile(H_OrderNew* order) { }
    }
}

// The members of the kernel's job items, phase items, prices, constructions and groups that the
// job item and phase classes (HN_Item, HN_Phase, HN_Group, Dlg_WU_Item) call on their native
// records. The records are opaque blocks here: what is set on one is kept beside it, by its
// address, and read back from there; what was never set reads as zero. A price keeps its value in
// its own block.
internal static unsafe partial class NativeRecordValues
{
    private static readonly System.Collections.Generic.Dictionary<System.Tuple<System.IntPtr, string>, object> values =
        new System.Collections.Generic.Dictionary<System.Tuple<System.IntPtr, string>, object>();

    internal static T Get<T>(void* record, string name)
    {
        lock (values)
            return values.TryGetValue(System.Tuple.Create((System.IntPtr)record, name), out object v) ? (T)v : default(T);
    }

    internal static void Set<T>(void* record, string name, T value)
    {
        lock (values)
            values[System.Tuple.Create((System.IntPtr)record, name)] = value;
    }

    // What is kept beside one record, kept beside another as well (a copied record); copy, where
    // given, makes the other record's own copy of a value from its name and value.
    internal static void CopyAll(void* from, void* to, System.Func<string, object, object> copy = null)
    {
        lock (values)
            foreach (var pair in new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Tuple<System.IntPtr, string>, object>>(values))
                if (pair.Key.Item1 == (System.IntPtr)from) values[System.Tuple.Create((System.IntPtr)to, pair.Key.Item2)] = copy == null ? pair.Value : copy(pair.Key.Item2, pair.Value);
    }

    // A block of the given size that belongs to the record under that name (made on first use).
    internal static void* Owned(void* record, string name, long size)
    {
        lock (values)
        {
            var key = System.Tuple.Create((System.IntPtr)record, name);
            if (!values.TryGetValue(key, out object v))
                values[key] = v = (System.IntPtr)NativeHeap.Block(size);
            return (void*)(System.IntPtr)v;
        }
    }
}

// The kernel's project of a job, its price list and price settings, and the room preloading of a
// job's prices; opaque here.
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_Project { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_PriceList { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_PriceSettings { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_ApplicationOptions { }
public class RoomPreloadInfo
{
    // The rooms whose prices were loaded ahead; resetting forgets them.
    public readonly System.Collections.Generic.List<int> PreloadedRooms = new System.Collections.Generic.List<int>();
    public void ResetPreloadingInfo() { PreloadedRooms.Clear(); }
}

internal static unsafe class H_JobItemMembers
{
    static H_JobItem* P(ref H_JobItem r) { fixed (H_JobItem* p = &r) return p; }

    internal static void readHPfromBuffer(this ref H_JobItem r) { }
    internal static void unsendLockType(this ref H_JobItem r, int type) { NativeRecordValues.Set(P(ref r), "lock", type); }
    internal static void JobItem_SetJob(this ref H_JobItem r, H_Job* job) { NativeRecordValues.Set(P(ref r), "job", (System.IntPtr)job); }
    internal static void JobItem_SetJobParent(this ref H_JobItem r, H_Job* job) { r.JobItem_SetJob(job); }
    internal static H_Job* GetJob(this ref H_JobItem r) { return (H_Job*)NativeRecordValues.Get<System.IntPtr>(P(ref r), "job"); }
    internal static void JobItem_SetPhase(this ref H_JobItem r, short phase) { NativeRecordValues.Set(P(ref r), "phase", phase); }
    internal static void ocl(this ref H_JobItem r, short phase) { NativeRecordValues.Set(P(ref r), "phase", phase); }
    internal static short JobItem_GetPhase(this ref H_JobItem r) { return NativeRecordValues.Get<short>(P(ref r), "phase"); }
    // The computed unit price and the quantity of the item are the record's own fields.
    internal static double JobItem_GetPrice(this ref H_JobItem r) { return r.UnitPriceValue; }
    internal static double obo(this ref H_JobItem r) { return r.UnitPriceValue; }
    internal static double oct(this ref H_JobItem r) { return r.QuantityValue; }
    internal static double ofj(this ref H_JobItem r) { return NativeRecordValues.Get<double>(P(ref r), "vatPercent"); }
    internal static string JobItem_GetCodeElement(this ref H_JobItem r) { return NativeRecordValues.Get<string>(P(ref r), "code") ?? ""; }
    internal static long JobItem_GetFamilySpread(this ref H_JobItem r) { return NativeRecordValues.Get<int>(P(ref r), "spread"); }
    internal static void JobItem_SetFamilySpread(this ref H_JobItem r, int spread) { NativeRecordValues.Set(P(ref r), "spread", spread); }
    internal static long JobItem_GetFamilyForced(this ref H_JobItem r) { return NativeRecordValues.Get<int>(P(ref r), "forced"); }
    internal static void JobItem_SetFamilyForced(this ref H_JobItem r, int forced) { NativeRecordValues.Set(P(ref r), "forced", forced); }
    internal static H_Price* JobItem_GetForcedPrice(this ref H_JobItem r) { return (H_Price*)NativeRecordValues.Owned(P(ref r), "forcedPrice", sizeof(H_Price)); }
    internal static void JobItem_SetForcedPrice(this ref H_JobItem r, H_Price* price) { r.JobItem_GetForcedPrice()->Assign(price); }
    internal static double JobItem_GetSpreadingAmount(this ref H_JobItem r) { return NativeRecordValues.Get<double>(P(ref r), "spreading"); }
    internal static void JobItem_SetSpreadingAmount(this ref H_JobItem r, double amount) { NativeRecordValues.Set(P(ref r), "spreading", amount); }
    internal static double JobItem_GetEnforcementAmount(this ref H_JobItem r) { return NativeRecordValues.Get<double>(P(ref r), "enforcement"); }
    internal static void JobItem_SetEnforcementAmount(this ref H_JobItem r, double amount) { NativeRecordValues.Set(P(ref r), "enforcement", amount); }
    internal static double JobItem_GetUValue(this ref H_JobItem r) { return NativeRecordValues.Get<double>(P(ref r), "uValue"); }
    internal static uint GetVatType(this ref H_JobItem r) { return NativeRecordValues.Get<uint>(P(ref r), "vatType"); }
    internal static void SetVatType(this ref H_JobItem r, uint type) { NativeRecordValues.Set(P(ref r), "vatType", type); }
    internal static ConstructionCommandType GetConstructionType(this ref H_JobItem r) { return NativeRecordValues.Get<ConstructionCommandType>(P(ref r), "constructionType"); }
    internal static void SetRecomputeState(this ref H_JobItem r, int state) { NativeRecordValues.Set(P(ref r), "recompute", state); }
}

// A price keeps its value in the first eight bytes of its block.
internal static unsafe class H_PriceMembers
{
    static H_Price* P(ref H_Price r) { fixed (H_Price* p = &r) return p; }

    internal static H_Price* HPrice_H_Price(this ref H_Price r) { *(double*)P(ref r) = 0.0; return P(ref r); }
    internal static H_Price* ldx(this ref H_Price r) { *(double*)P(ref r) = 0.0; return P(ref r); }
    internal static void i_dinput_value(this ref H_Price r, double value) { *(double*)P(ref r) = value; }
    internal static double i_dinput_value(this ref H_Price r) { return *(double*)P(ref r); }
    internal static void mhb(this ref H_Price r, double value) { *(double*)P(ref r) = value; }
    internal static double ofk(this ref H_Price r) { return *(double*)P(ref r); }
    internal static double ldi(this ref H_Price r) { return *(double*)P(ref r); }
    internal static void Assign(this ref H_Price r, H_Price* other) { *(double*)P(ref r) = other != null ? *(double*)other : 0.0; }
}

internal static unsafe class H_PhaseItemMembers
{
    static H_PhaseItem* P(ref H_PhaseItem r) { fixed (H_PhaseItem* p = &r) return p; }

    // Builds the phase item of the job in its block and hands the block back.
    internal static H_PhaseItem* mig(this ref H_PhaseItem r, H_Job* job) { NativeRecordValues.Set(P(ref r), "job", (System.IntPtr)job); return P(ref r); }
    internal static short oef(this ref H_PhaseItem r) { return NativeRecordValues.Get<short>(P(ref r), "id"); }
    internal static void pee(this ref H_PhaseItem r, short id) { NativeRecordValues.Set(P(ref r), "id", id); }
    internal static double ofo(this ref H_PhaseItem r) { return NativeRecordValues.Get<double>(P(ref r), "price"); }
    internal static H_Bool* pdz(this ref H_PhaseItem r) { return (H_Bool*)NativeRecordValues.Owned(P(ref r), "forced", 16); }
    internal static void ped(this ref H_PhaseItem r, int forced) { *(byte*)r.pdz() = (byte)forced; }
    internal static H_Price* pdy(this ref H_PhaseItem r) { return (H_Price*)NativeRecordValues.Owned(P(ref r), "forcedPrice", sizeof(H_Price)); }
    internal static void pec(this ref H_PhaseItem r, H_Price* price) { r.pdy()->Assign(price); }
    internal static double pdx(this ref H_PhaseItem r) { return NativeRecordValues.Get<double>(P(ref r), "spreading"); }
    internal static void peb(this ref H_PhaseItem r, double amount) { NativeRecordValues.Set(P(ref r), "spreading", amount); }
    internal static double pdw(this ref H_PhaseItem r) { return NativeRecordValues.Get<double>(P(ref r), "enforcement"); }
    internal static void pea(this ref H_PhaseItem r, double amount) { NativeRecordValues.Set(P(ref r), "enforcement", amount); }
}

internal static unsafe class H_NativeValueMembers
{
    // The byte of a native boolean.
    internal static byte kum(this ref H_Bool r) { fixed (H_Bool* p = &r) return *(byte*)p; }
    // Sets all the bits of a flag set at once.
    internal static void set(this ref H_Flags32 r, uint bits) { fixed (H_Flags32* p = &r) *(long*)p = bits; }
    // A cost type is copied whole.
    internal static void Assign(this ref H_CostType r, H_CostType* other)
    {
        fixed (H_CostType* p = &r)
            if (other != null) System.Buffer.MemoryCopy(other, p, sizeof(H_CostType), sizeof(H_CostType));
    }
}

internal static unsafe class H_ConstructionMembers
{
    static H_Construction* P(ref H_Construction r) { fixed (H_Construction* p = &r) return p; }

    internal static bool hasBeenModifiedPropertiesGUI(this ref H_Construction r) { return NativeRecordValues.Get<bool>(P(ref r), "modifiedGUI"); }
    internal static void resetMainInputKeySent(this ref H_Construction r) { NativeRecordValues.Set(P(ref r), "mainInputKeySent", false); }
    // Drops the changes not yet taken over.
    internal static void popAllDone(this ref H_Construction r) { NativeRecordValues.Set(P(ref r), "modifiedGUI", false); }
    internal static void i_pcExternalReference(this ref H_Construction r, string reference) { NativeRecordValues.Set(P(ref r), "externalReference", reference); }
    // The opaque construction carries no parametric structure.
    internal static void* GetParametricStructure(this ref H_Construction r) { return null; }
    internal static ConstructionCommandType GetCommandType(this ref H_ConstructionCommand r) { fixed (H_ConstructionCommand* p = &r) return NativeRecordValues.Get<ConstructionCommandType>(p, "commandType"); }
    internal static void SetPrintedOnEstimates(this ref H_ConstructionSpecialPieceArticle r, int printed) { fixed (H_ConstructionSpecialPieceArticle* p = &r) NativeRecordValues.Set(p, "printedOnEstimates", printed); }
    internal static void SetPrintedOnEstimates(this ref H_ConstructionExtraPieceArticle r, int printed) { fixed (H_ConstructionExtraPieceArticle* p = &r) NativeRecordValues.Set(p, "printedOnEstimates", printed); }
    internal static void SetPrintedOnEstimates(this ref H_ConstructionExtraLengthArticle r, int printed) { fixed (H_ConstructionExtraLengthArticle* p = &r) NativeRecordValues.Set(p, "printedOnEstimates", printed); }
    internal static void SetPrintedOnEstimates(this ref H_ConstructionDefinitionExtraPane r, int printed) { fixed (H_ConstructionDefinitionExtraPane* p = &r) NativeRecordValues.Set(p, "printedOnEstimates", printed); }
}

internal static unsafe class H_JobMembers
{
    static H_Job* P(ref H_Job r) { fixed (H_Job* p = &r) return p; }

    internal static H_Project* GetProject(this ref H_Job r) { return (H_Project*)NativeRecordValues.Owned(P(ref r), "project", sizeof(H_Project)); }
    // A project of the stand-in has no price list.
    internal static H_PriceList* GetPriceList(this ref H_Project r) { return null; }
    internal static H_PriceSettings* GetPriceSettings(this ref H_PriceList r) { fixed (H_PriceList* p = &r) return (H_PriceSettings*)NativeRecordValues.Owned(p, "settings", sizeof(H_PriceSettings)); }
    internal static bool IsVatManaged(this ref H_PriceSettings r) { return false; }
    internal static RoomPreloadInfo GetRoomPreloadInfo(this ref H_Job r)
    {
        RoomPreloadInfo info = NativeRecordValues.Get<RoomPreloadInfo>(P(ref r), "roomPreload");
        if (info == null) NativeRecordValues.Set(P(ref r), "roomPreload", info = new RoomPreloadInfo());
        return info;
    }
    internal static void SetPreloadPriceList(this ref H_Job r, bool preload) { NativeRecordValues.Set(P(ref r), "preloadPriceList", preload); }
    // No option of the application is active in the stand-in.
    internal static bool IsOptionActive(this ref H_ApplicationOptions r, int option) { return false; }
}

internal static unsafe class H_GroupMembers
{
    internal static H_GroupElementList* get(this ref HP_Group r) { fixed (HP_Group* p = &r) return (H_GroupElementList*)NativeRecordValues.Owned(p, "elements", sizeof(H_GroupElementList)); }
    internal static void setType(this ref HP_Group r, CCS_pt_type type) { r.get()->setType(type); }
    internal static void getCountryFlags(this ref HP_Group r, H_Flags32* flags) { fixed (HP_Group* p = &r) flags->set(NativeRecordValues.Get<uint>(p, "countryFlags")); }
    internal static void setCountryFlags(this ref HP_Group r, H_Flags32* flags) { fixed (HP_Group* p = &r) NativeRecordValues.Set(p, "countryFlags", (uint)*(long*)flags); }
    internal static CCS_pt_type getType(this ref H_GroupElementList r) { fixed (H_GroupElementList* p = &r) return NativeRecordValues.Get<CCS_pt_type>(p, "type"); }
    internal static void setType(this ref H_GroupElementList r, CCS_pt_type type) { fixed (H_GroupElementList* p = &r) NativeRecordValues.Set(p, "type", type); }
    // The elements of a group: the code and kind of each record it links, in order.
    static System.Collections.Generic.List<System.Tuple<string, CCS_pt_type>> Elements(ref H_GroupElementList r)
    {
        fixed (H_GroupElementList* p = &r)
        {
            var list = NativeRecordValues.Get<System.Collections.Generic.List<System.Tuple<string, CCS_pt_type>>>(p, "elements");
            if (list == null) NativeRecordValues.Set(p, "elements", list = new System.Collections.Generic.List<System.Tuple<string, CCS_pt_type>>());
            return list;
        }
    }
    internal static int size(this ref H_GroupElementList r) { return Elements(ref r).Count; }
    internal static string getCode(this ref H_GroupElementList r, int index) { return Elements(ref r)[index].Item1; }
    internal static CCS_pt_type getElementType(this ref H_GroupElementList r, int index) { return Elements(ref r)[index].Item2; }
    internal static void insert(this ref H_GroupElementList r, int index, string code, CCS_pt_type type) { Elements(ref r).Insert(index, System.Tuple.Create(code, type)); }
    internal static void removeAt(this ref H_GroupElementList r, int index) { Elements(ref r).RemoveAt(index); }
}

internal unsafe partial class Module1
{
    // The application's options (none active in the stand-in).
    internal static H_ApplicationOptions* GetApplicationOptions() { return (H_ApplicationOptions*)NativeRecordValues.Owned(null, "applicationOptions", sizeof(H_ApplicationOptions)); }
    // The discount of a specific article's discount entry, in percent.
    internal static double pfm(H_CalculationTablePieceArticleDiscount* discount) { return NativeRecordValues.Get<double>(discount, "discount"); }
    // The kind of a variable expression (an infill type's variable); the stand-in keeps the kind
    // set on the expression, the first kind when none was set.
    internal static E_ExpressionType GetExpressionType(H_VariableExpression* expression) { return NativeRecordValues.Get<E_ExpressionType>(expression, "expressionType"); }
    // The thermal data of a material's gas (volumic mass, viscosity, conductivity, each with its
    // variation, and heat mass), by index, as set on the gas.
    internal static double Gaz_GetValue(H_Gaz* gaz, int index) { return NativeRecordValues.Get<double>(gaz, "thermal" + index); }
    internal static void Gaz_SetValue(H_Gaz* gaz, int index, double value) { NativeRecordValues.Set(gaz, "thermal" + index, value); }
    // The view parameters of a construction's drawing (angles and position); none stored here.
    internal static double GetWsParameter(H_Construction* construction, int index) { return NativeRecordValues.Get<double>(construction, "ws" + index); }
}

internal static unsafe partial class NativeInterop
{
    // Sets a pasted job item's order targets from the columns its job uses; the stand-in's jobs
    // carry no columns, so there is nothing to take over.
    internal static void GetTargetFromUsedColumns(H_JobItem* jobItem) { }

    // A copy of a variable expression in a block of its own (the expression is opaque here, so
    // its block is copied as it is).
    internal static H_VariableExpression* CopyVariableExpression(H_VariableExpression* source)
    {
        H_VariableExpression* copy = (H_VariableExpression*)NativeHeap.Block(sizeof(H_VariableExpression));
        if (source != null)
            System.Buffer.MemoryCopy(source, copy, sizeof(H_VariableExpression), sizeof(H_VariableExpression));
        return copy;
    }
}
