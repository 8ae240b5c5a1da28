/*
 * Copies a run of bytes from unmanaged memory into a new managed array of the given length.
 */
using System;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            public unsafe class HN_Utils
            {
                public static unsafe byte[] ByteCPPToByteCSharp(byte* data, int length)
                {
                    IntPtr __pt_data = new IntPtr(data);
                    // A negative length throws here before any memory is read, and a length of 0
                    // returns an empty array.
                    var __array_data = new byte[length];
                    System.Runtime.InteropServices.Marshal.Copy(__pt_data, __array_data, 0, length);
                    return __array_data;
                }
            }
        }
    }
}
