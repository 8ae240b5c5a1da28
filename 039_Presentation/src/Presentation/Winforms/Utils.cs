/*
 * Extension methods that suspend layout on a control and all its descendants, then resume them
 * children first.
 */
using System.Windows.Forms;

namespace Presentation.Winforms
{
    public static class Utils
    {
        public static void SuspendLayouts(this Control control)
        {
            control.SuspendLayout();
            foreach (Control child in control.Controls)
                SuspendLayouts(child);
        }

        public static void ResumeLayouts(this Control control, bool performLayout)
        {
            // Children resume without layout, and only the top control honours performLayout. An
            // AutoSize control is laid out even when performLayout is false.
            foreach (Control child in control.Controls)
                ResumeLayouts(child, false);

            control.ResumeLayout(performLayout);

            if (performLayout || control.AutoSize)
                control.PerformLayout();
        }
    }
}
