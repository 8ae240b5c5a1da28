using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1101, DefaultLabel = "Composite Part")]
    public partial class CompositePart: PanePart
    {
        /// <summary>
        /// Exposed as is; nothing in this class assigns it apart from what init does.
        /// </summary>
        private PartList compositeList;

        /// <summary>
        /// The composite pointer is passed to the pane base as a pane pointer, so the composite
        /// must be usable wherever a pane is expected.
        /// </summary>
        public unsafe CompositePart(global::H_CompositePart * p) : base((global::H_PanePart*)p) { init(p); }

        [ContextProperty(TranslateID = 1234, DefaultLabel = "Composite List")]
        public PartList CompositeList { get { return compositeList; } }
        
        public override void ReleaseComponents()
        {
            base.ReleaseComponents();
        }

        /// <summary>
        /// This hides the base PanePartPointer; calls made inside PanePart still use the pane cast.
        /// </summary>
        /// <summary>
        /// Wraps the list of the parts that the composite is made of.
        /// </summary>
        private unsafe void init(global::H_CompositePart* p)
        {
            compositeList = new PartList(Module1.H_CompositePart_getPartList(p));
        }

        unsafe private H_CompositePart* PanePartPointer()
        {
            return (global::H_CompositePart*)pointer;
        }
    }
}
