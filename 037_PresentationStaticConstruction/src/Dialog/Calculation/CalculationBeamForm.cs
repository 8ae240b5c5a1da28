/*
 * Edits two beam deflection limits. Each has a ratio drop-down plus three mutually exclusive
 * checkboxes for an absolute cap of 1.5, 0.3 or 0.5, shown as 15, 3 and 5 mm. The constructor
 * fills both drop-downs from a copy of the shared ratio table with an extra key 3005 for the
 * combined "1/300 + 5mm" choice. UpdateToModel turns that key into ratio -300 with cap 0.5, and
 * UpdateFromModel turns it back. ComboBoxIndexChanged enables or clears the checkboxes that fit
 * the chosen ratio, while the two CheckChanged handlers keep one box per group checked through the
 * shared _checkBoxChange guard. Checkbox and drop-down changes are reported through the inherited
 * ValueChanged handler.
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
    public class CalculationBeamForm : CalculationForm
    {
        #region Komponenten

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Vertical group; VerticalCheckChanged keeps at most one of these three boxes checked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxVert15;
        private System.Windows.Forms.ComboBox cbVertical;
        private System.Windows.Forms.CheckBox cbxVert3;
        private System.Windows.Forms.CheckBox cbxVert5;

        private System.Windows.Forms.Label lVertical;
        private System.Windows.Forms.Label lHorizontal;
        /// <summary>
        /// Horizontal group, kept to at most one checked box by HorizontalCheckChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxHor5;
        private System.Windows.Forms.CheckBox cbxHor3;
        private System.Windows.Forms.CheckBox cbxHor15;
        private System.Windows.Forms.ComboBox cbHorizontal;

        #endregion

        #region Variablen

        /// <summary>
        /// Re-entrancy guard shared by both groups: it is false only while a CheckChanged handler
        /// is clearing boxes, so the CheckedChanged events that handler raises itself are ignored.
        /// </summary>
        private bool _checkBoxChange = true;

        #endregion

        #region Konstruktor

        public CalculationBeamForm()
        {
            InitializeComponent();
            Translate();

            Dictionary<int, string> deflectionLimits = CalculationDeflectionLimits.GetNewDeflectionLimits();
            // The 3005 entry goes into this form's copy only, so the shared table in
            // CalculationDeflectionLimits keeps its four ratios.
            deflectionLimits.Add(3005, "1/300 + 5mm");

            // Each drop-down gets its own dictionary and BindingSource. Binding both to one
            // BindingSource would share a current position, so picking a vertical ratio would also
            // move the horizontal one.
            cbVertical.DataSource = new BindingSource(new Dictionary<int, string>(deflectionLimits), null);
            cbVertical.DisplayMember = "Value";
            cbVertical.ValueMember = "Key";
            // The handler is attached before 300 is selected, so that selection already runs
            // ComboBoxIndexChanged and sets which mm boxes are enabled.
            cbVertical.SelectedValueChanged += cbVertical_SelectedIndexChanged;
            cbVertical.SelectedValue = 300;
            // These subscriptions come after the designer's VerticalCheckChanged ones, and
            // multicast handlers run in subscription order, so the exclusivity step runs before
            // ValueChanged for the same event.
            cbxVert15.CheckedChanged += ValueChanged;
            cbxVert3.CheckedChanged += ValueChanged;
            cbxVert5.CheckedChanged += ValueChanged;

            cbHorizontal.DataSource = new BindingSource(new Dictionary<int, string>(deflectionLimits), null);
            cbHorizontal.DisplayMember = "Value";
            cbHorizontal.ValueMember = "Key";
            cbHorizontal.SelectedValueChanged += cbHorizontal_SelectedIndexChanged;
            cbHorizontal.SelectedValue = 300;
            cbxHor15.CheckedChanged += ValueChanged;
            cbxHor3.CheckedChanged += ValueChanged;
            cbxHor5.CheckedChanged += ValueChanged;
        }

        #endregion

        #region Methoden

        private void Translate()
        {
            H_Translate translate = new H_Translate("STT_CSR");
            translate.Translate(this.lVertical, 146);
            translate.Translate(this.lHorizontal, 147);
        }

        /// <summary>
        /// Loads the model's limits into the controls; an empty set leaves the constructor's
        /// defaults untouched.
        /// </summary>
        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement limits = model.LimitChannelDisplacements;
            if (limits.IsEmpty())
                return;

            // A relative limit of -1 is treated as having no overall entry. When an overall entry
            // exists, it fills both drop-downs and both groups with the same ratio and cap.
            if (limits.GetRelLimit(LimitChannelDisplacementType.COMPLETE_SYSTEM_OVERALL) != -1)
            {
                SelectLimit(cbVertical, limits.GetRelLimit(LimitChannelDisplacementType.COMPLETE_SYSTEM_OVERALL));
                SelectLimit(cbHorizontal, limits.GetRelLimit(LimitChannelDisplacementType.COMPLETE_SYSTEM_OVERALL));
                // Caps are doubles, so each box is matched within 0.00001 rather than with ==. At
                // most one of 1.5, 0.3 and 0.5 can match, and a cap of 0 checks none.
                cbxVert15.Checked = cbxHor15.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.COMPLETE_SYSTEM_OVERALL) - 1.5) < 0.00001;
                cbxVert3.Checked = cbxHor3.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.COMPLETE_SYSTEM_OVERALL) - 0.3) < 0.00001;
                cbxVert5.Checked = cbxHor5.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.COMPLETE_SYSTEM_OVERALL) - 0.5) < 0.00001;
            }
            else
            {
                // The vertical controls read SETTING_BLOCK_HORIZONTAL and the horizontal controls
                // read SETTING_BLOCK_VERTICALLY, the same pairing UpdateToModel writes.
                SelectLimit(cbVertical, limits.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL));
                cbxVert15.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL) - 1.5) < 0.00001;
                cbxVert3.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL) - 0.3) < 0.00001;
                cbxVert5.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL) - 0.5) < 0.00001;

                SelectLimit(cbHorizontal, limits.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY));
                cbxHor15.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY) - 1.5) < 0.00001;
                cbxHor3.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY) - 0.3) < 0.00001;
                cbxHor5.Checked = Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY) - 0.5) < 0.00001;
                // A stored ratio of -300 with cap 0.5 is shown as the combined 1/300 + 5mm choice. Selecting 3005
                // then clears and disables all three mm boxes through ComboBoxIndexChanged.
                if (limits.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL) == -300 && Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL) - 0.5) < 0.00001)
                    cbVertical.SelectedValue = 3005;
                if (limits.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY) == -300 && Math.Abs(limits.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY) - 0.5) < 0.00001)
                    cbHorizontal.SelectedValue = 3005;
            }
        }
        /// <summary>
        /// Builds a new limits object from the controls, adds the two setting-block entries to it
        /// and replaces the model's object with it.
        /// </summary>
        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement limits = new StaticLimitChannelDisplacement();

            // Cap for the vertical group: 0 when no box is checked, and if several are checked the
            // first match in the order 1.5, 0.3, 0.5 wins.
            double value = 0;
            if (cbxVert15.Checked)
                value = 1.5;
            else if (cbxVert3.Checked)
                value = 0.3;
            else if (cbxVert5.Checked)
                value = 0.5;
            // The unboxing cast needs a selected int key; the constructor provides one by
            // selecting 300.
            int limit = (int)cbVertical.SelectedValue;
            // Example: choosing "1/300 + 5mm" gives 3005, which is stored as ratio -300 with cap
            // 0.5 whatever the boxes say; ComboBoxIndexChanged has already cleared them.
            if (limit == 3005)
            {
                limit = -300;
                value = 0.5;
            }
            limits.Add(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL, value, limit);

            value = 0;
            if (cbxHor15.Checked)
                value = 1.5;
            else if (cbxHor3.Checked)
                value = 0.3;
            else if (cbxHor5.Checked)
                value = 0.5;
            limit = (int)cbHorizontal.SelectedValue;
            if (limit == 3005)
            {
                limit = -300;
                value = 0.5;
            }
            limits.Add(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY, value, limit);
            model.LimitChannelDisplacements = limits;
        }

        /// <summary>
        /// Checking a box clears all three and re-checks the sender; unchecking does nothing extra.
        /// Example: with 15 mm checked, the user checks 3 mm. The guard goes off, all three are
        /// cleared (the nested events stop at the guard), 3 mm is re-checked and the guard goes
        /// back on, leaving only 3 mm.
        /// </summary>
        private void VerticalCheckChanged(object sender, EventArgs e)
        {   // nur eine CheckBox aktivieren
            if (_checkBoxChange && (sender as CheckBox).Checked)
            {
                _checkBoxChange = false;
                cbxVert15.Checked = false;
                cbxVert3.Checked = false;
                cbxVert5.Checked = false;
                (sender as CheckBox).Checked = true;
                _checkBoxChange = true;
            }
        }
        /// <summary>
        /// Same steps as VerticalCheckChanged for the horizontal boxes, using the same guard field.
        /// </summary>
        private void HorizontalCheckChanged(object sender, EventArgs e)
        {   // nur eine CheckBox aktivieren
            if (_checkBoxChange && (sender as CheckBox).Checked)
            {
                _checkBoxChange = false;
                cbxHor15.Checked = false;
                cbxHor3.Checked = false;
                cbxHor5.Checked = false;
                (sender as CheckBox).Checked = true;
                _checkBoxChange = true;
            }
        }

        private void cbVertical_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxIndexChanged(cbVertical, cbxVert3, cbxVert5, cbxVert15);
        }
        private void cbHorizontal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxIndexChanged(cbHorizontal, cbxHor3, cbxHor5, cbxHor15);
        }
        /// <summary>
        /// Shared by both drop-downs. The 5 mm box is usable only with plain 1/300 (key 300), so
        /// any other ratio unchecks and disables it. Key 3005 also unchecks and disables 15 mm and
        /// 3 mm, since UpdateToModel supplies the 0.5 cap itself.
        /// </summary>
        private void ComboBoxIndexChanged(ComboBox cb, CheckBox cbx3, CheckBox cbx5, CheckBox cbx15)
        {
            // A null selection is skipped because the int cast below cannot unbox it.
            if (cb.SelectedValue == null)
                return;
            int value = (int)cb.SelectedValue;
            if (value == 300)
                cbx5.Enabled = true;
            else
            {
                cbx5.Checked = false;
                cbx5.Enabled = false;
            }
            if (value == 3005)
            {
                cbx15.Enabled = false;
                cbx15.Checked = false;
                cbx3.Enabled = false;
                cbx3.Checked = false;
            }
            else
            {
                cbx15.Enabled = true;
                cbx3.Enabled = true;
            }
            // Reports the change through the same ValueChanged handler the checkboxes use, with
            // null sender and arguments.
            ValueChanged(null, null);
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
        /// Designer layout places the vertical group above the horizontal one and wires each mm box
        /// to its group's CheckChanged handler, before the constructor adds ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxVert15 = new System.Windows.Forms.CheckBox();
            this.cbVertical = new System.Windows.Forms.ComboBox();
            this.cbxVert3 = new System.Windows.Forms.CheckBox();
            this.cbxVert5 = new System.Windows.Forms.CheckBox();
            this.lVertical = new System.Windows.Forms.Label();
            this.lHorizontal = new System.Windows.Forms.Label();
            this.cbxHor5 = new System.Windows.Forms.CheckBox();
            this.cbxHor3 = new System.Windows.Forms.CheckBox();
            this.cbxHor15 = new System.Windows.Forms.CheckBox();
            this.cbHorizontal = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbxVert15
            // 
            this.cbxVert15.AutoSize = true;
            this.cbxVert15.Location = new System.Drawing.Point(104, 25);
            this.cbxVert15.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxVert15.Name = "cbxVert15";
            this.cbxVert15.Size = new System.Drawing.Size(57, 17);
            this.cbxVert15.TabIndex = 27;
            this.cbxVert15.Text = "15 mm";
            this.cbxVert15.UseVisualStyleBackColor = true;
            this.cbxVert15.CheckedChanged += new System.EventHandler(this.VerticalCheckChanged);
            // 
            // cbVertical
            // 
            this.cbVertical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVertical.FormattingEnabled = true;
            this.cbVertical.Location = new System.Drawing.Point(7, 23);
            this.cbVertical.Name = "cbVertical";
            this.cbVertical.Size = new System.Drawing.Size(91, 21);
            this.cbVertical.TabIndex = 23;
            // 
            // cbxVert3
            // 
            this.cbxVert3.AutoSize = true;
            this.cbxVert3.Location = new System.Drawing.Point(104, 48);
            this.cbxVert3.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxVert3.Name = "cbxVert3";
            this.cbxVert3.Size = new System.Drawing.Size(51, 17);
            this.cbxVert3.TabIndex = 28;
            this.cbxVert3.Text = "3 mm";
            this.cbxVert3.UseVisualStyleBackColor = true;
            this.cbxVert3.CheckedChanged += new System.EventHandler(this.VerticalCheckChanged);
            // 
            // cbxVert5
            // 
            this.cbxVert5.AutoSize = true;
            this.cbxVert5.Location = new System.Drawing.Point(104, 71);
            this.cbxVert5.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxVert5.Name = "cbxVert5";
            this.cbxVert5.Size = new System.Drawing.Size(51, 17);
            this.cbxVert5.TabIndex = 29;
            this.cbxVert5.Text = "5 mm";
            this.cbxVert5.UseVisualStyleBackColor = true;
            this.cbxVert5.CheckedChanged += new System.EventHandler(this.VerticalCheckChanged);
            // 
            // lVertical
            // 
            this.lVertical.AutoSize = true;
            this.lVertical.Location = new System.Drawing.Point(4, 4);
            this.lVertical.Margin = new System.Windows.Forms.Padding(3);
            this.lVertical.Name = "lVertical";
            this.lVertical.Size = new System.Drawing.Size(54, 13);
            this.lVertical.TabIndex = 30;
            this.lVertical.Text = "__Vertical";
            // 
            // lHorizontal
            // 
            this.lHorizontal.AutoSize = true;
            this.lHorizontal.Location = new System.Drawing.Point(4, 91);
            this.lHorizontal.Margin = new System.Windows.Forms.Padding(3);
            this.lHorizontal.Name = "lHorizontal";
            this.lHorizontal.Size = new System.Drawing.Size(66, 13);
            this.lHorizontal.TabIndex = 35;
            this.lHorizontal.Text = "__Horizontal";
            // 
            // cbxHor5
            // 
            this.cbxHor5.AutoSize = true;
            this.cbxHor5.Location = new System.Drawing.Point(104, 158);
            this.cbxHor5.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxHor5.Name = "cbxHor5";
            this.cbxHor5.Size = new System.Drawing.Size(51, 17);
            this.cbxHor5.TabIndex = 34;
            this.cbxHor5.Text = "5 mm";
            this.cbxHor5.UseVisualStyleBackColor = true;
            this.cbxHor5.CheckedChanged += new System.EventHandler(this.HorizontalCheckChanged);
            // 
            // cbxHor3
            // 
            this.cbxHor3.AutoSize = true;
            this.cbxHor3.Location = new System.Drawing.Point(104, 135);
            this.cbxHor3.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxHor3.Name = "cbxHor3";
            this.cbxHor3.Size = new System.Drawing.Size(51, 17);
            this.cbxHor3.TabIndex = 33;
            this.cbxHor3.Text = "3 mm";
            this.cbxHor3.UseVisualStyleBackColor = true;
            this.cbxHor3.CheckedChanged += new System.EventHandler(this.HorizontalCheckChanged);
            // 
            // cbxHor15
            // 
            this.cbxHor15.AutoSize = true;
            this.cbxHor15.Location = new System.Drawing.Point(104, 112);
            this.cbxHor15.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxHor15.Name = "cbxHor15";
            this.cbxHor15.Size = new System.Drawing.Size(57, 17);
            this.cbxHor15.TabIndex = 32;
            this.cbxHor15.Text = "15 mm";
            this.cbxHor15.UseVisualStyleBackColor = true;
            this.cbxHor15.CheckedChanged += new System.EventHandler(this.HorizontalCheckChanged);
            // 
            // cbHorizontal
            // 
            this.cbHorizontal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHorizontal.FormattingEnabled = true;
            this.cbHorizontal.Location = new System.Drawing.Point(7, 110);
            this.cbHorizontal.Name = "cbHorizontal";
            this.cbHorizontal.Size = new System.Drawing.Size(91, 21);
            this.cbHorizontal.TabIndex = 31;
            // 
            // CalculationBeamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lHorizontal);
            this.Controls.Add(this.cbxHor5);
            this.Controls.Add(this.cbxHor3);
            this.Controls.Add(this.cbxHor15);
            this.Controls.Add(this.cbHorizontal);
            this.Controls.Add(this.lVertical);
            this.Controls.Add(this.cbxVert5);
            this.Controls.Add(this.cbxVert3);
            this.Controls.Add(this.cbxVert15);
            this.Controls.Add(this.cbVertical);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationBeamForm";
            this.Size = new System.Drawing.Size(161, 178);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
