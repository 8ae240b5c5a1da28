/*
 * Background worker holding a native path pointer, a day count and an integer result. The
 * constructor stores them, switches on progress reporting and runs the base Init, and the base is
 * disposed if Init throws.
 */
namespace Kernel.dotnet.BackWorker
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Error;

    public class HN_SaveLastBKworker : HN_BackgroundWorker
    {
        private int m_result;

        /// <summary>
        /// Stored as given; the constructor does no range check, so zero or negative counts are
        /// kept unchanged.
        /// </summary>
        private int _daysBeforeToday;

        private unsafe sbyte* _path;

        private void ReleaseResources()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        public int GetResult()
        {
            return this.m_result;
        }

        public unsafe HN_SaveLastBKworker(sbyte* path, int daysBeforeToday)
        {
            this.m_result = 0;
            this._daysBeforeToday = daysBeforeToday;
            // Only the address is copied, so the caller's string must stay allocated while this
            // worker may read it.
            this._path = path;
            bool constructed = false;
            try
            {
                base.WorkerReportsProgress = true;
                base.Init();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
