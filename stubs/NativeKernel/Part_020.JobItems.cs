// Stand-in for the kernel's job as the reports read it (020 wrapper Job and JobItem): the job
// that the program has open (the document's job, which opening a job for editing sets and viewing
// clears), the job's items (its item list as the job writes it, Part_003.Job.cs), and a job
// item's quantity as the item form sets it. A stored job record holds one job, numbered by the
// record's code.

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

    internal static int H_Job_getJobItemCount(H_Job* a0) { return H_JobItemList.Items(H_JobItemList.FromJob(a0)).Count; }
    internal static H_JobItem* H_Job_getJobItem(H_Job* a0, int a1) { return (H_JobItem*)H_JobItemList.Items(H_JobItemList.FromJob(a0))[a1]; }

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
