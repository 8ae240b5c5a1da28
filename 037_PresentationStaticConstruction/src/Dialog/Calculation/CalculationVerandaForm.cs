/*
 * Edits deflection limits for a veranda's roof, eave and facade members through eight ratio combo
 * boxes and two checkboxes, and moves them to and from the model's limit set. The constructor
 * fills every combo from the deflection limit list and picks a default ratio. UpdateFromModel then
 * overwrites those selections from a stored StaticLimitChannelDisplacement. UpdateToModel builds a
 * new limit set from the current selections and replaces the model's. Combo changes reach
 * listeners through the base ValueChanged, which DisableOnValueChanged can mute while the form is
 * being filled from the model.
 */
using System;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public partial class CalculationVerandaForm : CalculationForm
    {
        public CalculationVerandaForm()
        {
            InitializeComponent();
            Translate();

            // Each combo gets its own BindingSource over the deflection limit list, shown by its
            // Value text and keyed by the int ratio Key; SelectLimit casts the combo's data back
            // to exactly this shape.
            cbRafter.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRafter.DisplayMember = "Value";
            cbRafter.ValueMember = "Key";
            // The default ratio is selected before the handler is attached, so these initial
            // selections raise no OnValueChanged. Defaults differ per member: 200 for rafter, roof
            // transom IX and eave IY, 300 for eave IX, mullion and facade transom IX, and 500 for
            // both transom IY combos.
            cbRafter.SelectedValue = 200;
            cbRafter.SelectedValueChanged += ValueChanged;

            cbRoofTransomIX.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRoofTransomIX.DisplayMember = "Value";
            cbRoofTransomIX.ValueMember = "Key";
            cbRoofTransomIX.SelectedValue = 200;
            cbRoofTransomIX.SelectedValueChanged += ValueChanged;

            cbRoofTransomIY.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRoofTransomIY.DisplayMember = "Value";
            cbRoofTransomIY.ValueMember = "Key";
            cbRoofTransomIY.SelectedValue = 500;
            cbRoofTransomIY.SelectedValueChanged += ValueChanged;

            cbEaveIX.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbEaveIX.DisplayMember = "Value";
            cbEaveIX.ValueMember = "Key";
            cbEaveIX.SelectedValue = 300;
            cbEaveIX.SelectedValueChanged += ValueChanged;

            cbEaveIY.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbEaveIY.DisplayMember = "Value";
            cbEaveIY.ValueMember = "Key";
            cbEaveIY.SelectedValue = 200;
            cbEaveIY.SelectedValueChanged += ValueChanged;

            cbMullion.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbMullion.DisplayMember = "Value";
            cbMullion.ValueMember = "Key";
            cbMullion.SelectedValue = 300;
            cbMullion.SelectedValueChanged += ValueChanged;

            cbFacadeTransomIX.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbFacadeTransomIX.DisplayMember = "Value";
            cbFacadeTransomIX.ValueMember = "Key";
            cbFacadeTransomIX.SelectedValue = 300;
            cbFacadeTransomIX.SelectedValueChanged += ValueChanged;

            cbFacadeTransomIY.DataSource = new System.Windows.Forms.BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbFacadeTransomIY.DisplayMember = "Value";
            cbFacadeTransomIY.ValueMember = "Key";
            cbFacadeTransomIY.SelectedValue = 500;
            cbFacadeTransomIY.SelectedValueChanged += ValueChanged;
        }

		/// <summary>
		/// Sets control texts from the STT_CSR translation table by numeric id; the roof and facade
		/// groups reuse ids 92 and 93 for their transom labels.
		/// </summary>
		private void Translate()
		{
			var translator = new Winforms.Translation.H_Translate("STT_CSR");
			translator.Translate(gbRoof, 53);
			translator.Translate(lRafter, 39);
			translator.Translate(lRoofTransomIX, 92);
			translator.Translate(lRoofTransomIY, 93);
			translator.Translate(gbFacade, 53);
			translator.Translate(lMullion, 35);
			translator.Translate(lFacadeTransomIX, 92);
			translator.Translate(lFacadeTransomIY, 93);
			translator.Translate(gbEave, 216);
		}
        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement lim = model.LimitChannelDisplacements;

            // With nothing stored, the constructor defaults or earlier selections stay as they
            // are.
            if (lim.IsEmpty()) {
                return;
            }

            // A stored standing-channel ratio acts as one shared limit. When it is present,
            // meaning not -1, it is selected in all six transom and eave combos. Rafter and
            // mullion still read their own types, and both checkboxes are left untouched.
            int relLimTransom = lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_STANDING_CHANNEL);

            if (relLimTransom != -1) {
                // SelectLimit skips ratios of 0 or less, so a missing ratio of -1 keeps the
                // current selection. A ratio not yet listed, such as 250, is added as "1/250" and
                // then selected.
                SelectLimit(cbRafter, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_INNER_SASH));

                SelectLimit(cbRoofTransomIX, relLimTransom);
                SelectLimit(cbRoofTransomIY, relLimTransom);

                SelectLimit(cbEaveIX, relLimTransom);
                SelectLimit(cbEaveIY, relLimTransom);
                
                SelectLimit(cbMullion, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP));

                SelectLimit(cbFacadeTransomIX, relLimTransom);
                SelectLimit(cbFacadeTransomIY, relLimTransom);
            }

            else {
                SelectLimit(cbRafter, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_INNER_SASH));

                SelectLimit(cbRoofTransomIX, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_TRANSOM_IX));
                SelectLimit(cbRoofTransomIY, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_TRANSOM_IY));
                // The box is ticked only when the stored absolute limit is 0.30 within 1e-5, the
                // value UpdateToModel writes for a ticked box; any other value, including 0,
                // clears it.
                cbxRoofTransomIY.Checked = (Math.Abs(lim.GetAbsLimit(LimitChannelDisplacementType.ALIGNMENT_TRANSOM_IY) - 0.30) < 0.00001);

                SelectLimit(cbEaveIX, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_EAVE_Ix));
                SelectLimit(cbEaveIY, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_EAVE_Iy));
                
                SelectLimit(cbMullion, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP));

                SelectLimit(cbFacadeTransomIX, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_FACADE_TRANSOM_IX));
                SelectLimit(cbFacadeTransomIY, lim.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_FACADE_TRANSOM_IY));
                cbxFacadeTransomIY.Checked = (Math.Abs(lim.GetAbsLimit(LimitChannelDisplacementType.ALIGNMENT_FACADE_TRANSOM_IY) - 0.30) < 0.00001);
            }
        }

        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // A fresh set replaces the model's instead of editing it. Any type not added here,
            // including the standing-channel type, is therefore absent afterwards, and the next
            // UpdateFromModel takes the per-type branch.
            var lim = new StaticLimitChannelDisplacement();

            // SelectedValue is the int Key of the chosen entry. Only the two transom IY entries
            // carry an absolute limit; every other entry passes 0.0.
            lim.Add(LimitChannelDisplacementType.ALIGNMENT_INNER_SASH, 0.0, (int)cbRafter.SelectedValue);

            lim.Add(LimitChannelDisplacementType.ALIGNMENT_TRANSOM_IX, 0.0, (int)cbRoofTransomIX.SelectedValue);
            double var = 0;
            // A ticked box stores 0.3 and an unticked one 0, matching the 0.30 test in
            // UpdateFromModel.
            if (cbxRoofTransomIY.Checked) {
                var = 0.3;
            }

            lim.Add(LimitChannelDisplacementType.ALIGNMENT_TRANSOM_IY, var, (int)cbRoofTransomIY.SelectedValue);

            lim.Add(LimitChannelDisplacementType.ALIGNMENT_EAVE_Ix, 0.0, (int)cbEaveIX.SelectedValue);
            lim.Add(LimitChannelDisplacementType.ALIGNMENT_EAVE_Iy, 0.0, (int)cbEaveIY.SelectedValue);

            lim.Add(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP, 0.0, (int)cbMullion.SelectedValue);

            lim.Add(LimitChannelDisplacementType.ALIGNMENT_FACADE_TRANSOM_IX, 0.0, (int)cbFacadeTransomIX.SelectedValue);

            var = 0;
            if (cbxFacadeTransomIY.Checked) {
                var = 0.3;
            }

            lim.Add(LimitChannelDisplacementType.ALIGNMENT_FACADE_TRANSOM_IY, var, (int)cbFacadeTransomIY.SelectedValue);

            model.LimitChannelDisplacements = lim;
        }
    }
}
