/*
 * Wraps a raw H_Blob pointer in a class so blobs can be handed to calls such as CompressTo and
 * compared by address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            public unsafe class BlobHandle
            {
                protected unsafe global::H_Blob* pointer;
                
                /// <summary>
                /// The pointer is stored as given, with no null check, so ToPointer can return
                /// null.
                /// </summary>
                public unsafe BlobHandle(global::H_Blob* t)
                {
                    this.pointer = t;
                }
                
                public virtual unsafe global::H_Blob* ToPointer()
                {
                    return pointer;
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual unsafe bool PointersAreEquals(global::Kernel.dotnet.MemoryBuffer.BlobHandle another)
                {
                    // Only addresses are compared, so two handles over equal contents at different
                    // addresses are unequal, and another must not be null.
                    bool ret = (IntPtr) this.pointer == (IntPtr) another.ToPointer();
                    GC.KeepAlive(this);
                    return ret;
                }
            }
        }
    }
}
