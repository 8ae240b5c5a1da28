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
