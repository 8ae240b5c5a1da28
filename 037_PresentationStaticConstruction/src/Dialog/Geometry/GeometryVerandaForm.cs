/*
 * Edits the geometry of a veranda shape: length, heights H1 and H2, depth B, angle Alpha, and the
 * counts and spacing of mullions, rafters and transoms, all held in a VerandaModel. SetModel
 * copies a model into the text boxes while _initializing mutes the change handlers, and GetModel
 * parses the boxes back into the same model instance. Each user edit runs validation, passes
 * dimensions to the embedded SupportsFixationForm and asks the controller to redraw. The first
 * edit after ResumeGeometry also resets later calculations. Two linked StaticPanel objects push
 * their sizes back into the boxes through PropertyChanged.
 */
#pragma warning disable IDE0044
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    public class GeometryVerandaForm : UserControl, IGeometryForm
    {
        private ErrorProvider errorProvider;
        private VerandaModel _model;
        private StaticConstructionGeometryController _geometryController;
        /// <summary>
        /// Re-entrancy guards: while either flag is true, tb_TextChanged and DimentionsUpdate
        /// return at once, so text written by code does not trigger validation, redraw or recursive
        /// recalculation.
        /// </summary>
        private bool _initializing = false, _getModel = false;
        private WindLoadGeometryManager _windLoadManager;

        /// <summary>
        /// Child editor hosted in SupportsFixationPanel; its own validation result can veto
        /// ModelIsValid, and it receives every model load and save.
        /// </summary>
        internal SupportsFixationForm _supportsFixationForm = null;
        private StaticPanel _panel1;
        private StaticPanel _panel2;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbAlpha;
        private System.Windows.Forms.RadioButton rbAlpha;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbH2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbB;
        private System.Windows.Forms.TextBox tbH1;
        private System.Windows.Forms.RadioButton rbB;
        private System.Windows.Forms.RadioButton rbH1;
        private System.Windows.Forms.Label lLength;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.GroupBox gbRoof;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lTransomsRoof;
        private System.Windows.Forms.Label lRafters;
        private System.Windows.Forms.TextBox tbNumOfRafters;
        private System.Windows.Forms.TextBox tbNumOfTransomsTop;
        private System.Windows.Forms.GroupBox gbFacade;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lTransomsFacade;
        private System.Windows.Forms.Label lMullions;
        private System.Windows.Forms.TextBox tbNumOfMullions;
        private System.Windows.Forms.TextBox tbNumOfTransoms;
        private System.Windows.Forms.Panel SupportsFixationPanel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbA;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lDistTransFacade;
        private System.Windows.Forms.Label lDistMull;
        private System.Windows.Forms.TextBox tbDistMull;
        private System.Windows.Forms.TextBox tbDistTransFacade;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lDistRaft;
        private System.Windows.Forms.TextBox tbDistRaft;
        private System.Windows.Forms.TextBox tbDistTransRoof;

        public GeometryVerandaForm(StaticConstructionGeometryController geometryController)
        {
            InitializeComponent();

            // BlinkRate is in milliseconds, so a set error icon flashes fast.
            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;
            // A blank model exists from the start so the wind load manager always has one;
            // SetModel later swaps _model and passes the new instance to the manager.
            _model = new VerandaModel();
            _geometryController = geometryController;
            _windLoadManager = new WindLoadGeometryManager(ShapeType.Veranda, _model);
            // Must run after InitializeComponent, which creates SupportsFixationPanel.
            _supportsFixationForm = new SupportsFixationForm(this, ShapeType.Veranda, geometryController);
            SupportsFixationPanel.Controls.Add(_supportsFixationForm);
            Translate();
        }

        private void Translate()
        {
            var t = new Winforms.Translation.H_Translate("STT_CSR");

            t.Translate(lDesc, 25);
            t.Translate(groupBox1, 26);
            t.Translate(lLength, 30);
            t.Translate(lMullions, 31);
            t.Translate(lRafters, 32);
            t.Translate(rbAlpha, 215);
            t.Translate(gbFacade, 52);
            t.Translate(lTransomsFacade, 33);
            t.Translate(gbRoof, 53);
            t.Translate(lTransomsRoof, 33);
            t.Translate(lDistMull, 58);
            t.Translate(lDistRaft, 58);
            t.Translate(lDistTransFacade, 58);

            // The unit suffix is added after the Translate calls, so it follows the text they set.
            lDistMull.Text += " [mm]";
            lDistRaft.Text += " [mm]";
            lDistTransFacade.Text += " [mm]";
        }

        public void ResumeGeometry()
        {
            // Arms ResetCalculation so the next edit resets downstream calculations once.
            _calculationReset = true;
        }

        /// <summary>
        /// Checks every box, marking each bad one on errorProvider, instead of stopping at the
        /// first failure. Count limits come from other boxes: the length text bounds mullions and
        /// rafters (3000 gives at most 30), the H2 text bounds facade transoms, and the read-only A
        /// text bounds roof transoms. When a bounding box cannot be parsed, the limit falls back to
        /// 100. Spacing lists are checked against the same parsed values with a minimum of 20.
        /// </summary>
        public bool ModelIsValid()
        {
            this.errorProvider.Clear();
            bool valid = true;

            var H2_i = double.TryParse(tbLength.Text, out double H2) ? H2 : -1;
            // If tbA cannot be parsed, its bound falls back to the model's rounded diagonal of B
            // and H1.
            var B_i = double.TryParse(tbA.Text, out double B) ? B : Math.Round(Math.Sqrt(_model.B * _model.B + _model.H1 * _model.H1));
            var alpha = double.TryParse(tbH2.Text, out double alpha_deg) ? alpha_deg : -1;
            var coeffH2 = H2_i > 0 ? H2_i / 100 : 100;
            var coeffAlpha = B_i > 0 ? B_i / 100 : 100;
            var coeffB = alpha > 0 ? alpha / 100 : 100;

            if (!FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, this.tbLength, 100, 100000, false))
                valid = false;
            // The box of the derived value (the checked radio button) is disabled and filled by
            // CalculateDimensions, so it is not range-checked here.
            if (!rbH1.Checked && !FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, this.tbH1, 1, 100000, false))
                valid = false;
            if (!FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, this.tbH2, 100, 100000, false))
                valid = false;
            if (!rbB.Checked && !FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, this.tbB, 1, 100000, false))
                valid = false;
            if (!rbAlpha.Checked && !FormValidationHelper.IsAngleTextBoxValid(errorProvider, tbAlpha, false, false, false))
                valid = false;
            if (!FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, tbNumOfMullions, 0, coeffH2, false))
                valid = false;
            if (!FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, tbNumOfTransoms, 0, coeffB, false))
                valid = false;
            if (!FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, tbNumOfRafters, 0, coeffH2, false))
                valid = false;
            if (!FormValidationHelper.IsNumberTextBoxValid(this.errorProvider, tbNumOfTransomsTop, 0, coeffAlpha, false))
                valid = false;
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistMull, 20, H2_i))
                valid = false;
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistRaft, 20, H2_i))
                valid = false;
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistTransFacade, 20, alpha))
                valid = false;
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, this.tbDistTransRoof, 20, B_i))
                valid = false;

            if (valid)
            {
                // Rejects a diagonal below 100 mm even when each side is in range; for example B =
                // 60 and H1 = 70 give about 92.2, so both boxes get the error.
                if (!double.TryParse(tbB.Text, out double tmp_B) || !double.TryParse(tbH1.Text, out double tmp_H1))
                    valid = false;
                else if (Math.Sqrt(tmp_B * tmp_B + tmp_H1 * tmp_H1) < 100)
                {
                    errorProvider.SetError(tbH1, "Diagonal value is too small");
                    errorProvider.SetError(tbB, "Diagonal value is too small");
                    valid = false;
                }
            }
            // A failure in the supports form wins and returns false even when every geometry box
            // passed.
            if (!_supportsFixationForm.ModelIsValid(false))
                return false;
            return valid;
        }

        public WindLoadGeometryManager GetWindLoadManager()
        {
            return _windLoadManager;
        }

        /// <summary>
        /// The KeyPress filters set Handled so a rejected character never reaches the box;
        /// integer-only input here lets GetModel use int.Parse on the dimension boxes.
        /// </summary>
        private void tbLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbH2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        /// <summary>
        /// Alpha accepts numeric rather than integer input because it is parsed as a double.
        /// </summary>
        private void tbAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
                e.Handled = true;
        }

        private void tbNumOfMullions_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbNumOfRafters_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbNumOfTransoms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbNumOfTransomsTop_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        /// <summary>
        /// The spacing boxes hold lists such as "600; 600; 600; 600", so they use a filter of their
        /// own.
        /// </summary>
        private void tbDistMull_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
                e.Handled = true;
        }

        private void tbDistTransFacade_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
                e.Handled = true;
        }

        private void tbDistRaft_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
                e.Handled = true;
        }

        private void tbDistTransRoof_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
                e.Handled = true;
        }

        /// <summary>
        /// Any other ShapeModel type is ignored and the form keeps its current model. Box values
        /// are written under _initializing so their TextChanged events do nothing. tbA shows the
        /// diagonal sqrt(B² + H1²) rounded to 2 decimals. The supports form and wind load manager
        /// are updated only after the flag is cleared.
        /// </summary>
        public void SetModel(ShapeModel model)
        {
            if (!(model is VerandaModel))
                return;
            _model = model as VerandaModel;
            _initializing = true;
            this.tbLength.Text = _model.Length.ToString();
            this.tbH1.Text = _model.H1.ToString();
            this.tbH2.Text = _model.H2.ToString();
            this.tbB.Text = _model.B.ToString();
            this.tbAlpha.Text = Math.Round(_model.Alpha, 2).ToString();
            this.tbA.Text = Math.Round(Math.Sqrt(_model.B * _model.B + _model.H1 * _model.H1), 2).ToString();
            this.tbNumOfMullions.Text = _model.Mullions.ToString();
            this.tbNumOfRafters.Text = _model.Rafters.ToString();
            this.tbNumOfTransoms.Text = _model.Transoms.ToString();
            this.tbNumOfTransomsTop.Text = _model.TransomsTop.ToString();
            this.tbDistMull.Text =  BeamDistanceHelper.Format(_model.MullionsDistances);
            this.tbDistRaft.Text =  BeamDistanceHelper.Format(_model.RaftersDistances);
            this.tbDistTransFacade.Text = BeamDistanceHelper.Format(_model.TransomsDistances);
            this.tbDistTransRoof.Text = BeamDistanceHelper.Format(_model.TransomsTopDistances);
            _initializing = false;

            _supportsFixationForm.FromModel(_model);
            _windLoadManager.SetModel(_model);
        }

        /// <summary>
        /// Writes back into the current _model instance and returns it. int.Parse and double.Parse
        /// throw on text that does not parse, so the boxes must hold valid numbers, as ModelIsValid
        /// checks. _getModel mutes the change handlers while BeamDistanceHelper.Set works with the
        /// count and spacing boxes. The supports form writes its part last.
        /// </summary>
        public ShapeModel GetModel()
        {
            _getModel = true;
            _model.H1 = int.Parse(this.tbH1.Text);
            _model.H2 = int.Parse(this.tbH2.Text);
            _model.B = int.Parse(this.tbB.Text);
            _model.Alpha = double.Parse(this.tbAlpha.Text);
            _model.Length = int.Parse(this.tbLength.Text);
            BeamDistanceHelper.Set(this.tbNumOfMullions, this.tbDistMull, _model, x => x.Mullions, x => x.MullionsDistances);
            BeamDistanceHelper.Set(this.tbNumOfRafters, this.tbDistRaft, _model, x => x.Rafters, x => x.RaftersDistances);
            BeamDistanceHelper.Set(this.tbNumOfTransoms, this.tbDistTransFacade, _model, x => x.Transoms, x => x.TransomsDistances);
            BeamDistanceHelper.Set(this.tbNumOfTransomsTop, this.tbDistTransRoof, _model, x => x.TransomsTop, x => x.TransomsTopDistances);
            _getModel = false;
            _supportsFixationForm.ToModel(_model);
            return _model;
        }

        /// <summary>
        /// Derives whichever of H1, B and Alpha has its radio button checked from the other two. It
        /// returns false, changing nothing, if any of the three fails to parse, so it needs all
        /// three boxes to hold numbers even for the derived one. Example with B = 2500 and Alpha =
        /// 45: tan(90 − 45) = 1, so H1 = 2500; with H1 = 2500 and B = 2500 in Alpha mode, atan(1)
        /// gives 45.
        /// </summary>
        private bool CalculateDimensions()
        {
            if (!int.TryParse(this.tbH1.Text, out int H1) || 
                !int.TryParse(this.tbB.Text, out int B) || 
                !double.TryParse(this.tbAlpha.Text, out double A))
                return false;
            // Writing the derived box raises Dimensions_TextChanged; the flag makes that nested
            // call return instead of recalculating again.
            _getModel = true;
            if (this.rbH1.Checked)
            {
                H1 = (int)Math.Round(B / Math.Tan(Math.PI * (90 - A) / 180), 0);
                this.tbH1.Text = H1.ToString();
            }
            else if (this.rbB.Checked)
            {
                B = (int)Math.Round(H1 * Math.Tan(Math.PI * (90 - A) / 180), 0);
                this.tbB.Text = B.ToString();
            }
            else if (this.rbAlpha.Checked)
            {
                // The 1d factor forces floating division; with H1 = 0 the ratio is infinite, atan
                // gives 90 degrees and Alpha becomes 0.
                A = 90 - Math.Atan(B * 1d / H1) * 180 / Math.PI;
                this.tbAlpha.Text = Math.Round(A, 2).ToString();
            }
            this.tbA.Text = Math.Round(Math.Sqrt(B * B + H1 * H1), 2).ToString();
            _getModel = false;
            return true;
        }

        /// <summary>
        /// True after construction and after ResumeGeometry; ResetCalculation clears it, so the
        /// main controller reset runs only once per resume.
        /// </summary>
        private bool _calculationReset = true;

        /// <summary>
        /// Handles the length, count and spacing boxes. Each count/spacing pair goes through
        /// BeamDistanceHelper.Prepare with the model's current count before validation. The drawing
        /// is updated only when the form is valid, but ResetCalculation runs either way.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing || _getModel)
                return;
            BeamDistanceHelper.Prepare(this.tbNumOfMullions, this.tbDistMull, _model.Mullions);
            BeamDistanceHelper.Prepare(this.tbNumOfRafters, this.tbDistRaft, _model.Rafters);
            BeamDistanceHelper.Prepare(this.tbNumOfTransoms, this.tbDistTransFacade, _model.Transoms);
            BeamDistanceHelper.Prepare(this.tbNumOfTransomsTop, this.tbDistTransRoof, _model.TransomsTop);
            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(this.tbH1, this.tbB, this.tbH2, null);
                _geometryController.UpdateDrawing();
            }
            ResetCalculation();
        }

        private void Dimensions_TextChanged(object sender, EventArgs e)
        {
            DimentionsUpdate();
        }

        /// <summary>
        /// Shared by the dimension boxes' TextChanged and ResetValues; unlike tb_TextChanged it
        /// first recomputes the derived dimension, so the drawing uses the consistent set.
        /// </summary>
        private void DimentionsUpdate()
        {
            if (_initializing || _getModel)
                return;
            CalculateDimensions();
            if (ModelIsValid())
            {
                _supportsFixationForm.UpdateDimenstons(this.tbH1, this.tbB, this.tbH2, null);
                _geometryController.UpdateDrawing();
            }
            ResetCalculation();
        }

        /// <summary>
        /// The checked radio button marks the value that is computed, so its box is disabled; at
        /// design time rbB is checked and tbB starts disabled.
        /// </summary>
        private void CheckedChanged(object sender, System.EventArgs e)
        {
            tbH1.Enabled = !rbH1.Checked;
            tbB.Enabled = !rbB.Checked;
            tbAlpha.Enabled = !rbAlpha.Checked;
        }

        public void ResetCalculation()
        {
            if (_calculationReset)
            {
                // The arguments are passed to the main controller as they stand; the flag is
                // cleared only after the call returns.
                _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);
                _calculationReset = false;
            }
        }

        public void ResetValues()
        {
            DimentionsUpdate();
        }

        /// <summary>
        /// Only a list of exactly two panels is accepted; any other count leaves the current
        /// subscriptions unchanged. Old handlers are detached before the new panels are hooked, so
        /// a panel is not subscribed twice.
        /// </summary>
        public void SetPanels(List<StaticPanel> panels)
        {
            if (panels.Count != 2)
                return;
            if (_panel1 != null && _panel2 != null)
            {
                _panel1.PropertyChanged -= _panel1_PropertyChanged;
                _panel2.PropertyChanged -= _panel2_PropertyChanged;
            }
            _panel1 = panels[0];
            _panel2 = panels[1];
            _panel1.PropertyChanged += _panel1_PropertyChanged;
            _panel2.PropertyChanged += _panel2_PropertyChanged;
        }

        /// <summary>
        /// Projects panel 1's Height onto B and H1 with the cosine and sine of the model's Alpha.
        /// CalculateDimensions then recomputes the checked value and tbA. _initializing stays true
        /// the whole time, so none of these writes starts validation or a redraw.
        /// </summary>
        private void _panel1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true;
            this.tbB.Text = Math.Round(Math.Cos(_model.Alpha * 0.017453292519943295) * _panel1.Height, 0).ToString();
            this.tbH1.Text = Math.Round(Math.Sin(_model.Alpha * 0.017453292519943295) * _panel1.Height, 0).ToString();
            CalculateDimensions();
            _initializing = false;
        }

        /// <summary>
        /// Copies panel 2's length and height, rounded to whole numbers, into tbLength and tbH2; no
        /// recalculation or redraw follows.
        /// </summary>
        private void _panel2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true;
            this.tbLength.Text = Math.Round(_panel2.Length, 0).ToString();
            this.tbH2.Text = Math.Round(_panel2.Height, 0).ToString();
            _initializing = false;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the control.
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
        /// Builds the layout and wires the events. The length, count and spacing boxes go to
        /// tb_TextChanged, while H1, H2, B and Alpha go to Dimensions_TextChanged. Defaults are
        /// length 3000, H1/H2/B 2500, Alpha 45 and four rafters spaced 600. tbA is read-only and
        /// shows only the computed diagonal.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeometryVerandaForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbFacade = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lDistTransFacade = new System.Windows.Forms.Label();
            this.tbNumOfMullions = new System.Windows.Forms.TextBox();
            this.lMullions = new System.Windows.Forms.Label();
            this.lTransomsFacade = new System.Windows.Forms.Label();
            this.lDistMull = new System.Windows.Forms.Label();
            this.tbNumOfTransoms = new System.Windows.Forms.TextBox();
            this.tbDistMull = new System.Windows.Forms.TextBox();
            this.tbDistTransFacade = new System.Windows.Forms.TextBox();
            this.gbRoof = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.tbNumOfRafters = new System.Windows.Forms.TextBox();
            this.lRafters = new System.Windows.Forms.Label();
            this.lTransomsRoof = new System.Windows.Forms.Label();
            this.lDistRaft = new System.Windows.Forms.Label();
            this.tbNumOfTransomsTop = new System.Windows.Forms.TextBox();
            this.tbDistRaft = new System.Windows.Forms.TextBox();
            this.tbDistTransRoof = new System.Windows.Forms.TextBox();
            this.lDesc = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbA = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbAlpha = new System.Windows.Forms.TextBox();
            this.rbAlpha = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tbH2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbB = new System.Windows.Forms.TextBox();
            this.tbH1 = new System.Windows.Forms.TextBox();
            this.rbB = new System.Windows.Forms.RadioButton();
            this.rbH1 = new System.Windows.Forms.RadioButton();
            this.lLength = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.SupportsFixationPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbFacade.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbRoof.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.gbFacade, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbRoof, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.SupportsFixationPanel, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(249, 594);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // gbFacade
            // 
            this.gbFacade.Controls.Add(this.tableLayoutPanel2);
            this.gbFacade.Location = new System.Drawing.Point(3, 261);
            this.gbFacade.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.gbFacade.Name = "gbFacade";
            this.gbFacade.Size = new System.Drawing.Size(240, 144);
            this.gbFacade.TabIndex = 4;
            this.gbFacade.TabStop = false;
            this.gbFacade.Text = "_Facade";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lDistTransFacade, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tbNumOfMullions, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lMullions, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lTransomsFacade, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lDistMull, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbNumOfTransoms, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbDistMull, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbDistTransFacade, 1, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(228, 122);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lDistTransFacade
            // 
            this.lDistTransFacade.AutoSize = true;
            this.lDistTransFacade.Dock = System.Windows.Forms.DockStyle.Left;
            this.lDistTransFacade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistTransFacade.Location = new System.Drawing.Point(5, 95);
            this.lDistTransFacade.Margin = new System.Windows.Forms.Padding(5);
            this.lDistTransFacade.Name = "lDistTransFacade";
            this.lDistTransFacade.Size = new System.Drawing.Size(85, 22);
            this.lDistTransFacade.TabIndex = 10;
            this.lDistTransFacade.Text = "_Distances [mm]";
            // 
            // tbNumOfMullions
            // 
            this.tbNumOfMullions.Location = new System.Drawing.Point(121, 3);
            this.tbNumOfMullions.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbNumOfMullions.Name = "tbNumOfMullions";
            this.tbNumOfMullions.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfMullions.TabIndex = 0;
            this.tbNumOfMullions.Text = "0";
            this.tbNumOfMullions.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfMullions.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfMullions_KeyPress);
            // 
            // lMullions
            // 
            this.lMullions.AutoSize = true;
            this.lMullions.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMullions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMullions.Location = new System.Drawing.Point(5, 5);
            this.lMullions.Margin = new System.Windows.Forms.Padding(5);
            this.lMullions.Name = "lMullions";
            this.lMullions.Size = new System.Drawing.Size(103, 20);
            this.lMullions.TabIndex = 6;
            this.lMullions.Text = "_Number of Mullions";
            // 
            // lTransomsFacade
            // 
            this.lTransomsFacade.AutoSize = true;
            this.lTransomsFacade.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTransomsFacade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTransomsFacade.Location = new System.Drawing.Point(5, 65);
            this.lTransomsFacade.Margin = new System.Windows.Forms.Padding(5);
            this.lTransomsFacade.Name = "lTransomsFacade";
            this.lTransomsFacade.Size = new System.Drawing.Size(111, 20);
            this.lTransomsFacade.TabIndex = 8;
            this.lTransomsFacade.Text = "_Number of Transoms";
            // 
            // lDistMull
            // 
            this.lDistMull.AutoSize = true;
            this.lDistMull.Dock = System.Windows.Forms.DockStyle.Left;
            this.lDistMull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistMull.Location = new System.Drawing.Point(5, 35);
            this.lDistMull.Margin = new System.Windows.Forms.Padding(5);
            this.lDistMull.Name = "lDistMull";
            this.lDistMull.Size = new System.Drawing.Size(85, 20);
            this.lDistMull.TabIndex = 9;
            this.lDistMull.Text = "_Distances [mm]";
            // 
            // tbNumOfTransoms
            // 
            this.tbNumOfTransoms.Location = new System.Drawing.Point(121, 63);
            this.tbNumOfTransoms.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbNumOfTransoms.Name = "tbNumOfTransoms";
            this.tbNumOfTransoms.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfTransoms.TabIndex = 2;
            this.tbNumOfTransoms.Text = "0";
            this.tbNumOfTransoms.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfTransoms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfTransoms_KeyPress);
            // 
            // tbDistMull
            // 
            this.tbDistMull.Location = new System.Drawing.Point(121, 33);
            this.tbDistMull.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbDistMull.Name = "tbDistMull";
            this.tbDistMull.Size = new System.Drawing.Size(100, 20);
            this.tbDistMull.TabIndex = 12;
            this.tbDistMull.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistMull.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistMull_KeyPress);
            // 
            // tbDistTransFacade
            // 
            this.tbDistTransFacade.Location = new System.Drawing.Point(121, 93);
            this.tbDistTransFacade.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbDistTransFacade.Name = "tbDistTransFacade";
            this.tbDistTransFacade.Size = new System.Drawing.Size(100, 20);
            this.tbDistTransFacade.TabIndex = 13;
            this.tbDistTransFacade.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistTransFacade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistTransFacade_KeyPress);
            // 
            // gbRoof
            // 
            this.gbRoof.Controls.Add(this.tableLayoutPanel3);
            this.gbRoof.Location = new System.Drawing.Point(3, 411);
            this.gbRoof.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.gbRoof.Name = "gbRoof";
            this.gbRoof.Size = new System.Drawing.Size(240, 130);
            this.gbRoof.TabIndex = 3;
            this.gbRoof.TabStop = false;
            this.gbRoof.Text = "_Roof";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tbNumOfRafters, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lRafters, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lTransomsRoof, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lDistRaft, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbNumOfTransomsTop, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbDistRaft, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbDistTransRoof, 1, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(228, 108);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 83);
            this.label8.Margin = new System.Windows.Forms.Padding(5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 20);
            this.label8.TabIndex = 12;
            this.label8.Text = "_Distances [mm]";
            // 
            // tbNumOfRafters
            // 
            this.tbNumOfRafters.Location = new System.Drawing.Point(121, 3);
            this.tbNumOfRafters.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbNumOfRafters.Name = "tbNumOfRafters";
            this.tbNumOfRafters.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfRafters.TabIndex = 1;
            this.tbNumOfRafters.Text = "4";
            this.tbNumOfRafters.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfRafters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfRafters_KeyPress);
            // 
            // lRafters
            // 
            this.lRafters.AutoSize = true;
            this.lRafters.Dock = System.Windows.Forms.DockStyle.Left;
            this.lRafters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRafters.Location = new System.Drawing.Point(5, 5);
            this.lRafters.Margin = new System.Windows.Forms.Padding(5);
            this.lRafters.Name = "lRafters";
            this.lRafters.Size = new System.Drawing.Size(99, 16);
            this.lRafters.TabIndex = 7;
            this.lRafters.Text = "_Number of Rafters";
            // 
            // lTransomsRoof
            // 
            this.lTransomsRoof.AutoSize = true;
            this.lTransomsRoof.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTransomsRoof.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTransomsRoof.Location = new System.Drawing.Point(5, 57);
            this.lTransomsRoof.Margin = new System.Windows.Forms.Padding(5);
            this.lTransomsRoof.Name = "lTransomsRoof";
            this.lTransomsRoof.Size = new System.Drawing.Size(111, 16);
            this.lTransomsRoof.TabIndex = 9;
            this.lTransomsRoof.Text = "_Number of Transoms";
            // 
            // lDistRaft
            // 
            this.lDistRaft.AutoSize = true;
            this.lDistRaft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lDistRaft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistRaft.Location = new System.Drawing.Point(5, 31);
            this.lDistRaft.Margin = new System.Windows.Forms.Padding(5);
            this.lDistRaft.Name = "lDistRaft";
            this.lDistRaft.Size = new System.Drawing.Size(85, 16);
            this.lDistRaft.TabIndex = 11;
            this.lDistRaft.Text = "_Distances [mm]";
            // 
            // tbNumOfTransomsTop
            // 
            this.tbNumOfTransomsTop.Location = new System.Drawing.Point(121, 55);
            this.tbNumOfTransomsTop.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbNumOfTransomsTop.Name = "tbNumOfTransomsTop";
            this.tbNumOfTransomsTop.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfTransomsTop.TabIndex = 10;
            this.tbNumOfTransomsTop.Text = "0";
            this.tbNumOfTransomsTop.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfTransomsTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfTransomsTop_KeyPress);
            // 
            // tbDistRaft
            // 
            this.tbDistRaft.Location = new System.Drawing.Point(121, 29);
            this.tbDistRaft.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbDistRaft.Name = "tbDistRaft";
            this.tbDistRaft.Size = new System.Drawing.Size(100, 20);
            this.tbDistRaft.TabIndex = 13;
            this.tbDistRaft.Text = "600; 600; 600; 600";
            this.tbDistRaft.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistRaft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistRaft_KeyPress);
            // 
            // tbDistTransRoof
            // 
            this.tbDistTransRoof.Location = new System.Drawing.Point(121, 81);
            this.tbDistTransRoof.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbDistTransRoof.Name = "tbDistTransRoof";
            this.tbDistTransRoof.Size = new System.Drawing.Size(100, 20);
            this.tbDistTransRoof.TabIndex = 14;
            this.tbDistTransRoof.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistTransRoof.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistTransRoof_KeyPress);
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lDesc.Location = new System.Drawing.Point(3, 3);
            this.lDesc.Margin = new System.Windows.Forms.Padding(3);
            this.lDesc.Name = "lDesc";
            this.lDesc.Padding = new System.Windows.Forms.Padding(5);
            this.lDesc.Size = new System.Drawing.Size(110, 31);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "__Geometry";
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.tbA);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbAlpha);
            this.groupBox1.Controls.Add(this.rbAlpha);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbH2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbB);
            this.groupBox1.Controls.Add(this.tbH1);
            this.groupBox1.Controls.Add(this.rbB);
            this.groupBox1.Controls.Add(this.rbH1);
            this.groupBox1.Controls.Add(this.lLength);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.tbLength);
            this.groupBox1.Location = new System.Drawing.Point(3, 40);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupBox1.MinimumSize = new System.Drawing.Size(240, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.groupBox1.Size = new System.Drawing.Size(240, 215);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "__Dimensions";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(98, 192);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "mm";
            // 
            // tbA
            // 
            this.tbA.Location = new System.Drawing.Point(47, 189);
            this.tbA.Margin = new System.Windows.Forms.Padding(0);
            this.tbA.Name = "tbA";
            this.tbA.ReadOnly = true;
            this.tbA.Size = new System.Drawing.Size(50, 20);
            this.tbA.TabIndex = 20;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 192);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 13);
            this.label12.TabIndex = 19;
            this.label12.Text = "A :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(220, 164);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "°";
            // 
            // tbAlpha
            // 
            this.tbAlpha.Location = new System.Drawing.Point(177, 166);
            this.tbAlpha.Name = "tbAlpha";
            this.tbAlpha.Size = new System.Drawing.Size(40, 20);
            this.tbAlpha.TabIndex = 4;
            this.tbAlpha.Text = "45";
            this.tbAlpha.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbAlpha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAlpha_KeyPress);
            // 
            // rbAlpha
            // 
            this.rbAlpha.AutoSize = true;
            this.rbAlpha.Location = new System.Drawing.Point(124, 167);
            this.rbAlpha.Name = "rbAlpha";
            this.rbAlpha.Size = new System.Drawing.Size(64, 17);
            this.rbAlpha.TabIndex = 13;
            this.rbAlpha.Text = "_Alpha :";
            this.rbAlpha.UseVisualStyleBackColor = true;
            this.rbAlpha.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(211, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "mm";
            // 
            // tbH2
            // 
            this.tbH2.Location = new System.Drawing.Point(158, 143);
            this.tbH2.Name = "tbH2";
            this.tbH2.Size = new System.Drawing.Size(50, 20);
            this.tbH2.TabIndex = 2;
            this.tbH2.Text = "2500";
            this.tbH2.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbH2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbH2_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(127, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "H2 :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(98, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(98, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "mm";
            // 
            // tbB
            // 
            this.tbB.Enabled = false;
            this.tbB.Location = new System.Drawing.Point(47, 166);
            this.tbB.Name = "tbB";
            this.tbB.Size = new System.Drawing.Size(50, 20);
            this.tbB.TabIndex = 3;
            this.tbB.Text = "2500";
            this.tbB.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbB_KeyPress);
            // 
            // tbH1
            // 
            this.tbH1.Location = new System.Drawing.Point(47, 143);
            this.tbH1.Name = "tbH1";
            this.tbH1.Size = new System.Drawing.Size(50, 20);
            this.tbH1.TabIndex = 1;
            this.tbH1.Text = "2500";
            this.tbH1.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbH1_KeyPress);
            // 
            // rbB
            // 
            this.rbB.AutoSize = true;
            this.rbB.Checked = true;
            this.rbB.Location = new System.Drawing.Point(4, 167);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(38, 17);
            this.rbB.TabIndex = 5;
            this.rbB.TabStop = true;
            this.rbB.Text = "B :";
            this.rbB.UseVisualStyleBackColor = true;
            this.rbB.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbH1
            // 
            this.rbH1.AutoSize = true;
            this.rbH1.Location = new System.Drawing.Point(4, 144);
            this.rbH1.Name = "rbH1";
            this.rbH1.Size = new System.Drawing.Size(45, 17);
            this.rbH1.TabIndex = 4;
            this.rbH1.Text = "H1 :";
            this.rbH1.UseVisualStyleBackColor = true;
            this.rbH1.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // lLength
            // 
            this.lLength.Location = new System.Drawing.Point(4, 112);
            this.lLength.Name = "lLength";
            this.lLength.Size = new System.Drawing.Size(78, 13);
            this.lLength.TabIndex = 3;
            this.lLength.Text = "_Length:";
            this.lLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "mm";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(4, 20);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(230, 83);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(230, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(230, 83);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tbLength
            // 
            this.tbLength.Location = new System.Drawing.Point(82, 109);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(100, 20);
            this.tbLength.TabIndex = 0;
            this.tbLength.Text = "3000";
            this.tbLength.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLength_KeyPress);
            // 
            // SupportsFixationPanel
            // 
            this.SupportsFixationPanel.AutoSize = true;
            this.SupportsFixationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SupportsFixationPanel.Location = new System.Drawing.Point(0, 544);
            this.SupportsFixationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SupportsFixationPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.SupportsFixationPanel.Name = "SupportsFixationPanel";
            this.SupportsFixationPanel.Size = new System.Drawing.Size(50, 50);
            this.SupportsFixationPanel.TabIndex = 5;
            // 
            // GeometryVerandaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GeometryVerandaForm";
            this.Size = new System.Drawing.Size(249, 594);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbFacade.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbRoof.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
