/*
 * Edits the static-calculation settings of a 3D model in a WinForms panel: wind and snow load
 * data, safety factors, glazing block distance and deflection limits per beam type, plus a results
 * area and a wind-zone tab. Assigning Model rebinds every control through a shared view model,
 * reloads wind and snow data and rebuilds the zone form and tool. SetParent must run before a
 * non-null Model is assigned, because the setter and most handlers use the main form. The
 * _modelUpdate flag mutes change handlers while code writes to controls. Input edits reset static
 * results, and wind/snow recalculation goes through the debounced UpdateWindSnowLoad.
 */
using SolraVio.Properties;
using SolraVio.Tools;
using Framework3D.Static3D;
using Kernel.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Static3DErrorHelper = Framework3D.Static3D.Static3DError;
using WindLoadForm = Presentation.StaticConstruction.Dialog.WindLoadForm;

namespace SolraVio.Forms
{
    public class Static3DForm : UserControl
    {
        /// <summary>
        /// One brand-coloured 1 px pen shared by all instances; PaintBorder uses it to underline
        /// section headers.
        /// </summary>
        private static readonly Pen _borderPen = new Pen(HN_Utils.GetBrandColor(), 1);
        private MainForm _MainForm;
        private WindLoadForm _WindLoadForm;
        private Static3DModel _Model;
        /// <summary>
        /// Data source of static3DModelBindingSource, so the bound text boxes read and write its
        /// properties. Its PropertyChanged event drives recalculation and result resets.
        /// </summary>
        private Static3DViewModel _viewModel = new Static3DViewModel();
        /// <summary>
        /// Guard raised while code sets checkboxes or text itself, so the
        /// CheckedChanged/TextChanged handlers do not write back into the limit or reset results.
        /// </summary>
        private bool _modelUpdate;
        /// <summary>
        /// Limit object of the entry chosen in cbLimitType; the IX/IY handlers edit this object
        /// directly.
        /// </summary>
        private Static3DLimits _selectedLimit;
        private Static3DResultsForm _resultsForm;
        /// <summary>
        /// Starts as ShowAll, which none of the early-return checks in UpdateWindSnowLayout match,
        /// so the first call always applies a layout.
        /// </summary>
        private WindDisplayMode _windLayoutMode;
        private Static3DWindZoneForm _windZoneForm;
        private WindZoneTool _windZoneTool;
        /// <summary>
        /// Bumped each time a wind/snow calculation starts; joined with the settings string it
        /// forms the token that a delayed call compares after its wait.
        /// </summary>
        private int _updateWindSnowLoad = 0;
        /// <summary>
        /// Placeholder texts; Translate replaces them from the translation table before they are
        /// used for list entries and labels.
        /// </summary>
        private string _trMullions = "__Mullions";
        private string _trRafters = "__Rafters";
        private string _trTransoms = "__Transoms";
        private string _trTransomsFacade = "__TransomsFacade";
        private string _trTransomsRoof = "__TransomsRoof";
        private string _trAbsolute = "__Absolute";
        private string _trRelative = "__Relative";
        private string _trInvNumber = "__Invalid number!";

        /// <summary>
        /// Layout of the wind/snow table chosen by UpdateWindSnowLayout; ShowAll is only the
        /// initial state.
        /// </summary>
        private enum WindDisplayMode
        {
            ShowAll = 0,
            Normal = 1,
            France = 2,
            Italy = 3,
        }

        public Static3DModel Model
        {
            get => _Model;
            set
            {
                // Assigning the same instance does nothing. Since _Model starts null, the
                // constructor's Model = null returns here too, so no handler is attached before a
                // real model arrives.
                if (_Model == value)
                    return;
                // Detached before the swap and attached again below, so the view model never
                // carries two copies of the handler.
                if (_Model != null)
                    _viewModel.PropertyChanged -= _Model_PropertyChanged;

                _Model = value;
                // Guard on, so setting cbPropertiesFromJob.Checked does not run its handler, which
                // would reset wind and snow data.
                _modelUpdate = true;
                cbPropertiesFromJob.Checked = _Model.FromJob;
                tlpSafetyFactors.Enabled = !_Model.FromJob;
                tlpGlazing.Enabled = !_Model.FromJob;
                rbGlazingRel.Checked = _Model.GlazingBlockIsRelative;
                _modelUpdate = false;
                _viewModel.PropertyChanged += _Model_PropertyChanged;

                // Keys are the enum values; cbNorm binds SelectedValue to WindLoadNorm, so
                // choosing an entry writes the norm into the view model.
                var normValues = new Dictionary<Static3DWindLoadNorm, string>
                {
                    [Static3DWindLoadNorm.EuroNorm] = "NF EN 1991-1-4:2005",
                    [Static3DWindLoadNorm.FrenchNorm] = "FD DTU 36.5 P3:2010-10",
                };
                cbNorm.DataSource = normValues.ToList();
                // Norm choice is locked for canopy and gBeam models.
                cbNorm.Enabled = _Model.BuildingType != BuildingTypeEnum.Canopy && _Model.BuildingType != BuildingTypeEnum.gBeam;

                // Key tuple: Item1 is the limit object, Item2 sets cbSplitAxis visibility, and
                // Item3 true gives IY the normal suggestion list while false gives it the transom
                // list. Each key is a new tuple, so keys never collide.
                var limitValues = new Dictionary<Tuple<Static3DLimits, bool, bool>, string>();
                limitValues.Add(new Tuple<Static3DLimits, bool, bool>(Model.LimitMullions, false, true), _trMullions);
                if (Model.BuildingType == BuildingTypeEnum.gBeam || Model.BuildingType == BuildingTypeEnum.Canopy)
                {
                    limitValues.Add(new Tuple<Static3DLimits, bool, bool>(Model.LimitTransomsFacade, false, false), _trTransoms);
                    // Two limit entries for gBeam and canopy with a 250 px results minimum; other
                    // types get four entries and 500 px.
                    pResults.MinimumSize = new Size(0, 250);
                }
                else
                {
                    limitValues.Add(new Tuple<Static3DLimits, bool, bool>(Model.LimitRafters, true, true), _trRafters);
                    limitValues.Add(new Tuple<Static3DLimits, bool, bool>(Model.LimitTransomsFacade, true, false), _trTransomsFacade);
                    limitValues.Add(new Tuple<Static3DLimits, bool, bool>(Model.LimitTransomsRoof, true, false), _trTransomsRoof);
                    pResults.MinimumSize = new Size(0, 500);
                }

                // Called directly afterwards so _selectedLimit, the view model and the IX/IY
                // controls follow the selected entry of the new list.
                cbLimitType.DataSource = limitValues.ToList();
                cbLimitType_SelectedIndexChanged(null, null);
                // The view model gets the model before it becomes the binding source, so the
                // bindings read values of the new model.
                _viewModel.Model = _Model;
                static3DModelBindingSource.DataSource = _viewModel;
                // Old results are removed. The new results form for this building type is only put
                // into pResults by SetResults.
                lResults.Visible = false;
                pResults.Controls.Clear();
                pResults.Visible = false;
                _resultsForm = new Static3DResultsForm(Model.BuildingType) { Dock = DockStyle.Fill };

                // Job-derived or missing settings are rebuilt by ResetWindSnow; otherwise the
                // stored settings are handed to the wind load dialog so it opens with them.
                if (_Model.WindSnowSettings == null || _Model.FromJob)
                {
                    ResetWindSnow();
                }
                else
                {
                    _WindLoadForm.SetSettings(_Model.WindSnowSettings);
                }

                // Order matters: model values come from the results string, altitude from settings
                // and vertices, then the table layout follows the results.
                SetWindSnowModelValues();
                UpdateAltitude();
                UpdateWindSnowLayout();
                _windZoneForm?.Dispose();
                _windZoneForm = new Static3DWindZoneForm();
                tpZones.Controls.Add(_windZoneForm);
                _windZoneForm.Dock = DockStyle.Fill;
                // A new zone tool is created for every model. The old zone form is disposed, which
                // removes it from tpZones, and a new one is added.
                _windZoneTool = new WindZoneTool(_Model, _MainForm.Framework3D.Wireframe, _MainForm, _windZoneForm, _MainForm.Scene);
                // Shows the model's Italy hk text; btnApplyHk_Click parses it from this box.
                tbHk.Text = _Model.ItalyHkSettings;
            }
        }

        /// <summary>
        /// Raised by the report button without arguments; the handler decides what to generate.
        /// </summary>
        public event Action GenerateReport;

        /// <summary>
        /// Controls exist before Translate relabels them. The dialog is created before any model is
        /// assigned, since the Model setter passes settings into it.
        /// </summary>
        public Static3DForm()
        {
            InitializeComponent();
            Translate();
            _WindLoadForm = new WindLoadForm();
            Model = null;
            _modelUpdate = false;
        }

        /// <summary>
        /// Must be called before a non-null Model is set. The subscription keeps the delete button
        /// enabled only while elements are selected.
        /// </summary>
        public void SetParent(MainForm mainForm)
        {
            _MainForm = mainForm;
            _MainForm.selectTool.SelectionChanged += SelectTool_SelectionChanged;
        }

        /// <summary>
        /// The results form is added once and reused, so repeated calls only replace its data and
        /// show the results area.
        /// </summary>
        public void SetResults(List<Tuple<Static3DBeamType, List<Static3DResults>>> results)
        {
            if (!pResults.Controls.Contains(_resultsForm))
            {
                pResults.Controls.Add(_resultsForm);
            }
            _resultsForm.SetResults(results);
            lResults.Visible = true;
            pResults.Visible = true;
        }

