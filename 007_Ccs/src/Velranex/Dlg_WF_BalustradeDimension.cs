// The main half of the balustrade dimension dialog, beside its designer half: the window (a form),
// its constructor with the balustrade segment to dimension and its neighbours, the filling of the
// controls, the count of panes from the length and the distance between balusters, and OK, which
// writes the dimensions into the segment. The segment and the framework are the native kernel's
// (Module1).
using System;
using System.Windows.Forms;

namespace Velranex
{
    public partial class Dlg_WF_BalustradeDimension : Form
    {
        public unsafe Dlg_WF_BalustradeDimension(H_Framework* aFramework, H_BalustradeSegment* aPreviousSegment, H_BalustradeSegment* aSegment, H_BalustradeSegment* aNextSegment)
        {
            framework = aFramework;
            previousSegment = aPreviousSegment;
            segment = aSegment;
            nextSegment = aNextSegment;
            InitializeComponent();
        }

        private unsafe void Dlg_WF_BalustradeDimension_Load(object sender, EventArgs e)
        {
            Translate();
            FillTypes(cb_edgeType, defaultEdgeType, Module1.BalustradeEdgeTypes(framework));
            FillTypes(cb_infillType, defaultInfillType, Module1.BalustradeInfillTypes(framework));
            if (segment != null)
            {
                ntb_floorDimension.SetNumericValue(Module1.BalustradeSegmentLength(segment));
                ntb_slabOffset.SetNumericValue(Module1.BalustradeSegmentSlabOffset(segment));
                ntb_distanceBetweenBaluster.SetNumericValue(Module1.BalustradeSegmentBalusterInteraxis(segment));
                ntb_distanceBetweenTrous.SetNumericValue(Module1.BalustradeSegmentDrillingInteraxis(segment));
            }
            rb_dimensionMode_CheckedChanged(this, EventArgs.Empty);
        }

        private static void FillTypes(ComboBox combo, string defaultType, string[] types)
        {
            combo.Items.Clear();
            combo.Items.Add(defaultType);
            if (types != null)
                combo.Items.AddRange(types);
            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// The panes needed so that no two balusters are farther apart than the distance asked:
        /// the balustrade's length (the slab's less the setback at both ends when the slab is
        /// dimensioned) over that distance, rounded up; at least one.
        /// </summary>
        private void UpdateNumberOfFrame()
        {
            double length = ntb_floorDimension.GetNumericValue();
            if (rb_slabDimension.Checked)
                length -= 2 * ntb_slabOffset.GetNumericValue();
            double interaxis = ntb_distanceBetweenBaluster.GetNumericValue();
            if (length > 0 && interaxis > 0)
                ntb_nbOfFrame.SetNumericValue(Math.Max(1, Math.Ceiling(length / interaxis - 1e-9)));
        }

        private void ntb_slabOffset_TextChanged(object sender, EventArgs e)
        {
            UpdateNumberOfFrame();
        }

        /// <summary>The setback counts only when the slab is dimensioned.</summary>
        private void rb_dimensionMode_CheckedChanged(object sender, EventArgs e)
        {
            ntb_slabOffset.Enabled = rb_slabDimension.Checked;
            UpdateNumberOfFrame();
        }

        private void cb_infillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bt_OK.Enabled = cb_infillType.SelectedIndex >= 0;
        }

        private unsafe void bt_OK_Click(object sender, EventArgs e)
        {
            if (segment != null)
            {
                int alignment = bt_leftAlignment.Checked ? 0 : bt_centerAlignment.Checked ? 1 : 2;
                Module1.SetBalustradeSegmentDimension(segment, ntb_floorDimension.GetNumericValue(), rb_slabDimension.Checked, ntb_slabOffset.GetNumericValue(),
                    ntb_distanceBetweenBaluster.GetNumericValue(), ntb_distanceBetweenTrous.GetNumericValue(), (int)ntb_nbOfFrame.GetNumericValue(), alignment, EdgeType, InfillType);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>The segments and the framework belong to the caller: nothing unmanaged to release.</summary>
        private void Dispose_NoGui()
        {
        }
    }
}
