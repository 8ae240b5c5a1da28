/*
 * Keeps a native H_LengthArticle1List pointer as an entry point; the constructor only stores it,
 * and ReleaseComponents does nothing.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 938, DefaultLabel = "Stock")]
    public class Stock : IEntryPoint
    {
        public unsafe Stock(H_LengthArticle1List* p)
        {
            pointer = null;
            _items = null;
            pointer = p;
        }
        unsafe H_LengthArticle1List* pointer = null;
        List<LengthArticleStock> _items = null;
        public virtual void ReleaseComponents()
        {
        }
    }
}
