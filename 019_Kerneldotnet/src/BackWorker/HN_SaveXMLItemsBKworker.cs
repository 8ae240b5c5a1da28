/*
 * Background worker that holds everything passed to its constructor: an integer _ccsType, a native
 * items pointer, a native directory path, two flags, and an integer result starting at 0.
 * Construction enables progress reporting and runs the base Init, and the base part is disposed if
 * Init throws.
 */
namespace Kernel.dotnet.BackWorker
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Error;

    public class HN_SaveXMLItemsBKworker : HN_BackgroundWorker
    {
        private int m_result;

        private int _ccsType;

        /// <summary>
        /// This class never frees the items pointer; the caller keeps ownership.
        /// </summary>
        private unsafe void* _items;

        /// <summary>
        /// Set from the constructor's directoryPath argument; only the pointer is kept.
        /// </summary>
        private unsafe sbyte* _path;

        private bool _lockData;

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
                    // The finally ensures base.Dispose(true) runs even if ReleaseResources throws.
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        public int GetResult()
        {
            return this.m_result;
        }

        public unsafe HN_SaveXMLItemsBKworker(int ccsType, void* items, sbyte* directoryPath, [MarshalAs(UnmanagedType.U1)] bool lockData, [MarshalAs(UnmanagedType.U1)] bool friendlyUser)
        {
            this.m_result = 0;
            this._ccsType = ccsType;
            this._items = items;
            this._path = directoryPath;
            this._lockData = lockData;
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
