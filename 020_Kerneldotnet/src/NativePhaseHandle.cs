/*
 * Wraps a native phase-item pointer for derived wrappers: they read it through ToPointer, compare
 * it by address, and free it with Release, which calls the kernel release, then delete, then nulls
 * the field.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class NativePhaseHandle
    {
        protected unsafe H_PhaseItem* pointer;

        public unsafe NativePhaseHandle(H_PhaseItem* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PhaseItem* ToPointer()
        {
            return pointer;
        }

        public virtual unsafe void Release()
        {
            H_PhaseItem* ptr = pointer;
            // Skipping a null pointer keeps repeated Release calls harmless.
            if (ptr != null)
            {
                ProjectLink.PhaseItem_Release(ptr);
                ProjectLink.delete(ptr, 384uL);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativePhaseHandle another)
        {
            bool result = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
    }
}
