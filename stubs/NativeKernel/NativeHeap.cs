// Stands in for the native C++ kernel's heap: each object the kernel hands out is a new zeroed block,
// and only blocks it handed out are given back when the code deletes them (or copied, whole).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeHeap
{
    private static readonly Dictionary<IntPtr, long> blocks = new Dictionary<IntPtr, long>();

    internal static void* Block(long size)
    {
        if (size < 8) size = 8;
        byte* p = (byte*)Marshal.AllocHGlobal((IntPtr)size);
        for (long i = 0; i < size; i++) p[i] = 0;
        lock (blocks) blocks[(IntPtr)p] = size;
        return p;
    }

    // A new block that holds what the block handed out holds.
    internal static void* Copy(void* p)
    {
        long size;
        lock (blocks) size = blocks[(IntPtr)p];
        void* copy = Block(size);
        Buffer.MemoryCopy(p, copy, size, size);
        return copy;
    }

    // The kernel's sized delete: the size is the block's, known here already.
    internal static void Delete(void* p, ulong size) { Free(p); }

    internal static void Free(void* p)
    {
        lock (blocks)
        {
            if (!blocks.Remove((IntPtr)p)) return;
        }
        Marshal.FreeHGlobal((IntPtr)p);
    }
}
