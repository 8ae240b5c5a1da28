using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// A Rod of an order
    /// </summary>
    public class RodHandle
    {
        /// <summary>
        /// Owned native rod, freed by Release.
        /// </summary>
        protected unsafe NativeRod* pointer;

        /// <summary>
        /// Method to return the pointer
        /// </summary>
        public virtual unsafe NativeRod* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Released the pointers for g.c
        /// </summary>
        public virtual unsafe void Release()
        {
            // Copies the pointer for the release, then nulls the field so a repeated Release does
            // nothing.
            NativeRod* p = pointer;
            if (p != null) {
                Module1.u_cli_rod_release(p);
                // The kernel release runs before the 320-byte block is deleted.
                Module1.delete(p, 320UL);
            }

            pointer = null;
        }

        /// <summary>
        /// Determines whether two wrappers have the same pointer
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(RodHandle another)
        {
            // Compares addresses only, and another must not be null.
            return pointer == another.ToPointer();
        }

        /// <summary>
        /// A constructor that takes a pointer as parameter
        /// </summary>
        public unsafe RodHandle(NativeRod* t)
        {
            pointer = t;
        }
    }
}
