using System.Windows.Forms;

namespace Framework3D.UIControls.Dialogs
{
    /// <summary>
    /// The progress window of the Static3D calculation: one bar, 0 to 100.
    /// </summary>
    public class Static3DProgress : Form
    {
        private readonly ProgressBar progressBar;

        public Static3DProgress()
        {
            Text = "Static3D";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(320, 40);
            progressBar = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 100 };
            Controls.Add(progressBar);
        }
    }
}
