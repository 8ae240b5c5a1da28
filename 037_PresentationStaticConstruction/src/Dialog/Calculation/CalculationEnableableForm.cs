/*
 * Wraps another CalculationForm in a panel under a checkbox that turns displacement limits on or
 * off, and stores the checkbox in the model's DisplacementLimitsEnabled. The limit values
 * themselves are loaded and saved by the wrapped form, when one was given.
 */
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public class CalculationEnableableForm : CalculationForm
    {
        #region Fields

        private CalculationForm _targetForm;

        #endregion Fields

        #region Constructors

        public CalculationEnableableForm()
        {
            this.InitializeComponent();
            this.Translate();
            // The designer also hooks cbEnableLimits_CheckedChanged, so a toggle both enables or
            // disables the panel and calls this form's ValueChanged.
            this.cbEnableLimits.CheckedChanged += this.ValueChanged;
        }

        private void Translate()
        {
            new H_Translate("STT_CSR").Translate(cbEnableLimits, 97);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the panel exists before the wrapped form is
        /// added to it; the wrapped form's ValueChanged is also hooked to the checkbox, so a toggle
        /// reaches both forms.
        /// </summary>
        public CalculationEnableableForm(CalculationForm targetForm) : this()
        {
            _targetForm = targetForm;
            this.pCalculationForm.Controls.Add(targetForm);

            this.cbEnableLimits.CheckedChanged += targetForm.ValueChanged;
        }

        #endregion Constructors

        #region Methods

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // DisableOnValueChanged stays true on this form for the whole load, and on the wrapped
            // form while it loads; the checkbox is set last, after the wrapped form is filled.
            DisableOnValueChanged = true;
            if (_targetForm != null)
            {
                _targetForm.DisableOnValueChanged = true;
                _targetForm.UpdateFromModel(model);
                _targetForm.DisableOnValueChanged = false;
            }

            this.cbEnableLimits.Checked = model.DisplacementLimitsEnabled;
            DisableOnValueChanged = false;
        }

        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // With no wrapped form only the enabled flag is written.
            _targetForm?.UpdateToModel(model);
            model.DisplacementLimitsEnabled = this.cbEnableLimits.Checked;
        }

        private void cbEnableLimits_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking greys out every control of the wrapped form; the designer starts the
            // checkbox checked, so the panel starts enabled.
            pCalculationForm.Enabled = cbEnableLimits.Checked;
        }

        #endregion Methods

        #region Designer.cs

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pCalculationForm = new System.Windows.Forms.Panel();
            this.cbEnableLimits = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.pCalculationForm, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbEnableLimits, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(93, 79);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pCalculationForm
            // 
            this.pCalculationForm.AutoSize = true;
            this.pCalculationForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pCalculationForm.Location = new System.Drawing.Point(0, 26);
            this.pCalculationForm.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pCalculationForm.MinimumSize = new System.Drawing.Size(50, 50);
            this.pCalculationForm.Name = "pCalculationForm";
            this.pCalculationForm.Size = new System.Drawing.Size(50, 50);
            this.pCalculationForm.TabIndex = 0;
            // 
            // cbEnableLimits
            // 
            this.cbEnableLimits.AutoSize = true;
            this.cbEnableLimits.Checked = true;
            this.cbEnableLimits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableLimits.Location = new System.Drawing.Point(3, 3);
            this.cbEnableLimits.Name = "cbEnableLimits";
            this.cbEnableLimits.Size = new System.Drawing.Size(87, 17);
            this.cbEnableLimits.TabIndex = 1;
            this.cbEnableLimits.Text = "_Apply Limits";
            this.cbEnableLimits.UseVisualStyleBackColor = true;
            this.cbEnableLimits.CheckedChanged += new System.EventHandler(this.cbEnableLimits_CheckedChanged);
            // 
            // CalculationEnableableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CalculationEnableableForm";
            this.Size = new System.Drawing.Size(93, 79);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pCalculationForm;
        private System.Windows.Forms.CheckBox cbEnableLimits;

        #endregion Designer.cs
    }
}
