/*
 * Holds a native H_Need pointer passed in by the constructor, exposes it through ToPointer, frees
 * it once in Release and compares two wrappers by address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class NeedBase
    {
        protected unsafe H_Need* pointer;

        public unsafe NeedBase(H_Need* t)
        {
            pointer = t;
        }

        public virtual unsafe H_Need* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Module1.vxw and Module1.delete with 1744ul run only while the pointer is non-null; the
        /// field is then set to null, so repeated calls make no further native call.
        /// </summary>
        public virtual unsafe void Release()
        {
            var ptr = pointer;
            if (ptr != null)
            {
                Module1.vxw(ptr);
                Module1.delete(ptr, 1744ul);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NeedBase another)
        {
            bool returnResult = (IntPtr)pointer == (IntPtr)another.ToPointer();
            GC.KeepAlive(this);
            return returnResult;
        }
    }
}
