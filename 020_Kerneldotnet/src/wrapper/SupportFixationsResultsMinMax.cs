/*
 * Wraps a native H_SupportsFixationRowResultMinMax through its base class, which owns the pointer
 * and frees it; Index returns a private field that starts at 0.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1147, DefaultLabel = "Support Fixations Result Min Max")]
    public class SupportFixationsResultsMinMax : NativeFixationRowResultMinMaxBase
    {
        public unsafe SupportFixationsResultsMinMax(H_SupportsFixationRowResultMinMax* t) : base(t) { }
        private SupportFixationsRowResults _min = null;
        private SupportFixationsRowResults _max = null;
        private int _index = 0;
        [ContextProperty(TranslateID = 407, DefaultLabel = "Index")]
        public int Index
        {
            get
            {
                return _index;
            }
        }
    }
}
