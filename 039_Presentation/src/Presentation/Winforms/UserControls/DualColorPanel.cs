/*
 * Shows two colour swatches side by side, each filling half the control. Callers set both at once,
 * either to two colours or both to the same one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms.UserControls
{
    public partial class DualColorPanel : UserControl
    {
        public DualColorPanel()
        {
            InitializeComponent();
        }

        public void SetColors(Color leftColor, Color rightColor)
        {
            pLeftColor.BackColor = leftColor;
            pRightColor.BackColor = rightColor;
        }

        public void SetColor(Color sameColor)
        {
            pLeftColor.BackColor = sameColor;
            pRightColor.BackColor = sameColor;
        }
    }
}
