/*
 * Wraps an H_PriceGridData pointer: the constructor stores it, ToPointer returns it, Release frees
 * it and PointersAreEquals checks address identity.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class PriceGridDataBase
    {
        protected unsafe H_PriceGridData* pointer;

        public unsafe PriceGridDataBase(H_PriceGridData* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PriceGridData* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Module1.vys and Module1.delete with 40ul run only for a non-null pointer; the field is
        /// then cleared, so calling Release again makes no further native call.
        /// </summary>
        public virtual unsafe void Release()
        {
            var ptr = pointer;
            if (ptr != null)
            {
                Module1.vys(ptr);
                Module1.delete(ptr, 40ul);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(PriceGridDataBase another)
        {
            // Equality is by address, not contents, so two distinct native grids holding equal
            // data compare false.
            bool returnResult = (IntPtr)pointer == (IntPtr)another.ToPointer();
            GC.KeepAlive(this);
            return returnResult;
        }
    }
}