        /// <summary>
        /// Does nothing unless the wireframe flags a static calculation. Results are hidden,
        /// wind/snow load is recalculated without error display, debounced except on a phase
        /// change, which also returns to the first tab.
        /// </summary>
        public void UpdateResults(bool phaseChange = false)
        {
            if (!_MainForm.Framework3D.Wireframe.StaticCalcRequired)
            {
                return;
            }

            pResults.Controls.Clear();
            lResults.Visible = false;
            pResults.Visible = false;
            UpdateWindSnowLoad(false, !phaseChange);
            if (phaseChange)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Takes the larger of the HEIGHT value in the settings and every vertex z scaled by 0.001
        /// to the metre unit shown. Example: HEIGHT 8.5 and a top vertex at z 12000 give 12.0.
        /// </summary>
        public void UpdateAltitude()
        {
            var HighestPoint = WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(Model.WindSnowSettings, "HEIGHT");
            foreach (var v in _MainForm.Framework3D.Wireframe.Verts)
            {
                HighestPoint = Math.Max(HighestPoint, v.Coords.z * 0.001);
            }
            _viewModel.HighestPoint = HighestPoint;
        }

        /// <summary>
        /// Picks the mullion limit from the longest mullion span over all covering faces, mostly
        /// skipped for canopies. Span ≤ 3000 gives 200 with no formula (-1); below 7500 gives 300
        /// with formula 5; 7500 or more gives 250. With no faces the span stays 0, giving 200.
        /// </summary>
        public void UpdateLimits()
        {
            if (_MainForm.BuildingType == BuildingTypeEnum.Canopy)
            {
                // no update of limits in case of canopy
                return;
            }
            var maxLength = 0.0;
            foreach (var covFace in _MainForm.Framework3D.Wireframe.CoveringFaces)
            {
                maxLength = Math.Max(maxLength, Static3DUtilities.GetMullionLengthBetweenSupportsOrConstructionEnds(covFace));
            }
            int newLimitValue;
            var formulaX = -1;
            if (maxLength <= 3000)
            {
                newLimitValue = 200;
            }
            else if (maxLength < 7500)
            {
                newLimitValue = 300;
                formulaX = 5;
            }
            else
            {
                newLimitValue = 250;
            }

            // Both axes get the same relative value and formula.
            Model.LimitMullions.RelativeX = newLimitValue;
            Model.LimitMullions.FormulaX = formulaX;
            Model.LimitMullions.RelativeY = newLimitValue;
            Model.LimitMullions.FormulaY = formulaX;
            // Raised before the flags and controls change, so the checkbox handlers below do not
            // react to these writes.
            _modelUpdate = true;
            // &= keeps the absolute flags only when no formula is set. With formula 5 both become
            // false; with -1 they stay as they were.
            Model.LimitMullions.AbsoluteXIsActive &= formulaX < 0;
            Model.LimitMullions.AbsoluteYIsActive &= formulaX < 0;

            // Controls are refreshed only when the selected entry has Item3 true.
            var selectedLimitType = cbLimitType.SelectedValue as Tuple<Static3DLimits, bool, bool>;
            if (selectedLimitType != null && selectedLimitType.Item3)
            {
                cbIxRel.Text = _viewModel.RelativeX;
                cbIyRel.Text = _viewModel.RelativeY;
                cbIxAbs.Checked = Model.LimitMullions.AbsoluteXIsActive;
                cbIyAbs.Checked = Model.LimitMullions.AbsoluteYIsActive;
            }
            _modelUpdate = false;
        }

        /// <summary>
        /// Going back to tab 0 fires tabControl1_SelectedIndexChanged when the index changes, which
        /// sets the zone tool to Mode.None.
        /// </summary>
        public void OnLeave()
        {
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// In the result view the zone tab is disabled and the settings tab is selected; otherwise
        /// zones are allowed again.
        /// </summary>
        public void SetResultViewPhase(bool showingResultView)
        {
            if (showingResultView)
            {
                OnLeave();
                tpZones.Enabled = false;
                return;
            }
            tpZones.Enabled = true;
        }

        /// <summary>
        /// Suggestions for the relative limit boxes exist only for canopy or gBeam in the France
        /// layout; else the list is empty and the box becomes plain. Example: canopy, France, IX
        /// gives 150, 200 and 300. With transomIY true the list is 500 alone.
        /// </summary>
        private object[] GetLimitsValues(bool transomIY)
        {
            if ((_Model.BuildingType != BuildingTypeEnum.Canopy && _Model.BuildingType != BuildingTypeEnum.gBeam) || _windLayoutMode != WindDisplayMode.France)
            {
                return new object[0];
            }

            if (transomIY)
            {
                return new object[] { "500" };
            }
            else if (_Model.BuildingType == BuildingTypeEnum.Canopy)
            {
                return new object[] { "150", "200", "300" };
            }
            else
            {
                return new object[] { "200", "250", "300 + 5 mm" };
            }
        }

        /// <summary>
        /// A new highest point or norm is written into the settings strings, marks wind/snow for
        /// recalculation and starts a delayed calculation.
        /// </summary>
        private void _Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HighestPoint" || e.PropertyName == "WindLoadNorm")
            {
                ApplyHighestPoint();
                _MainForm.Framework3D.Wireframe.WindSnowCalcRequired = true;
                UpdateWindSnowLoad(false, true);
            }

            // All changes except the two pressures, which appear only in disabled boxes,
            // invalidate static results.
            if (e.PropertyName != "WindLoadPressure" && e.PropertyName != "SnowLoadPressure")
            {
                _MainForm.ResetStaticResults();
            }
        }

        /// <summary>
        /// Settings and results are '$'-separated CODE:value lists. An entry is rewritten by
        /// replacing its current text. Example: "HIGHEST_POINT:10" with HighestPoint 12.5 becomes
        /// "HIGHEST_POINT:12.5"; a missing entry is appended as "HIGHEST_POINT:12.5$".
        /// </summary>
        private void ApplyHighestPoint()
        {
            if (Model.WindSnowSettings.Contains("HIGHEST_POINT"))
            {
                Model.WindSnowSettings = Model.WindSnowSettings.Replace($"HIGHEST_POINT:{WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(Model.WindSnowSettings, "HIGHEST_POINT")}", $"HIGHEST_POINT:{Model.HighestPoint}");
            }
            else
            {
                Model.WindSnowSettings = Model.WindSnowSettings + $"HIGHEST_POINT:{Model.HighestPoint}$";
            }

            // Same rewrite for the results string under the HighestPointVALUE code.
            if (Model.WindSnowResults.Contains("HighestPointVALUE"))
            {
                Model.WindSnowResults = Model.WindSnowResults.Replace($"HighestPointVALUE:{GetWindValue("HighestPointVALUE")}", $"HighestPointVALUE:{Model.HighestPoint}");
            }
            else
            {
                Model.WindSnowResults = Model.WindSnowResults + $"HighestPointVALUE:{Model.HighestPoint}$";
            }
        }

        private void SelectTool_SelectionChanged(List<WireframeElement> pElement)
        {
            btnDelete.Enabled = pElement.Count > 0;
        }

        /// <summary>
        /// Ignored while the Model setter syncs the box. Turning job mode on reloads wind and snow
        /// from the job and locks factor and glazing inputs; turning it off copies the job strings
        /// as a start for manual values. Both paths recalculate immediately without showing errors.
        /// </summary>
        private void cbPropertiesFromJob_CheckedChanged(object sender, EventArgs e)
        {
            if (_modelUpdate)
            {
                return;
            }

            Model.FromJob = cbPropertiesFromJob.Checked;
            tlpSafetyFactors.Enabled = !cbPropertiesFromJob.Checked;
            tlpGlazing.Enabled = !cbPropertiesFromJob.Checked;
            ResetWindSnow();
            SetWindSnowModelValues();
            UpdateAltitude();
            // Both radio buttons are set from the model so the pair matches the reloaded glazing
            // mode.
            rbGlazingAbs.Checked = !_Model.GlazingBlockIsRelative;
            rbGlazingRel.Checked = _Model.GlazingBlockIsRelative;
            _MainForm.ResetStaticResults();
            _MainForm.Framework3D.Wireframe.WindSnowCalcRequired = true;
            UpdateWindSnowLoad(false, false);
            UpdateWindSnowLayout();
        }

        /// <summary>
        /// Only this radio button has a handler. Selecting the absolute one unchecks this one, so
        /// this handler still runs and enables the matching value box.
        /// </summary>
        private void rbGlazingRel_CheckedChanged(object sender, EventArgs e)
        {
            tbGlazingRelValue.Enabled = rbGlazingRel.Checked;
            tbGlazingAbsValue.Enabled = !rbGlazingRel.Checked;
            Model.GlazingBlockIsRelative = rbGlazingRel.Checked;
            _viewModel.UpdateGlazingBlock();
            _MainForm.ResetStaticResults();
        }

        /// <summary>
        /// Runs only if job properties allow calculation and the wireframe flags a wind/snow
        /// recalculation. With delay, a token of settings string plus counter is taken, then 300 ms
        /// pass; if the settings changed or another calculation started meanwhile, this call drops
        /// out. Example: two highest-point edits 100 ms apart leave only the second calculating.
        /// </summary>
        private async void UpdateWindSnowLoad(bool showErrors, bool delay)
        {
            if (_MainForm.Framework3D.Static3DModel.PropertiesFromJob?.CalculationEnabled == true
                && _MainForm.Framework3D.Wireframe.WindSnowCalcRequired)
            {
                if (delay)
                {
                    var beginCurrent = Model.WindSnowSettings + _updateWindSnowLoad;
                    await Task.Delay(300);
                    if (beginCurrent != Model.WindSnowSettings + _updateWindSnowLoad)
                    {
                        return;
                    }
                }

                // The caret in the highest-point box is saved and restored around the calculation;
                // 0 leaves it alone.
                var defaultSelection = 0;
                if (tbHighestPoint.Focused)
                {
                    defaultSelection = tbHighestPoint.SelectionStart;
                }

                // Raised before calculating, so any call still waiting sees a different token and
                // stops.
                _updateWindSnowLoad++;
                // The error is recorded only when errors are shown; ShowErrors is called even with
                // an empty M_Error.
                var errors = new M_Error();
                Static3DErrorHelper error = default;
                if (!Static3DCalculationHelper.CalculateWindSnowLoad(_MainForm.Framework3D.Wireframe, Model, out error) && showErrors)
                {
                    errors.AppendError(error.ElementId, error.ErrorMessage);
                }

                _MainForm.ShowErrors(errors);
                // Without error display the flag is set again, so the condition above still lets
                // the next call, such as the one from the wind load dialog, run.
                if (!showErrors)
                {
                    _MainForm.Framework3D.Wireframe.WindSnowCalcRequired = true;
                }

                if (defaultSelection > 0)
                {
                    tbHighestPoint.SelectionStart = defaultSelection;
                }
            }
        }

        /// <summary>
        /// France layout when results are not calculated for Framework3D, else Italy when Italy is
        /// chosen, else normal; France wins when both hold. If the mode already matches, nothing
        /// changes. Layout is suspended around the show/hide calls.
        /// </summary>
        private void UpdateWindSnowLayout()
        {
            var showFrance = !WindLoad.H_WindLoadResultSerializerWrapper.IsCalculatedForFramework3D(Model.WindSnowResults);
            if (showFrance && _windLayoutMode == WindDisplayMode.France)
            {
                return;
            }
            var showItaly = WindLoad.H_WindLoadResultSerializerWrapper.IsItalySelected(Model.WindSnowResults);
            if (showItaly && _windLayoutMode == WindDisplayMode.Italy)
            {
                return;
            }
            if (!showFrance && !showItaly && _windLayoutMode == WindDisplayMode.Normal)
            {
                return;
            }

            if (showFrance)
            {
                _windLayoutMode = WindDisplayMode.France;
                tlpWindSnow.SuspendLayout();
                lHighestPoint.Show();
                tbHighestPoint.Show();
                lUnitHighestPoint.Show();
                lNorms.Show();
                cbNorm.Show();
                lStoreySize.Hide();
                tbHk.Hide();
                tlpHk.Hide();
                tlpWindSnow.ResumeLayout(true);
            }
            else if (showItaly)
            {
                _windLayoutMode = WindDisplayMode.Italy;
                tlpWindSnow.SuspendLayout();
                lHighestPoint.Hide();
                tbHighestPoint.Hide();
                lUnitHighestPoint.Hide();
                lNorms.Hide();
                cbNorm.Hide();
                lStoreySize.Show();
                tbHk.Show();
                tlpHk.Show();
                tlpWindSnow.ResumeLayout(true);
            }
            else
            {
                _windLayoutMode = WindDisplayMode.Normal;
                tlpWindSnow.SuspendLayout();
                lHighestPoint.Hide();
                tbHighestPoint.Hide();
                lUnitHighestPoint.Hide();
                lNorms.Hide();
                cbNorm.Hide();
                lStoreySize.Hide();
                tbHk.Hide();
                tlpHk.Hide();
                tlpWindSnow.ResumeLayout(true);
            }
            // The limit suggestions depend on the layout mode, so they are rebuilt after every
            // switch.
            UpdateLimitsDropDown();
        }

        /// <summary>
        /// Only an OK result applies the dialog's results and settings and re-evaluates the snow
        /// factor from the chosen snow zone. Recalculation here shows errors.
        /// </summary>
        private void btnWindLoad_Click(object sender, EventArgs e)
        {
            if (_WindLoadForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Model.WindSnowResults = _WindLoadForm.Results;
            Model.WindSnowSettings = _WindLoadForm.Settings;
            Model.SafetyFactorSnow = _WindLoadForm.EvaluateSnowFactorBasedOnSnowZone(Model.SafetyFactorSnow);
            UpdateAltitude();
            SetWindSnowModelValues();
            _MainForm.ResetStaticResults();
            _MainForm.Framework3D.Wireframe.WindSnowCalcRequired = true;
            UpdateWindSnowLoad(true, false);
            UpdateWindSnowLayout();
            // Job mode is switched off with the guard raised, so the checkbox handler does not run
            // ResetWindSnow and overwrite the values just entered; the manual-mode state is then
            // applied by hand.
            if (cbPropertiesFromJob.Checked)
            {
                _modelUpdate = true;
                cbPropertiesFromJob.Checked = false;
                _modelUpdate = false;
                Model.FromJob = cbPropertiesFromJob.Checked;
                tlpSafetyFactors.Enabled = !cbPropertiesFromJob.Checked;
                tlpGlazing.Enabled = !cbPropertiesFromJob.Checked;
            }
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            GenerateReport?.Invoke();
        }

        /// <summary>
        /// The button is a radio button shown as a button, so it is unchecked after the delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            _MainForm?.selectTool.DeleteSelected();
            btnDelete.Checked = false;
        }
        /// <summary>
        /// Control texts come from the FRMW3D table by numeric id; the Apply button comes from
        /// BUTT_TXT. Cached strings are used later for the limit list, labels and the validation
        /// error.
        /// </summary>
        private void Translate()
        {
            var translation = new H_Translate("FRMW3D");
            translation.Translate(cbPropertiesFromJob, 458, cbPropertiesFromJob.Text);
            translation.Translate(lProperties, 459, lProperties.Text);
            translation.Translate(lSafetyFactors, 460, lSafetyFactors.Text);
            translation.Translate(lbWindLoadFactor, 461, lbWindLoadFactor.Text);
            translation.Translate(lbSnowLoadFactor, 462, lbSnowLoadFactor.Text);
            translation.Translate(lbWindLoadValue, 461, lbWindLoadValue.Text);
            translation.Translate(lbSnowLoadValue, 462, lbSnowLoadValue.Text);
            translation.Translate(lGlazingBlocks, 463, lGlazingBlocks.Text);
            translation.Translate(rbGlazingAbs, 464, rbGlazingAbs.Text);
            translation.Translate(rbGlazingRel, 465, rbGlazingRel.Text);
            translation.Translate(lLimits, 471, lLimits.Text);
            translation.Translate(lbSupports, 467, lbSupports.Text);
            translation.Translate(cbSplitAxis, 469, cbSplitAxis.Text);
            translation.Translate(lWindLoad, 484, lWindLoad.Text);
            translation.Translate(lHighestPoint, 485, lHighestPoint.Text);
            translation.Translate(lNorms, 486, lNorms.Text);
            translation.Translate(lCountry, 591, lCountry.Text);
            translation.Translate(lResults, 592, lResults.Text);
            translation.Translate(tpMain, 610, tpMain.Text);
            translation.Translate(tpZones, 611, tpZones.Text);
            translation.Translate(lStoreySize, 653, lStoreySize.Text);

            _trMullions = translation.Get(401, _trMullions);
            _trRafters = translation.Get(474, _trRafters);
            _trTransoms = translation.Get(399, _trTransoms);
            _trTransomsFacade = translation.Get(475, _trTransomsFacade);
            _trTransomsRoof = translation.Get(476, _trTransomsRoof);
            _trRelative = translation.Get(473, _trRelative);
            _trAbsolute = translation.Get(472, _trAbsolute);
            _trInvNumber = translation.Get(1, _trInvNumber);
            cbIyAbs.Text = _trAbsolute + " IY";
            lIyRel.Text = _trRelative + " IY";

            translation = new H_Translate("BUTT_TXT");
            translation.Translate(btnApplyHk, 25, btnApplyHk.Text);
        }

        /// <summary>
        /// In job mode the model takes the job values and the dialog gets the resulting settings;
        /// the absolute checkboxes are set with handlers active. Otherwise the job's results and
        /// settings strings become the model's own.
        /// </summary>
        private void ResetWindSnow()
        {
            if (Model.FromJob)
            {
                Model.SetValuesFromJob();
                _WindLoadForm.SetSettings(Model.WindSnowSettings);
                if (_selectedLimit != null)
                {
                    cbIxAbs.Checked = _selectedLimit.AbsoluteXIsActive;
                    cbIyAbs.Checked = _selectedLimit.AbsoluteYIsActive;
                }
            }
            else
            {
                Model.WindSnowResults = Model.PropertiesFromJob.WindSnowResults;
                Model.WindSnowSettings = Model.PropertiesFromJob.WindSnowSettings;
                _WindLoadForm.SetSettings(Model.WindSnowSettings);
            }
        }

        /// <summary>
        /// Altitude, depth and terrain come from the results string; the terrain value is truncated
        /// to int. A wind zone of -1 from the dialog means none is set, so both zone ids are parsed
        /// from the settings string.
        /// </summary>
        private void SetWindSnowModelValues()
        {
            Model.Altitude = GetWindValue("AltitudeVALUE");
            Model.Depth = GetWindValue("DEPTHBUILDING");
            Model.TerrainId = (int)GetWindValue("TerrainCatVALUE");
            Model.WindZoneId = _WindLoadForm.WindZoneId;
            if (Model.WindZoneId == -1)
            {
                int windZone = 0, snowZone = 0;
                WindLoad.H_WindLoadResultSerializerWrapper.GetZoneID(Model.WindSnowSettings, ref windZone, ref snowZone);
                Model.WindZoneId = windZone;
                Model.SnowZoneId = snowZone;
            }
            else
            {
                Model.SnowZoneId = _WindLoadForm.SnowZoneId;
            }
            lCountryName.Text = GetCountryName();
        }

        /// <summary>
        /// Reads a numeric entry of the results string by its code.
        /// </summary>
        private double GetWindValue(string value)
        {
            return WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(Model.WindSnowResults, value);
        }

        /// <summary>
        /// Finds the first '$'-separated entry containing "COUNTRY:", strips the prefix and parses
        /// the id. Example: "COUNTRY:3" gives id 3 and its name; a missing or non-numeric entry
        /// gives "-".
        /// </summary>
        private string GetCountryName()
        {
            var country = Model.WindSnowSettings.Split('$').FirstOrDefault(x => x.Contains("COUNTRY:"));
            if (string.IsNullOrEmpty(country))
            {
                return "-";
            }
            var countryName = "-";
            if (int.TryParse(country.Replace("COUNTRY:", ""), out int id))
            {
                countryName = WindLoad.H_WindLoadResultSerializerWrapper.GetCountryName(id);
            }
            return countryName;
        }

        /// <summary>
        /// Draws the header underline 6 px above the bottom, from the left padding plus 5 to 6 px
        /// before the right edge.
        /// </summary>
        private void PaintBorder(object sender, PaintEventArgs e)
        {
            var control = sender as Control;
            e.Graphics.DrawLine(_borderPen, control.Padding.Left + 5, control.Height - 6, control.Width - 6, control.Height - 6);
        }

        /// <summary>
        /// The view model gets the chosen limit, so the bound IX/IY boxes show its values.
        /// Checkboxes are set under the guard; cbSplitAxis is set after the guard is lowered, so
        /// when its value changes, its handler shows or hides the IY row and resets results.
        /// </summary>
        private void cbLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var type = cbLimitType.SelectedValue as Tuple<Static3DLimits, bool, bool>;
            _selectedLimit = type.Item1;
            if (_selectedLimit == null)
            {
                return;
            }

            _modelUpdate = true;
            _viewModel.SelectedLimit = _selectedLimit;
            cbSplitAxis.Visible = type.Item2;

            UpdateLimitsDropDown();
            cbIxAbs.Checked = _selectedLimit.AbsoluteXIsActive;
            cbIyAbs.Checked = _selectedLimit.AbsoluteYIsActive;
            _modelUpdate = false;
            cbSplitAxis.Checked = _selectedLimit.SplitAxis;
        }

