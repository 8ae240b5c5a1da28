using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Sets the page layout of a labels report (page and label sizes, margins, distances, labels
    /// per row and column), starting from the report's current layout.
    /// </summary>
    public class LabelsForm : Form
    {
        public LabelsForm(LabelProperties current)
        {
            // The layout is edited on a copy, so cancelling leaves the report's layout as it was.
            SelectedLabel = new LabelProperties { Name = "__Labels" };
            if (current != null)
            {
                SelectedLabel.ReadFrom(current.Write());
            }
            SelectedLabel.IsUserDefined = true;

            Text = "__Labels";
            Size = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "__Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = SelectedLabel, ToolbarVisible = false });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public LabelProperties SelectedLabel { get; }
    }
}
