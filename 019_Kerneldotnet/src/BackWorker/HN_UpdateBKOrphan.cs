/*
 * A background worker with no inputs or result of its own; it only turns on progress reporting and
 * runs Init. If Init fails, it disposes the base and rethrows. Its Dispose override ends in the
 * base worker whichever way it is called.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet.BackWorker
{
    public class HN_UpdateBKOrphan : HN_BackgroundWorker
    {
        public HN_UpdateBKOrphan()
        {
            try
            {
                WorkerReportsProgress = true;
                Init();
            }
            catch
            {
                // The base worker is released here so that a failed Init does not leave it
                // allocated.
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeManaged()
        {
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
