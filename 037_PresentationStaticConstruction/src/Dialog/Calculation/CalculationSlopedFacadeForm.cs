/*
 * Shows and edits deflection limits for a sloped facade as a control with a roof group (rafter and
 * two transom directions) and a facade group (mullion and two transom directions), each with a 3
 * mm checkbox beside its IY dropdown. The constructor lays out the controls, translates their
 * captions, binds each dropdown to limit choices and sets defaults before hooking the inherited
 * ValueChanged handler. UpdateFromModel copies the model's StaticLimitChannelDisplacement into the
 * dropdowns and checkboxes, and UpdateToModel builds a fresh collection from them and replaces the
 * model's. Reading accepts group-wide roof and facade types as well as per-member types, while
 * writing emits only per-member types.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Presentation.Winforms.Translation;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using ModelWrapper = Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    /// <summary>
    /// 
    /// </summary>
    /// <includeall />
    public class CalculationSlopedFacadeForm : CalculationForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbRoof;
        private System.Windows.Forms.GroupBox gbFacade;
        /// <summary>
        /// Checked means the roof IY transom entry carries an absolute limit of 0.3 next to its
        /// relative limit; the designer starts it checked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxRoofTransomIY;
        private System.Windows.Forms.ComboBox cbRafter;
        private System.Windows.Forms.Label lRoofTransomIX;
        private System.Windows.Forms.Label lRafter;
        private System.Windows.Forms.Label lRoofTransomIY;
        private System.Windows.Forms.ComboBox cbRoofTransomIY;
        private System.Windows.Forms.ComboBox cbRoofTransomIX;
        private System.Windows.Forms.CheckBox cbxFacadeTransomIY;
        private System.Windows.Forms.Label lMullion;
        private System.Windows.Forms.ComboBox cbMullion;
        private System.Windows.Forms.Label lFacadeTransomIX;
        private System.Windows.Forms.Label lFacadeTransomIY;
        private System.Windows.Forms.ComboBox cbFacadeTransomIY;
        private System.Windows.Forms.ComboBox cbFacadeTransomIX;

        /// <summary>
        /// 
        /// </summary>
        /// <includeall />
        public CalculationSlopedFacadeForm()
        {
            // The controls must exist before Translate and the data bindings below touch them.
            this.InitializeComponent();

            this.Translate();

            // Each dropdown gets its own BindingSource over a new collection, so choosing in one
            // does not move the current item of another; items show Value and yield their Key as
            // SelectedValue.
            cbRafter.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRafter.DisplayMember = "Value";
            cbRafter.ValueMember = "Key";
            // The default is set before subscribing, so it cannot reach ValueChanged; roof IY and
            // facade IY default to 500, the other four to 200.
            cbRafter.SelectedValue = 200;
            cbRafter.SelectedValueChanged += ValueChanged;

            cbRoofTransomIX.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRoofTransomIX.DisplayMember = "Value";
            cbRoofTransomIX.ValueMember = "Key";
            cbRoofTransomIX.SelectedValue = 200;
            cbRoofTransomIX.SelectedValueChanged += ValueChanged;

            cbRoofTransomIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbRoofTransomIY.DisplayMember = "Value";
            cbRoofTransomIY.ValueMember = "Key";
            cbRoofTransomIY.SelectedValue = 500;
            cbRoofTransomIY.SelectedValueChanged += ValueChanged;

            cbMullion.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbMullion.DisplayMember = "Value";
            cbMullion.ValueMember = "Key";
            cbMullion.SelectedValue = 200;
            cbMullion.SelectedValueChanged += ValueChanged;

            cbFacadeTransomIX.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbFacadeTransomIX.DisplayMember = "Value";
            cbFacadeTransomIX.ValueMember = "Key";
            cbFacadeTransomIX.SelectedValue = 200;
            cbFacadeTransomIX.SelectedValueChanged += ValueChanged;

            cbFacadeTransomIY.DataSource = new BindingSource(CalculationDeflectionLimits.GetNewDeflectionLimits(), null);
            cbFacadeTransomIY.DisplayMember = "Value";
            cbFacadeTransomIY.ValueMember = "Key";
            cbFacadeTransomIY.SelectedValue = 500;
            cbFacadeTransomIY.SelectedValueChanged += ValueChanged;
        }

        private void Translate()
        {
            // Each group box and label goes to the translator together with a numeric key; both
            // groups reuse keys 92 and 93 for their IX and IY labels, and the checkboxes keep
            // their designer text.
            H_Translate trans = new H_Translate("STT_CSR");
            trans.Translate(this.gbRoof, 53);
            trans.Translate(this.lRafter, 39);
            trans.Translate(this.lRoofTransomIX, 92);
            trans.Translate(this.lRoofTransomIY, 93);
            trans.Translate(this.gbFacade, 52);
            trans.Translate(this.lMullion, 35);
            trans.Translate(this.lFacadeTransomIX, 92);
            trans.Translate(this.lFacadeTransomIY, 93);
        }

        /// <summary>
        /// /Udates this form based on the data given by the static construction
        /// </summary>
        /// <param name="model">A <see cref="ModelWrapper.StaticConstruction"/></param>
        /// <includeall />
        public override void UpdateFromModel(ModelWrapper.StaticConstruction model)
        {
            StaticLimitChannelDisplacement limitChannelDisplacements = model.LimitChannelDisplacements; //Getting all deflectionslimitcollection

            //Default when new static construction
            if (limitChannelDisplacements.IsEmpty())
            {
                // An empty collection leaves every dropdown and checkbox at its current selection,
                // which for a new form are the constructor defaults.
                return;
            }

            // A result of -1 is treated as the type being absent. When the roof-wide type is
            // present, its relative limit goes to all three roof dropdowns; for example a stored
            // 300 is handed to SelectLimit for rafter, IX and IY alike, and the checkbox is left
            // unchanged.
            int roofTrans = limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.AF_WZ);
            if (roofTrans != -1)
            {
                SelectLimit(cbRafter, roofTrans);
                SelectLimit(cbRoofTransomIX, roofTrans);
                SelectLimit(cbRoofTransomIY, roofTrans);
            }

            // Same for the facade-wide type, applied to the mullion and both facade transoms.
            int facadeTrans = limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.FS_WZ);
            if (facadeTrans != -1)
            {
                SelectLimit(cbMullion, facadeTrans);
                SelectLimit(cbFacadeTransomIX, facadeTrans);
                SelectLimit(cbFacadeTransomIY, facadeTrans);
            }

            // If either group type is present, the per-member reads below are skipped and a group
            // without its type keeps its defaults.
            if (roofTrans != -1 || facadeTrans != -1) // if the new types exist do not continue
                return;

            // Fallback for collections without group-wide types: each dropdown reads its own
            // member type.
            SelectLimit(cbRafter, limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.SP_WZ));
            SelectLimit(cbRoofTransomIX, limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.AK_EWY));
            SelectLimit(cbRoofTransomIY, limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.AK_EWZ));
            // Checked only when the stored absolute limit is 0.3 within a 0.00001 tolerance, so
            // 0.3 checks it and 0 or any other value clears it; the tolerance avoids an exact
            // floating-point comparison.
            cbxRoofTransomIY.Checked                = Math.Abs(limitChannelDisplacements.GetAbsLimit(LimitChannelDisplacementType.AK_EWZ) - 0.3) < 0.00001;
            SelectLimit(cbMullion, limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.FS_L));
            SelectLimit(cbFacadeTransomIX, limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.FS_EWY));
            SelectLimit(cbFacadeTransomIY, limitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.FS_EWZ));
            cbxFacadeTransomIY.Checked              = Math.Abs(limitChannelDisplacements.GetAbsLimit(LimitChannelDisplacementType.FS_EWZ) - 0.3) < 0.00001;
        }

        /// <summary>
        /// Writes the to the data model
        /// </summary>
        /// <param name="model">The <see cref="ModelWrapper.StaticConstruction"/> to write data to.</param>
        /// <includeall />
        public override void UpdateToModel(ModelWrapper.StaticConstruction model)
        {
            // The new collection is assigned at the end, replacing whatever the model held,
            // including any group-wide AF_WZ or FS_WZ entries, which are never written back.
            var limitChannelDisplacements = new StaticLimitChannelDisplacement();

            // Each cast expects the dropdown to have a selection whose Key is an int; six entries
            // are added, one per dropdown.
            limitChannelDisplacements.Add(LimitChannelDisplacementType.SP_WZ,0, (int)cbRafter.SelectedValue);
            
            limitChannelDisplacements.Add(LimitChannelDisplacementType.AK_EWY, 0, (int)cbRoofTransomIX.SelectedValue);
            // The IY entries carry 0.3 as absolute limit when their checkbox is checked and 0
            // otherwise, the pair UpdateFromModel recognises; all other entries carry 0.
            double absLimitValue = 0;
            if (cbxRoofTransomIY.Checked)
            {
                absLimitValue = 0.3;
            }
            limitChannelDisplacements.Add(LimitChannelDisplacementType.AK_EWZ, absLimitValue, (int)cbRoofTransomIY.SelectedValue);

            limitChannelDisplacements.Add(LimitChannelDisplacementType.FS_L, 0, (int)cbMullion.SelectedValue);

            limitChannelDisplacements.Add(LimitChannelDisplacementType.FS_EWY, 0, (int)cbFacadeTransomIX.SelectedValue);
            // Reset so the roof checkbox state does not carry over to the facade entry.
            absLimitValue = 0;
            if(cbxFacadeTransomIY.Checked)
            {
                absLimitValue = 0.3;
            }
            limitChannelDisplacements.Add(LimitChannelDisplacementType.FS_EWZ, absLimitValue, (int)cbFacadeTransomIY.SelectedValue);

            model.LimitChannelDisplacements = limitChannelDisplacements;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no container was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two 166 by 155 group boxes stacked at y 4 and y 165, each holding label
        /// and dropdown rows for three members with the checkbox beside the IY dropdown; both
        /// checkboxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbRoof = new System.Windows.Forms.GroupBox();
            this.cbxRoofTransomIY = new System.Windows.Forms.CheckBox();
            this.cbRafter = new System.Windows.Forms.ComboBox();
            this.lRoofTransomIX = new System.Windows.Forms.Label();
            this.lRafter = new System.Windows.Forms.Label();
            this.lRoofTransomIY = new System.Windows.Forms.Label();
            this.cbRoofTransomIY = new System.Windows.Forms.ComboBox();
            this.cbRoofTransomIX = new System.Windows.Forms.ComboBox();
            this.gbFacade = new System.Windows.Forms.GroupBox();
            this.cbxFacadeTransomIY = new System.Windows.Forms.CheckBox();
            this.lMullion = new System.Windows.Forms.Label();
            this.cbMullion = new System.Windows.Forms.ComboBox();
            this.lFacadeTransomIX = new System.Windows.Forms.Label();
            this.lFacadeTransomIY = new System.Windows.Forms.Label();
            this.cbFacadeTransomIY = new System.Windows.Forms.ComboBox();
            this.cbFacadeTransomIX = new System.Windows.Forms.ComboBox();
            this.gbRoof.SuspendLayout();
            this.gbFacade.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRoof
            // 
            this.gbRoof.Controls.Add(this.cbxRoofTransomIY);
            this.gbRoof.Controls.Add(this.cbRafter);
            this.gbRoof.Controls.Add(this.lRoofTransomIX);
            this.gbRoof.Controls.Add(this.lRafter);
            this.gbRoof.Controls.Add(this.lRoofTransomIY);
            this.gbRoof.Controls.Add(this.cbRoofTransomIY);
            this.gbRoof.Controls.Add(this.cbRoofTransomIX);
            this.gbRoof.Location = new System.Drawing.Point(4, 4);
            this.gbRoof.Name = "gbRoof";
            this.gbRoof.Size = new System.Drawing.Size(166, 155);
            this.gbRoof.TabIndex = 6;
            this.gbRoof.TabStop = false;
            this.gbRoof.Text = "_Roof";
            // 
            // cbxRoofTransomIY
            // 
            this.cbxRoofTransomIY.AutoSize = true;
            this.cbxRoofTransomIY.Checked = true;
            this.cbxRoofTransomIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxRoofTransomIY.Location = new System.Drawing.Point(108, 124);
            this.cbxRoofTransomIY.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxRoofTransomIY.Name = "cbxRoofTransomIY";
            this.cbxRoofTransomIY.Size = new System.Drawing.Size(51, 17);
            this.cbxRoofTransomIY.TabIndex = 14;
            this.cbxRoofTransomIY.Text = "3 mm";
            this.cbxRoofTransomIY.UseVisualStyleBackColor = true;
            // 
            // cbRafter
            // 
            this.cbRafter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRafter.FormattingEnabled = true;
            this.cbRafter.Location = new System.Drawing.Point(37, 34);
            this.cbRafter.Margin = new System.Windows.Forms.Padding(5);
            this.cbRafter.Name = "cbRafter";
            this.cbRafter.Size = new System.Drawing.Size(63, 21);
            this.cbRafter.TabIndex = 11;
            // 
            // lRoofTransomIX
            // 
            this.lRoofTransomIX.AutoSize = true;
            this.lRoofTransomIX.Location = new System.Drawing.Point(6, 60);
            this.lRoofTransomIX.Name = "lRoofTransomIX";
            this.lRoofTransomIX.Size = new System.Drawing.Size(67, 13);
            this.lRoofTransomIX.TabIndex = 9;
            this.lRoofTransomIX.Text = "_Transom IX";
            // 
            // lRafter
            // 
            this.lRafter.AutoSize = true;
            this.lRafter.Location = new System.Drawing.Point(6, 16);
            this.lRafter.Name = "lRafter";
            this.lRafter.Size = new System.Drawing.Size(42, 13);
            this.lRafter.TabIndex = 8;
            this.lRafter.Text = "_Rafter";
            // 
            // lRoofTransomIY
            // 
            this.lRoofTransomIY.AutoSize = true;
            this.lRoofTransomIY.Location = new System.Drawing.Point(6, 104);
            this.lRoofTransomIY.Name = "lRoofTransomIY";
            this.lRoofTransomIY.Size = new System.Drawing.Size(67, 13);
            this.lRoofTransomIY.TabIndex = 10;
            this.lRoofTransomIY.Text = "_Transom IY";
            // 
            // cbRoofTransomIY
            // 
            this.cbRoofTransomIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoofTransomIY.FormattingEnabled = true;
            this.cbRoofTransomIY.Location = new System.Drawing.Point(37, 122);
            this.cbRoofTransomIY.Name = "cbRoofTransomIY";
            this.cbRoofTransomIY.Size = new System.Drawing.Size(63, 21);
            this.cbRoofTransomIY.TabIndex = 13;
            // 
            // cbRoofTransomIX
            // 
            this.cbRoofTransomIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoofTransomIX.FormattingEnabled = true;
            this.cbRoofTransomIX.Location = new System.Drawing.Point(37, 78);
            this.cbRoofTransomIX.Name = "cbRoofTransomIX";
            this.cbRoofTransomIX.Size = new System.Drawing.Size(63, 21);
            this.cbRoofTransomIX.TabIndex = 12;
            // 
            // gbFacade
            // 
            this.gbFacade.Controls.Add(this.cbxFacadeTransomIY);
            this.gbFacade.Controls.Add(this.lMullion);
            this.gbFacade.Controls.Add(this.cbMullion);
            this.gbFacade.Controls.Add(this.lFacadeTransomIX);
            this.gbFacade.Controls.Add(this.lFacadeTransomIY);
            this.gbFacade.Controls.Add(this.cbFacadeTransomIY);
            this.gbFacade.Controls.Add(this.cbFacadeTransomIX);
            this.gbFacade.Location = new System.Drawing.Point(4, 165);
            this.gbFacade.Name = "gbFacade";
            this.gbFacade.Size = new System.Drawing.Size(166, 155);
            this.gbFacade.TabIndex = 7;
            this.gbFacade.TabStop = false;
            this.gbFacade.Text = "_Facade";
            // 
            // cbxFacadeTransomIY
            // 
            this.cbxFacadeTransomIY.AutoSize = true;
            this.cbxFacadeTransomIY.Checked = true;
            this.cbxFacadeTransomIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxFacadeTransomIY.Location = new System.Drawing.Point(108, 124);
            this.cbxFacadeTransomIY.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxFacadeTransomIY.Name = "cbxFacadeTransomIY";
            this.cbxFacadeTransomIY.Size = new System.Drawing.Size(51, 17);
            this.cbxFacadeTransomIY.TabIndex = 14;
            this.cbxFacadeTransomIY.Text = "3 mm";
            this.cbxFacadeTransomIY.UseVisualStyleBackColor = true;
            // 
            // lMullion
            // 
            this.lMullion.AutoSize = true;
            this.lMullion.Location = new System.Drawing.Point(6, 16);
            this.lMullion.Name = "lMullion";
            this.lMullion.Size = new System.Drawing.Size(46, 13);
            this.lMullion.TabIndex = 8;
            this.lMullion.Text = "_Mullion";
            // 
            // cbMullion
            // 
            this.cbMullion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMullion.FormattingEnabled = true;
            this.cbMullion.Location = new System.Drawing.Point(37, 34);
            this.cbMullion.Margin = new System.Windows.Forms.Padding(5);
            this.cbMullion.Name = "cbMullion";
            this.cbMullion.Size = new System.Drawing.Size(63, 21);
            this.cbMullion.TabIndex = 11;
            // 
            // lFacadeTransomIX
            // 
            this.lFacadeTransomIX.AutoSize = true;
            this.lFacadeTransomIX.Location = new System.Drawing.Point(6, 60);
            this.lFacadeTransomIX.Name = "lFacadeTransomIX";
            this.lFacadeTransomIX.Size = new System.Drawing.Size(67, 13);
            this.lFacadeTransomIX.TabIndex = 9;
            this.lFacadeTransomIX.Text = "_Transom IX";
            // 
            // lFacadeTransomIY
            // 
            this.lFacadeTransomIY.AutoSize = true;
            this.lFacadeTransomIY.Location = new System.Drawing.Point(6, 104);
            this.lFacadeTransomIY.Name = "lFacadeTransomIY";
            this.lFacadeTransomIY.Size = new System.Drawing.Size(67, 13);
            this.lFacadeTransomIY.TabIndex = 10;
            this.lFacadeTransomIY.Text = "_Transom IY";
            // 
            // cbFacadeTransomIY
            // 
            this.cbFacadeTransomIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFacadeTransomIY.FormattingEnabled = true;
            this.cbFacadeTransomIY.Location = new System.Drawing.Point(37, 122);
            this.cbFacadeTransomIY.Name = "cbFacadeTransomIY";
            this.cbFacadeTransomIY.Size = new System.Drawing.Size(63, 21);
            this.cbFacadeTransomIY.TabIndex = 13;
            // 
            // cbFacadeTransomIX
            // 
            this.cbFacadeTransomIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFacadeTransomIX.FormattingEnabled = true;
            this.cbFacadeTransomIX.Location = new System.Drawing.Point(37, 78);
            this.cbFacadeTransomIX.Name = "cbFacadeTransomIX";
            this.cbFacadeTransomIX.Size = new System.Drawing.Size(63, 21);
            this.cbFacadeTransomIX.TabIndex = 12;
            // 
            // CalculationSlopedFacadeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.gbFacade);
            this.Controls.Add(this.gbRoof);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationSlopedFacadeForm";
            this.Size = new System.Drawing.Size(173, 323);
            this.gbRoof.ResumeLayout(false);
            this.gbRoof.PerformLayout();
            this.gbFacade.ResumeLayout(false);
            this.gbFacade.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