        /// <summary>
        /// Refills both relative boxes; with suggestions they become DropDown, without them Simple.
        /// IY gets the transom list unless the entry's Item3 is true.
        /// </summary>
        private void UpdateLimitsDropDown()
        {
            var limit = cbLimitType.SelectedValue as Tuple<Static3DLimits, bool, bool>;
            cbIxRel.Items.Clear();
            cbIxRel.Items.AddRange(GetLimitsValues(false));
            cbIxRel.DropDownStyle = cbIxRel.Items.Count > 0 ? ComboBoxStyle.DropDown : ComboBoxStyle.Simple;
            cbIyRel.Items.Clear();
            cbIyRel.Items.AddRange(GetLimitsValues(limit?.Item3 != true));
            cbIyRel.DropDownStyle = cbIyRel.Items.Count > 0 ? ComboBoxStyle.DropDown : ComboBoxStyle.Simple;
        }

        /// <summary>
        /// Splitting shows the IY row and adds IX to the X labels. Joining hides it and copies the
        /// IX checkbox, relative and absolute texts into the IY controls, so both axes hold the
        /// same limit.
        /// </summary>
        private void cbSplitAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (_modelUpdate)
            {
                return;
            }

            _selectedLimit.SplitAxis = cbSplitAxis.Checked;
            if (cbSplitAxis.Checked)
            {
                if (_selectedLimit != null)
                {
                    cbIxAbs.Checked = _selectedLimit.AbsoluteXIsActive;
                    cbIyAbs.Checked = _selectedLimit.AbsoluteYIsActive;
                }
                cbIxAbs.Text = _trAbsolute + " IX";
                lIxRel.Text = _trRelative + " IX";
                tlpLimitIY.Show();
            }
            else
            {
                tlpLimitIY.Hide();
                cbIxAbs.Text = _trAbsolute;
                lIxRel.Text = _trRelative;
                cbIyAbs.Checked = cbIxAbs.Checked;
                cbIyRel.Text = cbIxRel.Text;
                tbIyAbs.Text = tbIxAbs.Text;
            }
            _MainForm.ResetStaticResults();
        }

