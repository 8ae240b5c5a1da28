/*
 * Stores a native H_OrderOriginEntity pointer, returns it unchanged from ToPointer and tests two
 * wrappers for the same address; it offers no Release, so nothing here frees the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class OrderOriginBase
    {
        protected unsafe H_OrderOriginEntity* pointer;

        public unsafe OrderOriginBase(H_OrderOriginEntity* t)
        {
            pointer = t;
        }

        public virtual unsafe H_OrderOriginEntity* ToPointer()
        {
            return pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(OrderOriginBase another)
        {
            bool returnResult = (IntPtr)pointer == (IntPtr)another.ToPointer();
            GC.KeepAlive(this);
            return returnResult;
        }
    }
}
