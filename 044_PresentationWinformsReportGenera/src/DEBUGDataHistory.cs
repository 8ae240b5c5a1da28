/*
 * Shows one date-and-time picker with OK and Cancel; after OK, the caller reads the chosen moment
 * through GetDateTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Asks from which date on the changes of the stored reports go into the data history export.
    /// </summary>
    public class DEBUGDataHistory : Form
    {
        /// <summary>
        /// The custom format shows seconds, so the value can be set to the second.
        /// </summary>
        private readonly DateTimePicker _from = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy HH:mm:ss" };

        public DEBUGDataHistory()
        {
            Text = "__Data history";
            Size = new Size(300, 120);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            // Today is midnight, so on 15 March the default is 15 February 00:00:00; AddMonths
            // clamps the day, so 31 March gives the last day of February.
            _from.Value = DateTime.Today.AddMonths(-1);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "__Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The picker is added before the button panel, so the panel docks first and the picker
            // sits above it.
            Controls.Add(_from);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Changes from this moment on are exported.</summary>
        public DateTime GetDateTime()
        {
            return _from.Value;
        }
    }
}
