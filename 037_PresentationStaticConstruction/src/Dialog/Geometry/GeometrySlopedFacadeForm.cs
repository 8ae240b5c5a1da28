/*
 * Provides an editor panel for a sloped-facade shape: the length, facade height H2, and a roof
 * slope given by H1, B and angle Alpha, where the radio-checked one of the three is computed from
 * the other two, plus mullion, rafter and transom counts and spacings. Text edits go through
 * validation, then update the supports fixation form and ask the geometry controller to redraw.
 * SetModel fills the fields from a SloppedFacadeModel and GetModel writes them back, while the
 * _initializing and _getModel flags stop the text-changed handlers from reacting to the form's own
 * writes. Two bound StaticPanel objects can push their sizes into the fields.
 */
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    public class GeometrySlopedFacadeForm : UserControl, IGeometryForm
    {
        #region member variables
        private ErrorProvider errorProvider = null;
        /// <summary>
        /// Replaced by SetModel; the constructor creates a fresh instance so GetModel and the wind
        /// load manager have a model before any SetModel call.
        /// </summary>
        private SloppedFacadeModel _model = null;
        private StaticConstructionGeometryController _geometryController = null;
        private PictureBox pictureBox1;
        /// <summary>
        /// True while SetModel or a panel handler fills several fields at once, so the text-changed
        /// handlers skip validation and redraw until all values are set.
        /// </summary>
        private bool _initializing = false;
        /// <summary>
        /// True while GetModel or CalculateDimensions writes into text boxes, so the resulting
        /// TextChanged events do not re-enter validation or recompute dimensions.
        /// </summary>
        private bool _getModel = false;
        private WindLoadGeometryManager _windLoadManager = null;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbFacade;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lDistTransFacade;
        private TextBox tbNumOfMullions;
        private Label lMullions;
        private Label lTransomsFacade;
        private Label lDistMull;
        private TextBox tbNumOfTransoms;
        private TextBox tbDistMull;
        private TextBox tbDistTransFacade;
        private Label lDesc;
        private GroupBox gbDimensions;
        internal SupportsFixationForm _supportsFixationForm = null;
        private GroupBox gbRoof;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lRafters;
        private TextBox tbNumOfRafters;
        /// <summary>
        /// One-shot flag: ResetCalculation resets the wizard's calculations only while it is true,
        /// and ResumeGeometry re-arms it.
        /// </summary>
        private bool _calculationReset = true;
        private StaticPanel _panel1;
        private StaticPanel _panel2;

        #endregion member variables

        #region Ctor

        public GeometrySlopedFacadeForm(StaticConstructionGeometryController geometryController)
        {
            // Controls must exist before the error provider, the fixation form and Translate use
            // them.
            InitializeComponent();

            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;

            _model = new SloppedFacadeModel();
            _geometryController = geometryController;
            _windLoadManager = new WindLoadGeometryManager(ShapeType.SloppedFacade, _model);
            // The fixation form is hosted inside SupportsFixationPanel and takes part in
            // ModelIsValid, SetModel and GetModel.
            _supportsFixationForm = new SupportsFixationForm(this, ShapeType.SloppedFacade, geometryController);
            SupportsFixationPanel.Controls.Add(_supportsFixationForm);

            Translate();
        }

        #endregion Ctor

        #region Private methods

        private void Translate()
        {
            H_Translate interface_tanslator = new H_Translate("STT_CSR");

            interface_tanslator.Translate(lDesc, 25); //_Geometry
            interface_tanslator.Translate(gbDimensions, 26); //__Dimensions
            interface_tanslator.Translate(lLength, 30); //_Length:
            interface_tanslator.Translate(lMullions, 31); //_Number of Mullions
            interface_tanslator.Translate(lRafters, 32); //_Number of Rafters
            interface_tanslator.Translate(lTransomsFacade, 33); //_Number of Transoms
            interface_tanslator.Translate(rbAlpha, 215); //_Alpha :  
            interface_tanslator.Translate(gbFacade, 52); //Facade
            interface_tanslator.Translate(gbRoof, 53); //Roof
            interface_tanslator.Translate(lTransomsRoof, 33); //_Number of Transoms
            interface_tanslator.Translate(lDistMull, 58); //_Distances
            interface_tanslator.Translate(lDistRaft, 58); //_Distances
            interface_tanslator.Translate(lDistTransFacade, 58); //_Distances
            interface_tanslator.Translate(lDistTransRoof, 58); //_Distances

            // The unit suffix is appended after translation because Translate replaces the label
            // text.
            lDistMull.Text += " [mm]";
            lDistRaft.Text += " [mm]";
            lDistTransFacade.Text += " [mm]";
            lDistTransRoof.Text += " [mm]";
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Re-arms the one-shot reset, so the next edit resets downstream calculations once again.
        /// </summary>
        public void ResumeGeometry()
        {
            _calculationReset = true;
        }

        public bool ModelIsValid()
        {
            // Clearing first removes marks left from the previous run, so only current errors are
            // shown.
            errorProvider.Clear();
            bool isValid = true;
            double length = -1;
            if (!double.TryParse(tbLength.Text, out length))
            {
                length = -1; // mm
            }

            double a = -1;
            // tbA is read-only and holds the derived diagonal; if it cannot be parsed, the
            // diagonal is recomputed from the model's B and H1.
            if (!double.TryParse(tbA.Text, out a))
            {
                a = Math.Round(Math.Sqrt(_model.B * _model.B + _model.H1 * _model.H1), 2);
            }

            double h2 = -1;
            if (!double.TryParse(tbH2.Text, out h2))
            {
                h2 = -1; // mm
            }

            // Counts are capped at one beam per 100 mm of the matching dimension, e.g. length 3000
            // allows up to 30 mullions; if the dimension did not parse (-1), the cap falls back to
            // 100.
            double maxNumOfMullions = length > 0 ? length / 100 : 100;
            double maxNumOfRafters = a > 0 ? a / 100 : 100;
            double maxNumOfTransoms = h2 > 0 ? h2 / 100 : 100;

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbLength, 100, 1e5, false))
            {
                isValid = false;
            }
            // The radio-checked field among H1, B and Alpha is computed rather than typed, so it
            // is not range-checked.
            if (!rbH1.Checked && !FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbH1, 1, 1e5, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbH2, 100, 1e5, false))
            {
                isValid = false;
            }
            if (!rbB.Checked && !FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbB, 1, 1e5, false))
            {
                isValid = false;
            }
            if (!rbAlpha.Checked && !FormValidationHelper.IsAngleTextBoxValid(errorProvider, tbAlpha, false, false, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbNumOfMullions, 0, maxNumOfMullions, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbNumOfRafters, 0, maxNumOfMullions, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbNumOfTransoms, 0, maxNumOfTransoms, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbNumOfTransomsTop, 0, maxNumOfRafters, false))
            {
                isValid = false;
            }
            // Distance lists are checked against the parsed dimension with a lower bound of 20;
            // when that dimension failed to parse, -1 is passed as the upper bound.
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistMull, 20, length))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistRaft, 20, length))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistTransFacade, 20, h2))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistTransRoof, 20, a))
            {
                isValid = false;
            }
            // The diagonal check runs only after every field passed, so the parses here work on
            // text already accepted above; e.g. B = 60 and H1 = 70 give about 92.2, which is under
            // 100 and is rejected.
            if (isValid)
            {
                double parsedB;
                double parsedH1;

                if (!double.TryParse(tbB.Text, out parsedB) || !double.TryParse(tbH1.Text, out parsedH1))
                {
                    isValid = false;
                }
                else if (Math.Sqrt(parsedB * parsedB + parsedH1 * parsedH1) < 100)
                {
                    errorProvider.SetError(tbH1, "Diagonal value is too small");
                    errorProvider.SetError(tbB, "Diagonal value is too small");
                    isValid = false;
                }
            }

            // A failing fixation form returns false at once, whatever the outcome above.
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

        #endregion Public methods

        #region Eventhandler

        /// <summary>
        /// Setting Handled drops the typed character; length, H1, H2, B and the count boxes accept
        /// only what IsInteger allows, Alpha uses IsNumeric and the distance lists use IsDistances.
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

        private void tbNumOfMullions_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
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

        private void tbNumOfTransomsTop_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
            {
                e.Handled = true;
            }
        }

        private void tbDistMull_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }

        private void tbDistTransFacade_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbDistTransRoof_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any model that is not a SloppedFacadeModel is ignored and leaves the form unchanged.
        /// </summary>
        public void SetModel(ShapeModel model)
        {
            if (model is SloppedFacadeModel == false)
            {
                return;
            }
            _model = model as SloppedFacadeModel;

            _initializing = true; // prevent draw until all values are set
            tbLength.Text = _model.Length.ToString();
            tbH1.Text = _model.H1.ToString();
            tbH2.Text = _model.H2.ToString();
            tbB.Text = _model.B.ToString();
            tbAlpha.Text = Math.Round(_model.Alpha, 2).ToString();
            tbNumOfMullions.Text = _model.Mullions.ToString();
            tbNumOfRafters.Text = _model.Rafters.ToString();
            tbNumOfTransoms.Text = _model.Transoms.ToString();
            tbNumOfTransomsTop.Text = _model.TransomsTop.ToString();
            // The read-only A box shows the slope diagonal, e.g. B = 2500 and H1 = 2500 give
            // 3535.53.
            tbA.Text = Math.Round(Math.Sqrt(_model.B * _model.B + _model.H1 * _model.H1), 2).ToString();

            tbDistMull.Text = BeamDistanceHelper.Format(_model.MullionsDistances);
            tbDistRaft.Text = BeamDistanceHelper.Format(_model.RaftersDistances);
            tbDistTransFacade.Text = BeamDistanceHelper.Format(_model.TransomsDistances);
            tbDistTransRoof.Text = BeamDistanceHelper.Format(_model.TransomsTopDistances);

            _initializing = false;

            // The fixation form and the wind load manager are updated only after the fields are
            // filled and _initializing is cleared.
            _supportsFixationForm.FromModel(_model);
            _windLoadManager.SetModel(_model);
        }

        /// <summary>
        /// int.Parse and double.Parse throw on text they cannot read, so the boxes must hold valid
        /// numbers when this is called.
        /// </summary>
        public ShapeModel GetModel()
        {
            _getModel = true;

            _model.H1 = int.Parse(tbH1.Text);
            _model.H2 = int.Parse(tbH2.Text);
            _model.B = int.Parse(tbB.Text);
            _model.Alpha = double.Parse(tbAlpha.Text);
            _model.Length = int.Parse(tbLength.Text);

            // The rafter count and spacing always mirror the mullion ones (their boxes are
            // disabled), so they are copied before being written into the model.
            tbNumOfRafters.Text = tbNumOfMullions.Text;
            tbDistRaft.Text = tbDistMull.Text;

            // Each Set call reads a count box and its distance list into the model property pair
            // chosen by the two lambdas.
            BeamDistanceHelper.Set(tbNumOfMullions, tbDistMull, _model, x => x.Mullions, x => x.MullionsDistances);
            BeamDistanceHelper.Set(tbNumOfRafters, tbDistRaft, _model, x => x.Rafters, x => x.RaftersDistances);
            BeamDistanceHelper.Set(tbNumOfTransoms, tbDistTransFacade, _model, x => x.Transoms, x => x.TransomsDistances);
            BeamDistanceHelper.Set(tbNumOfTransomsTop, tbDistTransRoof, _model, x => x.TransomsTop, x => x.TransomsTopDistances);

            _getModel = false;

            _supportsFixationForm.ToModel(_model);

            return _model;
        }

        /// <summary>
        /// Returns false without changes when H1, B or Alpha does not parse; otherwise it
        /// recomputes the radio-checked value and the diagonal, with _getModel raised so its own
        /// writes do not trigger DimentionsUpdate again.
        /// </summary>
        private bool CalculateDimensions()
        {
            int h1, b;
            double alpha;

            if (!int.TryParse(tbH1.Text, out h1) || !int.TryParse(tbB.Text, out b) || !double.TryParse(tbAlpha.Text, out alpha))
            {
                return false;
            }

            _getModel = true;
            if (rbH1.Checked)
            {
                // Alpha is measured so that tan(90 - Alpha) = B / H1; e.g. B = 2500 and Alpha = 60
                // give 2500 / tan(30°) ≈ 4330.
                h1 = (int)Math.Round(b / Math.Tan(Math.PI * (90 - alpha) / 180), 0);
                tbH1.Text = h1.ToString();
            }
            else if (rbB.Checked)
            {
                b = (int)Math.Round(h1 * Math.Tan(Math.PI * (90 - alpha) / 180), 0);
                tbB.Text = b.ToString();
            }
            else if (rbAlpha.Checked)
            {
                // Inverse of the formulas above: B = H1 = 2500 gives 90 - 45 = 45 degrees.
                alpha = 90 - Math.Atan(b * 1.0 / h1) * 180 / Math.PI;
                tbAlpha.Text = Math.Round(alpha, 2).ToString();
            }

            tbA.Text = Math.Round(Math.Sqrt(b * b + h1 * h1), 2).ToString();
            _getModel = false;
            return true;
        }

        /// <summary>
        /// Handles the length, count and distance boxes: each Prepare call works on a count box and
        /// its distance list using the model's current count, then the form is validated and
        /// redrawn if valid.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing || _getModel)
            {
                return;
            }

            BeamDistanceHelper.Prepare(tbNumOfMullions, tbDistMull, _model.Mullions);
            BeamDistanceHelper.Prepare(tbNumOfRafters, tbDistRaft, _model.Rafters);
            BeamDistanceHelper.Prepare(tbNumOfTransoms, tbDistTransFacade, _model.Transoms);
            BeamDistanceHelper.Prepare(tbNumOfTransomsTop, tbDistTransRoof, _model.TransomsTop);

            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(tbH1, tbB, tbH2, null);
                _geometryController.UpdateDrawing();
            }

            // Runs whether or not the input was valid, so the first edit after ResumeGeometry
            // always resets downstream calculations.
            ResetCalculation();
        }

        private void Dimensions_TextChanged(object sender, EventArgs e)
        {
            DimentionsUpdate();
        }

        /// <summary>
        /// Shared by the H1, H2, B and Alpha boxes and by ResetValues; unlike tb_TextChanged it
        /// first recomputes the dependent slope value.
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
                _supportsFixationForm.UpdateDimenstons(tbH1, tbB, tbH2, null);
                _geometryController.UpdateDrawing();
            }

            ResetCalculation();
        }

        /// <summary>
        /// The checked radio button marks the computed value, so its text box is disabled and the
        /// other two can be edited.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            tbH1.Enabled = !rbH1.Checked;
            tbB.Enabled = !rbB.Checked;
            tbAlpha.Enabled = !rbAlpha.Checked;
        }

        /// <summary>
        /// Resets the wizard from the Parameters step at most once per ResumeGeometry call.
        /// </summary>
        public void ResetCalculation()
        {
            if (_calculationReset)
            {
                _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);
                _calculationReset = false;
            }
        }

        public void ResetValues()
        {
            DimentionsUpdate();
        }

        /// <summary>
        /// Any count other than exactly two panels is ignored; handlers on the previous pair are
        /// removed first so events are not handled twice.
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
        /// Splits the first panel's height into B (cosine) and H1 (sine) using the model's Alpha,
        /// then recomputes the checked value; _initializing suppresses redraw during these writes.
        /// </summary>
        private void Panel1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true; // prevent draw until all values are set

            tbB.Text = Math.Round(Math.Cos(_model.Alpha * Math.PI / 180) * _panel1.Height, 0).ToString();
            tbH1.Text = Math.Round(Math.Sin(_model.Alpha * Math.PI / 180) * _panel1.Height, 0).ToString();
            CalculateDimensions();

            _initializing = false;
        }

        /// <summary>
        /// The second panel supplies the length and facade height H2, rounded to whole millimetres.
        /// </summary>
        private void Panel2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true; // prevent draw until all values are set

            tbLength.Text = Math.Round(_panel2.Length, 0).ToString();
            tbH2.Text = Math.Round(_panel2.Height, 0).ToString();

            _initializing = false;
        }

        #endregion Eventhandler

        #region Dispose

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region CONTROLS

        //do not change name!!!
        private TextBox tbH1;
        private System.ComponentModel.IContainer components;
        private Label lLength;
        private Label label2;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label7;
        private Label label6;
        private TextBox tbB;
        private TextBox tbAlpha;
        private TextBox tbLength;
        private TextBox tbH2;
        private RadioButton rbB;
        private RadioButton rbAlpha;
        private RadioButton rbH1;
        private Label label13;
        private TextBox tbA;
        private Label label12;
        private TextBox tbNumOfTransomsTop;
        private System.Windows.Forms.Panel SupportsFixationPanel;
        private Label lTransomsRoof;
        private Label lDistRaft;
        private TextBox tbDistRaft;
        private TextBox tbDistTransRoof;
        private Label lDistTransRoof;
        #endregion CONTROLS

        /// <summary>
        /// Designer layout: length, count and distance boxes raise tb_TextChanged, and H1, H2, B
        /// and Alpha raise Dimensions_TextChanged; B starts as the computed value, and the rafter
        /// boxes start disabled because they mirror the mullions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeometrySlopedFacadeForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            gbFacade = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            lDistTransFacade = new Label();
            tbNumOfMullions = new TextBox();
            lMullions = new Label();
            lTransomsFacade = new Label();
            lDistMull = new Label();
            tbNumOfTransoms = new TextBox();
            tbDistMull = new TextBox();
            tbDistTransFacade = new TextBox();
            lDesc = new Label();
            gbDimensions = new GroupBox();
            label13 = new Label();
            tbA = new TextBox();
            label12 = new Label();
            label7 = new Label();
            tbAlpha = new TextBox();
            rbAlpha = new RadioButton();
            label6 = new Label();
            tbH2 = new TextBox();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            tbB = new TextBox();
            tbH1 = new TextBox();
            rbB = new RadioButton();
            rbH1 = new RadioButton();
            lLength = new Label();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            tbLength = new TextBox();
            gbRoof = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            lDistTransRoof = new Label();
            tbNumOfRafters = new TextBox();
            lRafters = new Label();
            lTransomsRoof = new Label();
            tbNumOfTransomsTop = new TextBox();
            lDistRaft = new Label();
            tbDistRaft = new TextBox();
            tbDistTransRoof = new TextBox();
            SupportsFixationPanel = new Panel();
            tableLayoutPanel1.SuspendLayout();
            gbFacade.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            gbDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            gbRoof.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(gbFacade, 0, 2);
            tableLayoutPanel1.Controls.Add(lDesc, 0, 0);
            tableLayoutPanel1.Controls.Add(gbDimensions, 0, 1);
            tableLayoutPanel1.Controls.Add(gbRoof, 0, 3);
            tableLayoutPanel1.Controls.Add(SupportsFixationPanel, 0, 4);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(249, 579);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // gbFacade
            // 
            gbFacade.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbFacade.Controls.Add(tableLayoutPanel2);
            gbFacade.Location = new System.Drawing.Point(3, 261);
            gbFacade.Margin = new Padding(3, 3, 6, 3);
            gbFacade.MinimumSize = new System.Drawing.Size(240, 0);
            gbFacade.Name = "gbFacade";
            gbFacade.Size = new System.Drawing.Size(240, 130);
            gbFacade.TabIndex = 0;
            gbFacade.TabStop = false;
            gbFacade.Text = "_Facade";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(lDistTransFacade, 0, 3);
            tableLayoutPanel2.Controls.Add(tbNumOfMullions, 1, 0);
            tableLayoutPanel2.Controls.Add(lMullions, 0, 0);
            tableLayoutPanel2.Controls.Add(lTransomsFacade, 0, 2);
            tableLayoutPanel2.Controls.Add(lDistMull, 0, 1);
            tableLayoutPanel2.Controls.Add(tbNumOfTransoms, 1, 2);
            tableLayoutPanel2.Controls.Add(tbDistMull, 1, 1);
            tableLayoutPanel2.Controls.Add(tbDistTransFacade, 1, 3);
            tableLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            tableLayoutPanel2.Margin = new Padding(3, 3, 3, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(228, 107);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // lDistTransFacade
            // 
            lDistTransFacade.AutoSize = true;
            lDistTransFacade.Dock = DockStyle.Left;
            lDistTransFacade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDistTransFacade.Location = new System.Drawing.Point(5, 83);
            lDistTransFacade.Margin = new Padding(5);
            lDistTransFacade.Name = "lDistTransFacade";
            lDistTransFacade.Size = new System.Drawing.Size(85, 19);
            lDistTransFacade.TabIndex = 10;
            lDistTransFacade.Text = "_Distances [mm]";
            // 
            // tbNumOfMullions
            // 
            tbNumOfMullions.Location = new System.Drawing.Point(121, 3);
            tbNumOfMullions.Margin = new Padding(0, 3, 3, 3);
            tbNumOfMullions.Name = "tbNumOfMullions";
            tbNumOfMullions.Size = new System.Drawing.Size(100, 20);
            tbNumOfMullions.TabIndex = 0;
            tbNumOfMullions.Text = "3";
            tbNumOfMullions.TextChanged += tb_TextChanged;
            tbNumOfMullions.KeyPress += tbNumOfMullions_KeyPress;
            // 
            // lMullions
            // 
            lMullions.AutoSize = true;
            lMullions.Dock = DockStyle.Left;
            lMullions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lMullions.Location = new System.Drawing.Point(5, 5);
            lMullions.Margin = new Padding(5);
            lMullions.Name = "lMullions";
            lMullions.Size = new System.Drawing.Size(103, 16);
            lMullions.TabIndex = 6;
            lMullions.Text = "_Number of Mullions";
            // 
            // lTransomsFacade
            // 
            lTransomsFacade.AutoSize = true;
            lTransomsFacade.Dock = DockStyle.Left;
            lTransomsFacade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lTransomsFacade.Location = new System.Drawing.Point(5, 57);
            lTransomsFacade.Margin = new Padding(5);
            lTransomsFacade.Name = "lTransomsFacade";
            lTransomsFacade.Size = new System.Drawing.Size(111, 16);
            lTransomsFacade.TabIndex = 8;
            lTransomsFacade.Text = "_Number of Transoms";
            // 
            // lDistMull
            // 
            lDistMull.AutoSize = true;
            lDistMull.Dock = DockStyle.Left;
            lDistMull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDistMull.Location = new System.Drawing.Point(5, 31);
            lDistMull.Margin = new Padding(5);
            lDistMull.Name = "lDistMull";
            lDistMull.Size = new System.Drawing.Size(85, 16);
            lDistMull.TabIndex = 9;
            lDistMull.Text = "_Distances [mm]";
            // 
            // tbNumOfTransoms
            // 
            tbNumOfTransoms.Location = new System.Drawing.Point(121, 55);
            tbNumOfTransoms.Margin = new Padding(0, 3, 3, 3);
            tbNumOfTransoms.Name = "tbNumOfTransoms";
            tbNumOfTransoms.Size = new System.Drawing.Size(100, 20);
            tbNumOfTransoms.TabIndex = 2;
            tbNumOfTransoms.Text = "3";
            tbNumOfTransoms.TextChanged += tb_TextChanged;
            tbNumOfTransoms.KeyPress += tbNumOfTransoms_KeyPress;
            // 
            // tbDistMull
            // 
            tbDistMull.Location = new System.Drawing.Point(121, 29);
            tbDistMull.Margin = new Padding(0, 3, 3, 3);
            tbDistMull.Name = "tbDistMull";
            tbDistMull.Size = new System.Drawing.Size(100, 20);
            tbDistMull.TabIndex = 11;
            tbDistMull.Text = "750; 750; 750";
            tbDistMull.TextChanged += tb_TextChanged;
            tbDistMull.KeyPress += tbDistMull_KeyPress;
            // 
            // tbDistTransFacade
            // 
            tbDistTransFacade.Location = new System.Drawing.Point(121, 81);
            tbDistTransFacade.Margin = new Padding(0, 3, 3, 3);
            tbDistTransFacade.Name = "tbDistTransFacade";
            tbDistTransFacade.Size = new System.Drawing.Size(100, 20);
            tbDistTransFacade.TabIndex = 12;
            tbDistTransFacade.Text = "625; 625; 625";
            tbDistTransFacade.TextChanged += tb_TextChanged;
            tbDistTransFacade.KeyPress += tbDistTransFacade_KeyPress;
            // 
            // lDesc
            // 
            lDesc.AutoSize = true;
            lDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lDesc.Location = new System.Drawing.Point(3, 3);
            lDesc.Margin = new Padding(3);
            lDesc.Name = "lDesc";
            lDesc.Padding = new Padding(5);
            lDesc.Size = new System.Drawing.Size(110, 31);
            lDesc.TabIndex = 0;
            lDesc.Text = "__Geometry";
            // 
            // gbDimensions
            // 
            gbDimensions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbDimensions.Controls.Add(label13);
            gbDimensions.Controls.Add(tbA);
            gbDimensions.Controls.Add(label12);
            gbDimensions.Controls.Add(label7);
            gbDimensions.Controls.Add(tbAlpha);
            gbDimensions.Controls.Add(rbAlpha);
            gbDimensions.Controls.Add(label6);
            gbDimensions.Controls.Add(tbH2);
            gbDimensions.Controls.Add(label5);
            gbDimensions.Controls.Add(label4);
            gbDimensions.Controls.Add(label3);
            gbDimensions.Controls.Add(tbB);
            gbDimensions.Controls.Add(tbH1);
            gbDimensions.Controls.Add(rbB);
            gbDimensions.Controls.Add(rbH1);
            gbDimensions.Controls.Add(lLength);
            gbDimensions.Controls.Add(label2);
            gbDimensions.Controls.Add(pictureBox1);
            gbDimensions.Controls.Add(tbLength);
            gbDimensions.Location = new System.Drawing.Point(3, 40);
            gbDimensions.Margin = new Padding(3, 3, 6, 3);
            gbDimensions.MinimumSize = new System.Drawing.Size(240, 0);
            gbDimensions.Name = "gbDimensions";
            gbDimensions.Padding = new Padding(3, 3, 3, 0);
            gbDimensions.Size = new System.Drawing.Size(240, 215);
            gbDimensions.TabIndex = 1;
            gbDimensions.TabStop = false;
            gbDimensions.Text = "__Dimensions";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(98, 192);
            label13.Margin = new Padding(0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(23, 13);
            label13.TabIndex = 18;
            label13.Text = "mm";
            // 
            // tbA
            // 
            tbA.Location = new System.Drawing.Point(47, 189);
            tbA.Margin = new Padding(0);
            tbA.Name = "tbA";
            tbA.ReadOnly = true;
            tbA.Size = new System.Drawing.Size(50, 20);
            tbA.TabIndex = 17;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(21, 192);
            label12.Margin = new Padding(0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(20, 13);
            label12.TabIndex = 16;
            label12.Text = "A :";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(220, 164);
            label7.Margin = new Padding(3, 0, 0, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(14, 20);
            label7.TabIndex = 15;
            label7.Text = "°";
            // 
            // tbAlpha
            // 
            tbAlpha.Location = new System.Drawing.Point(177, 166);
            tbAlpha.Name = "tbAlpha";
            tbAlpha.Size = new System.Drawing.Size(40, 20);
            tbAlpha.TabIndex = 4;
            tbAlpha.Text = "45";
            tbAlpha.TextChanged += Dimensions_TextChanged;
            tbAlpha.KeyPress += tbAlpha_KeyPress;
            // 
            // rbAlpha
            // 
            rbAlpha.AutoSize = true;
            rbAlpha.Location = new System.Drawing.Point(124, 167);
            rbAlpha.Name = "rbAlpha";
            rbAlpha.Size = new System.Drawing.Size(64, 17);
            rbAlpha.TabIndex = 13;
            rbAlpha.Text = "_Alpha :";
            rbAlpha.UseVisualStyleBackColor = true;
            rbAlpha.CheckedChanged += CheckedChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(211, 146);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(23, 13);
            label6.TabIndex = 12;
            label6.Text = "mm";
            // 
            // tbH2
            // 
            tbH2.Location = new System.Drawing.Point(158, 143);
            tbH2.Name = "tbH2";
            tbH2.Size = new System.Drawing.Size(50, 20);
            tbH2.TabIndex = 2;
            tbH2.Text = "2500";
            tbH2.TextChanged += Dimensions_TextChanged;
            tbH2.KeyPress += tbH2_KeyPress;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(127, 146);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(27, 13);
            label5.TabIndex = 10;
            label5.Text = "H2 :";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(98, 169);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(23, 13);
            label4.TabIndex = 9;
            label4.Text = "mm";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(98, 146);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(23, 13);
            label3.TabIndex = 8;
            label3.Text = "mm";
            // 
            // tbB
            // 
            tbB.Enabled = false;
            tbB.Location = new System.Drawing.Point(47, 166);
            tbB.Name = "tbB";
            tbB.Size = new System.Drawing.Size(50, 20);
            tbB.TabIndex = 3;
            tbB.Text = "2500";
            tbB.TextChanged += Dimensions_TextChanged;
            tbB.KeyPress += tbB_KeyPress;
            // 
            // tbH1
            // 
            tbH1.Location = new System.Drawing.Point(47, 143);
            tbH1.Name = "tbH1";
            tbH1.Size = new System.Drawing.Size(50, 20);
            tbH1.TabIndex = 1;
            tbH1.Text = "2500";
            tbH1.TextChanged += Dimensions_TextChanged;
            tbH1.KeyPress += tbH1_KeyPress;
            // 
            // rbB
            // 
            rbB.AutoSize = true;
            rbB.Checked = true;
            rbB.Location = new System.Drawing.Point(4, 167);
            rbB.Name = "rbB";
            rbB.Size = new System.Drawing.Size(38, 17);
            rbB.TabIndex = 5;
            rbB.TabStop = true;
            rbB.Text = "B :";
            rbB.UseVisualStyleBackColor = true;
            rbB.CheckedChanged += CheckedChanged;
            // 
            // rbH1
            // 
            rbH1.AutoSize = true;
            rbH1.Location = new System.Drawing.Point(4, 144);
            rbH1.Name = "rbH1";
            rbH1.Size = new System.Drawing.Size(45, 17);
            rbH1.TabIndex = 4;
            rbH1.Text = "H1 :";
            rbH1.UseVisualStyleBackColor = true;
            rbH1.CheckedChanged += CheckedChanged;
            // 
            // lLength
            // 
            lLength.Location = new System.Drawing.Point(6, 112);
            lLength.Name = "lLength";
            lLength.Size = new System.Drawing.Size(76, 13);
            lLength.TabIndex = 3;
            lLength.Text = "_Length:";
            lLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(188, 112);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(23, 13);
            label2.TabIndex = 2;
            label2.Text = "mm";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new System.Drawing.Point(4, 20);
            pictureBox1.MaximumSize = new System.Drawing.Size(230, 83);
            pictureBox1.MinimumSize = new System.Drawing.Size(230, 83);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(230, 83);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // tbLength
            // 
            tbLength.Location = new System.Drawing.Point(82, 109);
            tbLength.Name = "tbLength";
            tbLength.Size = new System.Drawing.Size(100, 20);
            tbLength.TabIndex = 0;
            tbLength.Text = "3000";
            tbLength.TextChanged += tb_TextChanged;
            tbLength.KeyPress += tbLength_KeyPress;
            // 
            // gbRoof
            // 
            gbRoof.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbRoof.Controls.Add(tableLayoutPanel3);
            gbRoof.Location = new System.Drawing.Point(3, 397);
            gbRoof.Margin = new Padding(3, 3, 6, 0);
            gbRoof.MinimumSize = new System.Drawing.Size(240, 0);
            gbRoof.Name = "gbRoof";
            gbRoof.Size = new System.Drawing.Size(240, 132);
            gbRoof.TabIndex = 2;
            gbRoof.TabStop = false;
            gbRoof.Text = "_Roof";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(lDistTransRoof, 0, 3);
            tableLayoutPanel3.Controls.Add(tbNumOfRafters, 1, 0);
            tableLayoutPanel3.Controls.Add(lRafters, 0, 0);
            tableLayoutPanel3.Controls.Add(lTransomsRoof, 0, 2);
            tableLayoutPanel3.Controls.Add(tbNumOfTransomsTop, 1, 2);
            tableLayoutPanel3.Controls.Add(lDistRaft, 0, 1);
            tableLayoutPanel3.Controls.Add(tbDistRaft, 1, 1);
            tableLayoutPanel3.Controls.Add(tbDistTransRoof, 1, 3);
            tableLayoutPanel3.Location = new System.Drawing.Point(6, 19);
            tableLayoutPanel3.Margin = new Padding(3, 3, 3, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 4;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(228, 107);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // lDistTransRoof
            // 
            lDistTransRoof.AutoSize = true;
            lDistTransRoof.Dock = DockStyle.Left;
            lDistTransRoof.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDistTransRoof.Location = new System.Drawing.Point(5, 83);
            lDistTransRoof.Margin = new Padding(5);
            lDistTransRoof.Name = "lDistTransRoof";
            lDistTransRoof.Size = new System.Drawing.Size(85, 19);
            lDistTransRoof.TabIndex = 12;
            lDistTransRoof.Text = "_Distances [mm]";
            // 
            // tbNumOfRafters
            // 
            tbNumOfRafters.Enabled = false;
            tbNumOfRafters.Location = new System.Drawing.Point(121, 3);
            tbNumOfRafters.Margin = new Padding(0, 3, 3, 3);
            tbNumOfRafters.Name = "tbNumOfRafters";
            tbNumOfRafters.Size = new System.Drawing.Size(100, 20);
            tbNumOfRafters.TabIndex = 1;
            tbNumOfRafters.Text = "3";
            tbNumOfRafters.TextChanged += tb_TextChanged;
            tbNumOfRafters.KeyPress += tbNumOfRafters_KeyPress;
            // 
            // lRafters
            // 
            lRafters.AutoSize = true;
            lRafters.Dock = DockStyle.Left;
            lRafters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lRafters.Location = new System.Drawing.Point(5, 5);
            lRafters.Margin = new Padding(5);
            lRafters.Name = "lRafters";
            lRafters.Size = new System.Drawing.Size(99, 16);
            lRafters.TabIndex = 7;
            lRafters.Text = "_Number of Rafters";
            // 
            // lTransomsRoof
            // 
            lTransomsRoof.AutoSize = true;
            lTransomsRoof.Dock = DockStyle.Left;
            lTransomsRoof.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lTransomsRoof.Location = new System.Drawing.Point(5, 57);
            lTransomsRoof.Margin = new Padding(5);
            lTransomsRoof.Name = "lTransomsRoof";
            lTransomsRoof.Size = new System.Drawing.Size(111, 16);
            lTransomsRoof.TabIndex = 9;
            lTransomsRoof.Text = "_Number of Transoms";
            // 
            // tbNumOfTransomsTop
            // 
            tbNumOfTransomsTop.Location = new System.Drawing.Point(121, 55);
            tbNumOfTransomsTop.Margin = new Padding(0, 3, 3, 3);
            tbNumOfTransomsTop.Name = "tbNumOfTransomsTop";
            tbNumOfTransomsTop.Size = new System.Drawing.Size(100, 20);
            tbNumOfTransomsTop.TabIndex = 10;
            tbNumOfTransomsTop.Text = "2";
            tbNumOfTransomsTop.TextChanged += tb_TextChanged;
            tbNumOfTransomsTop.KeyPress += tbNumOfTransomsTop_KeyPress;
            // 
            // lDistRaft
            // 
            lDistRaft.AutoSize = true;
            lDistRaft.Dock = DockStyle.Left;
            lDistRaft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDistRaft.Location = new System.Drawing.Point(5, 31);
            lDistRaft.Margin = new Padding(5);
            lDistRaft.Name = "lDistRaft";
            lDistRaft.Size = new System.Drawing.Size(85, 16);
            lDistRaft.TabIndex = 11;
            lDistRaft.Text = "_Distances [mm]";
            // 
            // tbDistRaft
            // 
            tbDistRaft.Enabled = false;
            tbDistRaft.Location = new System.Drawing.Point(121, 29);
            tbDistRaft.Margin = new Padding(0, 3, 3, 3);
            tbDistRaft.Name = "tbDistRaft";
            tbDistRaft.Size = new System.Drawing.Size(100, 20);
            tbDistRaft.TabIndex = 13;
            tbDistRaft.Text = "750; 750; 750";
            tbDistRaft.TextChanged += tb_TextChanged;
            tbDistRaft.KeyPress += tbDistRaft_KeyPress;
            // 
            // tbDistTransRoof
            // 
            tbDistTransRoof.Location = new System.Drawing.Point(121, 81);
            tbDistTransRoof.Margin = new Padding(0, 3, 3, 3);
            tbDistTransRoof.Name = "tbDistTransRoof";
            tbDistTransRoof.Size = new System.Drawing.Size(100, 20);
            tbDistTransRoof.TabIndex = 14;
            tbDistTransRoof.Text = "1178; 1178";
            tbDistTransRoof.TextChanged += tb_TextChanged;
            tbDistTransRoof.KeyPress += tbDistTransRoof_KeyPress;
            // 
            // SupportsFixationPanel
            // 
            SupportsFixationPanel.AutoSize = true;
            SupportsFixationPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            SupportsFixationPanel.Location = new System.Drawing.Point(0, 529);
            SupportsFixationPanel.Margin = new Padding(0);
            SupportsFixationPanel.MinimumSize = new System.Drawing.Size(50, 50);
            SupportsFixationPanel.Name = "SupportsFixationPanel";
            SupportsFixationPanel.Size = new System.Drawing.Size(50, 50);
            SupportsFixationPanel.TabIndex = 3;
            // 
            // GeometrySlopedFacadeForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Name = "GeometrySlopedFacadeForm";
            Size = new System.Drawing.Size(249, 579);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            gbFacade.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            gbDimensions.ResumeLayout(false);
            gbDimensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            gbRoof.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
