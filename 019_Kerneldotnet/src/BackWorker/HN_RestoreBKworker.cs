/*
 * Background worker that holds a native byte-string path, a native error pointer, a flag for
 * showing results and an integer result. The constructor stores them, enables progress reporting
 * and runs the base Init, disposing the base part if that fails.
 */
namespace Kernel.dotnet.BackWorker
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Error;

    public class HN_RestoreBKworker : HN_BackgroundWorker
    {
        /// <summary>
        /// Only the pointer is kept, not a copy of the string, so the memory it points to must
        /// outlive this worker's use of it.
        /// </summary>
        private unsafe sbyte* _path;

        private unsafe void* _error;

        private int m_result;

        private bool m_ShowResults;

        private void ReleaseResources()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing path cleans up this class first and then always the base; the
            // finalizer path goes to the base alone.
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

        public unsafe HN_RestoreBKworker(sbyte* path, void* error, [MarshalAs(UnmanagedType.U1)] bool m_ShowResults)
        {
            this._path = path;
            this._error = error;
            this.m_result = 0;
            this.m_ShowResults = m_ShowResults;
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
