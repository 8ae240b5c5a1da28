/*
 * A background worker that reports progress for a native job and a list of job items. The
 * constructor wraps the job pointer, creates an empty item list and runs Init. Callers then add
 * items through AddJobItem. Any errors are exposed through the public errors field, which starts
 * as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.BackWorker
{
    public class HN_QRCodeUpdateWorker : HN_BackgroundWorker
    {
        public H_ErrorPtr errors;
        private List<H_JobItemPtr> _jobItems;

        private HN_JobPtr _job;

        unsafe public HN_QRCodeUpdateWorker(H_Job* job)
        {
            HN_JobPtr job_ptr;
            // A null job gives a null _job rather than a wrapper around a null pointer.
            if (job != null)
                job_ptr = new HN_JobPtr(job);
            else
                job_ptr = null;
            _job = job_ptr;
            _jobItems = null;
            try
            {
                errors = null;
                _jobItems = new List<H_JobItemPtr>();
                WorkerReportsProgress = true;
                Init();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeManaged()
        {
        }

        unsafe public void AddJobItem(H_JobItem* jobItem)
        {
            // Each call wraps the raw pointer in a new H_JobItemPtr. Adding the same item twice
            // lists it twice, and a null pointer is wrapped as is.
            _jobItems.Add(new H_JobItemPtr(jobItem));
            GC.KeepAlive(this);
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
