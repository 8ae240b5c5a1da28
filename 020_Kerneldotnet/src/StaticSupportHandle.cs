/*
 * Carries a raw native static-support pointer for managed wrappers, which read the protected field
 * directly; two handles count as equal only when they hold the same address.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class StaticSupportHandle
    {
        protected unsafe global::H_StaticSupport* pointer;

        public unsafe StaticSupportHandle(global::H_StaticSupport* t)
        {
            pointer = t;
        }

        public virtual unsafe global::H_StaticSupport* ToPointer()
        {
            return pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(StaticSupportHandle another)
        {
            // Reads the other side through its virtual ToPointer, so an override there changes the
            // result; a null argument throws.
            return pointer == another.ToPointer();
        }
    }
}
