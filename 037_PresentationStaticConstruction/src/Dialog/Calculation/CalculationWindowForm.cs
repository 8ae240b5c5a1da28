/*
 * Edits one deflection limit for a window's central opening profile: a ratio combo plus a checkbox
 * that adds an absolute limit of 1.5. The constructor selects a default, UpdateFromModel reads the
 * model's limit set, and UpdateToModel replaces that set with a single entry.
 */
using System;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public partial class CalculationWindowForm : CalculationForm
    {
        public CalculationWindowForm()
        {
            InitializeComponent();
            Translate();

            cbIY.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbIY.DisplayMember = "Value";
            cbIY.ValueMember = "Key";
            cbIY.SelectedValue = 150;
            // Handlers are attached after the default 1/150 is selected, so setup raises no
            // change; unlike the veranda form, the checkbox here also notifies listeners.
            cbIY.SelectedValueChanged += ValueChanged;
            cbxIY.CheckedChanged += ValueChanged;
        }

		private void Translate()
		{
			var translator = new Winforms.Translation.H_Translate("STT_CSR");
			translator.Translate(lCentralOP, 96);
		}

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement lim = model.LimitChannelDisplacements;

            if (lim.IsEmpty()) {
                return;
            }

            // A stored center-prop ratio takes priority, otherwise the intermediate-prop entry is
            // read. In both cases a ratio of -1 keeps the current selection, and the box is ticked
            // only for an absolute limit of 1.5 within 1e-5.
            if (lim.GetRelLimit(LimitChannelDisplacementType.CENTER_PROP) != -1) {
                SelectLimit(cbIY, lim.GetRelLimit(LimitChannelDisplacementType.CENTER_PROP));
                cbxIY.Checked = (Math.Abs(lim.GetAbsLimit(LimitChannelDisplacementType.CENTER_PROP) - 1.5) < 0.00001);
            }
            else {
                SelectLimit(cbIY, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP));
                cbxIY.Checked = (Math.Abs(lim.GetAbsLimit(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP) - 1.5) < 0.00001);
            }
        }

        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // The new set holds only the intermediate-prop entry, so a center-prop entry read
            // earlier is dropped and later reads use the else branch.
            var lim = new StaticLimitChannelDisplacement();

            double var = 0;
            if (cbxIY.Checked)
                var = 1.5;            
            lim.Add(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP, var, (int)cbIY.SelectedValue);

            model.LimitChannelDisplacements = lim;
        }
    }
}