        /// <summary>
        /// Enabling and error clearing happen even under the guard, so the box state always follows
        /// the checkbox. An absolute limit replaces a formula: a positive FormulaX becomes -1 and
        /// the relative text is refreshed. Without split axes, Y follows X.
        /// </summary>
        private void cbIxAbs_CheckedChanged(object sender, EventArgs e)
        {
            tbIxAbs.Enabled = cbIxAbs.Checked;
            errorProvider1.SetError(tbIxAbs, string.Empty);
            if (_modelUpdate)
            {
                return;
            }

            _selectedLimit.AbsoluteXIsActive = cbIxAbs.Checked;
            if (cbIxAbs.Checked && _selectedLimit.FormulaX > 0)
            {
                _selectedLimit.FormulaX = -1;
                cbIxRel.Text = _viewModel.RelativeX;
            }

            if (!_selectedLimit.SplitAxis)
            {
                _selectedLimit.AbsoluteYIsActive = cbIxAbs.Checked;
                if (cbIxAbs.Checked && _selectedLimit.FormulaY > 0)
                {
                    _selectedLimit.FormulaY = -1;
                    cbIyRel.Text = _viewModel.RelativeY;
                }
            }

            _MainForm.ResetStaticResults();
            // A checked box with value 0 gets focus and selection so a number can be typed at
            // once.
            if (cbIxAbs.Checked && tbIxAbs.Text == "0")
            {
                tbIxAbs.SelectAll();
                tbIxAbs.Focus();
            }
        }

        /// <summary>
        /// Same rules as the IX checkbox, applied to the Y axis only.
        /// </summary>
        private void cbIyAbs_CheckedChanged(object sender, EventArgs e)
        {
            tbIyAbs.Enabled = cbIyAbs.Checked;
            errorProvider1.SetError(tbIyAbs, string.Empty);
            if (_modelUpdate)
            {
                return;
            }

            _selectedLimit.AbsoluteYIsActive = cbIyAbs.Checked;
            if (cbIyAbs.Checked && _selectedLimit.FormulaY > 0)
            {
                _selectedLimit.FormulaY = -1;
                cbIyRel.Text = _viewModel.RelativeY;
            }

            _MainForm.ResetStaticResults();
            if (cbIyAbs.Checked && tbIyAbs.Text == "0")
            {
                tbIyAbs.SelectAll();
                tbIyAbs.Focus();
            }
        }

        /// <summary>
        /// Wired to LostFocus. After the text reaches the view model, a positive formula turns the
        /// absolute limit off, the reverse of the checkbox rule. Without split axes, the same text
        /// is copied to Y.
        /// </summary>
        private void cbIxRel_Leave(object sender, EventArgs e)
        {
            _viewModel.RelativeX = cbIxRel.Text;
            if (_selectedLimit.FormulaX > 0 && _selectedLimit.AbsoluteXIsActive)
            {
                cbIxAbs.Checked = false;
            }

            if (!_modelUpdate && !cbSplitAxis.Checked && _selectedLimit != null)
            {
                _viewModel.RelativeY = cbIxRel.Text;
                _MainForm.ResetStaticResults();
            }
        }

        /// <summary>
        /// Y counterpart of cbIxRel_Leave, without copying or resetting results.
        /// </summary>
        private void cbIyRel_Leave(object sender, EventArgs e)
        {
            _viewModel.RelativeY = cbIyRel.Text;
            if (_selectedLimit.FormulaY > 0 && _selectedLimit.AbsoluteYIsActive)
            {
                cbIyAbs.Checked = false;
            }
        }

        /// <summary>
        /// Without split axes, a whole number typed for X is written to both absolute values; text
        /// that does not parse as int is ignored.
        /// </summary>
        private void tbIxAbs_TextChanged(object sender, EventArgs e)
        {
            if (!_modelUpdate && !cbSplitAxis.Checked && _selectedLimit != null && int.TryParse(tbIxAbs.Text, out int result))
            {
                _selectedLimit.AbsoluteX = result;
                _selectedLimit.AbsoluteY = result;
                _MainForm.ResetStaticResults();
            }
        }

