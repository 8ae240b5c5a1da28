/*
 * A wizard step user control runs the static calculation for a construction model and shows its
 * RTF result. The host calls InitializeWizardStep first, which builds the controls, translates
 * them and hides the step. UpdateFromModel and UpdateToModel then copy the result text, the
 * success flag and the bottom-transom checkbox between the controls and the model. Clicking
 * Calculate first pushes the wizard's data into the controller's model, then runs
 * StaticCalculationHelper, and on success resets the Resources step's calculations. The _success
 * flag decides ModelIsValid, and _loadData stops checkbox changes made by code from invalidating
 * the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Presentation.Winforms.Translation;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Controller;

namespace Presentation.StaticConstruction.Dialog
{
    public class StaticCalculationCalculationForm : UserControl, IWizardStepForm
    {
        private ErrorProvider errorProvider;

        private StaticConstructionMainController _mainController;

        /// <summary>
        /// Set by a successful calculation or by loading from the model; cleared by ResetValues and
        /// by a user change to the checkbox.
        /// </summary>
        private bool _success;

        private bool _initialized;
        /// <summary>
        /// Raised while code writes control values, so cbBlockBottom_CheckedChanged ignores the
        /// events this causes.
        /// </summary>
        private bool _loadData;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnCalculate;
        private GroupBox gbResult;
        private RichTextBoxEx textBoxResult;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox cbBlockBottom;

        public StaticCalculationCalculationForm(StaticConstructionMainController mainController)
        {
            _mainController = mainController;

            HandleCreated += StaticCalculationCalculationForm_HandleCreated;
        }

        #region Events

        private void StaticCalculationCalculationForm_HandleCreated(object sender, EventArgs e)
        {
            Dock = DockStyle.Fill;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The constructor creates no child controls, so this must run before any other method that
        /// touches them; the step then stays hidden until SetVisible.
        /// </summary>
        public void InitializeWizardStep()
        {
            InitializeComponent();

            textBoxResult.RichTextBox.BackColor = System.Drawing.Color.White;

            this.errorProvider = new ErrorProvider {BlinkRate = 100};

            Translate();
            
            Visible = false;

            _initialized = true;
        }

        public bool HasBeenInitialized()
        {
            return _initialized;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        private void Translate()
        {
            var trans = new H_Translate("STT_CSR");
            trans.Translate(btnCalculate, 24);
            trans.Translate(gbResult, 1);
            trans.Translate(cbBlockBottom, 224);
        }

        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            _loadData = true;

            textBoxResult.Rtf = model.CalculationResults;
            _success = model.CalculationSuccess;

            //Block

            cbBlockBottom.Visible = model.ShapeModel.ShapeType == ShapeType.BlockHouse;
            // The checkbox is shown only for block-house shapes; for other shapes its Checked
            // value is left as it is, and UpdateToModel still writes it back.
            if (cbBlockBottom.Visible)
            {
                cbBlockBottom.Checked = model.BlockCalcOfBottomTransom;
            }

            _loadData = false;
        }

        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            model.CalculationResults = textBoxResult.Rtf;
            model.CalculationSuccess = _success;

            //Block
            model.BlockCalcOfBottomTransom = cbBlockBottom.Checked;
        }

        public bool ModelIsValid()
        {
            errorProvider.Clear();

            var isValid = true;

            // A step with no successful result returns false even when the calculation started
            // here succeeds, so the caller has to validate again to move on.
            if (!_success)
            {
                isValid = false;
                btnCalculate_Click(null, null);
            }

            return isValid;
        }        

        private void btnCalculate_Click(object sender, System.EventArgs e)
        {
            // Writes every step's control values into the model, so the calculation reads current
            // input.
            _mainController.UpdateToModel();
            
            var statCalcHelper = new StaticCalculationHelper(_mainController.Model);
            
            var result = "";
            // Calculate fills result through ref, and that RTF is shown whether or not the
            // calculation succeeded.
            _success = statCalcHelper.Calculate(ref result);

            textBoxResult.Rtf = result;

            if (_success)
            {
                _mainController.ResetCalculations(StaticConstructionWizardStep.Resources, true, false);
            }
        }

        public void ResetValues()
        {
            textBoxResult.ResetText();
            _success = false;
            // The flag wraps the Checked reset, so clearing the box does not reset the Resources
            // calculations.
            _loadData = true;
            cbBlockBottom.Checked = false;
            _loadData = false;
        }

        private void cbBlockBottom_CheckedChanged(object sender, EventArgs e)
        {
            if (_loadData) return;

            // A user toggle makes the shown result stale, so the step becomes invalid and the
            // Resources calculations are reset.
            _success = false;
            _mainController.ResetCalculations(StaticConstructionWizardStep.Resources, true, false);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnCalculate = new Button();
            this.gbResult = new GroupBox();
            this.textBoxResult = new RichTextBoxEx();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.cbBlockBottom = new CheckBox();
            this.gbResult.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(0, 0);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Dock = DockStyle.Top;
            this.btnCalculate.Location = new Point(3, 3);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new Size(282, 23);
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.Text = "__Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            // 
            // gbResult
            // 
            this.gbResult.Controls.Add(this.textBoxResult);
            this.gbResult.Dock = DockStyle.Fill;
            this.gbResult.Location = new Point(3, 55);
            this.gbResult.Name = "gbResult";
            this.gbResult.Size = new Size(282, 322);
            this.gbResult.TabIndex = 1;
            this.gbResult.TabStop = false;
            this.gbResult.Text = "__Result";
            // 
            // textBoxResult
            // 
            this.textBoxResult.BackgroundStyle.Class = "RichTextBoxBorder";
            this.textBoxResult.BackgroundStyle.CornerType = eCornerType.Square;
            this.textBoxResult.Dock = DockStyle.Fill;
            this.textBoxResult.Location = new Point(3, 16);
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n{\\*\\generator Riched20 10.0.18362}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.textBoxResult.Size = new Size(276, 303);
            this.textBoxResult.TabIndex = 4;
            this.textBoxResult.WordWrap = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnCalculate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbResult, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbBlockBottom, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(288, 380);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // cbBlockBottom
            // 
            this.cbBlockBottom.AutoSize = true;
            this.cbBlockBottom.Location = new Point(3, 32);
            this.cbBlockBottom.Name = "cbBlockBottom";
            this.cbBlockBottom.Size = new Size(188, 17);
            this.cbBlockBottom.TabIndex = 2;
            this.cbBlockBottom.Text = "_Block bottom transom calculation";
            this.cbBlockBottom.UseVisualStyleBackColor = true;
            this.cbBlockBottom.CheckedChanged += new EventHandler(this.cbBlockBottom_CheckedChanged);
            // 
            // StaticCalculationCalculationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StaticCalculationCalculationForm";
            this.Size = new Size(288, 380);
            this.gbResult.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
