using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// A Part of a Rod
    /// </summary>
    public class RodPartHandle
    {
        /// <summary>
        /// Owned native rod part, freed by Release.
        /// </summary>
        protected unsafe H_RodPart* pointer;

        /// <summary>
        /// A constructor with a pointer as a parameter
        /// </summary>
        public unsafe RodPartHandle(H_RodPart* t)
        {
            pointer = t;
        }

        /// <summary>
        /// Converts this to a H_RodPart*
        /// </summary>
        public virtual unsafe H_RodPart* ToPointer()
        {
            return this.pointer;
        }

        /// <summary>
        /// releases the pointers, for g.c
        /// </summary>
        public virtual unsafe void Release()
        {
            // Copies the pointer for the release, then nulls the field so a repeated Release does
            // nothing.
            H_RodPart* p = pointer;

            if (p != null) {
                Module1.u_cli_rod_part_release(p);
                // The kernel release runs before the 384-byte block is deleted.
                Module1.delete(p, 384UL);
            }

            pointer = null;
        }

        /// <summary>
        /// Determines whether two wrappers have the same pointer
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(RodPartHandle another)
        {
            // Compares addresses only, and another must not be null.
            return pointer == another.ToPointer();
        }
    }
}
