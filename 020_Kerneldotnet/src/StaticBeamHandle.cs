/*
 * Carries a raw native static-beam pointer for managed wrappers, which read the protected field
 * directly; two handles count as equal only when they hold the same address.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class StaticBeamHandle
    {
        protected unsafe global::H_StaticBeam* pointer;

        public unsafe StaticBeamHandle(global::H_StaticBeam* t)
        {
            pointer = t;
        }

        public virtual unsafe global::H_StaticBeam* ToPointer()
        {
            return pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(StaticBeamHandle another)
        {
            // Reads the other side through its virtual ToPointer, so an override there changes the
            // result; a null argument throws.
            return pointer == another.ToPointer();
        }
    }
}
