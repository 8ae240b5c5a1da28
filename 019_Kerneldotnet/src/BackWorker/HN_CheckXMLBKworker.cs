/*
 * A background worker that reports progress, holds a native path and keeps an integer result that
 * GetResult returns. Construction and disposal follow the same pattern as the other workers: Init
 * runs inside a try that disposes the base on failure, and Dispose always ends in the base.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet.BackWorker
{
    public class HN_CheckXMLBKworker : HN_BackgroundWorker
    {
        private int m_result;

        /// <summary>
        /// Only the pointer is stored, not the characters it points to, so the caller's buffer must
        /// stay valid while the worker holds it.
        /// </summary>
        unsafe private sbyte* _path;

        unsafe public HN_CheckXMLBKworker(sbyte* path)
        {
            m_result = 0;
            _path = path;
            try
            {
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

        public int GetResult()
        {
            return m_result;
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
