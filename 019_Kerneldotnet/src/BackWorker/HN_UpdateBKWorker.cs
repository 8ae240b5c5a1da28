/*
 * Background worker that carries a borrowed pointer to a native HUpdateManager, supplied after
 * construction through SetUpdateManager. The pointer is null until then, and
 * HN_UpdateManager.ApplyUpdates is the caller that sets it.
 */
namespace Kernel.dotnet.BackWorker
{
    using Kernel.dotnet.AutoUpdateDB;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Update;

    public class HN_UpdateBKWorker : HN_BackgroundWorker
    {
        /// <summary>
        /// Not owned: HN_UpdateManager frees the native object, so this pointer is valid only while
        /// that manager is undisposed.
        /// </summary>
        private unsafe HUpdateManager* m_pUpdateManager;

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

        /// <summary>
        /// Overwrites any earlier pointer without releasing it; null is accepted.
        /// </summary>
        public unsafe void SetUpdateManager(HUpdateManager* p_Hmanager)
        {
            this.m_pUpdateManager = p_Hmanager;
        }

        public unsafe HN_UpdateBKWorker()
        {
            bool constructed = false;
            try
            {
                this.m_pUpdateManager = null;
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
