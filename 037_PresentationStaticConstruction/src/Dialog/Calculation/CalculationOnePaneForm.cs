/*
 * Edits deflection limits for the rafter, the horizontal transom and the vertical transom, reading
 * them from and writing them to the model's LimitChannelDisplacements. The three dropdowns each
 * get their own list from CalculationDeflectionLimits through their own BindingSource. The
 * checkbox stands for an absolute limit of 0.3 on the vertical transom, and every other absolute
 * limit is written as 0.
 */
using System;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public class CalculationOnePaneForm : CalculationForm
    {
        #region Constructors

        public CalculationOnePaneForm()
        {
            this.InitializeComponent();
            this.Translate();

            // Display text comes from the dictionary Value and SelectedValue from its Key. The
            // default is chosen before ValueChanged is hooked, so construction does not call it.
            this.cbRaftIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            this.cbRaftIY.DisplayMember = "Value";
            this.cbRaftIY.ValueMember = "Key";
            this.cbRaftIY.SelectedValue = 200;
            this.cbRaftIY.SelectedValueChanged += this.ValueChanged;


            this.cbTranIX.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            this.cbTranIX.DisplayMember = "Value";
            this.cbTranIX.ValueMember = "Key";
            this.cbTranIX.SelectedValue = 200;
            this.cbTranIX.SelectedValueChanged += this.ValueChanged;

            // The vertical transom defaults to key 500, the other two dropdowns to 200.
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
            tr.Translate(lRafter, 94);
            tr.Translate(lTransomIX, 92);
            tr.Translate(lTransomIY, 93);
        }

        #endregion Constructors

        #region Methods

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            var limits = model.LimitChannelDisplacements;
            // With no stored limits the controls keep their defaults or earlier values.
            if (limits.IsEmpty()) return;

            SelectLimit(this.cbTranIX, limits.GetRelLimit(LimitChannelDisplacementType.TransomHorizontalLoad));
            SelectLimit(this.cbTranIY, limits.GetRelLimit(LimitChannelDisplacementType.TransomVerticalLoad));
            SelectLimit(this.cbRaftIY, limits.GetRelLimit(LimitChannelDisplacementType.VerticalRaftLoad));
            // Checked only when the stored absolute limit lies within 1e-5 of 0.3, a tolerance for
            // double comparison; any other value, including 0, unchecks it.
            this.cbxTranIY.Checked =
                Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.TransomVerticalLoad) - 0.3) < 0.00001;
        }

        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // The model is assigned a new set holding only these three entries, so entry types
            // written by other forms, such as MullionLoad, are not part of it.
            var limits = new StaticLimitChannelDisplacement();
            // The int casts unbox the selected Key; with the default key 200 this writes a
            // relative limit of 200 and an absolute limit of 0.
            limits.Add(LimitChannelDisplacementType.VerticalRaftLoad, 0, (int)this.cbRaftIY.SelectedValue);
            limits.Add(LimitChannelDisplacementType.TransomHorizontalLoad, 0, (int) this.cbTranIX.SelectedValue);

            // Example: with the checkbox ticked and key 500 selected, TransomVerticalLoad is added
            // with an absolute limit of 0.3 and a relative limit of 500.
            double absLimit = 0;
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
            this.cbRaftIY = new System.Windows.Forms.ComboBox();
            this.lRafter = new System.Windows.Forms.Label();
            this.cbTranIY = new System.Windows.Forms.ComboBox();
            this.cbTranIX = new System.Windows.Forms.ComboBox();
            this.lTransomIY = new System.Windows.Forms.Label();
            this.lTransomIX = new System.Windows.Forms.Label();
            this.cbxTranIY = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // cbRaftIY
            //
            this.cbRaftIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRaftIY.FormattingEnabled = true;
            this.cbRaftIY.Location = new System.Drawing.Point(35, 22);
            this.cbRaftIY.Name = "cbRaftVertical";
            this.cbRaftIY.Size = new System.Drawing.Size(63, 21);
            this.cbRaftIY.TabIndex = 3;
            //
            // lRafter
            //
            this.lRafter.AutoSize = true;
            this.lRafter.Location = new System.Drawing.Point(4, 4);
            this.lRafter.Name = "lRafter";
            this.lRafter.Size = new System.Drawing.Size(42, 13);
            this.lRafter.TabIndex = 0;
            this.lRafter.Text = "_Rafter";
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
            this.cbxTranIY.Location = new System.Drawing.Point(104, 112);
            this.cbxTranIY.Name = "cbxTranVertical";
            this.cbxTranIY.Size = new System.Drawing.Size(51, 17);
            this.cbxTranIY.TabIndex = 6;
            this.cbxTranIY.Text = "3 mm";
            this.cbxTranIY.UseVisualStyleBackColor = true;
            //
            // CalculationOnePaneForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cbxTranIY);
            this.Controls.Add(this.cbRaftIY);
            this.Controls.Add(this.lRafter);
            this.Controls.Add(this.cbTranIY);
            this.Controls.Add(this.cbTranIX);
            this.Controls.Add(this.lTransomIY);
            this.Controls.Add(this.lTransomIX);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationOnePaneForm";
            this.Size = new System.Drawing.Size(158, 134);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbRaftIY;
        private System.Windows.Forms.Label lRafter;
        private System.Windows.Forms.ComboBox cbTranIY;
        private System.Windows.Forms.ComboBox cbTranIX;
        private System.Windows.Forms.Label lTransomIY;
        private System.Windows.Forms.Label lTransomIX;
        private System.Windows.Forms.CheckBox cbxTranIY;
        #endregion Designer.cs

    }
}
