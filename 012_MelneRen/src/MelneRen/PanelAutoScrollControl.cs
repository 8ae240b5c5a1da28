/*
 * A panel that keeps its scroll position when a child gains focus, and still allows scrolling a
 * control into view on request.
 */
using System.Windows.Forms;

namespace MelneRen
{
    public class PanelAutoScrollControl : Panel
    {
        private bool allowAutoScroll;
        protected override System.Drawing.Point ScrollToControl(Control activeControl)
        {
            if (allowAutoScroll) return base.ScrollToControl(activeControl);
            else return this.AutoScrollPosition;
        }

        public void ForceScrollToControl(Control activeControl)
        {
            // The flag lets ScrollControlIntoView move the view, and is cleared again right after
            // the call.
            allowAutoScroll = true;
            this.ScrollControlIntoView(activeControl);
            allowAutoScroll = false;
        }
    }
}
