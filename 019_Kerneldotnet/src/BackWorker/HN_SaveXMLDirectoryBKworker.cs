/*
 * Background worker holding a native path pointer, a flag passed in as friendlyUser, and an
 * integer result starting at 0. Construction enables progress reporting and calls the base Init.
 */
namespace Kernel.dotnet.BackWorker
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Error;

    public class HN_SaveXMLDirectoryBKworker : HN_BackgroundWorker
    {
        private int m_result;

        private unsafe sbyte* _path;

        /// <summary>
        /// Receives the constructor's friendlyUser argument unchanged.
        /// </summary>
        private bool _xmlFriendlyUser;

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

        /// <summary>
        /// The bool is marshalled as one byte. The fields are set before the try, so they keep
        /// their values even if Init fails and the base is disposed.
        /// </summary>
        public unsafe HN_SaveXMLDirectoryBKworker(sbyte* path, [MarshalAs(UnmanagedType.U1)] bool friendlyUser)
        {
            this.m_result = 0;
            this._path = path;
            this._xmlFriendlyUser = friendlyUser;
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
