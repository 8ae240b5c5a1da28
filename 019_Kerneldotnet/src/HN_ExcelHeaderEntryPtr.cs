/*
 * ExcelHeaderEntryBase owns a raw pointer to a native header entry and frees it in Release. The
 * sealed HN_ExcelHeaderEntryPtr exposes three read-only integers taken from that entry. Each
 * getter passes the pointer to a Module1 routine and then calls GC.KeepAlive, so the wrapper stays
 * reachable until the native read has returned.
 */
using System;

namespace Kernel.dotnet
{
    public class ExcelHeaderEntryBase
    {
        unsafe protected H_ExcelHeaderEntry* pointer;
        public unsafe virtual H_ExcelHeaderEntry* ToPointer()
        {
            return pointer;
        }
        public unsafe virtual void Release()
        {
            H_ExcelHeaderEntry* ptr = pointer;
            if (ptr != null)
            {
                Module1.fyd(ptr);
                // The 88 passed here matches the 88 bytes that HN_ExcelHeaderPtr.AddCost allocates
                // for a new entry.
                Module1.delete(ptr, (ulong)88);
            }
            pointer = (H_ExcelHeaderEntry*)IntPtr.Zero;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(ExcelHeaderEntryBase another)
        {
            // Equality here means the same native address, not equal entry contents.
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
        unsafe public ExcelHeaderEntryBase(H_ExcelHeaderEntry* t)
        {
            pointer = t;
        }
    }

    public sealed partial class HN_ExcelHeaderEntryPtr : ExcelHeaderEntryBase
    {
        public unsafe HN_ExcelHeaderEntryPtr(H_ExcelHeaderEntry* t) : base(t) { }

        unsafe public int EntryType
        {
            get
            {
                // The native enum is returned as its underlying int.
                H_ExcelHeaderEntry.EntryType ret_ = Module1.fxp(this.ToPointer());
                GC.KeepAlive(this);
                return (int)ret_;
            }
        }

        unsafe public int EntryDeepth
        {
            get
            {
                int ret_ = Module1.fxq(this.ToPointer());
                GC.KeepAlive(this);
                return ret_;
            }
        }

        unsafe public int StyleSum
        {
            get
            {
                int ret_ = Module1.fxo(this.ToPointer());
                GC.KeepAlive(this);
                return ret_;
            }
        }
    }
}
