using System.Drawing;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.Winforms.GdiDrawingControl
{
    /// <summary>
    /// A texture brush whose image is used as it is, without the texture scale.
    /// </summary>
    public class GdiImageBrush : VisualBrush
    {
        public GdiImageBrush(Image pImage) : base(pImage) { }
    }
}
