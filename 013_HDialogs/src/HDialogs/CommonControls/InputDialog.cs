using System;
using System.Drawing;
using System.Windows.Forms;

namespace HDialogs.CommonControls
{
    /// <summary>
    /// Asks for one line of text (a layer's name, a column's width). The validator returns the
    /// message that refuses the text, or null to accept it; a refused text keeps the dialog open.
    /// </summary>
    public class InputDialog : Form
    {
        private readonly TextBox _input = new TextBox();
        private readonly Label _error = new Label();
        private readonly Func<string, string> _validator;

        private InputDialog(string title, string text, string defaultValue, Func<string, string> validator)
        {
            _validator = validator;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 110);

            var prompt = new Label { Text = text, Location = new Point(10, 10), AutoSize = true };
            _input.Text = defaultValue;
            _input.SetBounds(10, 30, 280, 20);
            _error.SetBounds(10, 55, 280, 15);
            _error.ForeColor = Color.Red;
            var ok = new Button { Text = "OK", Location = new Point(134, 78) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 78) };
            ok.Click += (s, e) => Accept();
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { prompt, _input, _error, ok, cancel });
        }

        private void Accept()
        {
            string message = _validator == null ? null : _validator(_input.Text);
            if (message != null)
            {
                _error.Text = message;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>The accepted text, or null when the dialog is cancelled.</summary>
        public static string OpenInputDialog(string title, string text, string defaultValue, Func<string, string> validator)
        {
            using (var dialog = new InputDialog(title, text, defaultValue, validator))
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog._input.Text : null;
            }
        }
    }
}
