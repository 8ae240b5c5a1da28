/*
 * Edits three deflection limits for a composite construction: mullion (INNER_POST), transom IX
 * (SETTING_BLOCK_HORIZONTAL) and transom IY (SETTING_BLOCK_VERTICALLY). Each has a ratio drop-down
 * plus one checkbox for a fixed absolute cap: 1.5 for the two 15 mm boxes and 0.3 for the 3 mm
 * box. UpdateFromModel and UpdateToModel move these values between the controls and the model's
 * StaticLimitChannelDisplacement, and control changes go to the inherited ValueChanged handler.
 * CalculationDeflectionLimits holds the ratio table that both calculation forms copy from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public class CalculationCompositeConstructionForm : CalculationForm
    {
        #region Komponenten

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lTransomIX;
        private System.Windows.Forms.Label lTransomIY;
        private System.Windows.Forms.ComboBox cbTranIX;
        private System.Windows.Forms.ComboBox cbTranIY;
        private System.Windows.Forms.Label lMullion;
        private System.Windows.Forms.ComboBox cbMullVertical;

        private System.Windows.Forms.CheckBox cbxMullIY;
        private System.Windows.Forms.CheckBox cbxTranIX;
        private System.Windows.Forms.CheckBox cbxTranIY;

        #endregion

        #region Konstruktor

        public CalculationCompositeConstructionForm()
        {
            InitializeComponent();
            Translate();

            // Each drop-down binds its own fresh copy of the table, so the three selections stay
            // independent.
            cbMullVertical.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbMullVertical.DisplayMember = "Value";
            cbMullVertical.ValueMember = "Key";
            // SelectedValue is set before SelectedValueChanged is subscribed, so the defaults
            // (300, 300, 500) do not raise ValueChanged.
            cbMullVertical.SelectedValue = 300;
            cbMullVertical.SelectedValueChanged += ValueChanged;

            cbTranIX.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbTranIX.DisplayMember = "Value";
            cbTranIX.ValueMember = "Key";
            cbTranIX.SelectedValue = 300;
            cbTranIX.SelectedValueChanged += ValueChanged;

            cbTranIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbTranIY.DisplayMember = "Value";
            cbTranIY.ValueMember = "Key";
            cbTranIY.SelectedValue = 500;
            cbTranIY.SelectedValueChanged += ValueChanged;

            cbxMullIY.CheckedChanged += ValueChanged;
            cbxTranIX.CheckedChanged += ValueChanged;
            cbxTranIY.CheckedChanged += ValueChanged;
        }

        #endregion

        #region Methoden

        private void Translate()
        {
            H_Translate translate = new H_Translate("STT_CSR");
            translate.Translate(this.lMullion, 91);
            translate.Translate(this.lTransomIX, 92);
            translate.Translate(this.lTransomIY, 93);
        }

        /// <summary>
        /// An empty set keeps the defaults. Each checkbox is checked only when its entry's cap
        /// equals that box's cap within 0.00001; any other cap, such as 0 or 0.5, unchecks it.
        /// </summary>
        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement limits = model.LimitChannelDisplacements;
            if (limits.IsEmpty())
                return;

            SelectLimit(cbMullVertical, limits.GetRelLimit(LimitChannelDisplacementType.INNER_POST));
            SelectLimit(cbTranIX, limits.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL));
            SelectLimit(cbTranIY, limits.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY));
            cbxMullIY.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.INNER_POST) - 1.5) < 0.00001;
            cbxTranIX.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL) - 1.5) < 0.00001;
            cbxTranIY.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY) - 0.3) < 0.00001;
        }
        /// <summary>
        /// Writes all three entries into a new object that replaces the model's; an unchecked box
        /// stores cap 0. Example: 1/200 with the mullion box unchecked gives Add(INNER_POST, 0,
        /// 200).
        /// </summary>
        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement limits = new StaticLimitChannelDisplacement();

            double value = 0;
            if (cbxMullIY.Checked)
                value = 1.5;
            limits.Add(LimitChannelDisplacementType.INNER_POST, value, (int)cbMullVertical.SelectedValue);

            value = 0;
            if (cbxTranIX.Checked)
                value = 1.5;
            limits.Add(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL, value, (int)cbTranIX.SelectedValue);

            value = 0;
            if (cbxTranIY.Checked)
                value = 0.3;
            limits.Add(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY, value, (int)cbTranIY.SelectedValue);

            model.LimitChannelDisplacements = limits;
        }

        #endregion

        #region [Form-Methoden]

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; the three checkboxes start checked, so a new form defaults to capped
        /// limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.lTransomIX = new System.Windows.Forms.Label();
            this.lTransomIY = new System.Windows.Forms.Label();
            this.cbTranIX = new System.Windows.Forms.ComboBox();
            this.cbTranIY = new System.Windows.Forms.ComboBox();
            this.lMullion = new System.Windows.Forms.Label();
            this.cbMullVertical = new System.Windows.Forms.ComboBox();
            this.cbxMullIY = new System.Windows.Forms.CheckBox();
            this.cbxTranIX = new System.Windows.Forms.CheckBox();
            this.cbxTranIY = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lTransomIX
            // 
            this.lTransomIX.AutoSize = true;
            this.lTransomIX.Location = new System.Drawing.Point(4, 48);
            this.lTransomIX.Name = "lTransomIX";
            this.lTransomIX.Size = new System.Drawing.Size(67, 13);
            this.lTransomIX.TabIndex = 1;
            this.lTransomIX.Text = "_Transom IX";
            // 
            // lTransomIY
            // 
            this.lTransomIY.AutoSize = true;
            this.lTransomIY.Location = new System.Drawing.Point(4, 92);
            this.lTransomIY.Name = "lTransomIY";
            this.lTransomIY.Size = new System.Drawing.Size(67, 13);
            this.lTransomIY.TabIndex = 2;
            this.lTransomIY.Text = "_Transom IY";
            // 
            // cbTranIX
            // 
            this.cbTranIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTranIX.FormattingEnabled = true;
            this.cbTranIX.Location = new System.Drawing.Point(35, 66);
            this.cbTranIX.Name = "cbTranHorizontal";
            this.cbTranIX.Size = new System.Drawing.Size(63, 21);
            this.cbTranIX.TabIndex = 5;
            // 
            // cbTranIY
            // 
            this.cbTranIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTranIY.FormattingEnabled = true;
            this.cbTranIY.Location = new System.Drawing.Point(35, 110);
            this.cbTranIY.Name = "cbTranVertical";
            this.cbTranIY.Size = new System.Drawing.Size(63, 21);
            this.cbTranIY.TabIndex = 7;
            // 
            // lMullion
            // 
            this.lMullion.AutoSize = true;
            this.lMullion.Location = new System.Drawing.Point(4, 4);
            this.lMullion.Name = "lMullion";
            this.lMullion.Size = new System.Drawing.Size(46, 13);
            this.lMullion.TabIndex = 0;
            this.lMullion.Text = "_Mullion";
            // 
            // cbMullVertical
            // 
            this.cbMullVertical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMullVertical.FormattingEnabled = true;
            this.cbMullVertical.Location = new System.Drawing.Point(35, 22);
            this.cbMullVertical.Name = "cbMullVertical";
            this.cbMullVertical.Size = new System.Drawing.Size(63, 21);
            this.cbMullVertical.TabIndex = 3;
            // 
            // cbxMullIY
            // 
            this.cbxMullIY.AutoSize = true;
            this.cbxMullIY.Checked = true;
            this.cbxMullIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMullIY.Location = new System.Drawing.Point(104, 24);
            this.cbxMullIY.Name = "cbxMullVertical";
            this.cbxMullIY.Size = new System.Drawing.Size(57, 17);
            this.cbxMullIY.TabIndex = 4;
            this.cbxMullIY.Text = "15 mm";
            this.cbxMullIY.UseVisualStyleBackColor = true;
            // 
            // cbxTranIX
            // 
            this.cbxTranIX.AutoSize = true;
            this.cbxTranIX.Checked = true;
            this.cbxTranIX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxTranIX.Location = new System.Drawing.Point(104, 68);
            this.cbxTranIX.Name = "cbxTranHorizontal";
            this.cbxTranIX.Size = new System.Drawing.Size(57, 17);
            this.cbxTranIX.TabIndex = 6;
            this.cbxTranIX.Text = "15 mm";
            this.cbxTranIX.UseVisualStyleBackColor = true;
            // 
            // cbxTranIY
            // 
            this.cbxTranIY.AutoSize = true;
            this.cbxTranIY.Checked = true;
            this.cbxTranIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxTranIY.Location = new System.Drawing.Point(104, 112);
            this.cbxTranIY.Name = "cbxTranVertical";
            this.cbxTranIY.Size = new System.Drawing.Size(51, 17);
            this.cbxTranIY.TabIndex = 8;
            this.cbxTranIY.Text = "3 mm";
            this.cbxTranIY.UseVisualStyleBackColor = true;
            // 
            // CalculationCompositeConstructionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cbxTranIY);
            this.Controls.Add(this.cbxTranIX);
            this.Controls.Add(this.cbxMullIY);
            this.Controls.Add(this.cbMullVertical);
            this.Controls.Add(this.lMullion);
            this.Controls.Add(this.cbTranIY);
            this.Controls.Add(this.cbTranIX);
            this.Controls.Add(this.lTransomIY);
            this.Controls.Add(this.lTransomIX);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationCompositeConstructionForm";
            this.Size = new System.Drawing.Size(164, 134);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Shared table of deflection ratios: each key is the denominator N of the ratio 1/N and each
    /// value is its display text, so key 300 shows as "1/300".
    /// </summary>
    internal static class CalculationDeflectionLimits
    {
        /// <summary>
        /// readonly fixes only the reference; the dictionary itself stays mutable, which is why
        /// callers take copies.
        /// </summary>
        internal static readonly Dictionary<int, string> DeflectionLimits = 
            new Dictionary<int, string>
            {
                { 150, "1/150" },
                { 200, "1/200" },
                { 300, "1/300" },
                { 500, "1/500" }
            };

        /// <summary>
        /// Returns a separate copy on each call, so a caller can add entries (as the beam form adds
        /// 3005) or bind the copy without touching the shared table.
        /// </summary>
        internal static Dictionary<int, string> GetNewDeflectionLimits()
        {
            return new Dictionary<int, string>(DeflectionLimits);
        }
    }
}
