/*
 * Base dialog for dimension input that cancels itself when Escape is pressed or when the window
 * loses activation, unless a derived form has set keyEnter to mark an intended close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolraVio.Forms.Dimensions {
    public class AbstractDimensionForm : Form {
        protected bool escaping;
        protected bool keyEnter;
        private const uint WM_NCACTIVATE = 0x0086;
        public float Value { get; set; }
        private Rectangle _parentRectangle;
        public AbstractDimensionForm() {

        }

        public AbstractDimensionForm(Rectangle parentRect) {
            _parentRectangle = parentRect;
        }
        /// <summary>
        /// Hook for derived forms to refresh Value from their inputs; it does nothing here.
        /// </summary>
        protected virtual void UpdateLabels() { }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            bool processKey = false;
            if (keyData == Keys.Escape) {
                escaping = true;
                DialogResult = DialogResult.Cancel;
                processKey = true;
            }
            return processKey || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m) {
            // WM_NCACTIVATE with a zero wParam signals deactivation; setting DialogResult on a
            // modal form closes it as Cancel.
            if (m.Msg == WM_NCACTIVATE && m.WParam == IntPtr.Zero && !keyEnter) {
                escaping = true;
                DialogResult = DialogResult.Cancel;
            }

            base.WndProc(ref m);
        }
    }
}
