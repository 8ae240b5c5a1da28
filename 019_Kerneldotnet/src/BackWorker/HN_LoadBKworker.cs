/*
 * Background worker built around two native pointers, an object file and an error object, plus an
 * integer result. Construction turns on progress reporting and runs the base Init.
 */
namespace Kernel.dotnet.BackWorker
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Error;
    using MemoryBuffer;

    public class HN_LoadBKworker : HN_BackgroundWorker
    {
        /// <summary>
        /// Nothing in this class frees these pointers; ownership stays with the caller.
        /// </summary>
        private unsafe void* _objectFile;

        private unsafe void* _error;

        private int m_result;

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
                    // Runs in a finally, so the base class releases its part even if
                    // ReleaseResources throws.
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        /// <summary>
        /// Within this class, m_result is only set once, to 0, by the constructor.
        /// </summary>
        public int GetResult()
        {
            return this.m_result;
        }

        public unsafe HN_LoadBKworker(void* objectFile, void* error)
        {
            this._objectFile = objectFile;
            this._error = error;
            this.m_result = 0;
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
