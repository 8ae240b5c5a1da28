/*
 * Keeps a native H_OrderArticle pointer for the order article wrappers, returns it from ToPointer
 * and compares wrappers by the address they hold.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class OrderArticleBase
    {
        protected unsafe H_OrderArticle* pointer;

        public unsafe OrderArticleBase(H_OrderArticle* t)
        {
            pointer = t;
        }

        public virtual unsafe H_OrderArticle* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Frees no native memory here; derived classes such as OrderFixedGlazingArticle release
        /// their own managed parts first and then call this.
        /// </summary>
        public virtual void Release() { GC.KeepAlive(this); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(OrderArticleBase another)
        {
            bool returnResult = (IntPtr)pointer == (IntPtr)another.ToPointer();
            GC.KeepAlive(this);
            return returnResult;
        }
    }
}
