/*
 * Adds a removed flag to the order article wrapper and is the base class for the fixed glazing and
 * metal sheet article wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 511, DefaultLabel = "Order Article")]
    public partial class OrderArticle : OrderArticleBase
    {
        public unsafe OrderArticle(H_OrderArticle* t) : base(t) { }
        [ContextProperty(TranslateID = 512, DefaultLabel = "Is removed?")]
        public unsafe bool IsRemoved
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Only an exact 1 from Module1.vye counts as removed; 0, 2 or any other value
                // yields false.
                bool returnResult = Module1.vye(pointer) == 1;
                GC.KeepAlive(this);
                return returnResult;
            }
        }
    }
}
