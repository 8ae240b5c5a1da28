/*
 * Edits deflection limits for the mullion, the horizontal transom and the vertical transom, and
 * moves them to and from the model's LimitChannelDisplacements. Each dropdown maps keys to display
 * text. The mullion list adds a combined key 3005 that saving splits into a relative limit of -300
 * plus an absolute limit of 0.5, and loading puts back together. The checkbox stands for an
 * absolute limit of 0.3 on the vertical transom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public class CalculationFacadeForm : CalculationForm
    {
        #region Constructors

        public CalculationFacadeForm()
        {
            this.InitializeComponent();
            this.Translate();

            // Key 3005 is not a plain ratio: it marks the combined choice that UpdateToModel and
            // UpdateFromModel decode.
            var mullGap = new Dictionary<int, string>
            {
                {200, "1/200"}, {250, "1/250"}, {300, "1/300"}, {3005, "1/300 + 5mm"}
            };
            // Binding a dictionary yields KeyValuePair items, so Value is shown and Key becomes
            // SelectedValue. Each default is set before ValueChanged is hooked, so building the
            // form does not call it.
            this.cbMullIY.DataSource = new BindingSource(mullGap, null);
            this.cbMullIY.DisplayMember = "Value";
            this.cbMullIY.ValueMember = "Key";
            this.cbMullIY.SelectedValue = 200;
            this.cbMullIY.SelectedValueChanged += this.ValueChanged;

            // Each transom dropdown gets its own list and BindingSource; sharing one source would
            // keep the two selections in step.
            this.cbTranIX.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            this.cbTranIX.DisplayMember = "Value";
            this.cbTranIX.ValueMember = "Key";
            this.cbTranIX.SelectedValue = 200;
            this.cbTranIX.SelectedValueChanged += this.ValueChanged;

            this.cbTranIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            this.cbTranIY.DisplayMember = "Value";
            this.cbTranIY.ValueMember = "Key";
            this.cbTranIY.SelectedValue = 500;
            this.cbTranIY.SelectedValueChanged += this.ValueChanged;

            this.cbxTranIY.CheckedChanged += this.ValueChanged;
        }

        private void Translate()
        {
            var tr = new H_Translate("STT_CSR");
            tr.Translate(lMullion, 91);
            tr.Translate(lTransomIX, 92);
            tr.Translate(lTransomIY, 93);
        }

        #endregion Constructors

        #region Methods

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            var limits = model.LimitChannelDisplacements;
            // An empty limit set leaves every control at its current selection.
            if (limits.IsEmpty()) return;

            SelectLimit(this.cbTranIX, limits.GetRelLimit(LimitChannelDisplacementType.TransomHorizontalLoad));
            SelectLimit(this.cbTranIY, limits.GetRelLimit(LimitChannelDisplacementType.TransomVerticalLoad));
            SelectLimit(this.cbMullIY, limits.GetRelLimit(LimitChannelDisplacementType.MullionLoad));
            this.cbxTranIY.Checked =
                Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.TransomVerticalLoad) - 0.3) < 0.00001;

            // Runs after SelectLimit and overrides whatever it picked for the -300 relative value.
            // For example, a stored relative limit of -300 with an absolute limit of 0.5 shows as
            // 1/300 + 5mm. The 1e-5 tolerance avoids exact double comparison.
            if (Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.MullionLoad) - 0.5) < 0.00001)
            {
                this.cbMullIY.SelectedValue = 3005;
            }
        }

        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // The model is assigned a new set holding only these three entries.
            var limits = new StaticLimitChannelDisplacement();
            double absLimit = 0;
            int relLimit = (int)this.cbMullIY.SelectedValue;
            // Example: choosing 1/300 + 5mm gives key 3005, stored as a relative limit of -300 and
            // an absolute limit of 0.5; choosing 1/250 stores a relative limit of 250 and an
            // absolute limit of 0.
            if (relLimit == 3005)
            {
                relLimit = -300;
                absLimit = 0.5;
            }
            limits.Add(LimitChannelDisplacementType.MullionLoad, absLimit, relLimit);
            limits.Add(LimitChannelDisplacementType.TransomHorizontalLoad, 0, (int) this.cbTranIX.SelectedValue);

            // absLimit is reused, so it is reset before the vertical transom: checked gives 0.3,
            // unchecked gives 0.
            absLimit = 0;
            if (this.cbxTranIY.Checked)
            {
                absLimit = 0.3;
            }
            limits.Add(LimitChannelDisplacementType.TransomVerticalLoad, absLimit, (int) this.cbTranIY.SelectedValue);

            model.LimitChannelDisplacements = limits;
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
            this.cbMullIY = new System.Windows.Forms.ComboBox();
            this.lMullion = new System.Windows.Forms.Label();
            this.cbTranIY = new System.Windows.Forms.ComboBox();
            this.cbTranIX = new System.Windows.Forms.ComboBox();
            this.lTransomIY = new System.Windows.Forms.Label();
            this.lTransomIX = new System.Windows.Forms.Label();
            this.cbxTranIY = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // cbMullIY
            //
            this.cbMullIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMullIY.FormattingEnabled = true;
            this.cbMullIY.Location = new System.Drawing.Point(35, 22);
            this.cbMullIY.Margin = new System.Windows.Forms.Padding(5);
            this.cbMullIY.Name = "cbMullVertical";
            this.cbMullIY.Size = new System.Drawing.Size(117, 21);
            this.cbMullIY.TabIndex = 3;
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
            // cbTranIY
            //
            this.cbTranIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTranIY.FormattingEnabled = true;
            this.cbTranIY.Location = new System.Drawing.Point(35, 110);
            this.cbTranIY.Name = "cbTranVertical";
            this.cbTranIY.Size = new System.Drawing.Size(63, 21);
            this.cbTranIY.TabIndex = 5;
            //
            // cbTranIX
            //
            this.cbTranIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTranIX.FormattingEnabled = true;
            this.cbTranIX.Location = new System.Drawing.Point(35, 66);
            this.cbTranIX.Name = "cbTranHorizontal";
            this.cbTranIX.Size = new System.Drawing.Size(63, 21);
            this.cbTranIX.TabIndex = 4;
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
            // lTransomIX
            //
            this.lTransomIX.AutoSize = true;
            this.lTransomIX.Location = new System.Drawing.Point(4, 48);
            this.lTransomIX.Name = "lTransomIX";
            this.lTransomIX.Size = new System.Drawing.Size(67, 13);
            this.lTransomIX.TabIndex = 1;
            this.lTransomIX.Text = "_Transom IX";
            //
            // cbxTranIY
            //
            this.cbxTranIY.AutoSize = true;
            this.cbxTranIY.Checked = true;
            this.cbxTranIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxTranIY.Location = new System.Drawing.Point(106, 112);
            this.cbxTranIY.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxTranIY.Name = "cbxTranVertical";
            this.cbxTranIY.Size = new System.Drawing.Size(51, 17);
            this.cbxTranIY.TabIndex = 6;
            this.cbxTranIY.Text = "3 mm";
            this.cbxTranIY.UseVisualStyleBackColor = true;
            //
            // CalculationFacadeForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cbxTranIY);
            this.Controls.Add(this.cbMullIY);
            this.Controls.Add(this.lMullion);
            this.Controls.Add(this.cbTranIY);
            this.Controls.Add(this.cbTranIX);
            this.Controls.Add(this.lTransomIY);
            this.Controls.Add(this.lTransomIX);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationFacadeForm";
            this.Size = new System.Drawing.Size(157, 134);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbMullIY;
        private System.Windows.Forms.Label lMullion;
        private System.Windows.Forms.ComboBox cbTranIY;
        private System.Windows.Forms.ComboBox cbTranIX;
        private System.Windows.Forms.Label lTransomIY;
        private System.Windows.Forms.Label lTransomIX;
        private System.Windows.Forms.CheckBox cbxTranIY;

        #endregion Designer.cs
    }
}
