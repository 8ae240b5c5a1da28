// Stand-in for the native framework side of the C++ kernel (019_Kerneldotnet/src/Framework): the
// type-reference lists that a framework holds (entries kept in order, set, appended and cleared), the
// two data blobs of a 3D framework (the same blob each time it is asked for) and the kernel's
// delete of a block it handed out. The framework model itself lives in the kernel and is not rebuilt.
using System;
using System.Collections.Generic;

internal static unsafe partial class ModelInterface
{
    private static readonly Dictionary<IntPtr, List<IntPtr>> typeReferenceLists = new Dictionary<IntPtr, List<IntPtr>>();

    private static List<IntPtr> Entries(NativeTypeReferenceListHandle* list)
    {
        lock (typeReferenceLists)
        {
            if (!typeReferenceLists.TryGetValue((IntPtr)list, out List<IntPtr> entries))
                typeReferenceLists[(IntPtr)list] = entries = new List<IntPtr>();
            return entries;
        }
    }

    internal static int TypeReferenceList_Size(NativeTypeReferenceListHandle* list)
    {
        return Entries(list).Count;
    }

    internal static H_FrameworkTypeReference* TypeReferenceList_Get(NativeTypeReferenceListHandle* list, int index)
    {
        return (H_FrameworkTypeReference*)Entries(list)[index];
    }

    internal static void gaw(NativeTypeReferenceListHandle* list, int index, H_FrameworkTypeReference* item)
    {
        Entries(list)[index] = (IntPtr)item;
    }

    internal static void gba(NativeTypeReferenceListHandle* list, H_FrameworkTypeReference* item)
    {
        Entries(list).Add((IntPtr)item);
    }

    internal static void hzo(NativeTypeReferenceListHandle* list)
    {
        Entries(list).Clear();
    }

    // Rebuilds a type's model object in the kernel; the stand-in builds none and reports 0 (not done).
    internal static int hfi(H_FrameworkTypeReference* type, H_3DFramework* framework, H_Error* errors) { return 0; }
}

internal unsafe partial class Module1
{
    private static readonly Dictionary<IntPtr, IntPtr> frameworkBlobs = new Dictionary<IntPtr, IntPtr>();

    private static H_Blob* FrameworkBlob(void* owner)
    {
        lock (frameworkBlobs)
        {
            if (!frameworkBlobs.TryGetValue((IntPtr)owner, out IntPtr blob))
                frameworkBlobs[(IntPtr)owner] = blob = (IntPtr)NativeHeap.Block(sizeof(H_Blob));
            return (H_Blob*)blob;
        }
    }

    // The framework's data blob.
    internal static H_Blob* grx(H_3DFramework* framework) { return FrameworkBlob(framework); }

    // The framework's temporary blob: one more byte past the framework keeps it apart from its data.
    internal static H_Blob* gry(H_3DFramework* framework) { return FrameworkBlob((byte*)framework + 1); }

    // The kernel's delete of a block it handed out. 023_vc/src/Module1.cs declares delete(void*, ulong)
    // too; while that file is not built this one answers, and once it is, the compiler prefers that one
    // (no optional argument left out), so the two never clash.
    internal static void delete(void* block, ulong size, int unused = 0) { NativeHeap.Free(block); }

}
