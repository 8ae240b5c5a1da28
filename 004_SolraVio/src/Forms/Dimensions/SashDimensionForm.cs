/*
 * Dialog choosing how the outer sash dimension is split: equally, or in thirds either way, with
 * the thirds options enabled only when exactly two sashes are given.
 */
using Kernel.dotnet.Wireframe.LockDimension;
using Presentation.Winforms.Translation;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolraVio.Forms.Dimensions {
    public partial class SashDimensionForm : Form {
        /// <summary>
        /// Starts at one half; each thirds button sets it whenever its checked state changes, and
        /// choosing Equal does not reset it, so callers check RbEqualUsed.
        /// </summary>
        public double Ratio { get; private set; } = .5f;

        public SashDimensionForm(List<SashInfo> sashes) {
            InitializeComponent();

            H_Translate translateClass = new H_Translate("FRMW3D");
            this.bt_OK.Text = translateClass.Get(253, "__OK");
            this.bt_Cancel.Text = translateClass.Get(254, "__Cancel");
            this.Text = translateClass.Get(410, "__Outside sash dimensions");
            this.gb_sashDimensionType.Text = translateClass.Get(304, "__Sash dimension type");
            this.rb_equal.Text = translateClass.Get(305, "__Equal");

            // E.g. three sashes disable both thirds options, leaving only Equal, which is checked
            // by default.
            bool classicSashType = (sashes.Count == 2);
            this.rb_oneTier.Enabled = classicSashType;
            this.rb_twoTier.Enabled = classicSashType;
        }

        private void rb_oneTier_CheckedChanged(object sender, System.EventArgs e) {
            Ratio = 1 / 3.0;
        }

        private void rb_twoTier_CheckedChanged(object sender, System.EventArgs e) {
            Ratio = 2 / 3.0;
        }
        public bool RbEqualUsed() {
            return rb_equal.Checked;
        }
    }
}
