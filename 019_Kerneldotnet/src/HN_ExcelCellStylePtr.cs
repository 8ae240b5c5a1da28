/*
 * ExcelCellStyleBase owns a raw pointer to a native cell style and frees it in Release.
 * HN_ExcelCellStylePtr adds IDisposable on top of it. Both Dispose(true) and Dispose(false) lead
 * to the same Release, so the native style is freed whichever path runs. Dispose() then suppresses
 * finalization, so cleanup is not repeated from the finalizer queue.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class ExcelCellStyleBase
    {
        unsafe protected H_ExcelCellStyle* pointer;
        public unsafe virtual H_ExcelCellStyle* ToPointer()
        {
            return pointer;
        }
        public unsafe virtual void Release()
        {
            H_ExcelCellStyle* ptr = pointer;
            if (ptr != null)
            {
                Module1.fyc(ptr);
                Module1.delete(ptr, (ulong)280);
            }
            // Nulling the pointer makes any later Release, or a second Dispose, skip the native
            // teardown.
            pointer = (H_ExcelCellStyle*)IntPtr.Zero;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(ExcelCellStyleBase another)
        {
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
        unsafe public ExcelCellStyleBase(H_ExcelCellStyle* t)
        {
            pointer = t;
        }
    }

    public partial class HN_ExcelCellStylePtr : ExcelCellStyleBase, System.IDisposable
    {
        public unsafe HN_ExcelCellStylePtr(H_ExcelCellStyle* t) : base(t) { }
        void Native_Dispose()
        {
            this.Release();
        }

        void Native_Finalizer()
        {
            this.Release();
        }

        /// <summary>
        /// disposing picks between Native_Dispose and Native_Finalizer, but both call Release, so
        /// the outcome is the same.
        /// </summary>
        [HandleProcessCorruptedStateExceptions] protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Native_Dispose();
            }
            else
            {
                Native_Finalizer();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // KeepAlive keeps the wrapper reachable until after SuppressFinalize has run.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
