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
