using System.Windows.Forms;
using Presentation.VisualDrawing;

namespace Presentation.Winforms.GdiDrawingControl
{
    /// <summary>
    /// A drawing tool of the GDI control: besides the mouse it is handed the control's key events.
    /// </summary>
    public abstract class GdiDrawingTool : VisualDrawingTool
    {
        protected GdiDrawingTool(ApplicationExecute pAppExec) : base(pAppExec) { }

        protected GdiDrawingTool() { }

        /// <summary>The GDI control the tool is attached to.</summary>
        public GdiUserControl GdiDrawingControl => mControl as GdiUserControl;

        public virtual void OnKeyDown(KeyEventArgs e) { }

        public virtual void OnKeyUp(KeyEventArgs e) { }

        public virtual void OnKeyPress(KeyPressEventArgs e) { }
    }
}
