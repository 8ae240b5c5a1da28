/*
 * Borderless popup for entering a move distance and choosing its direction with arrow buttons or
 * arrow keys. Typing re-parses the text into Value and asks the owner for a preview through
 * PreviewRequested, as does hovering a direction button. Choosing a direction stores it in
 * Orientation and closes the form with OK. Setting keyEnter before the close keeps the base class
 * from turning the resulting deactivation into Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Wireframe.LockDimension;
using Presentation.Winforms.Translation;

namespace SolraVio.Forms.Dimensions {
    public partial class SimpleValueMoveForm : AbstractDimensionForm {
        /// <summary>
        /// Invoked directly, so the owner must assign it before the user types or hovers a button.
        /// </summary>
        public Action<double, EOrientation> PreviewRequested;
        public EOrientation Orientation { get; private set; }
        /// <summary>
        /// A horizontal move shows only left and right and starts at XMinus; otherwise only up and
        /// down, starting at YPlus.
        /// </summary>
        public SimpleValueMoveForm(bool horizontalMove, System.Drawing.Rectangle parentRect) : base(parentRect) {
            InitializeComponent();
            if (horizontalMove) {
                btn_down.Visible = false;
                btn_up.Visible = false;
                btn_left.Visible = true;
                btn_right.Visible = true;
                btn_left.Checked = true;
                this.Orientation = EOrientation.XMinus;
            } else {
                btn_down.Visible = true;
                btn_up.Visible = true;
                btn_left.Visible = false;
                btn_right.Visible = false;
                btn_up.Checked = true;
                this.Orientation = EOrientation.YPlus;
            }
            Value = 0;

            H_Translate translateClass = new H_Translate("FRMW3D");
            this.Translate(translateClass);
        }

        private void Translate(H_Translate aTranslation) {
            this.toolTip1.SetToolTip(this.btn_up, aTranslation.Get(532, "__Shortcut: up arrow key"));
            this.toolTip1.SetToolTip(this.btn_left, aTranslation.Get(533, "__Shortcut: left arrow key"));
            this.toolTip1.SetToolTip(this.btn_down, aTranslation.Get(534, "__Shortcut: down arrow key"));
            this.toolTip1.SetToolTip(this.btn_right, aTranslation.Get(535, "__Shortcut: right arrow key"));
        }

        protected override void UpdateLabels() {
            try {
                // Parses with the current culture; empty or unparsable text sets Value to 0 rather
                // than failing.
                float parsedValue = float.Parse(this.tb_value.Text);
                Value = parsedValue;
            } catch {
                Value = 0;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            bool processKey = false;
            switch (keyData) {
                case Keys.Up:
                    // An arrow key acts only when its button is shown, so e.g. Up does nothing in
                    // a horizontal move.
                    if (btn_up.Enabled && btn_up.Visible) {
                        processKey = ValidateButton(EOrientation.YPlus);
                        keyEnter = true;
                    }
                    break;
                case Keys.Left:
                    if (btn_left.Enabled && btn_left.Visible) {
                        processKey = ValidateButton(EOrientation.XMinus);
                        keyEnter = true;
                    }
                    break;
                case Keys.Down:
                    if (btn_down.Enabled && btn_down.Visible) {
                        processKey = ValidateButton(EOrientation.YMinus);
                        keyEnter = true;
                    }
                    break;
                case Keys.Right:
                    if (btn_right.Enabled && btn_right.Visible) {
                        processKey = ValidateButton(EOrientation.XPlus);
                        keyEnter = true;
                    }
                    break;
                case Keys.Return:
                    // Enter confirms the checked direction button, whose Tag holds the
                    // orientation.
                    var btn = flowLayoutPanel1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                    if (btn != null) {
                        processKey = ValidateButton((EOrientation)btn.Tag);
                        keyEnter = true;
                    }
                    break;
            }
            // The non-short-circuit | always lets the base handle the key too, which is where
            // Escape cancels.
            return processKey | base.ProcessCmdKey(ref msg, keyData);
        }
        private bool ValidateButton(EOrientation direction) {
            Orientation = direction;
            DialogResult = DialogResult.OK;
            return true;
        }
        private void btn_Click(object sender, EventArgs e) {
            ValidateButton((EOrientation)(sender as RadioButton).Tag);
        }
        private void btn_MouseEnter(object sender, EventArgs e) {
            var direction = ((EOrientation)(sender as RadioButton).Tag);
            PreviewRequested((double)Value, direction);
            // While the pointer is over a direction button, keyEnter stays set, so a deactivation
            // then does not cancel the dialog.
            keyEnter = true;
        }
        private void btn_MouseLeave(object sender, EventArgs e) {
            keyEnter = false;
        }
        private void tb_value_TextChanged(object sender, EventArgs e) {
            this.UpdateLabels();
            // Previews with the stored Orientation, which changes only when a direction is
            // confirmed.
            PreviewRequested((double)Value, this.Orientation);
        }
    }
}
