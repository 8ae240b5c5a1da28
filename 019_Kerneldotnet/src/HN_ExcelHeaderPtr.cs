/*
 * Wraps a native Excel header through a raw pointer, with Release running the native teardown and
 * freeing it. Each property and method passes the pointer to Module1 routines and ends with
 * GC.KeepAlive, so the wrapper stays reachable until the native call is done. The header's entries
 * live in a list reached through Module1.fxr. AddCost and AddCostAndSort build a new entry in 88
 * bytes of native memory and hand it to that list, while DeleteEntry and Sort act on the same
 * list.
 */
using System;
using System.Windows;

namespace Kernel.dotnet
{
    public class ExcelHeaderBase
    {
        unsafe protected H_ExcelHeader* pointer;
        public unsafe virtual H_ExcelHeader* ToPointer()
        {
            return pointer;
        }
        public unsafe virtual void Release()
        {
            H_ExcelHeader* ptr = pointer;
            if (ptr != null)
            {
                Module1.fyf(ptr);
                Module1.delete(ptr, (ulong)160);
            }
            // A nulled pointer makes a second Release a no-op.
            pointer = (H_ExcelHeader*)IntPtr.Zero;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(ExcelHeaderBase another)
        {
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
        unsafe public ExcelHeaderBase(H_ExcelHeader* t)
        {
            pointer = t;
        }
    }

    public sealed partial class HN_ExcelHeaderPtr : ExcelHeaderBase
    {
        public unsafe HN_ExcelHeaderPtr(H_ExcelHeader* t) : base(t) { }

        /// <summary>The header's name, as the cost views list it.</summary>
        unsafe public string Title
        {
            get
            {
                string ret_ = new string(Module1.ExcelHeader_GetTitle(this.ToPointer()));
                GC.KeepAlive(this);
                return ret_;
            }
            set
            {
                // The title is copied into a temporary ANSI buffer that is freed right after the
                // call, so the native side must copy the text if it keeps it. Characters outside
                // the ANSI code page do not survive the conversion, and a null value passes a null
                // pointer.
                IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
                Module1.ExcelHeader_SetTitle(this.ToPointer(), (sbyte*)text);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
                GC.KeepAlive(this);
            }
        }

        unsafe public bool ShowSum
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Each bool property is a pair of Module1 calls, one to read and one to write, on
                // the native header. The value is marshalled as one byte.
                bool ret_ = Module1.fxv(this.ToPointer());
                GC.KeepAlive(this);
                return ret_;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.fxu(this.ToPointer(), value);
                GC.KeepAlive(this);
            }
        }

        unsafe public bool FitToWidth
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool ret_ = Module1.fxx(this.ToPointer());
                GC.KeepAlive(this);
                return ret_;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.fxw(this.ToPointer(), value);
                GC.KeepAlive(this);
            }
        }

        unsafe public bool ByColumn
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool ret_ = Module1.fxz(this.ToPointer());
                GC.KeepAlive(this);
                return ret_;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.fxy(this.ToPointer(), value);
                GC.KeepAlive(this);
            }
        }

        unsafe public int StyleSum
        {
            get
            {
                int ret_=Module1.fyj(this.ToPointer());
                GC.KeepAlive(this);
                return ret_;
            }
        }

        unsafe public void DeleteEntry(HN_ExcelHeaderEntryPtr entry)
        {
            // Passes the entry's own native pointer, not a copy, to gty together with this
            // header's entry list.
            Module1.gty(Module1.fxr(this.ToPointer()), entry.ToPointer());
            GC.KeepAlive(this);
        }

        unsafe public void DeleteEntry(string name)
        {
            sbyte* nameAnsi;
            // The name reaches the native list as a temporary ANSI copy. The other overload
            // removes by entry pointer instead.
            IntPtr namePtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(name);
            nameAnsi = (sbyte*)namePtr.ToPointer();
            Module1.gty(Module1.fxr(this.ToPointer()), nameAnsi);
            GC.KeepAlive(this);
        }

        unsafe public HN_ExcelHeaderEntryPtr AddCost(HN_CostPtr cost, int deepth)
        {
            H_ExcelHeaderEntry* entry;
            // This 88 matches the 88 given to delete in the catch below and in the entry's
            // Release.
            H_ExcelHeaderEntry* entryMemory = (H_ExcelHeaderEntry*)Module1.@new(88);
            try
            {
                if (entryMemory != null)
                {
                    // gtx builds the entry in the new memory from this header, the cost and the
                    // depth.
                    entry = Module1.gtx(entryMemory, this.ToPointer(), cost.ToPointer(), deepth);
                }
                else
                {
                    entry = (H_ExcelHeaderEntry*)IntPtr.Zero;
                }
            }
            catch
            {
                // If building the entry throws, for example a null cost failing at
                // cost.ToPointer(), the new memory is freed before the exception continues, so
                // nothing is added to the list.
                Module1.delete(entryMemory, (ulong)88);
                throw;
            }
            // The entry is added only after it was built. The returned wrapper points at the same
            // native entry that the list holds.
            Module1.gtw(Module1.fxr(this.ToPointer()), entry);
            GC.KeepAlive(this);
            return new HN_ExcelHeaderEntryPtr(entry);
        }

        unsafe public HN_ExcelHeaderEntryPtr AddCostAndSort(HN_CostPtr cost, int deepth)
        {
            H_ExcelHeaderEntry* entry;
            H_ExcelHeaderEntry* entryMemory = (H_ExcelHeaderEntry*)Module1.@new(88);
            try
            {
                if (entryMemory != null)
                {
                    entry = Module1.gtx(entryMemory, this.ToPointer(), cost.ToPointer(), deepth);
                }
                else
                {
                    entry = (H_ExcelHeaderEntry*)IntPtr.Zero;
                }
            }
            catch
            {
                Module1.delete(entryMemory, (ulong)88);
                throw;
            }
            // This is the same as AddCost except that the entry goes to the list through gtv
            // instead of gtw.
            Module1.gtv(Module1.fxr(this.ToPointer()), entry);
            GC.KeepAlive(this);
            return new HN_ExcelHeaderEntryPtr(entry);
        }

        unsafe public void Sort()
        {
            // Acts on the same entry list that the Add and Delete methods use.
            Module1.gtt(Module1.fxr(this.ToPointer()));
            GC.KeepAlive(this);
        }

    }
}