        /// <summary>
        /// Disabled boxes are not checked. Text that is not a number, or below 0.00001 (so 0 and
        /// negatives), gets the error icon; e.Cancel is not set, so focus can still leave.
        /// </summary>
        private void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            errorProvider1.SetError(textBox, string.Empty);
            if (textBox.Enabled && (!double.TryParse(textBox.Text, out double result) || result < 0.00001))
            {
                errorProvider1.SetError(textBox, _trInvNumber);
            }
        }

        /// <summary>
        /// UpdateAltitude takes the maximum with the vertices, so a value below the model's top is
        /// raised. Example: typed 5 with a top vertex at z 9000 gives 9.0.
        /// </summary>
        private void tbHighestPoint_Leave(object sender, EventArgs e)
        {
            UpdateAltitude();
        }

        /// <summary>
        /// Opening the zone tab prepares the zone form with the current model and selected covering
        /// face and makes the zone tool the main form's active tool. Leaving it sets the tool to
        /// Mode.None; opening the main tab refreshes the wind pressure.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tpZones)
            {
                _windZoneForm.Init(_Model, _MainForm.Framework3D.Wireframe, _windZoneTool, _MainForm.GridDimensionTool.SelectedCoveringFace);
                _MainForm.UserTool = _windZoneTool;
                return;
            }
            if (_windZoneTool != null)
            {
                _windZoneTool.SelectedMode = WindZoneTool.Mode.None;
            }

            if (tabControl1.SelectedTab == tpMain)
            {
                _viewModel.RefreshWindLoadPressure();
            }
        }

        /// <summary>
        /// Reads HK from the settings string and applies the typed text to the wireframe; the
        /// model's hk text, passed by ref, goes back into the box only when the apply succeeds.
        /// Scene, results and redraw are refreshed either way.
        /// </summary>
        private void btnApplyHk_Click(object sender, EventArgs e)
        {
            var hk = WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(Model.WindSnowSettings, "HK");
            if (Static3DUtilities.ApplyItalyHkSettingsToModel(_MainForm.Framework3D.Wireframe, hk, tbHk.Text, ref _Model.ItalyHkSettings))
            {
                tbHk.Text = _Model.ItalyHkSettings;
            }

            _MainForm.selectTool.UpdateLoadFactorSize();
            _MainForm.Scene.Update();
            _MainForm.ResetStaticResults();
            _MainForm.Invalidate(true);
        }

        /// <summary>
        /// Disposes only the components container; the other controls are handled by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout built in the designer. Text boxes bind to view model properties with
        /// OnPropertyChanged updates; cbIxRel and cbIyRel bind RelativeX/RelativeY and use
        /// LostFocus for their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbSupports = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pWindSnow = new System.Windows.Forms.Panel();
            this.lResults = new System.Windows.Forms.Label();
            this.tlpLimitIY = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbIyAbs = new System.Windows.Forms.TextBox();
            this.static3DModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.lIyRel = new System.Windows.Forms.Label();
            this.cbIyAbs = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbIyRel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tbIxAbs = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbIxRel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbIxAbs = new System.Windows.Forms.CheckBox();
            this.cbSplitAxis = new System.Windows.Forms.CheckBox();
            this.lIxRel = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lLimits = new System.Windows.Forms.Label();
            this.cbLimitType = new System.Windows.Forms.ComboBox();
            this.tlpGlazing = new System.Windows.Forms.TableLayoutPanel();
            this.rbGlazingAbs = new System.Windows.Forms.RadioButton();
            this.rbGlazingRel = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tbGlazingAbsValue = new System.Windows.Forms.TextBox();
            this.lbUnits = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tbL = new System.Windows.Forms.TextBox();
            this.tbGlazingRelValue = new System.Windows.Forms.TextBox();
            this.lbSlash = new System.Windows.Forms.Label();
            this.lGlazingBlocks = new System.Windows.Forms.Label();
            this.tlpSafetyFactors = new System.Windows.Forms.TableLayoutPanel();
            this.lbWindLoadFactor = new System.Windows.Forms.Label();
            this.lbSnowLoadFactor = new System.Windows.Forms.Label();
            this.tbSafetyFactWind = new System.Windows.Forms.TextBox();
            this.tbSafetyFactSnow = new System.Windows.Forms.TextBox();
            this.lSafetyFactors = new System.Windows.Forms.Label();
            this.lProperties = new System.Windows.Forms.Label();
            this.tlpWindSnow = new System.Windows.Forms.TableLayoutPanel();
            this.lStoreySize = new System.Windows.Forms.Label();
            this.lCountryName = new System.Windows.Forms.Label();
            this.lCountry = new System.Windows.Forms.Label();
            this.lNorms = new System.Windows.Forms.Label();
            this.cbNorm = new System.Windows.Forms.ComboBox();
            this.lHighestPoint = new System.Windows.Forms.Label();
            this.tbHighestPoint = new System.Windows.Forms.TextBox();
            this.lUnitHighestPoint = new System.Windows.Forms.Label();
            this.lbWindLoadValue = new System.Windows.Forms.Label();
            this.lbSnowLoadValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbWindLoadValue = new System.Windows.Forms.TextBox();
            this.tbSnowLoadValue = new System.Windows.Forms.TextBox();
            this.tlpHk = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApplyHk = new System.Windows.Forms.Button();
            this.tbHk = new System.Windows.Forms.TextBox();
            this.lWindLoad = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbPropertiesFromJob = new System.Windows.Forms.CheckBox();
            this.btnReport = new System.Windows.Forms.RadioButton();
            this.btnWindLoad = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpMain = new System.Windows.Forms.TabPage();
            this.pResults = new System.Windows.Forms.Panel();
            this.tpZones = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pWindSnow.SuspendLayout();
            this.tlpLimitIY.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.static3DModelBindingSource)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tlpGlazing.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tlpSafetyFactors.SuspendLayout();
            this.tlpWindSnow.SuspendLayout();
            this.tlpHk.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lbSupports);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(301, 60);
            this.panel1.TabIndex = 3;
            // 
            // lbSupports
            // 
            this.lbSupports.BackColor = System.Drawing.Color.Transparent;
            this.lbSupports.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSupports.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSupports.Location = new System.Drawing.Point(3, 7);
            this.lbSupports.Name = "lbSupports";
            this.lbSupports.Size = new System.Drawing.Size(92, 32);
            this.lbSupports.TabIndex = 33;
            this.lbSupports.Text = "_Supports";
            this.lbSupports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = global::SolraVio.Properties.Resources.Delete_32;
            this.btnDelete.Location = new System.Drawing.Point(255, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(32, 32);
            this.btnDelete.TabIndex = 32;
            this.btnDelete.TabStop = true;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 60);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(301, 1);
            this.panel8.TabIndex = 40;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pWindSnow
            // 
            this.pWindSnow.AutoSize = true;
            this.pWindSnow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pWindSnow.BackColor = System.Drawing.SystemColors.Window;
            this.pWindSnow.Controls.Add(this.lResults);
            this.pWindSnow.Controls.Add(this.tlpLimitIY);
            this.pWindSnow.Controls.Add(this.tableLayoutPanel10);
            this.pWindSnow.Controls.Add(this.tableLayoutPanel9);
            this.pWindSnow.Controls.Add(this.tlpGlazing);
            this.pWindSnow.Controls.Add(this.lGlazingBlocks);
            this.pWindSnow.Controls.Add(this.tlpSafetyFactors);
            this.pWindSnow.Controls.Add(this.lSafetyFactors);
            this.pWindSnow.Controls.Add(this.lProperties);
            this.pWindSnow.Controls.Add(this.tlpWindSnow);
            this.pWindSnow.Controls.Add(this.lWindLoad);
            this.pWindSnow.Controls.Add(this.tableLayoutPanel1);
            this.pWindSnow.Dock = System.Windows.Forms.DockStyle.Top;
            this.pWindSnow.Location = new System.Drawing.Point(3, 3);
            this.pWindSnow.Name = "pWindSnow";
            this.pWindSnow.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pWindSnow.Size = new System.Drawing.Size(287, 724);
            this.pWindSnow.TabIndex = 38;
            // 
            // lResults
            // 
            this.lResults.BackColor = System.Drawing.SystemColors.Window;
            this.lResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.lResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lResults.Location = new System.Drawing.Point(1, 683);
            this.lResults.Margin = new System.Windows.Forms.Padding(0);
            this.lResults.Name = "lResults";
            this.lResults.Padding = new System.Windows.Forms.Padding(15, 10, 0, 5);
            this.lResults.Size = new System.Drawing.Size(285, 40);
            this.lResults.TabIndex = 82;
            this.lResults.Text = "_Results";
            this.lResults.Visible = false;
            this.lResults.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            // 
            // tlpLimitIY
            // 
            this.tlpLimitIY.AutoSize = true;
            this.tlpLimitIY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLimitIY.BackColor = System.Drawing.SystemColors.Window;
            this.tlpLimitIY.ColumnCount = 3;
            this.tlpLimitIY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLimitIY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLimitIY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLimitIY.Controls.Add(this.panel4, 1, 1);
            this.tlpLimitIY.Controls.Add(this.lIyRel, 0, 0);
            this.tlpLimitIY.Controls.Add(this.cbIyAbs, 0, 1);
            this.tlpLimitIY.Controls.Add(this.panel3, 1, 0);
            this.tlpLimitIY.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpLimitIY.Location = new System.Drawing.Point(1, 619);
            this.tlpLimitIY.Name = "tlpLimitIY";
            this.tlpLimitIY.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.tlpLimitIY.RowCount = 2;
            this.tlpLimitIY.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpLimitIY.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpLimitIY.Size = new System.Drawing.Size(285, 64);
            this.tlpLimitIY.TabIndex = 81;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel4.Controls.Add(this.tbIyAbs);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Location = new System.Drawing.Point(125, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(124, 23);
            this.panel4.TabIndex = 5;
            // 
            // tbIyAbs
            // 
            this.tbIyAbs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "AbsoluteY", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N0"));
            this.tbIyAbs.Location = new System.Drawing.Point(3, 1);
            this.tbIyAbs.Name = "tbIyAbs";
            this.tbIyAbs.Size = new System.Drawing.Size(89, 20);
            this.tbIyAbs.TabIndex = 5;
            this.tbIyAbs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIyAbs.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // static3DModelBindingSource
            // 
            this.static3DModelBindingSource.DataSource = typeof(Static3DViewModel);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(98, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "mm";
            // 
            // lIyRel
            // 
            this.lIyRel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lIyRel.AutoSize = true;
            this.lIyRel.Location = new System.Drawing.Point(33, 9);
            this.lIyRel.Name = "lIyRel";
            this.lIyRel.Size = new System.Drawing.Size(65, 13);
            this.lIyRel.TabIndex = 1;
            this.lIyRel.Text = "_Relative IY";
            // 
            // cbIyAbs
            // 
            this.cbIyAbs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIyAbs.AutoSize = true;
            this.cbIyAbs.Checked = true;
            this.cbIyAbs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIyAbs.Location = new System.Drawing.Point(33, 39);
            this.cbIyAbs.Name = "cbIyAbs";
            this.cbIyAbs.Size = new System.Drawing.Size(86, 17);
            this.cbIyAbs.TabIndex = 4;
            this.cbIyAbs.Text = "_Absolute IY";
            this.cbIyAbs.UseVisualStyleBackColor = true;
            this.cbIyAbs.CheckedChanged += new System.EventHandler(this.cbIyAbs_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel3.Controls.Add(this.cbIyRel);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.textBox5);
            this.panel3.Location = new System.Drawing.Point(125, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(140, 26);
            this.panel3.TabIndex = 2;
            // 
            // cbIyRel
            // 
            this.cbIyRel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "RelativeY", true));
            this.cbIyRel.FormattingEnabled = true;
            this.cbIyRel.Location = new System.Drawing.Point(42, 2);
            this.cbIyRel.Name = "cbIyRel";
            this.cbIyRel.Size = new System.Drawing.Size(80, 21);
            this.cbIyRel.TabIndex = 4;
            this.cbIyRel.LostFocus += new System.EventHandler(this.cbIyRel_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 17);
            this.label5.TabIndex = 3;
            this.label5.Text = "/";
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(3, 3);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(15, 20);
            this.textBox5.TabIndex = 2;
            this.textBox5.Text = "L";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.panel6, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.panel5, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.cbIxAbs, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.cbSplitAxis, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.lIxRel, 0, 1);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(1, 515);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.tableLayoutPanel10.RowCount = 3;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(285, 104);
            this.tableLayoutPanel10.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel6.Controls.Add(this.tbIxAbs);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Location = new System.Drawing.Point(125, 76);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(124, 23);
            this.panel6.TabIndex = 5;
            // 
            // tbIxAbs
            // 
            this.tbIxAbs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "AbsoluteX", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N0"));
            this.tbIxAbs.Location = new System.Drawing.Point(3, 1);
            this.tbIxAbs.Name = "tbIxAbs";
            this.tbIxAbs.Size = new System.Drawing.Size(89, 20);
            this.tbIxAbs.TabIndex = 5;
            this.tbIxAbs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIxAbs.TextChanged += new System.EventHandler(this.tbIxAbs_TextChanged);
            this.tbIxAbs.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(98, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "mm";
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel5.Controls.Add(this.cbIxRel);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.textBox1);
            this.panel5.Location = new System.Drawing.Point(125, 43);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(140, 26);
            this.panel5.TabIndex = 2;
            // 
            // cbIxRel
            // 
            this.cbIxRel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "RelativeX", true));
            this.cbIxRel.FormattingEnabled = true;
            this.cbIxRel.Location = new System.Drawing.Point(42, 2);
            this.cbIxRel.Name = "cbIxRel";
            this.cbIxRel.Size = new System.Drawing.Size(80, 21);
            this.cbIxRel.TabIndex = 4;
            this.cbIxRel.LostFocus += new System.EventHandler(this.cbIxRel_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "/";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(3, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(15, 20);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = "L";
            // 
            // cbIxAbs
            // 
            this.cbIxAbs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIxAbs.AutoSize = true;
            this.cbIxAbs.Checked = true;
            this.cbIxAbs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIxAbs.Location = new System.Drawing.Point(33, 79);
            this.cbIxAbs.Name = "cbIxAbs";
            this.cbIxAbs.Size = new System.Drawing.Size(86, 17);
            this.cbIxAbs.TabIndex = 4;
            this.cbIxAbs.Text = "_Absolute IX";
            this.cbIxAbs.UseVisualStyleBackColor = true;
            this.cbIxAbs.CheckedChanged += new System.EventHandler(this.cbIxAbs_CheckedChanged);
            // 
            // cbSplitAxis
            // 
            this.cbSplitAxis.AutoSize = true;
            this.cbSplitAxis.Checked = true;
            this.cbSplitAxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel10.SetColumnSpan(this.cbSplitAxis, 2);
            this.cbSplitAxis.Location = new System.Drawing.Point(33, 13);
            this.cbSplitAxis.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cbSplitAxis.Name = "cbSplitAxis";
            this.cbSplitAxis.Size = new System.Drawing.Size(122, 17);
            this.cbSplitAxis.TabIndex = 7;
            this.cbSplitAxis.Text = "_Separate IX and IY";
            this.cbSplitAxis.UseVisualStyleBackColor = true;
            this.cbSplitAxis.CheckedChanged += new System.EventHandler(this.cbSplitAxis_CheckedChanged);
            // 
            // lIxRel
            // 
            this.lIxRel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lIxRel.AutoSize = true;
            this.lIxRel.Location = new System.Drawing.Point(33, 49);
            this.lIxRel.Name = "lIxRel";
            this.lIxRel.Size = new System.Drawing.Size(65, 13);
            this.lIxRel.TabIndex = 1;
            this.lIxRel.Text = "_Relative IX";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.lLimits, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.cbLimitType, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(1, 466);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.Padding = new System.Windows.Forms.Padding(15, 10, 0, 5);
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(285, 49);
            this.tableLayoutPanel9.TabIndex = 79;
            this.tableLayoutPanel9.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            // 
            // lLimits
            // 
            this.lLimits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lLimits.AutoSize = true;
            this.lLimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLimits.Location = new System.Drawing.Point(18, 18);
            this.lLimits.Margin = new System.Windows.Forms.Padding(3, 0, 6, 0);
            this.lLimits.Name = "lLimits";
            this.lLimits.Size = new System.Drawing.Size(64, 17);
            this.lLimits.TabIndex = 5;
            this.lLimits.Text = "_Limits:";
            // 
            // cbLimitType
            // 
            this.cbLimitType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbLimitType.DisplayMember = "Value";
            this.cbLimitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitType.FormattingEnabled = true;
            this.cbLimitType.Location = new System.Drawing.Point(91, 16);
            this.cbLimitType.MaximumSize = new System.Drawing.Size(130, 0);
            this.cbLimitType.Name = "cbLimitType";
            this.cbLimitType.Size = new System.Drawing.Size(90, 21);
            this.cbLimitType.TabIndex = 4;
            this.cbLimitType.ValueMember = "Key";
            this.cbLimitType.SelectedIndexChanged += new System.EventHandler(this.cbLimitType_SelectedIndexChanged);
            // 
            // tlpGlazing
            // 
            this.tlpGlazing.AutoSize = true;
            this.tlpGlazing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGlazing.BackColor = System.Drawing.SystemColors.Window;
            this.tlpGlazing.ColumnCount = 3;
            this.tlpGlazing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlazing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpGlazing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGlazing.Controls.Add(this.rbGlazingAbs, 0, 0);
            this.tlpGlazing.Controls.Add(this.rbGlazingRel, 0, 1);
            this.tlpGlazing.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tlpGlazing.Controls.Add(this.tableLayoutPanel6, 1, 1);
            this.tlpGlazing.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpGlazing.Location = new System.Drawing.Point(1, 398);
            this.tlpGlazing.Name = "tlpGlazing";
            this.tlpGlazing.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.tlpGlazing.RowCount = 2;
            this.tlpGlazing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpGlazing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpGlazing.Size = new System.Drawing.Size(285, 68);
            this.tlpGlazing.TabIndex = 78;
            // 
            // rbGlazingAbs
            // 
            this.rbGlazingAbs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbGlazingAbs.AutoSize = true;
            this.rbGlazingAbs.Checked = true;
            this.rbGlazingAbs.Location = new System.Drawing.Point(33, 16);
            this.rbGlazingAbs.Name = "rbGlazingAbs";
            this.rbGlazingAbs.Size = new System.Drawing.Size(101, 17);
            this.rbGlazingAbs.TabIndex = 0;
            this.rbGlazingAbs.TabStop = true;
            this.rbGlazingAbs.Text = "_Absolute value";
            this.rbGlazingAbs.UseVisualStyleBackColor = true;
            // 
            // rbGlazingRel
            // 
            this.rbGlazingRel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbGlazingRel.AutoSize = true;
            this.rbGlazingRel.Location = new System.Drawing.Point(33, 45);
            this.rbGlazingRel.Name = "rbGlazingRel";
            this.rbGlazingRel.Size = new System.Drawing.Size(99, 17);
            this.rbGlazingRel.TabIndex = 1;
            this.rbGlazingRel.TabStop = true;
            this.rbGlazingRel.Text = "_Length related";
            this.rbGlazingRel.UseVisualStyleBackColor = true;
            this.rbGlazingRel.CheckedChanged += new System.EventHandler(this.rbGlazingRel_CheckedChanged);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.tbGlazingAbsValue, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbUnits, 1, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(140, 13);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(135, 23);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // tbGlazingAbsValue
            // 
            this.tbGlazingAbsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbGlazingAbsValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "GlazingBlockDistanceAbsolute", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N0"));
            this.tbGlazingAbsValue.Location = new System.Drawing.Point(3, 3);
            this.tbGlazingAbsValue.Name = "tbGlazingAbsValue";
            this.tbGlazingAbsValue.Size = new System.Drawing.Size(100, 20);
            this.tbGlazingAbsValue.TabIndex = 0;
            this.tbGlazingAbsValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbGlazingAbsValue.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // lbUnits
            // 
            this.lbUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUnits.Location = new System.Drawing.Point(109, 6);
            this.lbUnits.Name = "lbUnits";
            this.lbUnits.Size = new System.Drawing.Size(23, 13);
            this.lbUnits.TabIndex = 1;
            this.lbUnits.Text = "mm";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.tbL, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tbGlazingRelValue, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.lbSlash, 1, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(140, 42);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.Size = new System.Drawing.Size(150, 26);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // tbL
            // 
            this.tbL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbL.Enabled = false;
            this.tbL.Location = new System.Drawing.Point(3, 3);
            this.tbL.Name = "tbL";
            this.tbL.Size = new System.Drawing.Size(20, 20);
            this.tbL.TabIndex = 0;
            this.tbL.Text = "L";
            // 
            // tbGlazingRelValue
            // 
            this.tbGlazingRelValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbGlazingRelValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "GlazingBlockDistanceRelative", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N0"));
            this.tbGlazingRelValue.Enabled = false;
            this.tbGlazingRelValue.Location = new System.Drawing.Point(47, 3);
            this.tbGlazingRelValue.Name = "tbGlazingRelValue";
            this.tbGlazingRelValue.Size = new System.Drawing.Size(85, 20);
            this.tbGlazingRelValue.TabIndex = 1;
            this.tbGlazingRelValue.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // lbSlash
            // 
            this.lbSlash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSlash.Location = new System.Drawing.Point(29, 6);
            this.lbSlash.Name = "lbSlash";
            this.lbSlash.Size = new System.Drawing.Size(12, 13);
            this.lbSlash.TabIndex = 2;
            this.lbSlash.Text = "/";
            // 
            // lGlazingBlocks
            // 
            this.lGlazingBlocks.BackColor = System.Drawing.SystemColors.Window;
            this.lGlazingBlocks.Dock = System.Windows.Forms.DockStyle.Top;
            this.lGlazingBlocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lGlazingBlocks.Location = new System.Drawing.Point(1, 358);
            this.lGlazingBlocks.Margin = new System.Windows.Forms.Padding(0);
            this.lGlazingBlocks.Name = "lGlazingBlocks";
            this.lGlazingBlocks.Padding = new System.Windows.Forms.Padding(15, 10, 0, 5);
            this.lGlazingBlocks.Size = new System.Drawing.Size(285, 40);
            this.lGlazingBlocks.TabIndex = 77;
            this.lGlazingBlocks.Text = "_Distance of glazing blocks";
            this.lGlazingBlocks.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            // 
            // tlpSafetyFactors
            // 
            this.tlpSafetyFactors.AutoSize = true;
            this.tlpSafetyFactors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSafetyFactors.BackColor = System.Drawing.SystemColors.Window;
            this.tlpSafetyFactors.ColumnCount = 3;
            this.tlpSafetyFactors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSafetyFactors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSafetyFactors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSafetyFactors.Controls.Add(this.lbWindLoadFactor, 0, 0);
            this.tlpSafetyFactors.Controls.Add(this.lbSnowLoadFactor, 0, 1);
            this.tlpSafetyFactors.Controls.Add(this.tbSafetyFactWind, 1, 0);
            this.tlpSafetyFactors.Controls.Add(this.tbSafetyFactSnow, 1, 1);
            this.tlpSafetyFactors.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpSafetyFactors.Location = new System.Drawing.Point(1, 296);
            this.tlpSafetyFactors.Name = "tlpSafetyFactors";
            this.tlpSafetyFactors.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.tlpSafetyFactors.RowCount = 2;
            this.tlpSafetyFactors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpSafetyFactors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSafetyFactors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSafetyFactors.Size = new System.Drawing.Size(285, 62);
            this.tlpSafetyFactors.TabIndex = 74;
            // 
            // lbWindLoadFactor
            // 
            this.lbWindLoadFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWindLoadFactor.AutoSize = true;
            this.lbWindLoadFactor.Location = new System.Drawing.Point(33, 16);
            this.lbWindLoadFactor.Name = "lbWindLoadFactor";
            this.lbWindLoadFactor.Size = new System.Drawing.Size(61, 13);
            this.lbWindLoadFactor.TabIndex = 0;
            this.lbWindLoadFactor.Text = "_Wind load";
            // 
            // lbSnowLoadFactor
            // 
            this.lbSnowLoadFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSnowLoadFactor.AutoSize = true;
            this.lbSnowLoadFactor.Location = new System.Drawing.Point(33, 42);
            this.lbSnowLoadFactor.Name = "lbSnowLoadFactor";
            this.lbSnowLoadFactor.Size = new System.Drawing.Size(63, 13);
            this.lbSnowLoadFactor.TabIndex = 1;
            this.lbSnowLoadFactor.Text = "_Snow load";
            // 
            // tbSafetyFactWind
            // 
            this.tbSafetyFactWind.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "SafetyFactorWind", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, 0));
            this.tbSafetyFactWind.Location = new System.Drawing.Point(102, 13);
            this.tbSafetyFactWind.Name = "tbSafetyFactWind";
            this.tbSafetyFactWind.Size = new System.Drawing.Size(100, 20);
            this.tbSafetyFactWind.TabIndex = 2;
            this.tbSafetyFactWind.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // tbSafetyFactSnow
            // 
            this.tbSafetyFactSnow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "SafetyFactorSnow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, 0));
            this.tbSafetyFactSnow.Location = new System.Drawing.Point(102, 39);
            this.tbSafetyFactSnow.Name = "tbSafetyFactSnow";
            this.tbSafetyFactSnow.Size = new System.Drawing.Size(100, 20);
            this.tbSafetyFactSnow.TabIndex = 3;
            this.tbSafetyFactSnow.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // lSafetyFactors
            // 
            this.lSafetyFactors.BackColor = System.Drawing.SystemColors.Window;
            this.lSafetyFactors.Dock = System.Windows.Forms.DockStyle.Top;
            this.lSafetyFactors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lSafetyFactors.Location = new System.Drawing.Point(1, 256);
            this.lSafetyFactors.Margin = new System.Windows.Forms.Padding(0);
            this.lSafetyFactors.Name = "lSafetyFactors";
            this.lSafetyFactors.Padding = new System.Windows.Forms.Padding(15, 10, 0, 5);
            this.lSafetyFactors.Size = new System.Drawing.Size(285, 40);
            this.lSafetyFactors.TabIndex = 76;
            this.lSafetyFactors.Text = "_Safety factors";
            this.lSafetyFactors.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            // 
            // lProperties
            // 
            this.lProperties.BackColor = System.Drawing.SystemColors.Window;
            this.lProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.lProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lProperties.Location = new System.Drawing.Point(1, 231);
            this.lProperties.Margin = new System.Windows.Forms.Padding(0);
            this.lProperties.Name = "lProperties";
            this.lProperties.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lProperties.Size = new System.Drawing.Size(285, 25);
            this.lProperties.TabIndex = 75;
            this.lProperties.Text = "_Properties";
            this.lProperties.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            // 
            // tlpWindSnow
            // 
            this.tlpWindSnow.AutoSize = true;
            this.tlpWindSnow.BackColor = System.Drawing.SystemColors.Window;
            this.tlpWindSnow.ColumnCount = 3;
            this.tlpWindSnow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpWindSnow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpWindSnow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWindSnow.Controls.Add(this.lStoreySize, 0, 5);
            this.tlpWindSnow.Controls.Add(this.lCountryName, 1, 0);
            this.tlpWindSnow.Controls.Add(this.lCountry, 0, 0);
            this.tlpWindSnow.Controls.Add(this.lNorms, 0, 2);
            this.tlpWindSnow.Controls.Add(this.cbNorm, 1, 2);
            this.tlpWindSnow.Controls.Add(this.lHighestPoint, 0, 1);
            this.tlpWindSnow.Controls.Add(this.tbHighestPoint, 1, 1);
            this.tlpWindSnow.Controls.Add(this.lUnitHighestPoint, 2, 1);
            this.tlpWindSnow.Controls.Add(this.lbWindLoadValue, 0, 3);
            this.tlpWindSnow.Controls.Add(this.lbSnowLoadValue, 0, 4);
            this.tlpWindSnow.Controls.Add(this.label3, 2, 3);
            this.tlpWindSnow.Controls.Add(this.label2, 2, 4);
            this.tlpWindSnow.Controls.Add(this.tbWindLoadValue, 1, 3);
            this.tlpWindSnow.Controls.Add(this.tbSnowLoadValue, 1, 4);
            this.tlpWindSnow.Controls.Add(this.tlpHk, 2, 5);
            this.tlpWindSnow.Controls.Add(this.tbHk, 1, 5);
            this.tlpWindSnow.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpWindSnow.Location = new System.Drawing.Point(1, 70);
            this.tlpWindSnow.Name = "tlpWindSnow";
            this.tlpWindSnow.RowCount = 6;
            this.tlpWindSnow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpWindSnow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWindSnow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWindSnow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWindSnow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWindSnow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWindSnow.Size = new System.Drawing.Size(285, 161);
            this.tlpWindSnow.TabIndex = 62;
            // 
            // lStoreySize
            // 
            this.lStoreySize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lStoreySize.AutoSize = true;
            this.lStoreySize.Location = new System.Drawing.Point(3, 139);
            this.lStoreySize.Name = "lStoreySize";
            this.lStoreySize.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lStoreySize.Size = new System.Drawing.Size(79, 13);
            this.lStoreySize.TabIndex = 26;
            this.lStoreySize.Text = "_Storey size";
            // 
            // lCountryName
            // 
            this.lCountryName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lCountryName.AutoSize = true;
            this.tlpWindSnow.SetColumnSpan(this.lCountryName, 2);
            this.lCountryName.Location = new System.Drawing.Point(100, 6);
            this.lCountryName.Name = "lCountryName";
            this.lCountryName.Size = new System.Drawing.Size(10, 13);
            this.lCountryName.TabIndex = 23;
            this.lCountryName.Text = "-";
            // 
            // lCountry
            // 
            this.lCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lCountry.AutoSize = true;
            this.lCountry.Location = new System.Drawing.Point(3, 6);
            this.lCountry.Name = "lCountry";
            this.lCountry.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lCountry.Size = new System.Drawing.Size(64, 13);
            this.lCountry.TabIndex = 22;
            this.lCountry.Text = "_Country";
            // 
            // lNorms
            // 
            this.lNorms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lNorms.AutoSize = true;
            this.lNorms.Location = new System.Drawing.Point(3, 59);
            this.lNorms.Name = "lNorms";
            this.lNorms.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lNorms.Size = new System.Drawing.Size(53, 13);
            this.lNorms.TabIndex = 15;
            this.lNorms.Text = "_Norm";
            // 
            // cbNorm
            // 
            this.cbNorm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpWindSnow.SetColumnSpan(this.cbNorm, 2);
            this.cbNorm.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.static3DModelBindingSource, "WindLoadNorm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbNorm.DisplayMember = "Value";
            this.cbNorm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNorm.FormattingEnabled = true;
            this.cbNorm.Location = new System.Drawing.Point(100, 55);
            this.cbNorm.Name = "cbNorm";
            this.cbNorm.Size = new System.Drawing.Size(167, 21);
            this.cbNorm.TabIndex = 14;
            this.cbNorm.ValueMember = "Key";
            // 
            // lHighestPoint
            // 
            this.lHighestPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lHighestPoint.AutoSize = true;
            this.lHighestPoint.Location = new System.Drawing.Point(3, 32);
            this.lHighestPoint.Name = "lHighestPoint";
            this.lHighestPoint.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lHighestPoint.Size = new System.Drawing.Size(91, 13);
            this.lHighestPoint.TabIndex = 10;
            this.lHighestPoint.Text = "_Highest Point";
            // 
            // tbHighestPoint
            // 
            this.tbHighestPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbHighestPoint.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "HighestPoint", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N3"));
            this.tbHighestPoint.Enabled = false;
            this.tbHighestPoint.Location = new System.Drawing.Point(100, 29);
            this.tbHighestPoint.Name = "tbHighestPoint";
            this.tbHighestPoint.Size = new System.Drawing.Size(100, 20);
            this.tbHighestPoint.TabIndex = 11;
            this.tbHighestPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHighestPoint.Leave += new System.EventHandler(this.tbHighestPoint_Leave);
            this.tbHighestPoint.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // lUnitHighestPoint
            // 
            this.lUnitHighestPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lUnitHighestPoint.AutoSize = true;
            this.lUnitHighestPoint.Location = new System.Drawing.Point(206, 32);
            this.lUnitHighestPoint.Name = "lUnitHighestPoint";
            this.lUnitHighestPoint.Size = new System.Drawing.Size(15, 13);
            this.lUnitHighestPoint.TabIndex = 12;
            this.lUnitHighestPoint.Text = "m";
            // 
            // lbWindLoadValue
            // 
            this.lbWindLoadValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWindLoadValue.AutoSize = true;
            this.lbWindLoadValue.Location = new System.Drawing.Point(3, 85);
            this.lbWindLoadValue.Name = "lbWindLoadValue";
            this.lbWindLoadValue.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lbWindLoadValue.Size = new System.Drawing.Size(76, 13);
            this.lbWindLoadValue.TabIndex = 16;
            this.lbWindLoadValue.Text = "_Wind load";
            // 
            // lbSnowLoadValue
            // 
            this.lbSnowLoadValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSnowLoadValue.AutoSize = true;
            this.lbSnowLoadValue.Location = new System.Drawing.Point(3, 111);
            this.lbSnowLoadValue.Name = "lbSnowLoadValue";
            this.lbSnowLoadValue.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lbSnowLoadValue.Size = new System.Drawing.Size(78, 13);
            this.lbSnowLoadValue.TabIndex = 17;
            this.lbSnowLoadValue.Text = "_Snow load";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(206, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "[N/m2]";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(206, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "[N/m2]";
            // 
            // tbWindLoadValue
            // 
            this.tbWindLoadValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbWindLoadValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "WindLoadPressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N2"));
            this.tbWindLoadValue.Enabled = false;
            this.tbWindLoadValue.Location = new System.Drawing.Point(100, 82);
            this.tbWindLoadValue.Name = "tbWindLoadValue";
            this.tbWindLoadValue.Size = new System.Drawing.Size(100, 20);
            this.tbWindLoadValue.TabIndex = 18;
            this.tbWindLoadValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSnowLoadValue
            // 
            this.tbSnowLoadValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbSnowLoadValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.static3DModelBindingSource, "SnowLoadPressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0", "N2"));
            this.tbSnowLoadValue.Enabled = false;
            this.tbSnowLoadValue.Location = new System.Drawing.Point(100, 108);
            this.tbSnowLoadValue.Name = "tbSnowLoadValue";
            this.tbSnowLoadValue.Size = new System.Drawing.Size(100, 20);
            this.tbSnowLoadValue.TabIndex = 19;
            this.tbSnowLoadValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tlpHk
            // 
            this.tlpHk.ColumnCount = 2;
            this.tlpHk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpHk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHk.Controls.Add(this.label1, 0, 0);
            this.tlpHk.Controls.Add(this.btnApplyHk, 1, 0);
            this.tlpHk.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpHk.Location = new System.Drawing.Point(206, 134);
            this.tlpHk.Name = "tlpHk";
            this.tlpHk.RowCount = 1;
            this.tlpHk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHk.Size = new System.Drawing.Size(76, 24);
            this.tlpHk.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "mm";
            // 
            // btnApplyHk
            // 
            this.btnApplyHk.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnApplyHk.Location = new System.Drawing.Point(26, 0);
            this.btnApplyHk.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnApplyHk.Name = "btnApplyHk";
            this.btnApplyHk.Size = new System.Drawing.Size(47, 23);
            this.btnApplyHk.TabIndex = 14;
            this.btnApplyHk.Text = "_Apply";
            this.btnApplyHk.UseVisualStyleBackColor = true;
            this.btnApplyHk.Click += new System.EventHandler(this.btnApplyHk_Click);
            // 
            // tbHk
            // 
            this.tbHk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbHk.Location = new System.Drawing.Point(100, 136);
            this.tbHk.Name = "tbHk";
            this.tbHk.Size = new System.Drawing.Size(100, 20);
            this.tbHk.TabIndex = 27;
            this.tbHk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lWindLoad
            // 
            this.lWindLoad.BackColor = System.Drawing.SystemColors.Window;
            this.lWindLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.lWindLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWindLoad.Location = new System.Drawing.Point(1, 45);
            this.lWindLoad.Margin = new System.Windows.Forms.Padding(0);
            this.lWindLoad.Name = "lWindLoad";
            this.lWindLoad.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lWindLoad.Size = new System.Drawing.Size(285, 25);
            this.lWindLoad.TabIndex = 61;
            this.lWindLoad.Text = "_Wind and Snow load";
            this.lWindLoad.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Controls.Add(this.cbPropertiesFromJob, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnReport, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnWindLoad, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 3, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(285, 45);
            this.tableLayoutPanel1.TabIndex = 56;
            // 
            // cbPropertiesFromJob
            // 
            this.cbPropertiesFromJob.Checked = true;
            this.cbPropertiesFromJob.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPropertiesFromJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPropertiesFromJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbPropertiesFromJob.Location = new System.Drawing.Point(3, 8);
            this.cbPropertiesFromJob.Name = "cbPropertiesFromJob";
            this.cbPropertiesFromJob.Padding = new System.Windows.Forms.Padding(6);
            this.cbPropertiesFromJob.Size = new System.Drawing.Size(191, 34);
            this.cbPropertiesFromJob.TabIndex = 7;
            this.cbPropertiesFromJob.Text = "_Get properties from Job";
            this.cbPropertiesFromJob.UseVisualStyleBackColor = true;
            this.cbPropertiesFromJob.CheckedChanged += new System.EventHandler(this.cbPropertiesFromJob_CheckedChanged);
            // 
            // btnReport
            // 
            this.btnReport.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnReport.FlatAppearance.BorderSize = 0;
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Image = global::SolraVio.Properties.Resources.reportStatic;
            this.btnReport.Location = new System.Drawing.Point(240, 8);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(32, 32);
            this.btnReport.TabIndex = 33;
            this.btnReport.TabStop = true;
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnWindLoad
            // 
            this.btnWindLoad.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnWindLoad.FlatAppearance.BorderSize = 0;
            this.btnWindLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWindLoad.Image = global::SolraVio.Properties.Resources.settingsStatic;
            this.btnWindLoad.Location = new System.Drawing.Point(200, 8);
            this.btnWindLoad.Name = "btnWindLoad";
            this.btnWindLoad.Size = new System.Drawing.Size(32, 32);
            this.btnWindLoad.TabIndex = 34;
            this.btnWindLoad.TabStop = true;
            this.btnWindLoad.UseVisualStyleBackColor = true;
            this.btnWindLoad.Click += new System.EventHandler(this.btnWindLoad_Click);
            // 
            // panel7
            // 
            this.panel7.AutoScroll = true;
            this.panel7.Controls.Add(this.tabControl1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 60);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(301, 919);
            this.panel7.TabIndex = 39;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpMain);
            this.tabControl1.Controls.Add(this.tpZones);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(301, 919);
            this.tabControl1.TabIndex = 39;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpMain
            // 
            this.tpMain.AutoScroll = true;
            this.tpMain.Controls.Add(this.pResults);
            this.tpMain.Controls.Add(this.pWindSnow);
            this.tpMain.Location = new System.Drawing.Point(4, 22);
            this.tpMain.Name = "tpMain";
            this.tpMain.Padding = new System.Windows.Forms.Padding(3);
            this.tpMain.Size = new System.Drawing.Size(293, 893);
            this.tpMain.TabIndex = 0;
            this.tpMain.Text = "_Settings";
            this.tpMain.UseVisualStyleBackColor = true;
            // 
            // pResults
            // 
            this.pResults.AutoSize = true;
            this.pResults.BackColor = System.Drawing.SystemColors.Window;
            this.pResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.pResults.Location = new System.Drawing.Point(3, 727);
            this.pResults.MinimumSize = new System.Drawing.Size(0, 250);
            this.pResults.Name = "pResults";
            this.pResults.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pResults.Size = new System.Drawing.Size(287, 250);
            this.pResults.TabIndex = 84;
            // 
            // tpZones
            // 
            this.tpZones.Location = new System.Drawing.Point(4, 22);
            this.tpZones.Name = "tpZones";
            this.tpZones.Padding = new System.Windows.Forms.Padding(3);
            this.tpZones.Size = new System.Drawing.Size(293, 893);
            this.tpZones.TabIndex = 1;
            this.tpZones.Text = "_Assign zones";
            this.tpZones.UseVisualStyleBackColor = true;
            // 
            // Static3DForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel1);
            this.Name = "Static3DForm";
            this.Size = new System.Drawing.Size(301, 979);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pWindSnow.ResumeLayout(false);
            this.pWindSnow.PerformLayout();
            this.tlpLimitIY.ResumeLayout(false);
            this.tlpLimitIY.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.static3DModelBindingSource)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tlpGlazing.ResumeLayout(false);
            this.tlpGlazing.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tlpSafetyFactors.ResumeLayout(false);
            this.tlpSafetyFactors.PerformLayout();
            this.tlpWindSnow.ResumeLayout(false);
            this.tlpWindSnow.PerformLayout();
            this.tlpHk.ResumeLayout(false);
            this.tlpHk.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpMain.ResumeLayout(false);
            this.tpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns errorProvider1 and the binding source and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton btnDelete;
        private System.Windows.Forms.Label lbSupports;
        /// <summary>
        /// Bound to _viewModel once a model is assigned; at design time it only knows the
        /// Static3DViewModel type.
        /// </summary>
        private System.Windows.Forms.BindingSource static3DModelBindingSource;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpMain;
        /// <summary>
        /// Hosts the results form; its minimum height is set per building type in the Model setter.
        /// </summary>
        private System.Windows.Forms.Panel pResults;
        private System.Windows.Forms.TabPage tpZones;
        private System.Windows.Forms.Panel pWindSnow;
        private System.Windows.Forms.Label lResults;
        /// <summary>
        /// IY row, shown only while the axes are split.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpLimitIY;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox tbIyAbs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lIyRel;
        private System.Windows.Forms.CheckBox cbIyAbs;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox tbIxAbs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox cbIxAbs;
        private System.Windows.Forms.CheckBox cbSplitAxis;
        private System.Windows.Forms.Label lIxRel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label lLimits;
        private System.Windows.Forms.ComboBox cbLimitType;
        private System.Windows.Forms.TableLayoutPanel tlpGlazing;
        private System.Windows.Forms.RadioButton rbGlazingAbs;
        private System.Windows.Forms.RadioButton rbGlazingRel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox tbGlazingAbsValue;
        private System.Windows.Forms.Label lbUnits;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TextBox tbL;
        private System.Windows.Forms.TextBox tbGlazingRelValue;
        private System.Windows.Forms.Label lbSlash;
        private System.Windows.Forms.Label lGlazingBlocks;
        private System.Windows.Forms.TableLayoutPanel tlpSafetyFactors;
        private System.Windows.Forms.Label lbWindLoadFactor;
        private System.Windows.Forms.Label lbSnowLoadFactor;
        private System.Windows.Forms.TextBox tbSafetyFactWind;
        private System.Windows.Forms.TextBox tbSafetyFactSnow;
        private System.Windows.Forms.Label lSafetyFactors;
        private System.Windows.Forms.Label lProperties;
        private System.Windows.Forms.TableLayoutPanel tlpWindSnow;
        private System.Windows.Forms.Label lCountryName;
        private System.Windows.Forms.Label lCountry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lNorms;
        private System.Windows.Forms.ComboBox cbNorm;
        private System.Windows.Forms.Label lHighestPoint;
        private System.Windows.Forms.TextBox tbHighestPoint;
        private System.Windows.Forms.Label lUnitHighestPoint;
        private System.Windows.Forms.Label lbSnowLoadValue;
        private System.Windows.Forms.Label lbWindLoadValue;
        private System.Windows.Forms.TextBox tbSnowLoadValue;
        private System.Windows.Forms.TextBox tbWindLoadValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lWindLoad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbPropertiesFromJob;
        private System.Windows.Forms.RadioButton btnReport;
        private System.Windows.Forms.RadioButton btnWindLoad;
        private System.Windows.Forms.Label lStoreySize;
        private System.Windows.Forms.TableLayoutPanel tlpHk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnApplyHk;
        /// <summary>
        /// Holds the Italy hk text applied by btnApplyHk_Click; shown only in the Italy layout.
        /// </summary>
        private System.Windows.Forms.TextBox tbHk;
        /// <summary>
        /// Suggestion list filled by UpdateLimitsDropDown; Text is bound to RelativeY.
        /// </summary>
        private System.Windows.Forms.ComboBox cbIyRel;
        private System.Windows.Forms.ComboBox cbIxRel;
    }
}
