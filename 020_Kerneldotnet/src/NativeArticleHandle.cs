/*
 * Wraps a native piece-article pointer so derived wrappers can read it, compare it by address with
 * another wrapper's pointer, and free it through Release, after which the held pointer is null.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class NativeArticleHandle
    {
        protected unsafe H_PieceArticle* pointer;

        public unsafe NativeArticleHandle(H_PieceArticle* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PieceArticle* ToPointer()
        {
            return pointer;
        }

        public virtual unsafe void Release()
        {
            H_PieceArticle* ptr = pointer;
            // The null check makes a second Release do nothing; the kernel release runs before
            // delete, and the field is cleared in either case.
            if (ptr != null)
            {
                ProjectLink.PieceArticle_Release(ptr);
                ProjectLink.delete(ptr, 664uL);
            }
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeArticleHandle another)
        {
            bool result = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
    }
}
