/*
 * Managed wrappers around a native buffer reader: MemoryReaderHandle stores the raw pointer and
 * compares handles by address, and HN_MemoryBufferReader adds object reading on top. Reading is
 * driven by the item, since readObject passes this reader to the item's read method and turns its
 * integer result into a bool. ToIPointer exposes the same address typed as IH_MemoryReader for
 * calls that expect that type.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            public unsafe class MemoryReaderHandle
            {
                protected unsafe global::H_MemoryBufferReader* pointer;
                
                public unsafe MemoryReaderHandle(global::H_MemoryBufferReader* t)
                {
                    this.pointer = t;
                }
                
                public virtual unsafe global::H_MemoryBufferReader* ToPointer()
                {
                    return pointer;
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual unsafe bool PointersAreEquals(global::Kernel.dotnet.MemoryBuffer.MemoryReaderHandle another)
                {
                    bool ret = (IntPtr) this.pointer == (IntPtr) another.ToPointer();
                    GC.KeepAlive(this);
                    return ret;
                }
            }
            
            public unsafe partial class HN_MemoryBufferReader : global::Kernel.dotnet.MemoryBuffer.MemoryReaderHandle, global::Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryReader
            {
                /// <summary>
                /// Builds a reader from a writer by forwarding to the three-argument constructor
                /// with 0 as the last argument, passing duplicateBuffer through unchanged.
                /// </summary>
                public HN_MemoryBufferReader(global::Kernel.dotnet.MemoryBuffer.HN_MemoryBufferWriter writer, [MarshalAsAttribute(UnmanagedType.U1)] bool duplicateBuffer)
                    : this(writer, duplicateBuffer, 0)
                {
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual bool readObject(global::Kernel.dotnet.MemoryBuffer.HN_MemoryItem data, string name)
                {
                    // The name argument is unused; any nonzero result from data.read counts as
                    // success, so only 0 gives false.
                    return data.read(this) != 0;
                }
                
                public virtual unsafe IH_MemoryReader* ToIPointer()
                {
                    // This is a plain pointer cast with no offset, so the returned address equals
                    // the stored reader pointer.
                    return (IH_MemoryReader*) base.pointer;
                }
            }
        }
    }
}
