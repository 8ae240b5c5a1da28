/*
 * Copies a managed string into unmanaged UTF-16 memory, hands the pointer to the caller, and frees
 * that memory when disposed. Both Dispose paths end in ReleaseFromFinalizer, which frees the
 * memory only when the stored handle is non-zero.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class UnmanagedStringHandle : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnmanagedStringHandle(char** _to_object, string _from_object)
        {
            // The copy lives in the process heap, with a terminating null, until this handle frees
            // it.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            _ip = ip;
            *_to_object = (char*)_ip.ToPointer();
        }

        private void ReleaseFromDestructor()
        {
            ReleaseFromFinalizer();
        }

        private void ReleaseFromFinalizer()
        {
            // A null source string yields IntPtr.Zero from StringToHGlobalUni, so there is nothing
            // to free in that case.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseFromFinalizer();
                return;
            }
            ReleaseFromFinalizer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
