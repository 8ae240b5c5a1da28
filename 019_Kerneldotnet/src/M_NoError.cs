/*
 * Releases the native error held by this wrapper: both branches of Dispose(bool) and Destruct call
 * ReleaseNativeError, so cleanup is the same on either path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    #region Internal implementations of native errors

    public partial class M_NoError : H_ErrorPtr, IDisposable
    {
        private void Destruct()
        {
            this.ReleaseNativeError();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseNativeError();
            }
            else
            {
                this.ReleaseNativeError();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed only after the native error has been released.
            GC.SuppressFinalize(this);
        }
    }
    #endregion
}
