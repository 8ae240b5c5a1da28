using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// A length article zone of a rod
    /// </summary>
    public class LengthArticleZoneHandle
    {
        /// <summary>
        /// Owned native zone, freed by Release.
        /// </summary>
        protected unsafe H_LengthArticleZone* pointer;

        /// <summary>
        /// A constructor with a H_LengthArticleZone* as parameter
        /// </summary>
        public unsafe LengthArticleZoneHandle(H_LengthArticleZone* t)
        {
            pointer = t;
        }

        /// <summary>
        /// A method which converts this into a H_LengthArticleZone*
        /// </summary>
        public virtual unsafe H_LengthArticleZone* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Releases the pointers for g.c
        /// </summary>
        public virtual unsafe void Release()
        {
            // Copies the pointer for the release, then nulls the field so a repeated Release does
            // nothing.
            H_LengthArticleZone* p = pointer;
            if (p != null) {
                Module1.u_cli_length_article_zone_release(p);
                // The kernel release runs before the 368-byte block is deleted.
                Module1.delete(p, 368UL);
            }

            pointer = null;
        }

        /// <summary>
        /// Determines whether two wrappers have the same pointer
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(LengthArticleZoneHandle another)
        {
            // Compares addresses only, and another must not be null.
            return pointer == another.ToPointer();
        }
    }
}
