/*
 * Carries a raw native combination pointer for managed wrappers, which read the protected field
 * directly; two handles count as equal only when they hold the same address.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class UCombinationHandle
    {
        protected unsafe global::H_UCombination* pointer;

        public unsafe UCombinationHandle(global::H_UCombination* t)
        {
            pointer = t;
        }

        public virtual unsafe global::H_UCombination* ToPointer()
        {
            return pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(UCombinationHandle another)
        {
            // Reads the other side through its virtual ToPointer, so an override there changes the
            // result; a null argument throws.
            return pointer == another.ToPointer();
        }
    }
}
