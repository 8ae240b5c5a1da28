/*
 * Background worker configured with an integer _ccsType and a list of strings named for XML files,
 * holding an integer result that starts at 0. Construction enables progress reporting and calls
 * the base Init.
 */
namespace Kernel.dotnet.BackWorker
{
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Error;
    using MemoryBuffer;

    public class HN_LoadXMLBKworker : HN_BackgroundWorker
    {
        /// <summary>
        /// Stores the caller's list reference, not a copy, so later changes the caller makes are
        /// visible here.
        /// </summary>
        private List<string> _xmlFiles;

        private int m_result;

        private int _ccsType;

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

        public HN_LoadXMLBKworker(int ccsType, List<string> xmlFiles)
        {
            this._xmlFiles = xmlFiles;
            this._ccsType = ccsType;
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
                    // If setting up the base worker threw, base.Dispose(true) releases it before
                    // the exception leaves the constructor.
                    base.Dispose(true);
                }
            }
        }
    }
}
