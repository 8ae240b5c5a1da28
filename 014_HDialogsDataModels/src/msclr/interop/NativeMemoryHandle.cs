/*
 * Owns a native byte buffer and releases it through NativeApi.DeleteArray. Both the disposing path
 * and the non-disposing path of Dispose free the same pointer. Dispose() then suppresses
 * finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class NativeMemoryHandle : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void ReleaseFromDestructor()
        {
            // Frees the buffer through the kernel's array delete, matching how the buffer is
            // expected to have been allocated.
            NativeApi.DeleteArray(_ptr);
        }

        private unsafe void ReleaseFromFinalizer()
        {
            NativeApi.DeleteArray(_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                NativeApi.DeleteArray(_ptr);
                return;
            }
            ReleaseFromFinalizer();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the runtime from finalizing an object whose buffer
            // has already been released.
            GC.SuppressFinalize(this);
        }
    }
}
