/*
 * Wraps a native static load, reads its type through the generic static-item view, and picks the
 * line or point load wrapper that matches that type.
 */
using Kernel.dotnet.wrapper;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 676, DefaultLabel = "Static Load")]
    public unsafe class StaticLoad : StaticLoadHandle
    {
        public unsafe StaticLoad(H_StaticLoad* t) : base(t) { }
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public StaticLoadType Type { get { return (StaticLoadType)Module1.wsg((global::H_StaticItem*)pointer); } }
    
        public static StaticLoad CreateFromHStaticLoad(global::H_StaticLoad* p)
        {
            // The type is read again for the second test; any other type returns null, so callers
            // must check the result.
            if (Module1.wsg((global::H_StaticItem*)p) == global::E_StaticTypes.E_STATIC_LINE_LOAD)
                return new StaticLoadLine((global::H_StaticLineLoad*)p);
            else if (Module1.wsg((global::H_StaticItem*)p) == global::E_StaticTypes.E_STATIC_POINT_LOAD)
                return new StaticLoadPoint((global::H_StaticPointLoad*)p);
            return null;
        }
    }
}
