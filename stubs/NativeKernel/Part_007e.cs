// Stands in for the native C++ kernel's order parts that 007_Ccs's order windows reach (the orders'
// second-level (supplier) orders, kept in the order's demand). The kernel itself is not rebuilt: the
// stand-in's orders have no demand and no second-level orders.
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
    // The order data of a permanent-data order record.
    internal static global::H_OrderNew* oyg(global::HP_Order* a0) { return (global::H_OrderNew*)NativeHeap.Block(sizeof(global::H_OrderNew)); }
}
