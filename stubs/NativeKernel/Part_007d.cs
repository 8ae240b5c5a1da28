// Stands in for the native parts of the C++ kernel that 007_Ccs's piece article windows reach: the
// fabricator of an article id, the licence configuration's kind of installation (Hpubl4, which like
// every licence stand-in answers "no"), the article database's drawing views (HArticleDB), a job's
// specific piece article record, the kernel's sized free (Memory) and its object information window.
// The kernel is not rebuilt: a view is the DXF text that was imported into the article, kept per
// article while the program runs, and exported as it was imported.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>Who made an article: the system's data or one of the client's own fabricators.</summary>
public enum fabricator_type { SYSTEM, CLIENT1, CLIENT2, CLIENT3, CLIENT4, CLIENT5, CLIENT6 }

public static unsafe class H_ArticleIdNative
{
    // The kernel's article id keeps its fabricator; the stand-in's ids are the system's.
    public static fabricator_type mgd(this H_ArticleId id) { return fabricator_type.SYSTEM; }
}

/// <summary>The licence configuration's kind of installation: the stand-in licence is neither a
/// client's nor Telterel's installation.</summary>
public static unsafe class Hpubl4
{
    public static void* cfgIlmGet() { return null; }
    public static int cfgIlmIsClient(void* cfg) { return 0; }
    public static int cfgIlmIsTelterel(void* cfg) { return 0; }
}

/// <summary>The six drawing views of a piece article, in the order of the import/export dialog.</summary>
public enum HArticleViewType { ARTICLEVIEW_FRONT, ARTICLEVIEW_BACK, ARTICLEVIEW_RIGHT, ARTICLEVIEW_LEFT, ARTICLEVIEW_TOP, ARTICLEVIEW_BOTTOM }

public static unsafe class HArticleDB
{
    private static readonly Dictionary<(IntPtr, int), string> views = new Dictionary<(IntPtr, int), string>();

    /// <summary>The article's sub-structure that holds its views: the article itself here.</summary>
    public static void* HArticleDB_GetSubStructureConstRoot(HP_PieceArticleRoot* article) { return article; }

    public static bool HArticleDB_ExistsView(void* root, int view)
    {
        lock (views) return root != null && views.ContainsKey(((IntPtr)root, view));
    }

    /// <summary>Reads the DXF file into the view; false when the file can't be read.</summary>
    public static bool HArticleDB_ImportView(void* root, int view, string path)
    {
        if (root == null || !File.Exists(path)) return false;
        string text = File.ReadAllText(path);
        lock (views) views[((IntPtr)root, view)] = text;
        return true;
    }

    /// <summary>Writes the view into the DXF file; false when the article holds no such view.</summary>
    public static bool HArticleDB_ExportView(void* root, int view, string path)
    {
        string text;
        lock (views)
            if (root == null || !views.TryGetValue(((IntPtr)root, view), out text)) return false;
        File.WriteAllText(path, text);
        return true;
    }
}

/// <summary>A job's specific piece article: an item of the job's specific article whose Item is the
/// id of the piece article it stands for. Two are the same when they stand for the same article.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct H_SpecificArticlePiece
{
    public H_DbId Item;

    public static bool operator ==(H_SpecificArticlePiece a, H_SpecificArticlePiece b)
    {
        byte* pa = (byte*)&a.Item, pb = (byte*)&b.Item;
        for (int i = 0; i < sizeof(H_DbId); i++)
            if (pa[i] != pb[i]) return false;
        return true;
    }

    public static bool operator !=(H_SpecificArticlePiece a, H_SpecificArticlePiece b) { return !(a == b); }
    public override bool Equals(object o) { return o is H_SpecificArticlePiece p && this == p; }
    public override int GetHashCode() { return 0; }
}

/// <summary>The kernel's sized free of a block it handed out (the picker's drawing and ids).</summary>
internal static unsafe class Memory
{
    internal static void Free(void* block, ulong size) { NativeHeap.Free(block); }
}

internal unsafe partial class Module1
{
    // The kernel's information window of an object (its creation and changes); the stand-in has no
    // history to show.
    internal static void EditObjectInfo(PermanentData* data) { }

    // The type reference of a framework's type reference, which the TypeRef class window edits:
    // the same record (its kind and classes, Part_004.cs).
    internal static H_TypeReference* GetTypeReference(H_FrameworkTypeReference* reference) { return (H_TypeReference*)reference; }

}
