// Stand-in for the native side of the macro reader (031_msclrinterop, MakroUitlezen): the kernel's
// std::string reader, its vectors of shared pointers (clear, teardown, delete) and the shared
// pointer copies that the wrappers hold. The kernel keeps no reference counts here: a copy is a
// new two-word block and releasing it frees that block only.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // A std::string: 16 bytes of inline text or a pointer to the text, then its size and capacity.
    internal static string mn(long address)
    {
        if (address == 0) return null;
        byte* s = (byte*)address;
        long size = *(long*)(s + 16);
        long capacity = *(long*)(s + 24);
        byte* text = capacity >= 16 ? *(byte**)s : s;
        return Marshal.PtrToStringAnsi((System.IntPtr)text, (int)size);
    }

    internal static void* SharedPtrCopy(void* source)
    {
        long* copy = (long*)NativeHeap.Block(16);
        copy[0] = ((long*)source)[0];
        copy[1] = ((long*)source)[1];
        return copy;
    }

    internal static void SharedPtrRelease(void* shared)
    {
        if (shared != null) NativeHeap.Free(shared);
    }

    // A vector: first, last, end of storage. Clearing drops the elements, teardown frees the storage.
    private static void VectorClear(void* vector)
    {
        if (vector != null) ((long*)vector)[1] = ((long*)vector)[0];
    }

    private static void VectorTeardown(void* vector)
    {
        if (vector == null) return;
        NativeHeap.Free((void*)((long*)vector)[0]);
        ((long*)vector)[0] = ((long*)vector)[1] = ((long*)vector)[2] = 0;
    }

    internal static void mu(std.am* v) => VectorClear(v);
    internal static void om(std.bn* v) => VectorClear(v);
    internal static void os(std.bo* v) => VectorClear(v);
    internal static void op(std.bp* v) => VectorClear(v);
    internal static void my(std.am* v) => VectorTeardown(v);
    internal static void ov(std.bn* v) => VectorTeardown(v);
    internal static void oz(std.bo* v) => VectorTeardown(v);
    internal static void ox(std.bp* v) => VectorTeardown(v);
    internal static void delete(std.am* p, ulong size) => NativeHeap.Free(p);
    internal static void delete(std.bn* p, ulong size) => NativeHeap.Free(p);
    internal static void delete(std.bo* p, ulong size) => NativeHeap.Free(p);
    internal static void delete(std.bp* p, ulong size) => NativeHeap.Free(p);
}
