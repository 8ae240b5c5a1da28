/*
 * Carries a raw native static-load pointer for managed wrappers, which read the protected field
 * directly; two handles count as equal only when they hold the same address.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class StaticLoadHandle
    {
        protected unsafe global::H_StaticLoad* pointer;

        public unsafe StaticLoadHandle(global::H_StaticLoad* t)
        {
            pointer = t;
        }

        public virtual unsafe global::H_StaticLoad* ToPointer()
        {
            return pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(StaticLoadHandle another)
        {
            // Reads the other side through its virtual ToPointer, so an override there changes the
            // result; a null argument throws.
            return pointer == another.ToPointer();
        }
    }
}
