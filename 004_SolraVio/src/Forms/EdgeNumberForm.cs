using System.Drawing;
using System.Windows.Forms;

namespace SolraVio
{
    /// <summary>
    /// Asks for the number (1 to 8) that an edge end gets at its node; the select tool opens it
    /// where the user clicked an end-edge number.
    /// </summary>
    public class EdgeNumberForm : Form
    {
        private readonly NumericUpDown nud_number = new NumericUpDown();

        public EdgeNumberForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(140, 60);
            Text = "#";

            nud_number.Minimum = 1;
            nud_number.Maximum = 8;
            nud_number.Location = new Point(8, 8);
            nud_number.Width = 124;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(8, 32), Width = 60 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(72, 32), Width = 60 };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { nud_number, ok, cancel });
        }

        public int Number
        {
            get { return (int)nud_number.Value; }
            set { nud_number.Value = System.Math.Max(nud_number.Minimum, System.Math.Min(nud_number.Maximum, value)); }
        }
    }
}
