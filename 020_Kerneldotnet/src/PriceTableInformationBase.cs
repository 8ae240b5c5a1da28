/*
 * Wraps an H_PriceTableInformation pointer, which PriceGridData obtains per table index. The
 * constructor stores it, ToPointer returns it, Release frees it and PointersAreEquals compares
 * addresses.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class PriceTableInformationBase
    {
        protected unsafe H_PriceTableInformation* pointer;

        public unsafe PriceTableInformationBase(H_PriceTableInformation* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PriceTableInformation* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Calls Module1.vyr, then Module1.delete with 168ul, only for a non-null pointer, then
        /// clears the field so a later Release makes no native call.
        /// </summary>
        public virtual unsafe void Release()
        {
            var ptr = pointer;
            if (ptr != null)
            {
                Module1.vyr(ptr);
                Module1.delete(ptr, 168ul);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(PriceTableInformationBase another)
        {
            // another must be non-null; the result is true only when both wrappers hold the
            // identical address.
            bool returnResult = (IntPtr)pointer == (IntPtr)another.ToPointer();
            GC.KeepAlive(this);
            return returnResult;
        }
    }
}
