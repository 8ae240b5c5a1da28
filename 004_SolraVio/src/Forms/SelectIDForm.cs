using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;

namespace SolraVio
{
    /// <summary>
    /// Asks for the identifier of a permanent data kind (the ID of a static report) before the
    /// report is made, starting from the one the job gives.
    /// </summary>
    public class SelectIDForm : Form
    {
        private readonly TextBox tb_id = new TextBox();

        public SelectIDForm(ePermanentData kind)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 64);
            Text = kind.ToString();

            tb_id.Location = new Point(8, 8);
            tb_id.Width = 284;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(148, 34), Width = 70 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(222, 34), Width = 70 };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { tb_id, ok, cancel });
        }

        public void SetDefaultValue(string value)
        {
            tb_id.Text = value ?? "";
        }

        public string GetText()
        {
            return tb_id.Text;
        }
    }
}
