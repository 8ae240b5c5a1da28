using Kernel.dotnet.Error;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_StaticConfigurationPtr : StaticConfigBase, IDisposable
    {
        public unsafe H_StaticConfigurationPtr(IH_StaticsGlobalConfig* t) : base(t) { }
        // Destructor
        private void FinalizerCode()
        {
            Dispose();
        }

        /// <summary>
        /// This only drops the address. StaticConfigBase has no Release method, so nothing native
        /// is freed.
        /// </summary>
        private unsafe void DestructorCode()
        {
            pointer = null;
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // Both branches end in DestructorCode.
            if (disposing)
            {
                DestructorCode();
            }
            else
            {
                FinalizerCode();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }


    }
}
