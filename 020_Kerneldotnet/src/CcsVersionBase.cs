/*
 * Wraps a native H_CcsVersion pointer. The constructor stores it as given, ToPointer hands it
 * back, Release frees it, and PointersAreEquals compares two wrappers by address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class CcsVersionBase
    {
        protected unsafe H_CcsVersion* pointer;

        public unsafe CcsVersionBase(H_CcsVersion* t)
        {
            pointer = t;
        }

        public virtual unsafe H_CcsVersion* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Calls Module1.vzj and then Module1.delete with 624ul on the held pointer, then nulls the
        /// field, so a second Release, or one on a wrapper built with null, makes no native call.
        /// </summary>
        public virtual unsafe void Release()
        {
            var ptr = pointer;
            if (ptr != null)
            {
                Module1.vzj(ptr);
                Module1.delete(ptr, 624ul);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(CcsVersionBase another)
        {
            // Compares addresses only, so two wrappers over the same native object are equal;
            // another must not be null, or calling ToPointer on it throws NullReferenceException.
            bool returnResult = (IntPtr)pointer == (IntPtr)another.ToPointer();
            GC.KeepAlive(this);
            return returnResult;
        }
    }
}
