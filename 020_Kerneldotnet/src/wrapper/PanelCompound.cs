using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// The compound (glass build-up) of a pane
    /// </summary>
    [ContextClass(TranslateID = 1274, DefaultLabel = "Compound")]
    public class PanelCompound : PanelCompoundHandle
    {
        public unsafe PanelCompound(H_PanelCompound* t) : base(t) { }
    }
}
