/*
 * Builds small modal dialogs of labelled number fields for the "new framework" commands. The base
 * constructor makes a fixed dialog with a two-column table above an OK and Cancel row. Each
 * subclass calls AddField or AddCheck in its own constructor, once per row, in the order the rows
 * should appear. The caller shows the dialog and, after OK, reads the chosen values through the
 * subclass's properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolraVio
{
    /// <summary>A dialog of labelled number fields with OK and Cancel, for the editor's "new framework" dialogs.</summary>
    public class NumberFieldsForm : Form
    {
        /// <summary>
        /// Two columns, so each label and its control fill exactly one row.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };

        protected NumberFieldsForm(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Right to left: the Cancel button, added first, sits at the far right with OK to its
            // left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // Enter and Escape close the dialog with the OK or Cancel result of these buttons.
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            Controls.Add(buttons);
        }

        protected NumericUpDown AddField(string label, decimal minimum, decimal maximum, decimal value, int decimals = 0)
        {
            // The initializer sets Minimum and Maximum before Value, and NumericUpDown throws if
            // value lies outside that range.
            var field = new NumericUpDown { Minimum = minimum, Maximum = maximum, Value = value, DecimalPlaces = decimals, Width = 100 };
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(field);
            return field;
        }

        protected CheckBox AddCheck(string label)
        {
            var check = new CheckBox { Text = label, AutoSize = true };
            // An empty label takes the first cell so the check box lines up with the fields in the
            // second column.
            table.Controls.Add(new Label());
            table.Controls.Add(check);
            return check;
        }
    }

    /// <summary>A new framework of sashes side by side: how many, and the size of each (mm).</summary>
    public class CreateSashForm : NumberFieldsForm
    {
        private readonly NumericUpDown count, width, height;

        public CreateSashForm() : base("Sashes")
        {
            count = AddField("Sashes", 1, 20, 1);
            width = AddField("Width", 100, 10000, 1000);
            height = AddField("Height", 100, 10000, 1000);
        }

        /// <summary>
        /// The field has no decimal places, so the cast to int loses nothing.
        /// </summary>
        public int SashCount => (int)count.Value;
        public double SashWidth => (double)width.Value;
        public double SashHeight => (double)height.Value;
    }
}
