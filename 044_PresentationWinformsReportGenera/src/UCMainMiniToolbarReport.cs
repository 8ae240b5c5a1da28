/*
 * Builds a context menu whose only item is a mini tool bar user control, plus a ribbon bar
 * subclass that lays itself out once. The menu creates the tool bar with the text control, the
 * event manager, the field manager and itself. updateContextMenu passes each refresh request and
 * the current view on to that tool bar.
 */
using TXTextControl;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;
using Presentation.Winforms.ReportGenerator.Properties;
using Presentation.Winforms.ReportGenerator.TxExtensions;

namespace Presentation.Winforms.ReportGenerator {
    public class ContextMenuReport : ContextMenuStrip {
        protected MyTextControl _textControl;
        private UCMainMiniToolBarReport _ucMain;

        /// <summary>
        /// updates the mini tool bar.<br></br>
        /// This method should only be called when the current document has been changed!
        /// </summary>
        public void updateContextMenu(TXTextControl.TextContextMenuEventArgs e, eDisplayMode currentView) {
            this._ucMain.UpdateMainMiniToolBar(e, currentView);
        }

        public ContextMenuReport(MyTextControl textControl, MainForm.EventManager eventManager,
            FieldManager parameterManager) {
            //This all stops it showing the image margin on the left
            this.ShowImageMargin    = false;
            // Empty padding and margins, with both side margins hidden, let the hosted tool bar
            // fill the drop-down from edge to edge.
            this.Padding            = Padding.Empty;
            this.Margin             = Padding.Empty;
            this.RenderMode         = ToolStripRenderMode.Professional;
            
            //This makes it at least consistent with the original control.
            this.BackColor          = System.Drawing.Color.White;
            this.ShowCheckMargin    = false;



            this._textControl       = textControl;
            // The menu passes itself in, so the tool bar keeps a reference back to the menu that
            // hosts it.
            this._ucMain            = new UCMainMiniToolBarReport(this._textControl, this, eventManager, parameterManager);
            this._ucMain.Dock       = DockStyle.Fill;

            var host                = new ToolStripControlHost(this._ucMain);
            host.AutoSize           = true;
            host.Margin             = new Padding(0);
            host.BackColor          = System.Drawing.Color.White;
            host.Margin             = Padding.Empty;
            host.Padding            = Padding.Empty;
            host.Dock               = DockStyle.Fill;

            this.Items.Add(host);

            this.Closing += ContextMenuReport_Closing;
        }

        /// <summary>
        /// A close caused by clicking an item is cancelled, so the menu stays open while the user
        /// works in the hosted tool bar; other close reasons close it as usual.
        /// </summary>
        private void ContextMenuReport_Closing(object sender, ToolStripDropDownClosingEventArgs e) {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Special version of mini tool bar, which fixes some bugs.
    /// </summary>
    class MiniRibbonToolBar : DevComponents.DotNetBar.RibbonBar {
        private bool isDraw;

        /// <summary>
        /// The base layout runs only on the first call outside design mode, so later size changes
        /// never lay the bar out again.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e) {
            if (isDraw == false && base.DesignMode == false) {
                isDraw = true;

                base.OnLayout(e);

                // The clip region is one pixel narrower than the control; a 200×30 bar shows
                // columns 0 to 198 and hides the rightmost one.
                Rectangle rcBounds = new Rectangle(Point.Empty, new Size(Width - 1, Height));
                base.Region = new Region(rcBounds);
            }
        }
    }
}
