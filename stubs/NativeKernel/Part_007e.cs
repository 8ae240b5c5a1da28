// Stands in for the native C++ kernel's order parts that 007_Ccs's order windows reach (the orders'
// second-level (supplier) orders, kept in the order's demand). The kernel itself is not rebuilt: the
// stand-in's orders have no demand and no second-level orders (their lines: Part_020.JobOutputs.cs).
#pragma warning disable
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_OrderDem { }

namespace Ccs
{
    internal static unsafe class Utils
    {
        // The demand of an order (the list of its second-level orders).
        internal static H_OrderDem* HOrderDemG(H_OrderNew* a0) { return (H_OrderDem*)NativeHeap.Block(sizeof(H_OrderDem)); }
        internal static int KOMSOrderGetCount(H_OrderDem* a0) { return 0; }
        internal static H_OrderNew* KOMSOrderGetAt(H_OrderDem* a0, int a1) { return null; }
        internal static H_OrderNew* KOMSOrderGet(H_OrderDem* a0, DbIdHandle* a1, int a2) { return null; }
        internal static void KOMSOrderRefreshIndex(H_OrderNew* a0, H_OrderNew* a1) { }
        internal static void KOMSOrderRefreshGroupList(H_OrderNew* a0) { }
        internal static DbIdHandle* HOrderNewSupplierIDG(H_OrderNew* a0) { return (DbIdHandle*)NativeHeap.Block(sizeof(DbIdHandle)); }
        internal static void DbIdAssign(DbIdHandle* a0, DbIdHandle* a1) { *a0 = *a1; }
        internal static int KOMSOrderGetSurfaceType(H_OrderNew* a0) { return 0; }
    }
}

// The language database of the permanent data: the stand-in has none (0), so texts are edited in one
// language only.
internal static class HM
{
    internal static int GetLanguageDB() { return 0; }
}

internal unsafe partial class Module1
{
    // The order data of a permanent-data order record, one for the record.
    internal static global::H_OrderNew* oyg(global::HP_Order* a0) { return (global::H_OrderNew*)NativeRecordValues.Owned(a0, "Order", sizeof(global::H_OrderNew)); }
}

// An order line's own steps (its article, pack unit, quantities, the state of its fields). The
// quantities and the pack unit are the line's fields; the stand-in's lines have no article in the
// database, their fields count as valid and their result is an article.
public unsafe partial struct H_OrderArticle
{
    // The line's article id, kept by the line (what the order windows write into it).
    public H_DbId* GetArticleId() { fixed (H_OrderArticle* p = &this) return (H_DbId*)NativeRecordValues.Owned(p, "ArticleId", sizeof(H_DbId)); }
    public int GetPackUnit() { return packageUnit; }
    public void SetFieldState(H_OrderPieceArticle.eField field, int state) { }
    public int IsFieldValid(H_OrderPieceArticle.eField field) { return 1; }
    public H_ResultType GetResultType() { return H_ResultType.ARTICLE; }
    public double GetQuantToOrder() { return quantityToOrder; }
    public double GetQuantCalc() { return quantityWanted; }
    public void SetQuantToOrder(double quantity, int modified) { quantityToOrder = (int)quantity; }
}

public unsafe partial struct H_OrderPieceArticle
{
    public enum eField { ARTICLE_ID, SURFACE_FINISH, PACKING_UNIT }
    // The palettes (pack units) that an article can be ordered in: the stand-in knows none.
    public static void GetAvailablePaletteDbIdList(H_DbId* articleId, H_DbIdList* list) { }
    public H_DbId* GetArticleId() { return _h_orderArticle.GetArticleId(); }
    public int IsArticleIdEmpty() { return 1; }
    public HM_SurfaceFinish* GetSurfaceFinish() { fixed (H_OrderPieceArticle* p = &this) return (HM_SurfaceFinish*)NativeRecordValues.Owned(p, "SurfaceFinish", sizeof(HM_SurfaceFinish)); }
    public int IsSfIdEmpty() { return 1; }
    public int GetPackUnit() { return _h_orderArticle.packageUnit; }
    public int IsPackUnitEmpty() { return _h_orderArticle.packageUnit == 0 ? 1 : 0; }
    public void SetSinglePackUnit(bool single) { if (single) _h_orderArticle.packageUnit = 1; }
}

