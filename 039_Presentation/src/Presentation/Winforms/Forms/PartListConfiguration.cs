/*
 * A fixed modal dialog built in code: three check boxes and a number box, filled from the
 * constructor's arguments, plus OK and Cancel buttons that set DialogResult. The Get* methods read
 * the controls' current state, so the caller checks for OK before using them.
 */
using System.Windows.Forms;

namespace Presentation.Winforms.Forms
{
    /// <summary>
    /// The configuration of a printed part list: whether the gaskets, the thermal breaks and the
    /// fire resistant articles are listed by their total length, and the relation (the kernel's
    /// number) the list is grouped by. OK keeps the choices for the Get* methods.
    /// </summary>
    public class PartListConfiguration : Form
    {
        private readonly CheckBox _gaskets = new CheckBox { Text = "Total length of gaskets", AutoSize = true };
        private readonly CheckBox _thermalBreak = new CheckBox { Text = "Total length of thermal breaks", AutoSize = true };
        private readonly CheckBox _fireResistant = new CheckBox { Text = "Total length of fire resistant articles", AutoSize = true };
        /// <summary>
        /// Accepts whole numbers from 0 to 100; Value is a decimal, and GetRelation casts it back
        /// to int.
        /// </summary>
        private readonly NumericUpDown _relation = new NumericUpDown { Minimum = 0, Maximum = 100 };

        public PartListConfiguration(bool totalLengthGaskets, bool totalLengthThermalBreak, bool totalLengthFireResistant, int relation)
        {
            Text = "Part list";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _gaskets.Checked = totalLengthGaskets;
            _thermalBreak.Checked = totalLengthThermalBreak;
            _fireResistant.Checked = totalLengthFireResistant;
            // Assigning Value outside Minimum..Maximum throws, so the argument is clamped first:
            // -3 becomes 0 and 250 becomes 100.
            _relation.Value = relation < 0 ? 0 : relation > 100 ? 100 : relation;
            // A button's DialogResult closes the modal dialog with that result; AcceptButton and
            // CancelButton below bind Enter and Escape to these two buttons.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // Lays the controls out top to bottom in the order they are added, with the button row
            // last; the form's AutoSize lets it grow and shrink to fit this panel.
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { _gaskets, _thermalBreak, _fireResistant, new Label { Text = "Relation", AutoSize = true }, _relation, buttons });
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool GetTotalLengthGaskets() { return _gaskets.Checked; }
        public bool GetTotalLengthThermalBreak() { return _thermalBreak.Checked; }
        public bool GetTotalLengthFireResistant() { return _fireResistant.Checked; }
        public int GetRelation() { return (int)_relation.Value; }
    }
}
