using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// The lengths of a rod
    /// </summary>
    public class LengthArticleSetHandle
    {
        /// <summary>
        /// Owned pointer: Release frees the native set.
        /// </summary>
        protected unsafe H_LengthArticleSet* pointer;

        /// <summary>
        /// A constructor with a pointer as parameter
        /// </summary>
        /// <param name="t">A pointer to a H_LengthArticleSet</param>
        public unsafe LengthArticleSetHandle(H_LengthArticleSet* t)
        {
            pointer = t;
        }

        /// <summary>
        /// Converts this into a H_LengthArticleSet*
        /// </summary>
        public virtual unsafe H_LengthArticleSet* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Method used to release pointers, for g.c
        /// </summary>
        public virtual unsafe void Release()
        {
            // Copies the pointer so the release and delete act on one value. Nulling the field
            // afterwards makes a second Release do nothing.
            H_LengthArticleSet* p = pointer;
            if (p != null) {
                Module1.u_cli_length_article_set_release(p);
                // The kernel release runs before the memory is deleted with its block size of 496
                // bytes. Reversing the two calls would release an already-deleted object.
                Module1.delete(p, 496UL);
            }

            pointer = null;
        }

        /// <summary>
        /// Determines whether two wrappers have the same pointer
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(LengthArticleSetHandle another)
        {
            // Compares addresses only, and another must not be null.
            return pointer == another.ToPointer();
        }
    }
}
