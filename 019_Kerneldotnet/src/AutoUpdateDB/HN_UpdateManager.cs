/*
 * Wraps a native HUpdateManager held in unmanaged memory and exposes its update operations to
 * managed code, along with an observable list of patches for display. The constructor allocates
 * and builds the native object, the instance methods call into it, and ApplyUpdates hands the raw
 * pointer to an HN_UpdateBKWorker. Dispose or the finalizer frees the native object once, through
 * ReleaseManager. After that, methods that dereference _manager must not be called.
 */
namespace Kernel.dotnet.AutoUpdateDB
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Update;
    using Kernel.dotnet.BackWorker;

    public partial class HN_UpdateManager : IDisposable
    {
        /// <summary>
        /// Null after ReleaseManager, or when the allocation returned null.
        /// </summary>
        private unsafe HUpdateManager* _manager;

        private ObservableCollection<HN_Patch> _patches;

        public ObservableCollection<HN_Patch> Patches
        {
            get
            {
                return this._patches;
            }
            set
            {
                this._patches = value;
            }
        }

        /// <summary>
        /// Both paths release the native manager. ReleaseManager clears _manager, so a second
        /// call does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManager();
                return;
            }
            this.ReleaseManager();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~HN_UpdateManager()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// The worker only borrows the pointer; this manager still owns and frees it, so it must
        /// stay undisposed while the worker uses it.
        /// </summary>
        public unsafe void ApplyUpdates(HN_UpdateBKWorker worker)
        {
            worker.SetUpdateManager(this._manager);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoCleanUpGroup()
        {
            bool cleanedUp = (*this._manager).DoCleanUpGroup();
            // Keeps this object reachable until the native call returns, so the finalizer cannot
            // free _manager in the middle of it.
            GC.KeepAlive(this);
            return cleanedUp;
        }

        public unsafe void ClearUpdates()
        {
            (*this._manager).ClearUpdates();
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getStartDirectlyUpdate()
        {
            bool startDirectlyUpdate = HUpdateManager.getStartDirectlyUpdate();
            GC.KeepAlive(this);
            return startDirectlyUpdate;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool forceUpdateApply()
        {
            bool forceApply = HUpdateManager.forceUpdateApply();
            GC.KeepAlive(this);
            return forceApply;
        }

        public void SetDisplayMenu([MarshalAs(UnmanagedType.U1)] bool value)
        {
            HUpdateManager.SetDisplayMenu(value);
            GC.KeepAlive(this);
        }

        public unsafe HN_UpdateManager()
        {
            // A fixed 184-byte block is reserved, and the native object is built in place inside
            // it.
            HUpdateManager* ptr = (HUpdateManager*)Marshal.AllocHGlobal(184);
            bool constructed = false;
            HUpdateManager* manager;
            try
            {
                if (ptr != null)
                {
                    *ptr = new HUpdateManager();
                    constructed = true;
                    manager = ptr;
                }
                else
                {
                    manager = null;
                    constructed = true;
                }
            }
            finally
            {
                // Reached with constructed false only if building the native object threw; the
                // block is then freed and the exception continues.
                if (!constructed)
                {
                    Marshal.FreeHGlobal((IntPtr)ptr);
                }
            }
            this._manager = manager;
            this._patches = new ObservableCollection<HN_Patch>();
        }

        private unsafe void ReleaseManager()
        {
            HUpdateManager* manager = this._manager;
            if (manager != null)
            {
                HUpdateManager* ptr = manager;
                // The field is cleared before the native Dispose and the free, so a repeated or
                // reentrant call finds null and does nothing.
                this._manager = null;
                ptr->Dispose();
                Marshal.FreeHGlobal((IntPtr)ptr);
            }
            GC.KeepAlive(this);
        }
    }
}
