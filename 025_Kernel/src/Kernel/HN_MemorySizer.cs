/*
 * Wraps a native sizer that acts as a writer but measures instead of storing. Items write into it
 * through writeObject just as they would into a buffer writer, and getSize then reports the
 * accumulated total as a uint. The static getSize bundles that sequence for a single item by
 * creating a sizer, writing the item and reading the total. error reports no failure for this
 * sizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            public unsafe class MemorySizerHandle
            {
                protected unsafe global::H_MemorySizer* pointer;
                
                public virtual unsafe global::H_MemorySizer* ToPointer()
                {
                    return pointer;
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual unsafe bool PointersAreEquals(global::Kernel.dotnet.MemoryBuffer.MemorySizerHandle another)
                {
                    bool ret = (IntPtr) this.pointer == (IntPtr) another.ToPointer();
                    GC.KeepAlive(this);
                    return ret;
                }
                
                public unsafe MemorySizerHandle(global::H_MemorySizer* t)
                {
                    this.pointer = t;
                }
            }
            
            /* <summary>
             * <para>A memory writer that compute what size the merge of datas will take.</para>
             * </summary>
             */  
            public unsafe partial class HN_MemorySizer : global::Kernel.dotnet.MemoryBuffer.MemorySizerHandle, global::Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryWriter
            {
                public unsafe uint getSize()
                {
                    // The value is read from the native sizer, so it reflects everything written
                    // into this instance so far.
                    uint __ret = NativeMethods.getSize(pointer);
                    GC.KeepAlive(this);
                    return __ret;
                }
                
                public static unsafe uint getSize(global::Kernel.dotnet.MemoryBuffer.HN_MemoryItem item)
                {
                    var __ret0 = new global::Kernel.dotnet.MemoryBuffer.HN_MemorySizer();
                    // The item writes itself into a fresh sizer; the bool from writeObject is not
                    // checked before the total is read.
                    __ret0.writeObject(item, "item");
                    var __ret = NativeMethods.getSize(__ret0.pointer);
                    // KeepAlive holds the temporary sizer reachable until the native getSize call
                    // has returned.
                    GC.KeepAlive(__ret0);
                    return __ret;
                }

                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual bool writeObject(global::Kernel.dotnet.MemoryBuffer.HN_MemoryItem data, string name)
                {
                    return data.write(this) != 0;
                }
                
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                public virtual bool error()
                {
                    // This sizer never reports an error from here: the result is always false.
                    return false;
                }
                
                public virtual unsafe IH_MemoryWriter* ToIPointer()
                {
                    // This is a plain cast, so the IH_MemoryWriter pointer has the same address as
                    // the sizer pointer.
                    return (IH_MemoryWriter*) base.pointer;
                }
            }
        }
    }
}
