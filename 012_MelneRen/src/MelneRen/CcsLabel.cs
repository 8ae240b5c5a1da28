/*
 * A label that presets a dark grey text colour, a transparent background and a height of at least
 * 15 pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelneRen
{
    /// <summary>
    /// CCS label
    /// </summary>
    public class CcsLabel : Label
    {
        public CcsLabel()
        {
            this.ForeColor = Color.FromArgb(67, 67, 67);
            this.BackColor = Color.Transparent;
            this.Height = 15;
            this.MinimumSize = new Size(0, 15);
        }
    }
}
