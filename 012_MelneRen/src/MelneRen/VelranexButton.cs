/*
 * A button preset to the push-button accessible role, a transparent back color, a 75 by 20 size
 * and a minimum height of 20.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelneRen
{
    public class VelranexButton : System.Windows.Forms.Button
    {
        public VelranexButton()
            : base()
        {
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Width = 75;
            this.Height = 20;
            this.MinimumSize = new Size(0, 20);
        }
    }
}
