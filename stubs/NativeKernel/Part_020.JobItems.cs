// Stand-in for the kernel's job as the reports read it (020 wrapper Job and JobItem): the job
// that the program has open (the document's job, which opening a job for editing sets and viewing
// clears), the job items of a job in the order they were given to it, and a job item's quantity
// as the item form sets it. A stored job record holds one job, numbered by the record's code.
using System.Collections.Generic;

internal static unsafe class NativeJobItems
{
    private static readonly Dictionary<System.IntPtr, List<System.IntPtr>> items = new Dictionary<System.IntPtr, List<System.IntPtr>>();

    // A job item given to a job leaves the job it had; given again, it keeps its place.
    internal static void Link(H_JobItem* item, H_Job* job)
    {
        lock (items)
        {
            if (job != null && Of(job).Contains((System.IntPtr)item))
                return;
            foreach (List<System.IntPtr> list in items.Values)
                list.Remove((System.IntPtr)item);
            if (job == null)
                return;
            List<System.IntPtr> jobItems;
            if (!items.TryGetValue((System.IntPtr)job, out jobItems))
                items[(System.IntPtr)job] = jobItems = new List<System.IntPtr>();
            jobItems.Add((System.IntPtr)item);
        }
    }

    internal static List<System.IntPtr> Of(H_Job* job)
    {
        lock (items)
        {
            List<System.IntPtr> jobItems;
            return items.TryGetValue((System.IntPtr)job, out jobItems) ? new List<System.IntPtr>(jobItems) : new List<System.IntPtr>();
        }
    }
}

internal static unsafe class H_JobItemQuantity
{
    internal static void JobItem_SetQuantity(this ref H_JobItem r, short quantity) { r.QuantityValue = (double)quantity; }
}

internal static unsafe partial class ProjectLink
{
    internal static short JobItem_GetQuantity(H_JobItem* a0) { return (short)a0->QuantityValue; }
}

internal unsafe partial class Module1
{
    private static readonly void* document = NativeHeap.Block(8);

    // The document of the program, which holds the job that is open (the kernel's current job).
    internal static void* neo() { return document; }
    internal static bool oal(void* a0) { return *(H_Job**)__imp_CurrentJob != null; }
    internal static void ocy(void* a0, H_Job* a1) { *(H_Job**)__imp_CurrentJob = a1; }
    internal static void ojg(void* a0, H_Job* a1) { *(H_Job**)__imp_CurrentJob = a1; }
    internal static H_Job* Current_Job() { return *(H_Job**)__imp_CurrentJob; }

    internal static int H_Job_getJobItemCount(H_Job* a0) { return NativeJobItems.Of(a0).Count; }
    internal static H_JobItem* H_Job_getJobItem(H_Job* a0, int a1) { return (H_JobItem*)NativeJobItems.Of(a0)[a1]; }

    // The job that a stored job record holds: one for the record, with the record's number.
    internal static H_Job* Get__Pf_H_Job__Ot_HP_Job(HP_Job* record)
    {
        var job = (H_Job*)NativeRecordValues.Owned(record, "Job", sizeof(H_Job));
        if (job->jobNumber == 0)
            foreach (PermanentDataStore.Record stored in PermanentDataStore.OfType(CCS_pt_type.JOB_PT_TYPE))
                if (stored.Block == (System.IntPtr)record) uint.TryParse(stored.Code, out job->jobNumber);
        return job;
    }
}