// A database id (always reached through a pointer into the kernel's memory): a prefix (its first
// 16 bytes) and a code (the rest), both zero-terminated texts.
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_DbId
{
    public sbyte* GetPrefix() { fixed (H_DbId* p = &this) return (sbyte*)p; }
    public sbyte* GetCode() { fixed (H_DbId* p = &this) return (sbyte*)p + 16; }
    public int IsValid(int withMessage) { fixed (H_DbId* p = &this) return ((byte*)p)[16] != 0 ? 1 : 0; }
    public cmp_type Compare(H_DbId* other)
    {
        fixed (H_DbId* p = &this)
            for (int i = 0; i < sizeof(H_DbId); i++)
                if (((byte*)p)[i] != ((byte*)other)[i]) return (cmp_type)0;
        return cmp_type.CMP_EQUAL;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_DbIdList
{
    public bool IsEmpty() { return true; }
}

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct HM_SurfaceFinish
{
    public H_DbId* GetDbId() { fixed (HM_SurfaceFinish* p = &this) return (H_DbId*)p; }
    public void Reset() { fixed (HM_SurfaceFinish* p = &this) for (int i = 0; i < sizeof(HM_SurfaceFinish); i++) ((byte*)p)[i] = 0; }
}

// The article database: the stand-in holds no article.
internal static unsafe class HglDb
{
    internal static void GetDb() { }
    internal static bool IsInDb(H_DbId* id, CCS_pt_type type) { return false; }
}

internal unsafe partial class Module1
{
    // The ids of an order line's article and surface finish (the finish is the line's own record).
    internal static H_DbId* GetArticleDbId(H_OrderArticle* a0) { return a0->GetArticleId(); }
    internal static void H_OrderArticle_SetArticleId(H_OrderArticle* a0, H_DbId* a1) { *a0->GetArticleId() = *a1; }
    internal static void SetArticleDbId(H_OrderArticle* a0, H_DbId* a1) { *a0->GetArticleId() = *a1; }
    internal static HM_SurfaceFinish* GetSurfaceFinish(H_OrderLengthArticle* a0) { return H_OrderLengthArticle_getSurfaceFinish(a0); }
    internal static H_DbId* GetSfDbId(HM_SurfaceFinish* a0) { return a0->GetDbId(); }
    internal static void SetSfDbId(HM_SurfaceFinish* a0, H_DbId* a1) { *a0->GetDbId() = *a1; }
    internal static void ClearSurfaceFinish(HM_SurfaceFinish* a0) { a0->Reset(); }
    internal static sbyte* GetSfDescription(HM_SurfaceFinish* a0) { return null; }
    internal static sbyte* GetDbIdPrefix(H_DbId* a0) { return a0->GetPrefix(); }
    internal static sbyte* GetDbIdCode(H_DbId* a0) { return a0->GetCode(); }
    internal static cmp_type CompareDbId(H_DbId* a0, H_DbId* a1) { return a0->Compare(a1); }

    // A database id made of a prefix and a code (see H_DbId).
    internal static H_DbId* MakeDbId(string prefix, string code)
    {
        H_DbId* id = (H_DbId*)NativeHeap.Block(sizeof(H_DbId));
        byte[] p = System.Text.Encoding.Default.GetBytes(prefix ?? "");
        byte[] c = System.Text.Encoding.Default.GetBytes(code ?? "");
        for (int i = 0; i < p.Length && i < 15; i++) ((byte*)id)[i] = p[i];
        for (int i = 0; i < c.Length && i < 47; i++) ((byte*)id)[16 + i] = c[i];
        return id;
    }

    // The memory images of an order and of an EPD transport: new empty buffers.
    internal static H_MemoryBufferWriter* HP_Order_GenerateMemoryBuffer(HP_Order* a0, bool a1) { return (H_MemoryBufferWriter*)NativeHeap.Block(sizeof(H_MemoryBufferWriter)); }
    internal static H_MemoryBufferWriter* HP_EPDTransport_GenerateMemoryBuffer(HP_EPDTransport* a0, bool a1) { return (H_MemoryBufferWriter*)NativeHeap.Block(sizeof(H_MemoryBufferWriter)); }

    // The shape of a fixed glazing's glass: the stand-in's glazings have none defined.
    internal static GEOM_SHAPE_TYPE_T pto(H_OrderArticle* a0) { return GEOM_SHAPE_TYPE_T.UNDEFINED_TYPE; }
}

internal unsafe partial class Module1
{
    // The quantity to order of an order line, its calculated quantity, and the quantity typed in.
    internal static double pti(H_OrderArticle* a0) { return a0->GetQuantToOrder(); }
    internal static double pth(H_OrderArticle* a0) { return a0->GetQuantCalc(); }
    internal static void ptg(H_OrderArticle* a0, double a1, int a2) { a0->SetQuantToOrder(a1, a2); }
}

internal unsafe partial class Module1
{
    // Two database ids compared as the kernel's order list sorts them: 0 before, eEqu (1) equal, 2 after.
    internal static cmp_type oxw(H_DbId* a0, H_DbId* a1)
    {
        for (int i = 0; i < sizeof(H_DbId); i++)
        {
            byte x = ((byte*)a0)[i], y = ((byte*)a1)[i];
            if (x != y) return x < y ? (cmp_type)0 : (cmp_type)2;
        }
        return cmp_type.eEqu;
    }
}

// A set of split criteria: the articles it excludes and the suppliers it sends to.
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_SplitOrderCriteriaItemSet { public H_DbIdList* m_pListExcludeArticle; public H_DbIdList* m_pListSupplier; }

// The kind of a fixed glazing: a glass (of a glass table), a metal sheet, a panel, or not yet known.
public enum FixedGlazingType { UNDEFINED, GLASS, METAL_SHEET, FIXED_GLAZING_TYPE_PANEL, FIXED_GLAZING_TYPE_GLASSTABLE = GLASS }

internal unsafe partial class Module1
{
    // The kind of a fixed glazing line: the stand-in's lines are of no known kind.
    internal static FixedGlazingType ozo(H_OrderArticle* a0) { return FixedGlazingType.UNDEFINED; }
}

// The parts-list configuration of the kernel: the kinds of tables (their visibility) and the
// record of one kind.
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_PartsListTypesConfiguration { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_PartsListTypeConfiguration { }

internal unsafe partial class Module1
{
    // The kinds of tables of a parts-list configuration.
    internal static H_PartsListTypesConfiguration* miz(H_PartsListInDGConfiguration* a0) { return (H_PartsListTypesConfiguration*)NativeHeap.Block(sizeof(H_PartsListTypesConfiguration)); }
    // Every kind of table is shown in the stand-in's configurations.
    internal static bool H_PartsListTypesConfiguration_IsVisible(H_PartsListTypesConfiguration* a0, int a1) { return true; }
    internal static bool H_PartsListInDGConfiguration_IsTypeVisible(H_PartsListInDGConfiguration* a0, int a1) { return true; }
}

internal unsafe partial class Module1
{
    // A new line of an order (of a piece, length or glass table article): a zeroed record large
    // enough for each kind of line, which keeps its kind.
    internal static H_OrderArticle* H_OrderNew_NewArticle(H_OrderNew* a0, CCS_pt_type a1)
    {
        var line = (H_OrderArticle*)NativeHeap.Block(64);
        NativeRecordValues.Set(line, "Kind", a1);
        return line;
    }

    // An order's place in a split (its kind and the code of the order split), kept with the order;
    // null for an order whose place was never written.
    internal static void H_OrderNew_SetSplit(H_OrderNew* order, SPLIT_ORDER_TYPE_T type, string parent) { NativeRecordValues.Set(order, "Split", System.Tuple.Create(type, parent)); }
    internal static System.Tuple<SPLIT_ORDER_TYPE_T, string> H_OrderNew_GetSplit(H_OrderNew* order) { return NativeRecordValues.Get<System.Tuple<SPLIT_ORDER_TYPE_T, string>>(order, "Split"); }
}

// A vulcanized frame line of an order: an order line whose quantity to order the frame window
// reads and writes as a number.
[StructLayout(LayoutKind.Sequential)] public unsafe struct H_OrderVulcanizedFrame
{
    public H_OrderArticle _h_orderArticle;
    public double dQuantToOrder { get { return _h_orderArticle.quantityToOrder; } set { _h_orderArticle.quantityToOrder = (int)value; } }
}
