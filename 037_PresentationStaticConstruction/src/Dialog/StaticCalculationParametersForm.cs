/*
 * Implements a wizard-step user control that gathers static calculation parameters: the wind and
 * snow loads from the wind load dialog, the safety factors and the glazing block distance, plus
 * the supports, end supports and load cases when the active shape is a beam. It is built in two
 * stages: the constructor only stores the two controllers, and InitializeWizardStep creates the
 * controls, bindings and helper objects. After that the wizard calls UpdateFromModel to fill the
 * controls, ModelIsValid to check them and UpdateToModel to write them back. ChangeShape picks
 * which groups are visible for the active shape. The _loadData flag is raised while code fills
 * controls, so change handlers react only to user edits, which reset element calculations through
 * the main controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.StaticConstruction.Dialog.Calculation;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog
{
    public partial class StaticCalculationParametersForm : UserControl, IWizardStepForm
    {
        #region Variables
        /// <summary>
        /// General validation marks for the safety factor, glazing distance and beam support count
        /// boxes, cleared and refilled on each ModelIsValid call.
        /// </summary>
        private ErrorProvider errorProvider;
        private WindLoadForm _WindLoadForm;
        private StaticConstructionMainController _mainController;
        private StaticConstructionCalculationController _calculationControler;
        private ShapeType _currentShape;
        private BeamLoadForm _BeamLoadForm;
        private BeamLoadManager _BeamLoadManager;
        /// <summary>
        /// Separate providers let the load name and support count handlers clear their own marks
        /// without removing the others.
        /// </summary>
        private ErrorProvider beamLoadErrorProvider;
        private ErrorProvider beamSupportErrorProvider;
        /// <summary>
        /// _loadData is true while code, not the user, changes control values; the change handlers
        /// return early when it is set. _initialized is reported by HasBeenInitialized.
        /// </summary>
        private bool _loadData, _initialized;
        /// <summary>
        /// Beam length from the model; the support count may not exceed a tenth of it. It is only
        /// updated when the model's shape is a beam.
        /// </summary>
        private int _beamLength;

        /// <summary>
        /// Fallback display texts, replaced by Translate and then used as combo box entries and
        /// error text.
        /// </summary>
        private string _trNone = "__None";
        private string _trFixed = "__Fixed";
        private string _trPinned = "__Pinned";
        private string _trConstant = "__Constant";
        private string _trExploitation = "__Exploitation";
        private string _trWind = "__Wind";
        private string _trSnow = "__Snow";

        private string _trLCExists = "__Load case name already exists";
        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the controllers; no controls exist until InitializeWizardStep runs, so every
        /// other member depends on that call first.
        /// </summary>
        public StaticCalculationParametersForm(StaticConstructionMainController mainController, StaticConstructionCalculationController calculationControler)
        {
            _mainController = mainController;
            _calculationControler = calculationControler;
        }

        /// <summary>
        /// Builds the controls, translates them, binds the combo boxes and creates the beam and
        /// wind helpers, then leaves the control hidden and marked as initialized.
        /// </summary>
        public void InitializeWizardStep()
        {
            InitializeComponent();
            // Must run before the dictionaries below, since they copy the translated _tr strings
            // as their display values.
            Translate();

            // Binding data sources can raise SelectedIndexChanged on the support combos; with the
            // flag set, BeamEndingSupport_SelectedIndexChanged returns instead of resetting
            // calculations.
            _loadData = true;

            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;

            // Recording the shape here means a later ChangeShape call without forceReload does
            // nothing until the active shape changes.
            _currentShape = _mainController.StaticConstructionGeometryController.GetActiveShape();

            beamLoadErrorProvider = new ErrorProvider();
            beamLoadErrorProvider.BlinkRate = 100;

            beamSupportErrorProvider = new ErrorProvider();
            beamSupportErrorProvider.BlinkRate = 100;
            
            #region BeamSupports
            Dictionary<BeamLoadSupportType, string> dictSup = new Dictionary<BeamLoadSupportType, string>();
            dictSup.Add(BeamLoadSupportType.None, _trNone);
            dictSup.Add(BeamLoadSupportType.Fixed, _trFixed);
            dictSup.Add(BeamLoadSupportType.Pinned, _trPinned);
            // Each combo gets its own BindingSource over the same dictionary, so each keeps its
            // own current position; a shared source would make both combos follow one selection.
            cbBeamBeginSup.DataSource = new BindingSource(dictSup, null);
            cbBeamBeginSup.DisplayMember = "Value";
            cbBeamBeginSup.ValueMember = "Key";
            cbBeamEndSup.DataSource = new BindingSource(dictSup, null);
            cbBeamEndSup.DisplayMember = "Value";
            cbBeamEndSup.ValueMember = "Key";

            _BeamLoadManager = new BeamLoadManager(_mainController.StaticConstructionGeometryController, cbBeamBeginSup, cbBeamEndSup); // runs BeamLoadManager constructor
            #endregion

            // The beam load dialog works on the same manager instance, so load values edited there
            // are what UpdateToModel and UpdateToFramework later use.
            _BeamLoadForm = new BeamLoadForm(_BeamLoadManager);

            #region LoadTypes
            Dictionary<BeamLoadCase, string> dictLC = new Dictionary<BeamLoadCase, string>();
            dictLC.Add(BeamLoadCase.Constant, _trConstant);
            dictLC.Add(BeamLoadCase.Exploitation, _trExploitation);
            dictLC.Add(BeamLoadCase.Wind, _trWind);
            dictLC.Add(BeamLoadCase.Snow, _trSnow);
            // Entries are KeyValuePair items of load case and label; btmAddLoad_Click relies on
            // that when it casts SelectedItem.
            cbLoadTypeAll.DataSource = new BindingSource(dictLC, null);
            cbLoadTypeAll.DisplayMember = "Value";
            cbLoadTypeAll.ValueMember = "Value";

            // Lists the manager's current load cases by Name; the cases are added in
            // btmAddLoad_Click through the manager.
            cbLoadType.DataSource = new BindingSource(_BeamLoadManager.LoadCases, null);
            cbLoadType.DisplayMember = "Name";
            cbLoadType.ValueMember = "Name";
            #endregion

            // From here on, change events on the bound combos count as user edits.
            _loadData = false;

            // Windload
            _WindLoadForm = new WindLoadForm();

            // Calculation parameters such as loads, etc...
            _calculationControler.Initialize(_mainController.Model);

            // ChangeShape has no case that shows this group again, so it stays hidden for every
            // shape.
            gbMullionJoin.Hide();

            // Starts hidden; the wizard shows it through SetVisible.
            Visible = false;
            _initialized = true;
        }

        #endregion

        #region IWizardStepForm interface methods
        /// <summary>
        /// Part of the wizard step contract; true only once InitializeWizardStep has run to its
        /// end.
        /// </summary>
        public bool HasBeenInitialized()
        {
            return _initialized;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        /// <summary>
        /// Translates visible texts through the STT_CSR table; each Get call receives the current
        /// text as its fallback value.
        /// </summary>
        private void Translate()
        {
            H_Translate translateSTT = new H_Translate("STT_CSR");

            #region Labels
            translateSTT.Translate(lDesc, 13);
            translateSTT.Translate(btnWindConfigure, 15);
            translateSTT.Translate(gbMullionJoin, 195);
            translateSTT.Translate(lSnow, 17);
            translateSTT.Translate(gbWindAndSnow, 16);

            translateSTT.Translate(gbMaximumValues, 71);
            translateSTT.Translate(gbSupports, 78);
            translateSTT.Translate(lSupportsCount, 79);
            translateSTT.Translate(lSupportsSelected, 80);

            translateSTT.Translate(gbEndings, 81);
            translateSTT.Translate(lBESBegin, 82);
            translateSTT.Translate(lBESEnd, 83);

            translateSTT.Translate(gbLoadTypes, 84);
            translateSTT.Translate(lLoadType, 85);
            translateSTT.Translate(lLoadName, 86);
            translateSTT.Translate(btnAddLoad, 87);

            translateSTT.Translate(gbLoadDef, 88);
            translateSTT.Translate(lLoadDefType, 89);
            translateSTT.Translate(btnLoadValues, 90);
            translateSTT.Translate(rbConnRigid, 196);
            translateSTT.Translate(rbConnMove, 197);

            translateSTT.Translate(gbSafetyFact, 198);
            translateSTT.Translate(lbFactWind, 199);
            translateSTT.Translate(lbFactSnow, 200);

            translateSTT.Translate(gbGlazingBlocks, 201);
            translateSTT.Translate(rbAbsoluteVal, 202);
            translateSTT.Translate(rbLengthRelated, 203);

            _trLCExists = translateSTT.Get(77, _trLCExists);

            _trNone = translateSTT.Get(54, _trNone);
            _trFixed = translateSTT.Get(74, _trFixed);
            _trPinned = translateSTT.Get(56, _trPinned);

            _trConstant = translateSTT.Get(75, _trConstant);
            _trExploitation = translateSTT.Get(76, _trExploitation);
            _trWind = translateSTT.Get(204, _trWind);
            _trSnow = translateSTT.Get(205, _trSnow);
            #endregion
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets up the wind load dialog and the visible groups for the active shape. Without
        /// forceReload it returns at once when the shape equals _currentShape.
        /// </summary>
        private void ChangeShape(bool forceReload = false)
        {
            ShapeType shape = _mainController.StaticConstructionGeometryController.GetActiveShape();
            if (shape == _currentShape && !forceReload)
                return;

            // The wind dialog gets the new display type and a fresh wind load manager before
            // _currentShape is updated.
            _WindLoadForm.SetDisplayType(shape);
            _WindLoadForm.SetWindLoadGeometryManager(_mainController.StaticConstructionGeometryController.GetWindLoadManager());
            _currentShape = shape;

            // Shown for every shape first, because only the Beam case hides it again.
            gbWindAndSnow.Show();

            H_Translate translateSTT = new H_Translate("STT_CSR");

            switch (shape)
            {
                // Wall shapes: wind only, no snow row, no snow safety factor and no beam
                // parameters.
                case ShapeType.Rectangular:
                case ShapeType.Arc:
                    lWind.Show();
                    tbWind.Show();
                    lWindUnits.Show();
                    lSnow.Hide();
                    tbSnow.Hide();
                    lSnowUnits.Hide();
                    lWind.Text = translateSTT.Get(14, lWind.Text);
                    gbSafetyFact.Show();
                    tbFactSnow.Hide();
                    lbFactSnow.Hide();
                    tlpBeamParameters.Hide();
                    gbGlazingBlocks.Show();
                    break;
                // Same layout as the wall shapes; only the wind label text key differs.
                case ShapeType.FlatRoof:
                    lWind.Show();
                    tbWind.Show();
                    lWindUnits.Show();
                    lSnow.Hide();
                    tbSnow.Hide();
                    lSnowUnits.Hide();
                    lWind.Text = translateSTT.Get(211, lWind.Text);
                    gbSafetyFact.Show();
                    tbFactSnow.Hide();
                    lbFactSnow.Hide();
                    tlpBeamParameters.Hide();
                    gbGlazingBlocks.Show();
                    break;
                // Roof shapes with a slope also show the snow pressure row and the snow safety
                // factor.
                case ShapeType.SlopingRoof:
                case ShapeType.TwoPitchRoof:
                case ShapeType.MonoPitchRoof:
                case ShapeType.ThreeSplitSheddedRoof:
                    lWind.Show();
                    tbWind.Show();
                    lWindUnits.Show();
                    lSnow.Show();
                    tbSnow.Show();
                    lSnowUnits.Show();
                    lWind.Text = translateSTT.Get(211, lWind.Text);
                    gbSafetyFact.Show();
                    tbFactSnow.Show();
                    lbFactSnow.Show();
                    tlpBeamParameters.Hide();
                    gbGlazingBlocks.Show();
                    break;
                // A beam uses its own supports and load cases instead of wind, snow, safety
                // factors and glazing blocks.
                case ShapeType.Beam:
                    gbWindAndSnow.Hide();
                    gbSafetyFact.Hide();
                    tlpBeamParameters.Show();
                    gbGlazingBlocks.Hide();
                    break;
                // Other shapes keep the visibility of the previous shape; only the wind and snow
                // group has been shown above.
                default:
                    break;
            }
        }

        /// <summary>
        /// Update the form according the informations in the model
        /// </summary>
        /// <param name="model"></param>
        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Every value below is written by code, so the flag keeps the TextChanged and
            // CheckedChanged handlers from resetting calculations.
            _loadData = true;

            ResetValues();

            _WindLoadForm.SetDisplayType(_currentShape);
            _WindLoadForm.SetSettings(model.WindLoadSettings, true);
            // Forced, because _currentShape usually already equals the active shape and a normal
            // call would return without refreshing the groups.
            ChangeShape(true);

            // -1 means no result and shows "-". Any other value is scaled by 0.1 with three
            // decimals, e.g. 1234.5 gives "123.450"; N3 also adds group separators, so 15000 gives
            // "1,500.000" in an English culture.
            if (model.HighestWindLoad == -1)
                tbWind.Text = "-";
            else
                tbWind.Text = String.Format("{0:N3}", model.HighestWindLoad * 0.1);

            if (model.HighestSnowLoad == -1)
                tbSnow.Text = "-";
            else
                tbSnow.Text = String.Format("{0:N3}", model.HighestSnowLoad * 0.1);

            // Uses the current culture's default number format, which is the text double.Parse
            // reads back in UpdateToModel.
            tbFactWind.Text = model.SafetyFactWind.ToString();
            tbFactSnow.Text = model.SafetyFactSnow.ToString();

            if (CalculationPanel.Controls.Count > 0 && CalculationPanel.Controls[0] is CalculationForm)
            {
                (CalculationPanel.Controls[0] as CalculationForm).UpdateFromModel(model);
            }

            // The manager takes the model's beam data first, so the framework update and the
            // support count below use the new values.
            _BeamLoadManager.UpdateFromModel(model);
            UpdateToFramework();

            // Matches the "1" that ResetValues puts in tbBeamSupportsSelected.
            _BeamLoadForm.SetSelectedSegment(1);
            tbBeamSupportsCount.Text = _BeamLoadManager.SupportCount.ToString();

            // Both radio buttons and both boxes are set directly, because
            // rbGlazingDistance_CheckedChanged returns early while _loadData is set.
            rbLengthRelated.Checked = model.GlazingBlockIsRelative;
            rbAbsoluteVal.Checked = !model.GlazingBlockIsRelative;
            tbLengthRelated.Enabled = model.GlazingBlockIsRelative;
            tbAbsoluteVal.Enabled = !model.GlazingBlockIsRelative;
            // Only the active box receives the distance; the other keeps whatever text it already
            // had.
            if (model.GlazingBlockIsRelative)
            {
                tbLengthRelated.Text = model.GlazingBlockDistance.ToString();
            }
            else
            {
                tbAbsoluteVal.Text = model.GlazingBlockDistance.ToString();
            }

            if (model.ShapeModel.ShapeType == ShapeType.Beam)
            {
                _beamLength = (model.ShapeModel as BeamModel).Length;
            }

            _loadData = false;
        }

        /// <summary>
        /// Update the model according the form settings
        /// </summary>
        /// <param name="model"></param>
        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Wind and snow results are copied only when the wind dialog has produced new ones;
            // otherwise the model keeps its existing results.
            if (_WindLoadForm.NewResults)
            {
                model.WindLoadSettings = _WindLoadForm.Settings;
                model.WindLoadResults = _WindLoadForm.Results;
                model.HighestWindLoad = _WindLoadForm.HighestWindLoad;
                model.HighestSnowLoad = _WindLoadForm.HighestSnowLoad;
                model.WindLoads = _WindLoadForm.WindLoads;
                model.SnowLoads = _WindLoadForm.SnowLoads;
                // A null result set leaves the model's previous static wind and snow results in
                // place.
                if (_WindLoadForm.StaticWindAndSnowResults != null) 
                {
                    model.StaticWindAndSnowResults = _WindLoadForm.StaticWindAndSnowResults;
                }
            }

            // double.Parse throws FormatException on text that is not a number; ModelIsValid
            // checks these same boxes.
            model.SafetyFactWind = double.Parse(tbFactWind.Text);
            model.SafetyFactSnow = double.Parse(tbFactSnow.Text);

            if (CalculationPanel.Controls.Count > 0 && CalculationPanel.Controls[0] is CalculationForm)
            {
                (CalculationPanel.Controls[0] as CalculationForm).UpdateToModel(model);
            }

            _BeamLoadManager.UpdateToModel(model);

            // The radio button picks which box is parsed; int.Parse fails on text with decimals or
            // letters.
            model.GlazingBlockIsRelative = rbLengthRelated.Checked;
            if (model.GlazingBlockIsRelative)
            {
                model.GlazingBlockDistance = int.Parse(tbLengthRelated.Text);
            }
            else
            {
                model.GlazingBlockDistance = int.Parse(tbAbsoluteVal.Text);
            }
            ShapeGeometryHelper.UpdateLimitChannelDisplacement(model, model.DisplacementLimitsEnabled);
        }

        /// <summary>
        /// Returns false if any box fails; every check runs even after a failure, so each invalid
        /// box gets its own error mark.
        /// </summary>
        public bool ModelIsValid()
        {
            errorProvider.Clear();
            beamLoadErrorProvider.Clear();
            beamSupportErrorProvider.Clear();

            bool isValid = true;
            // Safety factors must be numbers of at least 0, checked for every shape, even when the
            // boxes are hidden.
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbFactWind, 0, double.MaxValue, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbFactSnow, 0, double.MaxValue, false))
            {
                isValid = false;
            }
            // Both glazing boxes are checked against the full double range, whichever one is
            // enabled.
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbAbsoluteVal, double.MinValue, double.MaxValue, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbLengthRelated, double.MinValue, double.MaxValue, false))
            {
                isValid = false;
            }
            // Beam only: the support count may range from 0 to a tenth of the beam length, e.g. a
            // length of 2500 allows 0 to 250.
            if (_currentShape == ShapeType.Beam && !FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbBeamSupportsCount, 0, _beamLength / 10d, false))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Pushes the beam supports and loads into the model's framework; does nothing for other
        /// shapes.
        /// </summary>
        public void UpdateToFramework()
        {
            if (_currentShape == ShapeType.Beam)
            {
                _BeamLoadManager.UpdateToFramework(_mainController.Model.Framework);
            }
        }

        /// <summary>
        /// Clears the displayed loads and the load name and selects segment 1; the support count
        /// box is left as it is.
        /// </summary>
        public void ResetValues()
        {
            tbWind.Text = "-";
            tbSnow.Text = "-";
            tbLoadName.ResetText();
            tbBeamSupportsSelected.Text = "1";
        }

        /// <summary>
        /// Replaces any previous panel content with the form wrapped in a
        /// CalculationEnableableForm, then refreshes the groups only if the shape has changed.
        /// </summary>
        public void SetCalculationForm(CalculationForm form)
        {
            CalculationPanel.Controls.Clear();
            CalculationPanel.Controls.Add(new CalculationEnableableForm(form));
            ChangeShape();
        }

        /// <summary>
        /// Resets calculations from the Elements step on, with the same arguments the handlers
        /// below use.
        /// </summary>
        public void ResetCalculations()
        {
            _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
        }

        #endregion

        #region Events

        private void tbSnowLoad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
                e.Handled = true;
        }

        /// <summary>
        /// Setting Handled drops the typed character, so only keys that
        /// FormValidationHelper.IsNumeric accepts reach the box.
        /// </summary>
        private void tbFactWind_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
                e.Handled = true;
        }

        private void tbFactSnow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
                e.Handled = true;
        }

        /// <summary>
        /// Glazing distances and the support count accept only integer keys, which matches the
        /// int.Parse calls that read them.
        /// </summary>
        private void tbAbsoluteVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbLengthRelated_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        /// <summary>
        /// Opens the wind load dialog modally; only on OK are the displays, the calculations and
        /// the snow factor refreshed.
        /// </summary>
        private void btnWindConfigure_Click(object sender, EventArgs e)
        {
            _WindLoadForm.ShowDialog();
            if (_WindLoadForm.DialogResult == DialogResult.OK)
            {
                // Same 0.1 scaling and N3 format as UpdateFromModel; the results themselves reach
                // the model later in UpdateToModel through NewResults.
                tbWind.Text = String.Format("{0:N3}", _WindLoadForm.HighestWindLoad* 0.1);
                tbSnow.Text = String.Format("{0:N3}", _WindLoadForm.HighestSnowLoad* 0.1);
                _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
                // The snow factor from the dialog goes straight into the model and into
                // tbFactSnow, replacing any factor the user typed.
                _mainController.Model.SafetyFactSnow = _WindLoadForm.SnowFactorBasedOnZone;
                tbFactSnow.Text = String.Format("{0:N2}", _WindLoadForm.SnowFactorBasedOnZone);
            }
        }

        /// <summary>
        /// Edits the values of the selected load case in the beam load dialog; with no case
        /// selected it does nothing.
        /// </summary>
        private void btnLoadValues_Click(object sender, EventArgs e)
        {
            if (cbLoadType.SelectedItem != null)
            {
                // cbLoadType is bound to the manager's load cases, so the selected item is passed
                // on as a StaticBeamLoadCase.
                _BeamLoadForm.SetSelectedLoadCase((cbLoadType.SelectedItem as StaticBeamLoadCase));
                _BeamLoadForm.ShowDialog();
                if (_BeamLoadForm.DialogResult == DialogResult.OK)
                {
                    _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
                    if (_currentShape == ShapeType.Beam)
                    {
                        _BeamLoadManager.UpdateToFramework(_mainController.Model.Framework);
                    }
                }
            }
        }

        private void tbBeamSupportsCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        /// <summary>
        /// Applies a new support count when it is within the beam limit, keeps the selected segment
        /// in range and refreshes calculations and the drawing.
        /// </summary>
        private void tbBeamSupportsCount_TextChanged(object sender, EventArgs e)
        {

            if (_loadData)
                return;
            beamSupportErrorProvider.Clear();
            if (FormValidationHelper.IsNumberTextBoxValid(beamSupportErrorProvider, tbBeamSupportsCount, 0, _beamLength / 10d, false))
            {
                // tbBeamSupportsSelected is disabled and only written by code, so it always holds
                // a segment number.
                int current = int.Parse(tbBeamSupportsSelected.Text);

                int count = int.Parse(tbBeamSupportsCount.Text);
                _BeamLoadManager.SetSupports(count);
                // Segments number one more than supports, e.g. 3 supports give segments 1 to 4; a
                // selection of 6 is clamped to 4.
                count++;
                if (current > count)
                {
                    tbBeamSupportsSelected.Text = count.ToString();
                    _BeamLoadForm.SetSelectedSegment(count);
                }
                // Runs only after a valid count, so invalid input leaves calculations and drawing
                // unchanged.
                _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
                _mainController.StaticConstructionGeometryController.UpdateDrawing();
            }
        }

        /// <summary>
        /// Moves the selected segment one to the left; segment 1 is the lower bound.
        /// </summary>
        private void btnSupportChangeLeft_Click(object sender, EventArgs e)
        {
            int current = int.Parse(tbBeamSupportsSelected.Text);
            if (current > 1)
            {
                current--;
                tbBeamSupportsSelected.Text = current.ToString();
                _BeamLoadForm.SetSelectedSegment(current);
            }
        }

        /// <summary>
        /// The check comes before the increment, so the highest reachable segment is SupportCount +
        /// 1, e.g. 2 supports allow segments 1 to 3.
        /// </summary>
        private void btnSupportChangeRight_Click(object sender, EventArgs e)
        {
            int current = int.Parse(tbBeamSupportsSelected.Text);
            if (current <= _BeamLoadManager.SupportCount)
            {
                current++;
                tbBeamSupportsSelected.Text = current.ToString();
                _BeamLoadForm.SetSelectedSegment(current);
            }
        }

        /// <summary>
        /// Adds a beam load case named from the typed name and the chosen type label; an empty name
        /// gets an error mark and nothing is added.
        /// </summary>
        private void btmAddLoad_Click(object sender, EventArgs e)
        {
            bool isValid = true;
            beamLoadErrorProvider.Clear();
            if (!FormValidationHelper.IsTextBoxValid(beamLoadErrorProvider, tbLoadName, 1, int.MaxValue))
            {
                isValid = false;
            }
            if (isValid)
            {
                // With a name "Roof" and the untranslated label "__Wind", the case name becomes
                // "Roof (__Wind)".
                var item = (KeyValuePair<BeamLoadCase, string>)cbLoadTypeAll.SelectedItem;
                string txt = tbLoadName.Text + " (" + item.Value + ")";
                // A false result from AddLoadCase is reported as the name already existing, shown
                // on the name box.
                if (!_BeamLoadManager.AddLoadCase(item.Key, txt))
                {
                    beamLoadErrorProvider.SetError(tbLoadName, _trLCExists);
                }
            }
        }

        /// <summary>
        /// A user change to either end support resets calculations, redraws, updates the framework
        /// for a beam and refreshes the main view.
        /// </summary>
        private void BeamEndingSupport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loadData)
                return;
            _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
            _mainController.StaticConstructionGeometryController.UpdateDrawing();
            if (_currentShape == ShapeType.Beam)
            {
                _BeamLoadManager.UpdateToFramework(_mainController.Model.Framework);
            }
            _mainController.UpdateView();
        }

        /// <summary>
        /// Shared by both glazing boxes; any user edit invalidates the element calculations.
        /// </summary>
        private void GlazingDistance_TextChanged(object sender, EventArgs e)
        {
            if (_loadData)
                return;
            _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
        }

        /// <summary>
        /// Makes the sender the only checked option, enables its box, disables the other and resets
        /// calculations.
        /// </summary>
        private void rbGlazingDistance_CheckedChanged(object sender, EventArgs e)
        {
            if (_loadData)
                return;
            // The Checked changes below raise CheckedChanged again; the flag makes those nested
            // calls return at once.
            _loadData = true;
            RadioButton rb = sender as RadioButton;
            rbAbsoluteVal.Checked = false;
            rbLengthRelated.Checked = false;

            tbAbsoluteVal.Enabled = false;
            tbLengthRelated.Enabled = false;

            // The sender is re-checked last, after both options were cleared, so it ends as the
            // single checked option.
            rb.Checked = true;
            if (rbLengthRelated.Checked)
            {
                tbLengthRelated.Enabled = true;
            }
            else
            {
                tbAbsoluteVal.Enabled = true;
            }
            _loadData = false;
            _mainController.ResetCalculations(StaticConstructionWizardStep.Elements, true, true);
        }

        #endregion
    }
}
