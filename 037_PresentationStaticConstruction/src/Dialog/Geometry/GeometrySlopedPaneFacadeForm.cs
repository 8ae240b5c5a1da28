/*
 * Edits a single sloped pane's geometry: length, height, B, the angle alpha, the derived read-only
 * A, and rafter and transom counts with their spacing lists. The checked radio button marks which
 * of height, B or alpha is computed from the other two. Dimension edits run through
 * CalculateDimensions and ModelIsValid; when the model is valid they refresh the supports-fixation
 * child form and the drawing, and then reset the calculations at most once per ResumeGeometry.
 * SetModel and Panel_PropertyChanged fill the text boxes with _initializing set, and GetModel
 * writes them back with _getModel set, so the TextChanged handlers ignore those writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    public partial class GeometrySlopedPaneFacadeForm : UserControl, IGeometryForm
    {

        /// <summary>
        /// Shared by every check in ModelIsValid and cleared at the start of each run, so it shows
        /// only the errors from the latest validation.
        /// </summary>
        private ErrorProvider errorProvider;
        private OnePaneModel _model;
        private readonly StaticConstructionGeometryController _geometryController;
        /// <summary>
        /// True while code fills the text boxes from a model or panel, so the TextChanged handlers
        /// return at once instead of validating half-filled values.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// True while GetModel or CalculateDimensions are running, so a text box written by those
        /// methods does not start another update.
        /// </summary>
        private bool _getModel;
        /// <summary>
        /// Starts true, so the first edit resets the downstream calculations. ResetCalculation
        /// clears it and ResumeGeometry sets it again.
        /// </summary>
        private bool _calculationReset = true;
        private WindLoadGeometryManager _windLoadManager;

        internal SupportsFixationForm _supportsFixationForm;

        /// <summary>
        /// Gives the same _model object to the wind-load manager and the supports form. SetModel
        /// later replaces _model and passes the new object to both. Translate runs last so its
        /// texts replace the designer defaults.
        /// </summary>
        public GeometrySlopedPaneFacadeForm(StaticConstructionGeometryController geometryController)
        {
            InitializeComponent();
            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;
            _model = new OnePaneModel();
            _geometryController = geometryController;
            _windLoadManager = new WindLoadGeometryManager(ShapeType.GableRoof, _model);
            _supportsFixationForm = new SupportsFixationForm(this,ShapeType.GableRoof, geometryController);
            SupportsFixationPanel.Controls.Add(_supportsFixationForm);
            Translate();
        }

        private void Translate()
        {
            H_Translate translator = new H_Translate("STT_CSR");
            translator.Translate(lDesc, 25);
            translator.Translate(gbDimensions, 26);
            translator.Translate(lLength, 30);
            translator.Translate(rbHeight, 34);
            translator.Translate(lRafters, 32);
            translator.Translate(lTransoms, 33);
            translator.Translate(rbAlpha, 215);
            translator.Translate(rbAlpha, 46);
            translator.Translate(lDistRaft, 58);
            translator.Translate(lDistTrans, 58);
            // The translated text replaces the designer text, so the unit suffix has to be added
            // again afterwards.
            lDistRaft.Text += " [mm]";
            lDistTrans.Text += " [mm]";
        }

        public void ResumeGeometry()
        {
            _calculationReset = true;
        }

        public bool ModelIsValid()
        {
            // Every check runs even after one has failed, so each bad field gets its own error
            // mark in a single pass.
            errorProvider.Clear();
            bool isValid = true;

            double length;
            if (!double.TryParse(tbLength.Text, out length))
            {
                length = -1;
            }

            double rafterLength;
            if (!double.TryParse(tbA.Text, out rafterLength))
            {
                // If A is not a number, the diagonal is computed from the stored model. With B =
                // 1414 and Height = 1414 this gives 1999.7.
                rafterLength = Math.Round(Math.Sqrt(_model.B *_model.B+_model.Height* _model.Height),2);
            }
            
            double maxRaftersBasedOnMayorBar;
            if ((length )> 0)
            {
                // Allows one rafter per 100 mm of length, so a length of 3000 allows 30. A length
                // that does not parse becomes -1, and the cap falls back to 100.
                maxRaftersBasedOnMayorBar = (length) / 100;
            }
            else
            {
                maxRaftersBasedOnMayorBar = 100;
            }

            
            double maxTransomsBasedOnMinimalBar;
            if ((rafterLength) > 0)
            {
                // Limits transoms in the same way, based on rafter length. For 1999.7 the limit is
                // about 19.99.
                maxTransomsBasedOnMinimalBar = (rafterLength) / 100;
            }
            else
            {
                maxTransomsBasedOnMinimalBar = 100;
            }

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbLength, 100, 100000, false))
            {
                isValid = false;
            }

            // The field selected by the radio button is computed, not typed, so only the other two
            // are checked.
            if (!rbHeight.Checked)
                if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbHeight, 1, 100000, false))
                {
                    isValid = false;
                }
            if (!rbB.Checked)
                if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbB, 1, 100000, false))
                {
                    isValid = false;
                }
            if (!rbAlpha.Checked)
                if (!FormValidationHelper.IsAngleTextBoxValid(errorProvider, tbAlpha, false, false, false))
                {
                    isValid = false;
                }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbNumOfRafters, 0, maxRaftersBasedOnMayorBar, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbNumOfTransoms, 0, maxTransomsBasedOnMinimalBar, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistRaft, 20, length))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistTrans, 20, rafterLength))
            {
                isValid = false;
            }
            
            if (isValid)
            {
                double width;
                double height;
                if (!double.TryParse(tbB.Text, out width))
                {
                    isValid = false;
                }
                else if (!double.TryParse(tbHeight.Text, out height))
                {
                    isValid = false;
                }
                else
                {
                    // Runs only if every earlier check passed. The diagonal from B and height must
                    // be at least 100. For example, 60 and 70 give 92.2, so both boxes are marked.
                    double radius = Math.Sqrt(width * width + height * height);

                    if (radius < 100)
                    {
                        errorProvider.SetError(tbHeight, "Diagonal value is too small");
                        errorProvider.SetError(tbB, "Diagonal value is too small");
                        isValid = false;
                    }
                }
            }

           

            // A failure in the supports-fixation form overrides the result here, even when every
            // local field is valid.
            if (!_supportsFixationForm.ModelIsValid(false))
            {
                return false;
            }
            return isValid;
        }

        public WindLoadGeometryManager GetWindLoadManager()
        {
            return _windLoadManager;
        }


        /// <summary>
        /// Each KeyPress handler sets Handled for a character its FormValidationHelper test
        /// rejects. Length, height, B and the counts accept integer characters only. Alpha uses
        /// IsNumeric, and the distance lists use IsDistances.
        /// </summary>
        private void tbLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }
        private void tbHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }
        private void tbB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }
        private void tbAlpha_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbDistRaft_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }

        private void tbDistTrans_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }


        public void SetModel(ShapeModel model)
        {
            // Any model that is not an OnePaneModel is ignored, and the form is left as it was.
            if (!(model is OnePaneModel))
                return;
            _model = model as OnePaneModel;
            _initializing = true;
            tbLength.Text = _model.Length.ToString();
            tbHeight.Text = _model.Height.ToString();
            tbB.Text = _model.B.ToString();
            tbAlpha.Text = Math.Round(_model.Alpha, 2).ToString();
            tbNumOfRafters.Text = _model.Rafters.ToString();
            tbNumOfTransoms.Text = _model.Transoms.ToString();
            tbDistRaft.Text = _model.Transoms.ToString();
            tbA.Text = Math.Round(Math.Sqrt(_model.B * _model.B + _model.Height* _model.Height),2).ToString();
            tbDistRaft.Text = BeamDistanceHelper.Format(_model.RaftersDistances);
            tbDistTrans.Text = BeamDistanceHelper.Format(_model.TransomsDistances);
            // _initializing is cleared before the child form and the wind manager receive the
            // model, so their own updates are not suppressed.
            _initializing = false;
            _supportsFixationForm.FromModel(_model);
            _windLoadManager.SetModel(_model);
        }

        public ShapeModel GetModel()
        {
            _getModel = true;

            // int.Parse throws if these boxes hold non-integer text, so ModelIsValid should pass
            // before this is called.
            _model.Height = int.Parse(tbHeight.Text);
            _model.B = int.Parse(tbB.Text);
            _model.Alpha = double.Parse(tbAlpha.Text);
            _model.Length = int.Parse(tbLength.Text);

            // Writes each count and its distance list into the model, using the two selectors to
            // pick the properties.
            BeamDistanceHelper.Set(tbNumOfRafters, tbDistRaft, _model, x => x.Rafters, x => x.RaftersDistances);
            BeamDistanceHelper.Set(tbNumOfTransoms, tbDistTrans, _model, x => x.Transoms, x => x.TransomsDistances);
            _getModel = false;
            _supportsFixationForm.ToModel(_model);
            return _model;
        }

        private bool CalculateDimensions()
        {
            int height;
            int b;
            double alpha;
            // Nothing changes if any of the three fields fails to parse. Because height and B are
            // parsed as int, a decimal in either field causes that failure.
            if (!int.TryParse(tbHeight.Text, out height) ||
                !int.TryParse(tbB.Text, out b) ||
                !double.TryParse(tbAlpha.Text, out alpha))
            {
                return false;
            }
            _getModel = true;
            if (rbHeight.Checked)
            {
                // Height is B / tan(90° − alpha). With B = 1414 and alpha = 30, tan 60° = 1.732,
                // so height = 816.
                height = (int)Math.Round(b / Math.Tan(Math.PI * (90 - alpha) / 180), 0);
                tbHeight.Text = height.ToString();
            }
            else if (rbB.Checked)
            {
                // B is height · tan(90° − alpha). At 45° the tangent is 1, so B equals the height.
                b = (int)Math.Round(height * Math.Tan(Math.PI * (90 - alpha) /180), 0);
                tbB.Text = b.ToString();
            }
            else if (rbAlpha.Checked)
            {
                // The factor 1.0 forces floating-point division. If B is 0 and the height is
                // positive, the ratio is infinity and alpha becomes 90.
                alpha = Math.Atan(height * 1.0 / b) * 180 / Math.PI;
                tbAlpha.Text = Math.Round(alpha,2).ToString();
            }
            // A is always recomputed as the diagonal of B and height, whichever field was derived.
            tbA.Text = Math.Round(Math.Sqrt(b * b + height * height),2).ToString();
            _getModel = false;
            return true;
        }

        /// <summary>
        /// Handles length, counts and distance lists, which do not change the height/B/alpha
        /// relation, so no dimensions are recomputed here. Prepare adjusts the distance boxes to
        /// the counts before validation runs.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing || _getModel)
                return;
            BeamDistanceHelper.Prepare(tbNumOfRafters, tbDistRaft, _model.Rafters);
            BeamDistanceHelper.Prepare(tbNumOfTransoms, tbDistTrans, _model.Transoms);

            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(tbHeight, tbB, null, null);
                _geometryController.UpdateDrawing();
            }

            // This runs even when the model is invalid, so any edit uses up the pending reset.
            ResetCalculation();
        }

        /// <summary>
        /// This function recalculate all geometry and check if geometry is valid
        /// When valid, updates drawing
        /// Resets calculation
        /// </summary>
        private void Dimensions_TextChanged(object sender, EventArgs e)
        {
            DimentionsUpdate();
            
        }

        /// <summary>
        /// The derived dimension is recomputed before validation, so ModelIsValid checks the fields
        /// as they now stand.
        /// </summary>
        private void DimentionsUpdate()
        {
            if (_initializing || _getModel)
                return;
            CalculateDimensions();

            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(tbHeight, tbB, null, null);
                _geometryController.UpdateDrawing();
            }

            ResetCalculation();
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            // Locks the box of the computed field. The designer starts with rbB checked and tbB
            // disabled to match.
            tbHeight.Enabled = !rbHeight.Checked;
            tbB.Enabled = !rbB.Checked;
            tbAlpha.Enabled = !rbAlpha.Checked;
        }

        public void ResetCalculation()
        {
            if (_calculationReset)
            {
                // Resets the Parameters step once, then waits until ResumeGeometry sets the flag
                // again.
                _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);
                _calculationReset = false;
            }
        }

        public void ResetValues()
        {
            // Sends the current fields through the same recompute, validate and redraw path as a
            // dimension edit.
            DimentionsUpdate();
        }

        private StaticPanel _panel;
        public void SetPanels(List<StaticPanel> panels)
        {
            // Only a list with exactly one panel is used. The old subscription is removed first,
            // so a panel never gets the handler twice.
            if (panels.Count != 1)
                return;
            if (_panel != null)
                _panel.PropertyChanged -= Panel_PropertyChanged;
            _panel = panels[0];
            _panel.PropertyChanged += Panel_PropertyChanged;
        }

        private void Panel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true;
            tbLength.Text = Math.Round(_panel.Length, 0).ToString();
            // The panel's height is split by the model's alpha into B (cosine) and height (sine).
            // At 45° a panel height of 2000 gives 1414 for both.
            tbB.Text = Math.Round(Math.Cos(_model.Alpha * (Math.PI / 180)) * _panel.Height, 0).ToString();
            tbHeight.Text = Math.Round(Math.Sin(_model.Alpha * (Math.PI / 180)) * _panel.Height, 0).ToString();
            // Recomputes the checked field and A, while _initializing stops any validation or
            // redraw.
            CalculateDimensions();
            _initializing = false;
        }
    }
}
