/*
 * Managed wrappers around a native buffer writer: MemoryWriterHandle keeps the raw pointer and
 * compares by address, and HN_MemoryBufferWriter adds writing and compression. Items serialize
 * themselves: writeObject passes this writer to the item's write method. CompressTo hands this
 * writer's pointer and a destination blob's pointer to a native routine along with the chosen
 * method.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            public unsafe class MemoryWriterHandle
            {
                protected unsafe global::H_MemoryBufferWriter* pointer;
                
                public virtual unsafe global::H_MemoryBufferWriter* ToPointer()
                {
                    return pointer;
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual unsafe bool PointersAreEquals(global::Kernel.dotnet.MemoryBuffer.MemoryWriterHandle another)
                {
                    bool ret = (IntPtr) this.pointer == (IntPtr) another.ToPointer();
                    GC.KeepAlive(this);
                    return ret;
                }
                
                public unsafe MemoryWriterHandle(global::H_MemoryBufferWriter* t)
                {
                    this.pointer = t;
                }
            }
            
            public unsafe partial class HN_MemoryBufferWriter : global::Kernel.dotnet.MemoryBuffer.MemoryWriterHandle, global::Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryWriter
            {
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual bool writeObject(global::Kernel.dotnet.MemoryBuffer.HN_MemoryItem data, string name)
                {
                    // The name argument is unused; any nonzero result from data.write counts as
                    // success.
                    return data.write(this) != 0;
                }
                
                public virtual unsafe IH_MemoryWriter* ToIPointer()
                {
                    // This is a plain cast, so the address is identical to the stored writer
                    // pointer.
                    return (IH_MemoryWriter*) base.pointer;
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual unsafe bool CompressTo(global::Kernel.dotnet.MemoryBuffer.HN_Blob Dl, global::Kernel.dotnet.MemoryBuffer.COMPRESS_TYPE CompressMethod)
                {
                    // Unlike writeObject, only a native result of exactly 1 counts as success, so
                    // a return of 2 gives false. Dl must be non-null because its pointer is read
                    // first. KeepAlive holds this handle reachable until the call returns.
                    bool __ret = NativeMethods.CompressTo(pointer, Dl.ToPointer(), CompressMethod) == 1;
                    GC.KeepAlive(this);
                    return __ret;
                }
            }
        }
    }
}
