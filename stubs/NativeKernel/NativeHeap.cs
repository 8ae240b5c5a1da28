// Stands in for the native C++ kernel's heap: each object the kernel hands out is a new zeroed block.
using System;
using System.Runtime.InteropServices;

internal static unsafe class NativeHeap
{
    internal static void* Block(long size)
    {
        if (size < 8) size = 8;
        byte* p = (byte*)Marshal.AllocHGlobal((IntPtr)size);
        for (long i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    internal static void Free(void* p)
    {
        if (p != null) Marshal.FreeHGlobal((IntPtr)p);
    }
}
