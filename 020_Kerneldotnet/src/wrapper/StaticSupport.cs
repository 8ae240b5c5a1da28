/*
 * Exposes a native static support's type and its X, Y and Z values as labelled properties, each
 * read from the native side on every access.
 */
using Kernel.dotnet.wrapper;
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 729, DefaultLabel = "Static Support")]
    public unsafe class StaticSupport : StaticSupportHandle
    {
        public unsafe StaticSupport(H_StaticSupport* t) : base(t) { }
        /// <summary>
        /// The native type value is cast by number, so both enums need matching numeric values.
        /// </summary>
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public StaticSupportType Type { get { return (StaticSupportType)Module1.wvh(pointer); } }
    
        [ContextProperty(TranslateID = 28, DefaultLabel = "X")]
        public double X { get { return Module1.wve(pointer); } }
    
        [ContextProperty(TranslateID = 730, DefaultLabel = "Y")]
        public double Y { get { return Module1.wvf(pointer); } }
    
        [ContextProperty(TranslateID = 731, DefaultLabel = "Z")]
        public double Z { get { return Module1.wvg(pointer); } }
    }
}
