/*
 * Names the 2D layers by index; GridSelectionTool picks on Grid and draws hover outlines on
 * OverlapPage.
 */
using Presentation.VisualDrawing.Graphics;
using Presentation.VisualDrawing.Elements;

namespace Presentation.Winforms.PrintControl
{
    /// <summary>
    /// 2d layers
    /// </summary>
    internal enum Layer2D
    {
        Drawing = 0,
        Grid = 1,
        Sizing = 2,
        Symbol = 3,
        Test = 4,
        TestBBCenter = 5,
        TestGridCenter = 6,
        OverlapPage = 7
    };

}
