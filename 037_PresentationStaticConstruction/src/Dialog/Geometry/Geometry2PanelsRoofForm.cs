/*
 * Lets the user edit the geometry of a roof made of two sloped panes: a shared length, a height,
 * width and angle for each pane, rafter and transom counts with their spacing lists, plus a hosted
 * supports-fixation subform. For each pane, the checked radio button marks which of H, B and angle
 * is derived from the other two, and that box is disabled. Text edits go through DimentionsUpdate
 * or tb_TextChanged, which recompute the derived value, validate everything, then push dimensions
 * to the subform and ask the controller to redraw. SetModel and the panel events write the boxes
 * with _initializing set so those handlers stay quiet, and GetModel copies the boxes back into the
 * same TwoPanesModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Utilities;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    public partial class Geometry2PanelsRoofForm : UserControl, IGeometryForm
    {
        #region Fields

        /// <summary>
        /// Created in the constructor and cleared at the start of every ModelIsValid, so only the
        /// errors from the latest check are shown.
        /// </summary>
        private ErrorProvider errorProvider;

        /// <summary>
        /// One-shot flag: ResetCalculation resets the main controller's results only while this is
        /// true, then clears it. ResumeGeometry sets it again. It starts true, so the first edit
        /// after construction causes a reset.
        /// </summary>
        private bool _calculationReset = true;

        /// <summary>
        /// Replaced by SetModel. GetModel writes into this same instance and returns it, so callers
        /// share one object with this form.
        /// </summary>
        private TwoPanesModel _model;
        StaticConstructionGeometryController _geometryController;

        /// <summary>
        /// True while text boxes are filled programmatically (SetModel, panel events), so the
        /// TextChanged handlers neither validate nor recalculate on half-filled input.
        /// </summary>
        bool _initializing;
        /// <summary>
        /// True while GetModel or CalculateDimensions write text boxes themselves, so the
        /// TextChanged events raised by those writes do not re-enter DimentionsUpdate.
        /// </summary>
        bool _getModel;

        /// <summary>
        /// Built on the initial empty model and re-pointed to each model passed to SetModel.
        /// </summary>
        WindLoadGeometryManager _windLoadManager;

        /// <summary>
        /// Hosted inside SupportsFixationPanel. A failure of its own ModelIsValid makes this form's
        /// ModelIsValid return false.
        /// </summary>
        internal SupportsFixationForm _supportsFixationForm;

        /// <summary>
        /// Pane 1 and pane 2 from SetPanels. Their PropertyChanged events feed values back into the
        /// text boxes.
        /// </summary>
        private StaticPanel _panel1;
        private StaticPanel _panel2;

        #endregion

        #region Public Methods

        /// <summary>
        /// Order matters: InitializeComponent must create SupportsFixationPanel before the subform
        /// is added to it. The model must exist before the wind load manager receives it. Translate
        /// runs last so its texts replace the designer placeholders.
        /// </summary>
        public Geometry2PanelsRoofForm(StaticConstructionGeometryController geometryController)
        {
            InitializeComponent();
            this.errorProvider = new ErrorProvider();
            this.errorProvider.BlinkRate = 100;
            _model = new TwoPanesModel();
            _geometryController = geometryController;

            _windLoadManager = new WindLoadGeometryManager(ShapeType.Double_Pitch_Roof_On_Two_Panels, _model);
            _supportsFixationForm = new SupportsFixationForm(this, ShapeType.Double_Pitch_Roof_On_Two_Panels, geometryController);
            this.SupportsFixationPanel.Controls.Add(_supportsFixationForm);

            this.Translate();
        }

        /// <summary>
        /// Paired controls share one translation id. The "1"/"2" and " [mm]" suffixes are appended
        /// afterwards to tell them apart, so this is run once, from the constructor.
        /// </summary>
        private void Translate()
        {
            Presentation.Winforms.Translation.H_Translate translator = new Presentation.Winforms.Translation.H_Translate("STT_CSR");

            translator.Translate(this.lDesc, 25);

            translator.Translate(this.gbDimensions, 26);
            translator.Translate(this.lLength, 30);
            translator.Translate(this.lRafters, 32);
            translator.Translate(this.rbAlpha1, 215);
            translator.Translate(this.rbAlpha2, 215);

            translator.Translate(this.gbProperties, 46);

            translator.Translate(this.gbTransoms, 36);
            translator.Translate(this.lPanel1, 51);
            translator.Translate(this.lPanel2, 51);

            translator.Translate(this.lDistPanel1, 58);
            translator.Translate(this.lDistPanel2, 58);
            translator.Translate(this.lDistRaft, 58);

            this.rbAlpha1.Text += "1";
            this.rbAlpha2.Text += "2";
            this.lPanel1.Text += "1";
            this.lPanel2.Text += "2";

            this.lDistPanel1.Text += " [mm]";
            this.lDistPanel2.Text += " [mm]";
            this.lDistRaft.Text += " [mm]";
        }

        /// <summary>
        /// Arms the flag again so that the next edit calls ResetCalculation's controller reset once
        /// more.
        /// </summary>
        public void ResumeGeometry()
        {
            _calculationReset = true;
        }

        /// <summary>
        /// Checks every box against its range and returns false if any fails, marking each failing
        /// box. The checks are not stopped early, so all errors are shown at once. The box of the
        /// checked (derived) radio button is skipped because CalculateDimensions fills it.
        /// </summary>
        public bool ModelIsValid()
        {
            errorProvider.Clear();
            bool result = true;

            // An unparsable length becomes -1, which makes lengthRule fall back to 100 below.
            if (!Double.TryParse(this.tbLength.Text, out double length))
            {
                length = -1d;
            }

            // A1 is read-only and set by code. If it is empty or unparsable, the pane's slope
            // length is recomputed from the model as the hypotenuse of B1 and H1.
            if (!Double.TryParse(this.tbA1.Text, out double a1))
            {
                a1 = Math.Round(Math.Sqrt(_model.B1 * _model.B1 + _model.H1 * _model.H1), 2);
            }

            if (!Double.TryParse(this.tbA2.Text, out double a2))
            {
                a2 = Math.Round(Math.Sqrt(_model.B2 * _model.B2 + _model.H2 * _model.H2), 2);
            }

            // The upper limit on the rafter count is one per 100 mm of length. For example, length
            // 3000 gives at most 30 rafters. A non-positive length gives a limit of 100.
            double lengthRule;
            if (length > 0)
            {
                lengthRule = (length / 100.0);
            }
            else
            {
                lengthRule = 100.0;
            }

            // The same rule per pane uses the slope length. For example, B1 = H1 = 1414 gives A1 =
            // 1999.68 and a limit of 19.9968 transoms.
            double a1Rule;
            if (a1 > 0)
            {
                a1Rule = (a1 / 100.0);
            }
            else
            {
                a1Rule = 100.0;
            }

            double a2Rule;
            if (a2 > 0)
            {
                a2Rule = (a2 / 100.0);
            }
            else
            {
                a2Rule = 100.0;
            }

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbLength, 100.0, 100000.0, false))
            {
                result = false;
            }
            // H, B and angle are validated only when they are user inputs. The derived one is
            // computed and not checked here.
            if (!this.rbH1.Checked)
            {
                if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbH1, 1.0, 100000.0, false))
                {
                    result = false;
                }
            }
            if (!this.rbH2.Checked)
            {
                if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbH2, 1.0, 100000.0, false))
                {
                    result = false;
                }
            }

            if (!this.rbB1.Checked)
            {
                if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbB1, 1.0, 100000.0, false))
                {
                    result = false;
                }
            }
            if (!this.rbB2.Checked)
            {
                if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbB2, 1.0, 100000.0, false))
                {
                    result = false;
                }
            }

            if (!this.rbAlpha1.Checked)
            {
                if (!FormValidationHelper.IsAngleTextBoxValid(errorProvider, this.tbAlpha1, false, false, false))
                {
                    result = false;
                }
            }
            if (!this.rbAlpha2.Checked)
            {
                if (!FormValidationHelper.IsAngleTextBoxValid(errorProvider, this.tbAlpha2, false, false, false))
                {
                    result = false;
                }
            }

            // Counts may be zero. Each limit comes from the rules computed above.
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbNumOfRafters, 0.0, lengthRule, false))
            {
                result = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbTransomsLeft, 0.0, a1Rule, false))
            {
                result = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, this.tbTransomsRight, 0.0, a2Rule, false))
            {
                result = false;
            }

            // Each spacing list is checked with 20 and the span it lies on: the slope length for
            // transoms and the roof length for rafters.
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistTransLeft, 20, a1))
            {
                result = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistTransRight, 20, a2))
            {
                result = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistRaft, 20, length))
            {
                result = false;
            }

            // The diagonal checks run only when everything above passed. For example, B = 60 and H
            // = 70 give a diagonal of about 92.2, which is under 100, so both boxes are flagged.
            if (result)
            {
                double b, h;
                if (!Double.TryParse(this.tbB1.Text, out b) || !Double.TryParse(this.tbH1.Text, out h))
                {
                    result = false;
                }
                else
                {
                    if (Math.Sqrt(b * b + h * h) < 100.0)
                    {
                        errorProvider.SetError(tbH1, "Diagonal value is too small");
                        errorProvider.SetError(tbB1, "Diagonal value is too small");
                        result = false;
                    }
                }
            }

            if (result)
            {
                double b, h;
                if (!Double.TryParse(this.tbB2.Text, out b) || !Double.TryParse(this.tbH2.Text, out h))
                {
                    result = false;
                }
                else
                {
                    if (Math.Sqrt(b * b + h * h) < 100.0)
                    {
                        errorProvider.SetError(tbH2, "Diagonal value is too small");
                        errorProvider.SetError(tbB2, "Diagonal value is too small");
                        result = false;
                    }
                }
            }

            // The subform is checked even when result is already false, so its own errors are
            // shown too. Its failure overrides result.
            if (!_supportsFixationForm.ModelIsValid(false))
            {
                return false;
            }

            return result;
        }

        public WindLoadGeometryManager GetWindLoadManager()
        {
            return _windLoadManager;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Each KeyPress filter sets Handled to drop a keystroke the helper rejects. Integer
        /// filters cover the millimetre fields and the counts.
        /// </summary>
        private void tbLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        private void tbH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        private void tbH2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        private void tbB1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        private void tbB2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Angles use the numeric filter instead of the integer one, because CalculateDimensions
        /// writes them with two decimals.
        /// </summary>
        private void tbAlpha1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
            {
                e.Handled = true;
            }
        }

        private void tbAlpha2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
            {
                e.Handled = true;
            }
        }

        private void tbNumOfRafters_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        private void tbNumOfTransoms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Spacing lists have their own filter, because they hold several values such as "666;
        /// 666".
        /// </summary>
        private void tbDistTransRight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }

        private void tbDistTransLeft_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }

        private void tbDistRaft_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Models of any other type are ignored and the form is left unchanged. _initializing stays
        /// true while the boxes are filled, so the TextChanged events from each assignment do
        /// nothing. It is cleared before the subform and the wind load manager get the model.
        /// </summary>
        public void SetModel(ShapeModel model)
        {
            if (!(model is TwoPanesModel))
            {
                return;
            }

            _model = model as TwoPanesModel;
            _initializing = true;

            this.tbLength.Text = _model.Length.ToString();
            
            this.tbH1.Text = _model.H1.ToString();
            this.tbH2.Text = _model.H2.ToString();
            this.tbB1.Text = _model.B1.ToString();
            this.tbB2.Text = _model.B2.ToString();
            this.tbAlpha1.Text = Math.Round(_model.Alpha1,2).ToString();
            this.tbAlpha2.Text = Math.Round(_model.Alpha2, 2).ToString();

            this.tbNumOfRafters.Text = _model.Rafters.ToString();
            this.tbTransomsLeft.Text = _model.TransomsLeft.ToString();
            this.tbTransomsRight.Text = _model.TransomsRight.ToString();

            // The slope lengths are shown rounded to two decimals. For example, 1414 and 1414 give
            // 1999.68.
            this.tbA1.Text = Math.Round(Math.Sqrt(_model.B1 * _model.B1 + _model.H1 * _model.H1), 2).ToString();
            this.tbA2.Text = Math.Round(Math.Sqrt(_model.B2 * _model.B2 + _model.H2 * _model.H2), 2).ToString();

            tbDistTransLeft.Text = BeamDistanceHelper.Format(_model.TransomsLeftDistances);
            tbDistTransRight.Text = BeamDistanceHelper.Format(_model.TransomsRightDistances);
            tbDistRaft.Text = BeamDistanceHelper.Format(_model.RaftersDistances);

            _initializing = false;

           _supportsFixationForm.FromModel(_model);

            _windLoadManager.SetModel(_model);
        }

        /// <summary>
        /// Every box read here must hold parseable text: int.Parse throws for H, B and length
        /// otherwise, double.Parse for the angles. _getModel stays set while the model is written,
        /// and the subform writes its part last.
        /// </summary>
        public ShapeModel GetModel()
        {
            _getModel = true;
            _model.H1 = int.Parse(this.tbH1.Text);
            _model.H2 = int.Parse(this.tbH2.Text);
            _model.B1 = int.Parse(this.tbB1.Text);
            _model.B2 = int.Parse(this.tbB2.Text);
            _model.Alpha1 = double.Parse(this.tbAlpha1.Text);
            _model.Alpha2 = double.Parse(this.tbAlpha2.Text);
            _model.Length = int.Parse(this.tbLength.Text);

            BeamDistanceHelper.Set(tbTransomsLeft, tbDistTransLeft, _model, x => x.TransomsLeft, x => x.TransomsLeftDistances);
            BeamDistanceHelper.Set(tbTransomsRight, tbDistTransRight, _model, x => x.TransomsRight, x => x.TransomsRightDistances);
            BeamDistanceHelper.Set(tbNumOfRafters, tbDistRaft, _model, x => x.Rafters, x => x.RaftersDistances);

            _getModel = false;

            _supportsFixationForm.ToModel(_model);

            return _model;
        }

        /// <summary>
        /// Returns false with nothing changed if any of the six pane fields fails to parse.
        /// Otherwise it derives, for each pane, the value whose radio button is checked, then
        /// refreshes both slope lengths. The text writes happen under _getModel so they do not
        /// trigger DimentionsUpdate again.
        /// </summary>
        private bool CalculateDimensions()
        {
            int h1, h2, b1, b2;
            double alpha1, alpha2;

            if (!Int32.TryParse(this.tbH1.Text, out h1) || !Int32.TryParse(this.tbH2.Text, out h2) ||
                !Int32.TryParse(this.tbB1.Text, out b1) || !Int32.TryParse(this.tbB2.Text, out b2) ||
                !Double.TryParse(this.tbAlpha1.Text, out alpha1) || !Double.TryParse(this.tbAlpha2.Text, out alpha2))
            {
                return false;
            }

            _getModel = true;

            if (this.rbH1.Checked)
            {
                // tan(90° − α) equals 1/tan α, so H = B·tan α. For example, B = 1414 and α = 45
                // give H = 1414.
                h1 = (int)Math.Round(b1 / Math.Tan(Math.PI * (90 - alpha1) / 180), 0);
                this.tbH1.Text = h1.ToString();
            }
            else if (this.rbB1.Checked)
            {
                // B = H / tan α. For example, H = 1000 and α = 30 give B = 1732.
                b1 = (int)Math.Round(h1 * Math.Tan(Math.PI * (90 - alpha1) / 180), 0);
                this.tbB1.Text = b1.ToString();
            }
            else if (this.rbAlpha1.Checked)
            {
                // Multiplying by 1.0 avoids integer division. For example, H = 1000 and B = 2000
                // give atan(0.5), which is 26.57°.
                alpha1 = Math.Atan(h1 * 1.0 / b1) * 180 / Math.PI;
                this.tbAlpha1.Text = Math.Round(alpha1,2).ToString();
            }

            if (this.rbH2.Checked)
            {
                h2 = (int)Math.Round(b2 / Math.Tan(Math.PI * (90 - alpha2) / 180), 0);
                this.tbH2.Text = h2.ToString();
            }
            else if (this.rbB2.Checked)
            {
                b2 = (int)Math.Round(h2 * Math.Tan(Math.PI * (90 - alpha2) / 180), 0);
                this.tbB2.Text = b2.ToString();
            }
            else if (this.rbAlpha2.Checked)
            {
                alpha2 = Math.Atan(h2 * 1.0 / b2) * 180 / Math.PI;
                this.tbAlpha2.Text = Math.Round(alpha2, 2).ToString();
            }

            this.tbA1.Text = Math.Round(Math.Sqrt(b1 * b1 + h1 * h1), 2).ToString();
            this.tbA2.Text = Math.Round(Math.Sqrt(b2 * b2 + h2 * h2), 2).ToString();

            _getModel = false;

            return true;
        }

        /// <summary>
        /// Handles the length, count and spacing boxes. The three Prepare calls run before
        /// validation and receive the model's current counts. A redraw happens only on valid input,
        /// but ResetCalculation runs either way.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing || _getModel)
            {
                return;
            }

            BeamDistanceHelper.Prepare(tbNumOfRafters, tbDistRaft, _model.Rafters);
            BeamDistanceHelper.Prepare(tbTransomsLeft, tbDistTransLeft, _model.TransomsLeft);
            BeamDistanceHelper.Prepare(tbTransomsRight, tbDistTransRight, _model.TransomsRight);

            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(tbH1, tbB1, tbH2, tbB2);
                _geometryController.UpdateDrawing();
            }

            ResetCalculation();
        }
        
        /// <summary>
        /// Handles the H, B and angle boxes of both panes.
        /// </summary>
        private void Dimentions_TextChanged(object sender, EventArgs e)
        {
            DimentionsUpdate();
        }

        /// <summary>
        /// Recalculates first, so validation and the redraw see the derived value and not the stale
        /// one.
        /// </summary>
        private void DimentionsUpdate()
        {            
            if (_initializing || _getModel)
            {
                return;                
            }

            CalculateDimensions();

            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(tbH1, tbB1, tbH2, tbB2);
                _geometryController.UpdateDrawing();
            }

            ResetCalculation();
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked. It disables exactly
        /// the box of the currently checked button.
        /// </summary>
        private void CheckedChangedLeft(object sender, EventArgs e)
        {
            tbH1.Enabled = !rbH1.Checked;
            tbB1.Enabled = !rbB1.Checked;
            tbAlpha1.Enabled = !rbAlpha1.Checked;
        }

        private void CheckedChangedRigth(object sender, EventArgs e)
        {
            tbH2.Enabled = !rbH2.Checked;
            tbB2.Enabled = !rbB2.Checked;
            tbAlpha2.Enabled = !rbAlpha2.Checked;
        }
        
        /// <summary>
        /// Invalidates the later wizard results at most once until ResumeGeometry arms the flag
        /// again.
        /// </summary>
        public void ResetCalculation()
        {
            if (_calculationReset)
            {
                _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);
                _calculationReset = false;
            }
        }

        /// <summary>
        /// Runs the full recalculation, validation and redraw path with the current text.
        /// </summary>
        public void ResetValues()
        {
            DimentionsUpdate();
        }

        /// <summary>
        /// Any list that does not hold exactly two panels is ignored, and the existing
        /// subscriptions stay. The old handlers are removed only when both fields are set. The
        /// first element is pane 1.
        /// </summary>
        public void SetPanels(List<StaticPanel> panels)
        {
            if (panels.Count != 2)
            {
                return;
            }

            if (_panel1 != null && _panel2 != null)
            {
                _panel1.PropertyChanged -= Panel1_PropertyChanged;
                _panel2.PropertyChanged -= Panel2_PropertyChanged;
            }

            _panel1 = panels[0];
            _panel2 = panels[1];

            _panel1.PropertyChanged += Panel1_PropertyChanged;
            _panel2.PropertyChanged += Panel2_PropertyChanged;
        }

        /// <summary>
        /// Splits the panel height, taken as the slope length, into B1 and H1 using the model's
        /// Alpha1 rather than the box. For example, height 2000 at 30° gives B1 = 1732 and H1 =
        /// 1000. The handlers are muted, and CalculateDimensions is then called directly.
        /// </summary>
        private void Panel1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true;

            tbLength.Text = Math.Round(_panel1.Length, 0).ToString();
            tbB1.Text = Math.Round(Math.Cos(_model.Alpha1 * (Math.PI / 180.0)) * _panel1.Height, 0).ToString();
            tbH1.Text = Math.Round(Math.Sin(_model.Alpha1 * (Math.PI / 180.0)) * _panel1.Height, 0).ToString();

            CalculateDimensions();

            _initializing = false;
        }

        /// <summary>
        /// Same as pane 1, but the length is shared and is left to pane 1's handler.
        /// </summary>
        private void Panel2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true;

            tbB2.Text = Math.Round(Math.Cos(_model.Alpha2 * (Math.PI / 180.0)) * _panel2.Height, 0).ToString();
            tbH2.Text = Math.Round(Math.Sin(_model.Alpha2 * (Math.PI / 180.0)) * _panel2.Height, 0).ToString();
            
            CalculateDimensions();

            _initializing = false;
        }
        #endregion
    }
}
