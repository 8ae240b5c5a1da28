/*
 * An auto-sized check box held at 20 pixels high by equal minimum and maximum heights; a width of
 * 0 sets no width limit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelneRen
{
    public class VelranexCheckBox : System.Windows.Forms.CheckBox
    {
        public VelranexCheckBox()
            : base()
        {
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Height = 20;
            this.MinimumSize = new Size(0, 20);
            this.MaximumSize = new Size(0, 20);
            this.Text = "VelranexCheckBox";
        }
    }
}
