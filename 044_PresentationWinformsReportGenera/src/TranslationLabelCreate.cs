using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Asks for the text of a new translation label; a label of the report that already has this
    /// text in the current language is offered back by IsDuplicated, so its translations can be
    /// taken over.
    /// </summary>
    public class TranslationLabelCreate : Form
    {
        private readonly TextBox _content = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public TranslationLabelCreate()
        {
            Text = "__Translation label";
            Size = new Size(380, 180);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "__Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_content);
            Controls.Add(buttons);
            CancelButton = cancel;
            Shown += (s, e) => { _content.Text = CurrentText; _content.SelectAll(); };
            FormClosing += (s, e) =>
            {
                // An empty label is refused; the dialog stays open.
                if (DialogResult == DialogResult.OK && string.IsNullOrWhiteSpace(_content.Text))
                    e.Cancel = true;
            };
        }

        public string CurrentText { get; set; }

        public TextStructure Structure { get; set; }

        public string GetContent()
        {
            return _content.Text;
        }

        /// <summary>The report's label that already reads this text in the current language, or null.</summary>
        public TranslationField IsDuplicated()
        {
            string content = GetContent();
            return Structure?.TranslationFields.FirstOrDefault(tf => tf.Translations.TryGetValue(Structure.CurrentLanguage, out string text) && text == content);
        }
    }
}
