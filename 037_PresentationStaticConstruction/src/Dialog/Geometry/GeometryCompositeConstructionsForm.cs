/*
 * A WinForms user control that edits the total height and width of a composite construction, its
 * mullion and transom counts and their distance lists. SetModel fills the text boxes from a
 * CompositeConstructionModel while _initializing is set. User edits go through tb_TextChanged,
 * which prepares the distance fields, validates, asks the geometry controller to redraw and resets
 * calculations. GetModel writes the box contents back into the same model instance. A linked
 * StaticPanel pushes its rounded length and height into the width and height boxes, and
 * calculations are reset at most once until ResumeGeometry re-arms _calculationReset.
 */
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    public class GeometryCompositeConstructionsForm : UserControl, IGeometryForm
    {
        private ErrorProvider errorProvider;

        private CompositeConstructionModel _model;
        private StaticConstructionGeometryController _geometryController;

        /// <summary>
        /// While true, tb_TextChanged and cbInvertDivide_CheckedChanged return at once, so text and
        /// check state set in code do not trigger a redraw or a calculation reset.
        /// </summary>
        private bool _initializing;
        private WindLoadGeometryManager _windLoadManager;
        private StaticPanel _panel;

        /// <summary>
        /// Starts true, so the first geometry edit resets calculations. ResetCalculation clears it,
        /// and only ResumeGeometry sets it again.
        /// </summary>
        private bool _calculationReset = true;

        public GeometryCompositeConstructionsForm(StaticConstructionGeometryController geometryController)
        {
            InitializeComponent();

            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;

            _model = new CompositeConstructionModel();
            _geometryController = geometryController;

            // The wind load manager is handed the width and height text boxes themselves, not
            // values copied from them.
            _windLoadManager = new WindLoadGeometryManager(ShapeType.CompositeConstruction, this.tbWidth, this.tbHeight);

            Translate();
        }

        private void Translate()
        {
            var translate = new Presentation.Winforms.Translation.H_Translate("STT_CSR");

            translate.Translate(lDesc, 25);     //Geometrie
            translate.Translate(groupBox1, 26);     //Abmessungen
            translate.Translate(lHeight, 27);       //Höhe Gesamt
            translate.Translate(lWidth, 28);        //Breite Gesamt
            translate.Translate(lMullions, 35);     //Pfosten
            translate.Translate(lTransoms, 36);     //Riegel
            translate.Translate(lDistMull, 58); //Abstände
            translate.Translate(lDistTrans, 58); //Abstände
            translate.Translate(cbInvertDivide, 217);   //Riegel feste Maße statt Pfosten
        }

        /// <summary>
        /// Re-arms the one-shot reset, so the next geometry edit resets calculations again.
        /// </summary>
        public void ResumeGeometry()
        {
            _calculationReset = true;
        }

        /// <summary>
        /// Width or height text that does not parse becomes -1. The count limits are then the
        /// dimension divided by 100, for example width 3000 allows up to 30 mullions, with a
        /// fallback of 100 when the dimension is not positive. Every check runs without stopping
        /// early, so each faulty box gets its own error mark.
        /// </summary>
        public bool ModelIsValid()
        {
            errorProvider.Clear();

            bool result = true;

            double width;
            if (!double.TryParse(tbWidth.Text, out width))
                width = -1;

            double height;
            if (!double.TryParse(tbHeight.Text, out height))
                height = -1;

            double maxMullionsCount;

            if (width > 0)
                maxMullionsCount = width / 100;
            else
                maxMullionsCount = 100;

            double maxTransomsCount;

            if (height > 0)
                maxTransomsCount = height / 100;
            else
                maxTransomsCount = 100;

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbHeight, 100, 100000, false))
                result = false;

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbWidth, 100, 100000, false))
                result = false;

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbMullions, 0, maxMullionsCount, false))
                result = false;

            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbTransoms, 0, maxTransomsCount, false))
                result = false;

            // Distances are checked against the parsed height or width, which is -1 when that box
            // does not parse.
            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistTrans, 20, height))
                result = false;

            if (!FormValidationHelper.IsDistanceTextBoxValid(errorProvider, tbDistMull, 20, width))
                result = false;

            return result;
        }

        public WindLoadGeometryManager GetWindLoadManager()
        {
            return _windLoadManager;
        }

        /// <summary>
        /// Setting Handled discards the typed character, so only keys accepted by IsInteger reach
        /// the box.
        /// </summary>
        private void tbHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbMullions_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbTransoms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsInteger(e))
                e.Handled = true;
        }

        private void tbDistMull_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
                e.Handled = true;
        }

        private void tbDistTrans_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsDistances(e))
                e.Handled = true;
        }

        /// <summary>
        /// Any other shape type is ignored and leaves the current model and boxes unchanged. The
        /// divide checkbox reads from the main controller's model, not from the shape model.
        /// </summary>
        public void SetModel(ShapeModel model)
        {
            if (!(model is CompositeConstructionModel))
                return;

            _model = model as CompositeConstructionModel;

            _initializing = true;

            tbHeight.Text = _model.Height.ToString();
            tbWidth.Text = _model.Width.ToString();
            tbMullions.Text = _model.Mullions.ToString();
            tbTransoms.Text = _model.Transoms.ToString();
            tbDistMull.Text = BeamDistanceHelper.Format(_model.MullionsDistances);
            tbDistTrans.Text = BeamDistanceHelper.Format(_model.TransomsDistances);

            cbInvertDivide.Checked = _geometryController.MainController.Model.DivideMullionsInsteadTransoms;

            _initializing = false;
        }

        public ShapeModel GetModel()
        {
            // int.Parse throws a FormatException on empty or non-integer text. This writes into
            // the same _model instance that SetModel received, and that instance is returned.
            _model.Height = int.Parse(tbHeight.Text);
            _model.Width = int.Parse(tbWidth.Text);
            BeamDistanceHelper.Set(tbMullions, tbDistMull, _model, x => x.Mullions, x => x.MullionsDistances);
            BeamDistanceHelper.Set(tbTransoms, tbDistTrans, _model, x => x.Transoms, x => x.TransomsDistances);

            return _model;
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing)
                return;

            // Both distance fields are prepared before validation, using the counts last stored in
            // the model rather than the counts just typed.
            BeamDistanceHelper.Prepare(tbMullions, tbDistMull, _model.Mullions);
            BeamDistanceHelper.Prepare(tbTransoms, tbDistTrans, _model.Transoms);

            if (ModelIsValid())
            {
                _geometryController.UpdateDrawing();
            }

            // Runs whether or not validation passed, so even an invalid edit resets calculations
            // when the flag is armed.
            ResetCalculation();
        }

        public void ResetCalculation()
        {
            //Calculation is reseted only if a geometry field is changed
            //At switching between tabs resets have to be ignored
            if (_calculationReset)
            {
                // The flag is cleared only after the reset call returns.
                _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);
                _calculationReset = false;
            }
        }

        public void ResetValues()
        {
        }

        /// <summary>
        /// Only exactly one panel is accepted. Any other count keeps the previous panel and its
        /// subscription.
        /// </summary>
        public void SetPanels(List<StaticPanel> panels)
        {
            if (panels.Count != 1)
                return;

            // Unsubscribing the old panel first means the handler never stays attached to more
            // than one panel.
            if (_panel != null)
                _panel.PropertyChanged -= Panel_PropertyChanged;

            _panel = panels[0];
            _panel.PropertyChanged += Panel_PropertyChanged;
        }

        /// <summary>
        /// Any property change rewrites both boxes, rounded to whole units, for example a length of
        /// 2999.6 shows as "3000". Because _initializing is set, this does not redraw or reset
        /// calculations.
        /// </summary>
        private void Panel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _initializing = true;
            this.tbWidth.Text = Math.Round(_panel.Length, 0).ToString();
            this.tbHeight.Text = Math.Round(_panel.Height, 0).ToString();
            _initializing = false;
        }

        /// <summary>
        /// Unlike ResetCalculation, this resets calculations on every toggle without checking
        /// _calculationReset. The reset happens before the new flag is stored, and then the view is
        /// refreshed.
        /// </summary>
        private void cbInvertDivide_CheckedChanged(object sender, EventArgs e)
        {
            if (_initializing)
                return;

            _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);

            _geometryController.MainController.Model.DivideMullionsInsteadTransoms = cbInvertDivide.Checked;

            _geometryController.MainController.UpdateView();
        }

        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lHeight;
        private TextBox tbHeight;
        private Label lWidth;
        private TextBox tbWidth;
        private Label lDesc;
        private Label label1;
        private Label label2;
        private Label lMullions;
        private TextBox tbMullions;
        private TextBox tbTransoms;
        private Label lTransoms;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private Label lDistTrans;
        private Label lDistMull;
        private TextBox tbDistMull;
        private TextBox tbDistTrans;
        private Label label5;
        private Label label6;
        private CheckBox cbInvertDivide;

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets the base
        /// control release the rest.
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
        /// The text boxes start at 2000 and 3000 for height and width, counts of 1, and distances
        /// 1500 and 1000. Each box's Text is assigned before its TextChanged handler is attached.
        /// As a result, these defaults do not run tb_TextChanged while _geometryController is still
        /// unassigned.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeometryCompositeConstructionsForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.panel2 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lDistTrans = new Label();
            this.lMullions = new Label();
            this.lHeight = new Label();
            this.tbHeight = new TextBox();
            this.lWidth = new Label();
            this.tbWidth = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbMullions = new TextBox();
            this.lTransoms = new Label();
            this.tbTransoms = new TextBox();
            this.lDistMull = new Label();
            this.tbDistMull = new TextBox();
            this.tbDistTrans = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.lDesc = new Label();
            this.cbInvertDivide = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbInvertDivide, 0, 3);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(249, 356);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new Point(3, 40);
            this.groupBox1.Margin = new Padding(3, 3, 6, 3);
            this.groupBox1.MinimumSize = new Size(240, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 3, 4, 0);
            this.groupBox1.Size = new Size(240, 118);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "__Dimensions";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(8, 19);
            this.pictureBox1.MaximumSize = new Size(225, 83);
            this.pictureBox1.MinimumSize = new Size(225, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(225, 83);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 164);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(243, 156);
            this.panel2.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lDistTrans, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lMullions, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lHeight, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbHeight, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lWidth, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbWidth, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbMullions, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lTransoms, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tbTransoms, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lDistMull, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tbDistMull, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tbDistTrans, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label5, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.label6, 2, 5);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.MinimumSize = new Size(240, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(243, 156);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lDistTrans
            // 
            this.lDistTrans.AutoSize = true;
            this.lDistTrans.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lDistTrans.Location = new Point(5, 135);
            this.lDistTrans.Margin = new Padding(5);
            this.lDistTrans.Name = "lDistTrans";
            this.lDistTrans.Size = new Size(75, 16);
            this.lDistTrans.TabIndex = 14;
            this.lDistTrans.Text = "_Distances";
            // 
            // lMullions
            // 
            this.lMullions.AutoSize = true;
            this.lMullions.Dock = DockStyle.Fill;
            this.lMullions.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lMullions.Location = new Point(5, 57);
            this.lMullions.Margin = new Padding(5);
            this.lMullions.Name = "lMullions";
            this.lMullions.Size = new Size(88, 16);
            this.lMullions.TabIndex = 10;
            this.lMullions.Text = "_Mullions";
            // 
            // lHeight
            // 
            this.lHeight.AutoSize = true;
            this.lHeight.Dock = DockStyle.Fill;
            this.lHeight.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lHeight.Location = new Point(5, 5);
            this.lHeight.Margin = new Padding(5);
            this.lHeight.Name = "lHeight";
            this.lHeight.Size = new Size(88, 16);
            this.lHeight.TabIndex = 5;
            this.lHeight.Text = "_Total Height";
            // 
            // tbHeight
            // 
            this.tbHeight.Dock = DockStyle.Fill;
            this.tbHeight.Location = new Point(101, 3);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new Size(108, 20);
            this.tbHeight.TabIndex = 0;
            this.tbHeight.Text = "2000";
            this.tbHeight.TextChanged += new EventHandler(this.tb_TextChanged);
            this.tbHeight.KeyPress += new KeyPressEventHandler(this.tbHeight_KeyPress);
            // 
            // lWidth
            // 
            this.lWidth.AutoSize = true;
            this.lWidth.Dock = DockStyle.Fill;
            this.lWidth.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lWidth.Location = new Point(5, 31);
            this.lWidth.Margin = new Padding(5);
            this.lWidth.Name = "lWidth";
            this.lWidth.Size = new Size(88, 16);
            this.lWidth.TabIndex = 5;
            this.lWidth.Text = "_Total Width";
            // 
            // tbWidth
            // 
            this.tbWidth.Dock = DockStyle.Fill;
            this.tbWidth.Location = new Point(101, 29);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new Size(108, 20);
            this.tbWidth.TabIndex = 1;
            this.tbWidth.Text = "3000";
            this.tbWidth.TextChanged += new EventHandler(this.tb_TextChanged);
            this.tbWidth.KeyPress += new KeyPressEventHandler(this.tbWidth_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(215, 7);
            this.label1.Margin = new Padding(3, 7, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(23, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "mm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(215, 33);
            this.label2.Margin = new Padding(3, 7, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "mm";
            // 
            // tbMullions
            // 
            this.tbMullions.Location = new Point(101, 55);
            this.tbMullions.Name = "tbMullions";
            this.tbMullions.Size = new Size(108, 20);
            this.tbMullions.TabIndex = 2;
            this.tbMullions.Text = "1";
            this.tbMullions.TextChanged += new EventHandler(this.tb_TextChanged);
            this.tbMullions.KeyPress += new KeyPressEventHandler(this.tbMullions_KeyPress);
            // 
            // lTransoms
            // 
            this.lTransoms.AutoSize = true;
            this.lTransoms.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lTransoms.Location = new Point(5, 109);
            this.lTransoms.Margin = new Padding(5);
            this.lTransoms.Name = "lTransoms";
            this.lTransoms.Size = new Size(76, 16);
            this.lTransoms.TabIndex = 12;
            this.lTransoms.Text = "_Transoms";
            // 
            // tbTransoms
            // 
            this.tbTransoms.Location = new Point(101, 107);
            this.tbTransoms.Name = "tbTransoms";
            this.tbTransoms.Size = new Size(108, 20);
            this.tbTransoms.TabIndex = 3;
            this.tbTransoms.Text = "1";
            this.tbTransoms.TextChanged += new EventHandler(this.tb_TextChanged);
            this.tbTransoms.KeyPress += new KeyPressEventHandler(this.tbTransoms_KeyPress);
            // 
            // lDistMull
            // 
            this.lDistMull.AutoSize = true;
            this.lDistMull.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lDistMull.Location = new Point(5, 83);
            this.lDistMull.Margin = new Padding(5);
            this.lDistMull.Name = "lDistMull";
            this.lDistMull.Size = new Size(75, 16);
            this.lDistMull.TabIndex = 13;
            this.lDistMull.Text = "_Distances";
            // 
            // tbDistMull
            // 
            this.tbDistMull.Location = new Point(101, 81);
            this.tbDistMull.Name = "tbDistMull";
            this.tbDistMull.Size = new Size(108, 20);
            this.tbDistMull.TabIndex = 15;
            this.tbDistMull.Text = "1500";
            this.tbDistMull.TextChanged += new EventHandler(this.tb_TextChanged);
            this.tbDistMull.KeyPress += new KeyPressEventHandler(this.tbDistMull_KeyPress);
            // 
            // tbDistTrans
            // 
            this.tbDistTrans.Location = new Point(101, 133);
            this.tbDistTrans.Name = "tbDistTrans";
            this.tbDistTrans.Size = new Size(108, 20);
            this.tbDistTrans.TabIndex = 16;
            this.tbDistTrans.Text = "1000";
            this.tbDistTrans.TextChanged += new EventHandler(this.tb_TextChanged);
            this.tbDistTrans.KeyPress += new KeyPressEventHandler(this.tbDistTrans_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(215, 85);
            this.label5.Margin = new Padding(3, 7, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(23, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "mm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(215, 137);
            this.label6.Margin = new Padding(3, 7, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(23, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "mm";
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lDesc.Location = new Point(3, 3);
            this.lDesc.Margin = new Padding(3);
            this.lDesc.Name = "lDesc";
            this.lDesc.Padding = new Padding(5);
            this.lDesc.Size = new Size(110, 31);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "__Geometry";
            // 
            // cbInvertDivide
            // 
            this.cbInvertDivide.AutoSize = true;
            this.cbInvertDivide.Location = new Point(3, 326);
            this.cbInvertDivide.Name = "cbInvertDivide";
            this.cbInvertDivide.Padding = new Padding(5);
            this.cbInvertDivide.Size = new Size(222, 27);
            this.cbInvertDivide.TabIndex = 4;
            this.cbInvertDivide.Text = "_Transoms constant instead of Mullions";
            this.cbInvertDivide.UseVisualStyleBackColor = true;
            this.cbInvertDivide.CheckedChanged += new EventHandler(this.cbInvertDivide_CheckedChanged);
            // 
            // GeometryCompositeConstructionsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GeometryCompositeConstructionsForm";
            this.Size = new Size(249, 356);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
