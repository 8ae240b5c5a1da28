using Kernel.dotnet.Framework;

namespace SolraVio.Forms
{
    /// <summary>
    /// The edge classes of a frame drawn in the framework (its first, intermediate and last
    /// edges) and of its shadow edges, as the kernel's edge classes give them.
    /// </summary>
    public enum FrameClassEnum
    {
        EDGE_FRAME_FIRST = EdgeClassEnum.HNEC_Frame,
        EDGE_FRAME_INTERMEDIATE = EdgeClassEnum.HNEC_Frame,
        EDGE_FRAME_LAST = EdgeClassEnum.HNEC_Frame,
        EDGE_SHADOW = EdgeClassEnum.HNEC_Other
    }
}
