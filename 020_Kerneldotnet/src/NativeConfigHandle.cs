/*
 * Holds a native static-configuration pointer for derived wrappers and compares it with another
 * wrapper's pointer; there is no release step here, so this class frees nothing native.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class NativeConfigHandle
    {
        protected unsafe H_StaticConfig* pointer;

        public unsafe NativeConfigHandle(H_StaticConfig* t)
        {
            pointer = t;
        }

        public virtual unsafe H_StaticConfig* ToPointer()
        {
            return pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeConfigHandle another)
        {
            bool result = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
    }
}
