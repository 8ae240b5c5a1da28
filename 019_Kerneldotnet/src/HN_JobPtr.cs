/*
 * Wraps a native job through a raw pointer that the wrapper never frees, since JobBase has no
 * Release. The wrapper compares by address and can remove an Excel header from the job.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class JobBase
    {
        unsafe protected H_Job* pointer;
        public unsafe virtual H_Job* ToPointer()
        {
            return pointer;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(JobBase another)
        {
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
        unsafe public JobBase(H_Job* t)
        {
            pointer = t;
        }
    }

    public partial class HN_JobPtr : JobBase
    {
        public unsafe HN_JobPtr(H_Job* t) : base(t) { }

        //-- Deletes an excel header
        unsafe public void RemoveExcelHeader(HN_ExcelHeaderPtr header)
        {
            // The header list is reached in two steps, fxm on the job and then fyi, and is cast to
            // H_List* before gtr removes the header by pointer.
            Module1.gtr((H_List*)Module1.fyi(Module1.fxm((H_Job*)this.ToPointer())), header.ToPointer());
            GC.KeepAlive(this);
        }

    }
}
