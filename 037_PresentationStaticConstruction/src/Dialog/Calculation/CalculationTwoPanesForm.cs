/*
 * Shows and edits three deflection limits, rafter and transom IX and IY, plus a 3 mm checkbox for
 * the IY transom, as a single-panel control. The constructor lays out and translates the controls,
 * binds each dropdown to limit choices and then hooks the inherited ValueChanged handler to the
 * dropdowns and the checkbox. UpdateFromModel selects values from the model's
 * StaticLimitChannelDisplacement, and UpdateToModel writes a new collection with the same three
 * types back, replacing the model's.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.StaticConstruction.Dialog;
using Presentation.Winforms.Translation;
using ModelWrapper = Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    /// <summary>
    /// 
    /// </summary>
    /// <includeall />
    public class CalculationTwoPanesForm : CalculationForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbRaftIY;
        private System.Windows.Forms.Label lTransomIY;
        private System.Windows.Forms.ComboBox cbTranIY;
        private System.Windows.Forms.ComboBox cbTranIX;
        private System.Windows.Forms.Label lTransomIX;
        private System.Windows.Forms.Label lRafter;
        /// <summary>
        /// Checked stands for an absolute limit of 0.3 on the VF_WZ entry; the designer starts it
        /// checked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxTranIY;
        /// <summary>
        /// 
        /// </summary>
        /// <includeall />
        public CalculationTwoPanesForm()
        {
            this.InitializeComponent();

            this.Translate();

            // Separate BindingSources over new collections keep each dropdown's selection
            // independent of the others.
            cbRaftIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRaftIY.DisplayMember = "Value";
            cbRaftIY.ValueMember = "Key";
            // Defaults are rafter and IX 200, IY 500; each is set before subscribing, so it cannot
            // reach ValueChanged.
            cbRaftIY.SelectedValue = 200;
            cbRaftIY.SelectedValueChanged += ValueChanged;

            cbTranIX.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbTranIX.DisplayMember = "Value";
            cbTranIX.ValueMember = "Key";
            cbTranIX.SelectedValue = 200;
            cbTranIX.SelectedValueChanged += ValueChanged;

            cbTranIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbTranIY.DisplayMember = "Value";
            cbTranIY.ValueMember = "Key";
            cbTranIY.SelectedValue = 500;
            cbTranIY.SelectedValueChanged += ValueChanged;

            // The checkbox change also raises ValueChanged; its initial checked state was set by
            // the designer before this subscription.
            cbxTranIY.CheckedChanged += ValueChanged;
        }

        private void Translate()
        {
            H_Translate trans = new H_Translate("STT_CSR");

            trans.Translate(lRafter, 94);
            trans.Translate(lTransomIX, 92);
            trans.Translate(lTransomIY, 93);
        }

        /// <summary>
        /// /Udates this form based on the data given by the static construction
        /// </summary>
        /// <param name="model">A <see cref="ModelWrapper.StaticConstruction"/></param>
        /// <includeall />
        public override void UpdateFromModel(ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement limits = model.LimitChannelDisplacements; //Getting all deflectionslimitcollection

            //Default when new static construction
            if (limits.IsEmpty())
            {
                // An empty collection keeps the current selections, which for a new form are the
                // constructor defaults.
                return;
            }

            // There is no group-wide fallback here; each dropdown reads its own type directly.
            SelectLimit(cbTranIX, limits.GetRelLimit(LimitChannelDisplacementType.VF_WY));
            SelectLimit(cbTranIY, limits.GetRelLimit(LimitChannelDisplacementType.VF_WZ));
            SelectLimit(cbRaftIY, limits.GetRelLimit(LimitChannelDisplacementType.SP_WZ));
            // Checked only when the VF_WZ absolute limit is 0.3 within 0.00001, so 0 or any other
            // value clears it.
            cbxTranIY.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.VF_WZ) - 0.3) < 0.00001;
        }
        /// <summary>
        /// Writes the to the data model
        /// </summary>
        /// <param name="model">The <see cref="ModelWrapper.StaticConstruction"/> to write data to.</param>
        /// <includeall />
        public override void UpdateToModel(ModelWrapper.StaticConstruction model)
        {
            // Three entries replace the model's collection; the casts require each dropdown to
            // have an int-keyed selection.
            var limits = new StaticLimitChannelDisplacement();
            limits.Add(LimitChannelDisplacementType.SP_WZ,0, (int)cbRaftIY.SelectedValue);
            limits.Add(LimitChannelDisplacementType.VF_WY, 0, (int)cbTranIX.SelectedValue);

            // Only the IY transom entry can carry a nonzero absolute limit, 0.3 when its checkbox
            // is checked.
            double absLimitValue = 0;
            if (cbxTranIY.Checked)
            {
                absLimitValue = 0.3;
            }
            limits.Add(LimitChannelDisplacementType.VF_WZ, absLimitValue, (int)cbTranIY.SelectedValue);

            model.LimitChannelDisplacements = limits;
        }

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

        /// <summary>
        /// Designer layout: labels at y 4, 48 and 92 above dropdowns at 22, 66 and 110, with the
        /// checkbox beside the IY dropdown; the controls' Name values (cbRaftVertical,
        /// cbTranHorizontal, cbTranVertical, cbxTranVertical) differ from their field names.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbRaftIY = new System.Windows.Forms.ComboBox();
            this.cbTranIY = new System.Windows.Forms.ComboBox();
            this.cbTranIX = new System.Windows.Forms.ComboBox();
            this.lTransomIY = new System.Windows.Forms.Label();
            this.lTransomIX = new System.Windows.Forms.Label();
            this.lRafter = new System.Windows.Forms.Label();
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
            // lRafter
            // 
            this.lRafter.AutoSize = true;
            this.lRafter.Location = new System.Drawing.Point(4, 4);
            this.lRafter.Name = "lRafter";
            this.lRafter.Size = new System.Drawing.Size(42, 13);
            this.lRafter.TabIndex = 0;
            this.lRafter.Text = "_Rafter";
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
            // CalculationTwoPanesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cbxTranIY);
            this.Controls.Add(this.cbRaftIY);
            this.Controls.Add(this.lTransomIY);
            this.Controls.Add(this.cbTranIY);
            this.Controls.Add(this.cbTranIX);
            this.Controls.Add(this.lTransomIX);
            this.Controls.Add(this.lRafter);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationTwoPanesForm";
            this.Size = new System.Drawing.Size(158, 134);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
