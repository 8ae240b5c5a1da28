/*
 * A user control for wind-load input with two ways to give the wind: a department and canton
 * picked from lists, or a wind speed typed in m/s. It also offers terrain categories II, III and
 * IV as radio buttons. MakeTranslation stores the translator, translates the captions and then
 * calls FillComboboxes, which loads departments once. Selecting a department refills the canton
 * list from HN_AustriaDepartments.GetCantonsList. The Load and radio-button handlers call
 * TogleCombosBoxes, which enables one input path and disables the other, and leaving the speed box
 * rejects negative values.
 */
using System;
using System.Windows.Forms;
using Kernel.NET.Translate;
using DevComponents.Editors;

namespace WindLoad
{
    internal class DLG_AustriaPropertiesView : HN_IView
    {
        private System.Windows.Forms.Panel ccsPanelV2Background;
        private System.Windows.Forms.GroupBox ccsGroupBoxTerrainCategoriesAus;
        private System.Windows.Forms.Label ccsLabelTerraincategoryAusIV;
        private System.Windows.Forms.Label ccsLabelTerraincategoryAusIII;
        private System.Windows.Forms.Label ccsLabelTerraincategoryAusII;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIV;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIII;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryII;
        private System.Windows.Forms.GroupBox ccsGroupBoxVWindZonesAus;
        private System.Windows.Forms.RadioButton ccsRadioButtonAusFrei;
        private MelneRen.CcsComboBox ccsComboBoxCanton;
        private System.Windows.Forms.Label ccsLabelCantonAus;
        private System.Windows.Forms.RadioButton ccsRadioButtonAustriaMertop;
        private MelneRen.CcsComboBox ccsComboBoxDepartments;
        private System.Windows.Forms.Label ccsLabelDepartmentAus;
        private System.Windows.Forms.Label ccsLabelMs;
        private System.Windows.Forms.Button ccsButtonZoom2;
        private System.Windows.Forms.Button ccsButton1;
        private MelneRen.CcsNumericTextBox CcsNumericTextBoxWindSpeed;
        /// <summary>
        /// Error texts for the negative-speed message box, set in the constructor; MakeTranslation
        /// does not translate them.
        /// </summary>
        private string m_variable_error_msg;
        private string m_is_not_variable_msg;
        private string m_value_should_be_greather_than_zero_msg;
        private string m_value_should_be_less_than;
        private System.Windows.Forms.Label ccsLabelValue;
        private System.ComponentModel.Container components;

        public DLG_AustriaPropertiesView()
        {
            // Must run before anything else, because every control field stays null until
            // InitializeComponent creates it.
            InitializeComponent();
            m_is_not_variable_msg = "__is not variable name";
            m_variable_error_msg = "__Variable Error";
            m_value_should_be_greather_than_zero_msg = "__Value should be greather than zero";
            m_value_should_be_less_than = "__Value should be less than ";
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose and only when the designer
            // created it; base.Dispose handles the child controls added to Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
/// <summary>
/// Sets the defaults: the Austria radio button and terrain category II start checked, and the speed
/// box accepts -1000 to 1000 with 2 decimals. Checked is set on the Austria radio button before its
/// CheckedChanged handler is attached, so no handler fires here.
/// </summary>
private void InitializeComponent()
{
        this.ccsPanelV2Background = new System.Windows.Forms.Panel();
        this.ccsGroupBoxTerrainCategoriesAus = new System.Windows.Forms.GroupBox();
        this.ccsLabelTerraincategoryAusIV = new System.Windows.Forms.Label();
        this.ccsLabelTerraincategoryAusIII = new System.Windows.Forms.Label();
        this.ccsLabelTerraincategoryAusII = new System.Windows.Forms.Label();
        this.ccsRadioButtonTerrainCategoryIV = new System.Windows.Forms.RadioButton();
        this.ccsRadioButtonTerrainCategoryIII = new System.Windows.Forms.RadioButton();
        this.ccsRadioButtonTerrainCategoryII = new System.Windows.Forms.RadioButton();
        this.ccsGroupBoxVWindZonesAus = new System.Windows.Forms.GroupBox();
        this.ccsLabelValue = new System.Windows.Forms.Label();
        this.CcsNumericTextBoxWindSpeed = new MelneRen.CcsNumericTextBox();
        this.ccsLabelMs = new System.Windows.Forms.Label();
        this.ccsRadioButtonAusFrei = new System.Windows.Forms.RadioButton();
        this.ccsComboBoxCanton = new MelneRen.CcsComboBox();
        this.ccsLabelCantonAus = new System.Windows.Forms.Label();
        this.ccsRadioButtonAustriaMertop = new System.Windows.Forms.RadioButton();
        this.ccsComboBoxDepartments = new MelneRen.CcsComboBox();
        this.ccsLabelDepartmentAus = new System.Windows.Forms.Label();
        this.ccsPanelV2Background.SuspendLayout();
        this.ccsGroupBoxTerrainCategoriesAus.SuspendLayout();
        this.ccsGroupBoxVWindZonesAus.SuspendLayout();
        this.SuspendLayout();
        //
        // ccsPanelV2Background
        //
        this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right));
        this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategoriesAus);
        this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZonesAus);
        this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
        this.ccsPanelV2Background.Name = "ccsPanelV2Background";
        this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
        this.ccsPanelV2Background.TabIndex = 0;
        //
        // ccsGroupBoxTerrainCategoriesAus
        //
        this.ccsGroupBoxTerrainCategoriesAus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.ccsGroupBoxTerrainCategoriesAus.Controls.Add(this.ccsLabelTerraincategoryAusIV);
        this.ccsGroupBoxTerrainCategoriesAus.Controls.Add(this.ccsLabelTerraincategoryAusIII);
        this.ccsGroupBoxTerrainCategoriesAus.Controls.Add(this.ccsLabelTerraincategoryAusII);
        this.ccsGroupBoxTerrainCategoriesAus.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
        this.ccsGroupBoxTerrainCategoriesAus.Controls.Add(this.ccsRadioButtonTerrainCategoryIII);
        this.ccsGroupBoxTerrainCategoriesAus.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
        this.ccsGroupBoxTerrainCategoriesAus.Location = new System.Drawing.Point(5, 231);
        this.ccsGroupBoxTerrainCategoriesAus.Name = "ccsGroupBoxTerrainCategoriesAus";
        this.ccsGroupBoxTerrainCategoriesAus.Size = new System.Drawing.Size(419, 265);
        this.ccsGroupBoxTerrainCategoriesAus.TabIndex = 6;
        this.ccsGroupBoxTerrainCategoriesAus.TabStop = false;
        this.ccsGroupBoxTerrainCategoriesAus.Text = "__Kategori terräng";
        //
        // ccsLabelTerraincategoryAusIV
        //
        this.ccsLabelTerraincategoryAusIV.AutoSize = true;
        this.ccsLabelTerraincategoryAusIV.BackColor = System.Drawing.Color.Transparent;
        this.ccsLabelTerraincategoryAusIV.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelTerraincategoryAusIV.Location = new System.Drawing.Point(50, 172);
        this.ccsLabelTerraincategoryAusIV.MaximumSize = new System.Drawing.Size(350, 0);
        this.ccsLabelTerraincategoryAusIV.MinimumSize = new System.Drawing.Size(0, 15);
        this.ccsLabelTerraincategoryAusIV.Name = "ccsLabelTerraincategoryAusIV";
        this.ccsLabelTerraincategoryAusIV.Size = new System.Drawing.Size(335, 26);
        this.ccsLabelTerraincategoryAusIV.TabIndex = 44;
        this.ccsLabelTerraincategoryAusIV.Text = "__Area in which at least 15 % of the surface is covered with buildings and their " +
            "average height exceeds 15 m";
        //
        // ccsLabelTerraincategoryAusIII
        //
        this.ccsLabelTerraincategoryAusIII.AutoSize = true;
        this.ccsLabelTerraincategoryAusIII.BackColor = System.Drawing.Color.Transparent;
        this.ccsLabelTerraincategoryAusIII.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelTerraincategoryAusIII.Location = new System.Drawing.Point(50, 100);
        this.ccsLabelTerraincategoryAusIII.MaximumSize = new System.Drawing.Size(350, 100);
        this.ccsLabelTerraincategoryAusIII.MinimumSize = new System.Drawing.Size(0, 30);
        this.ccsLabelTerraincategoryAusIII.Name = "ccsLabelTerraincategoryAusIII";
        this.ccsLabelTerraincategoryAusIII.Size = new System.Drawing.Size(330, 39);
        this.ccsLabelTerraincategoryAusIII.TabIndex = 45;
        this.ccsLabelTerraincategoryAusIII.Text = "__Area with regular cover of vegetation or buildings or with isolated obstacles w" +
            "ith separations of maximum 20 obstacle heights (such as villages, suburban terrain, permanent forest)";
        //
        // ccsLabelTerraincategoryAusII
        //
        this.ccsLabelTerraincategoryAusII.AutoSize = true;
        this.ccsLabelTerraincategoryAusII.BackColor = System.Drawing.Color.Transparent;
        this.ccsLabelTerraincategoryAusII.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelTerraincategoryAusII.Location = new System.Drawing.Point(50, 28);
        this.ccsLabelTerraincategoryAusII.MaximumSize = new System.Drawing.Size(350, 0);
        this.ccsLabelTerraincategoryAusII.MinimumSize = new System.Drawing.Size(0, 15);
        this.ccsLabelTerraincategoryAusII.Name = "ccsLabelTerraincategoryAusII";
        this.ccsLabelTerraincategoryAusII.Size = new System.Drawing.Size(346, 26);
        this.ccsLabelTerraincategoryAusII.TabIndex = 40;
        this.ccsLabelTerraincategoryAusII.Text = "__Area with low vegetation such as grass and isolated obstacles (trees, buildings" +
            ") with separations of at least 20 obstacle heights";
        //
        // ccsRadioButtonTerrainCategoryIV
        //
        this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
        this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
        this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 172);
        this.ccsRadioButtonTerrainCategoryIV.MinimumSize = new System.Drawing.Size(0, 20);
        this.ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
        this.ccsRadioButtonTerrainCategoryIV.Size = new System.Drawing.Size(35, 20);
        this.ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
        this.ccsRadioButtonTerrainCategoryIV.Text = "IV";
        this.ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
        //
        // ccsRadioButtonTerrainCategoryIII
        //
        this.ccsRadioButtonTerrainCategoryIII.AutoSize = true;
        this.ccsRadioButtonTerrainCategoryIII.BackColor = System.Drawing.Color.Transparent;
        this.ccsRadioButtonTerrainCategoryIII.Location = new System.Drawing.Point(12, 100);
        this.ccsRadioButtonTerrainCategoryIII.MinimumSize = new System.Drawing.Size(0, 20);
        this.ccsRadioButtonTerrainCategoryIII.Name = "ccsRadioButtonTerrainCategoryIII";
        this.ccsRadioButtonTerrainCategoryIII.Size = new System.Drawing.Size(34, 20);
        this.ccsRadioButtonTerrainCategoryIII.TabIndex = 38;
        this.ccsRadioButtonTerrainCategoryIII.Text = "III";
        this.ccsRadioButtonTerrainCategoryIII.UseVisualStyleBackColor = false;
        //
        // ccsRadioButtonTerrainCategoryII
        //
        this.ccsRadioButtonTerrainCategoryII.AutoSize = true;
        this.ccsRadioButtonTerrainCategoryII.BackColor = System.Drawing.Color.Transparent;
        this.ccsRadioButtonTerrainCategoryII.Checked = true;
        this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 28);
        this.ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
        this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
        this.ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
        this.ccsRadioButtonTerrainCategoryII.TabIndex = 37;
        this.ccsRadioButtonTerrainCategoryII.TabStop = true;
        this.ccsRadioButtonTerrainCategoryII.Text = "II";
        this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
        //
        // ccsGroupBoxVWindZonesAus
        //
        this.ccsGroupBoxVWindZonesAus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsLabelValue);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.CcsNumericTextBoxWindSpeed);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsLabelMs);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsRadioButtonAusFrei);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsComboBoxCanton);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsLabelCantonAus);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsRadioButtonAustriaMertop);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsComboBoxDepartments);
        this.ccsGroupBoxVWindZonesAus.Controls.Add(this.ccsLabelDepartmentAus);
        this.ccsGroupBoxVWindZonesAus.Location = new System.Drawing.Point(5, 5);
        this.ccsGroupBoxVWindZonesAus.Name = "ccsGroupBoxVWindZonesAus";
        this.ccsGroupBoxVWindZonesAus.Size = new System.Drawing.Size(419, 218);
        this.ccsGroupBoxVWindZonesAus.TabIndex = 5;
        this.ccsGroupBoxVWindZonesAus.TabStop = false;
        this.ccsGroupBoxVWindZonesAus.Text = "__Wind zones";
        //
        // ccsLabelValue
        //
        this.ccsLabelValue.BackColor = System.Drawing.SystemColors.Window;
        this.ccsLabelValue.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelValue.Location = new System.Drawing.Point(30, 154);
        this.ccsLabelValue.MinimumSize = new System.Drawing.Size(0, 15);
        this.ccsLabelValue.Name = "ccsLabelValue";
        this.ccsLabelValue.Size = new System.Drawing.Size(69, 15);
        this.ccsLabelValue.TabIndex = 84;
        this.ccsLabelValue.Text = "__Value:";
        //
        // CcsNumericTextBoxWindSpeed
        //
        this.CcsNumericTextBoxWindSpeed.AlwaysPositive = false;
        this.CcsNumericTextBoxWindSpeed.BackColor = System.Drawing.SystemColors.Window;
        this.CcsNumericTextBoxWindSpeed.Border.BackColor = System.Drawing.SystemColors.Window;
        this.CcsNumericTextBoxWindSpeed.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
        this.CcsNumericTextBoxWindSpeed.Border.Class = "TextBoxBorder";
        this.CcsNumericTextBoxWindSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
        this.CcsNumericTextBoxWindSpeed.Location = new System.Drawing.Point(105, 151);
        this.CcsNumericTextBoxWindSpeed.Maximum = 1000;
        this.CcsNumericTextBoxWindSpeed.Minimum = -1000;
        this.CcsNumericTextBoxWindSpeed.MinimumSize = new System.Drawing.Size(0, 20);
        this.CcsNumericTextBoxWindSpeed.Multiple = 0;
        this.CcsNumericTextBoxWindSpeed.Name = "CcsNumericTextBoxWindSpeed";
        this.CcsNumericTextBoxWindSpeed.NumberDigit = 2;
        this.CcsNumericTextBoxWindSpeed.Size = new System.Drawing.Size(80, 20);
        this.CcsNumericTextBoxWindSpeed.TabIndex = 83;
        this.CcsNumericTextBoxWindSpeed.Text = "0.00";
        this.CcsNumericTextBoxWindSpeed.WordWrap = false;
        this.CcsNumericTextBoxWindSpeed.Leave += new System.EventHandler(this.CcsNumericTextBoxWindSpeed_Leave);
        //
        // ccsLabelMs
        //
        this.ccsLabelMs.BackColor = System.Drawing.Color.Transparent;
        this.ccsLabelMs.Enabled = false;
        this.ccsLabelMs.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelMs.Location = new System.Drawing.Point(191, 153);
        this.ccsLabelMs.MinimumSize = new System.Drawing.Size(0, 15);
        this.ccsLabelMs.Name = "ccsLabelMs";
        this.ccsLabelMs.Size = new System.Drawing.Size(25, 15);
        this.ccsLabelMs.TabIndex = 49;
        this.ccsLabelMs.Text = "__m/s";
        //
        // ccsRadioButtonAusFrei
        //
        this.ccsRadioButtonAusFrei.AutoSize = true;
        this.ccsRadioButtonAusFrei.BackColor = System.Drawing.Color.Transparent;
        this.ccsRadioButtonAusFrei.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsRadioButtonAusFrei.Location = new System.Drawing.Point(12, 119);
        this.ccsRadioButtonAusFrei.MinimumSize = new System.Drawing.Size(0, 20);
        this.ccsRadioButtonAusFrei.Name = "ccsRadioButtonAusFrei";
        this.ccsRadioButtonAusFrei.Size = new System.Drawing.Size(217, 20);
        this.ccsRadioButtonAusFrei.TabIndex = 39;
        this.ccsRadioButtonAusFrei.Text = "__Fundamental basic wind velocity -  vb:";
        this.ccsRadioButtonAusFrei.UseVisualStyleBackColor = false;
        this.ccsRadioButtonAusFrei.CheckedChanged += new System.EventHandler(this.ccsRadioButtonFrei_CheckedChanged);
        //
        // ccsComboBoxCanton
        //
        this.ccsComboBoxCanton.AutoSizeDropDown = true;
        this.ccsComboBoxCanton.DisabledBackColor = System.Drawing.SystemColors.Window;
        this.ccsComboBoxCanton.DisabledForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsComboBoxCanton.DisplayMember = "Text";
        this.ccsComboBoxCanton.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.ccsComboBoxCanton.DropDownHeight = 200;
        this.ccsComboBoxCanton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ccsComboBoxCanton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.ccsComboBoxCanton.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
        this.ccsComboBoxCanton.FormattingEnabled = true;
        this.ccsComboBoxCanton.IntegralHeight = false;
        this.ccsComboBoxCanton.IsStandalone = false;
        this.ccsComboBoxCanton.ItemHeight = 14;
        this.ccsComboBoxCanton.Location = new System.Drawing.Point(124, 67);
        this.ccsComboBoxCanton.MaxDropDownItems = 60;
        this.ccsComboBoxCanton.Name = "ccsComboBoxCanton";
        this.ccsComboBoxCanton.Size = new System.Drawing.Size(241, 20);
        this.ccsComboBoxCanton.Sorted = true;
        this.ccsComboBoxCanton.TabIndex = 38;
        //
        // ccsLabelCantonAus
        //
        this.ccsLabelCantonAus.BackColor = System.Drawing.Color.Transparent;
        this.ccsLabelCantonAus.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelCantonAus.Location = new System.Drawing.Point(30, 69);
        this.ccsLabelCantonAus.MinimumSize = new System.Drawing.Size(0, 15);
        this.ccsLabelCantonAus.Name = "ccsLabelCantonAus";
        this.ccsLabelCantonAus.Size = new System.Drawing.Size(91, 15);
        this.ccsLabelCantonAus.TabIndex = 37;
        this.ccsLabelCantonAus.Text = "__Kommun";
        //
        // ccsRadioButtonAustriaMertop
        //
        this.ccsRadioButtonAustriaMertop.AutoSize = true;
        this.ccsRadioButtonAustriaMertop.BackColor = System.Drawing.Color.Transparent;
        this.ccsRadioButtonAustriaMertop.Checked = true;
        this.ccsRadioButtonAustriaMertop.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsRadioButtonAustriaMertop.Location = new System.Drawing.Point(12, 19);
        this.ccsRadioButtonAustriaMertop.MinimumSize = new System.Drawing.Size(0, 20);
        this.ccsRadioButtonAustriaMertop.Name = "ccsRadioButtonAustriaMertop";
        this.ccsRadioButtonAustriaMertop.Size = new System.Drawing.Size(112, 20);
        this.ccsRadioButtonAustriaMertop.TabIndex = 36;
        this.ccsRadioButtonAustriaMertop.TabStop = true;
        this.ccsRadioButtonAustriaMertop.Text = "__Austria kommun";
        this.ccsRadioButtonAustriaMertop.UseVisualStyleBackColor = false;
        this.ccsRadioButtonAustriaMertop.CheckedChanged += new System.EventHandler(this.ccsRadioButtonAustriaMertop_CheckedChanged);
        //
        // ccsComboBoxDepartments
        //
        this.ccsComboBoxDepartments.AutoSizeDropDown = true;
        this.ccsComboBoxDepartments.DisabledBackColor = System.Drawing.SystemColors.Window;
        this.ccsComboBoxDepartments.DisabledForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsComboBoxDepartments.DisplayMember = "Text";
        this.ccsComboBoxDepartments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.ccsComboBoxDepartments.DropDownHeight = 200;
        this.ccsComboBoxDepartments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ccsComboBoxDepartments.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.ccsComboBoxDepartments.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
        this.ccsComboBoxDepartments.FormattingEnabled = true;
        this.ccsComboBoxDepartments.IntegralHeight = false;
        this.ccsComboBoxDepartments.IsStandalone = false;
        this.ccsComboBoxDepartments.ItemHeight = 14;
        this.ccsComboBoxDepartments.Location = new System.Drawing.Point(124, 43);
        this.ccsComboBoxDepartments.MaxDropDownItems = 60;
        this.ccsComboBoxDepartments.Name = "ccsComboBoxDepartments";
        this.ccsComboBoxDepartments.Size = new System.Drawing.Size(241, 20);
        this.ccsComboBoxDepartments.TabIndex = 34;
        this.ccsComboBoxDepartments.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxDepartments_SelectedIndexChanged);
        //
        // ccsLabelDepartmentAus
        //
        this.ccsLabelDepartmentAus.BackColor = System.Drawing.Color.Transparent;
        this.ccsLabelDepartmentAus.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ccsLabelDepartmentAus.Location = new System.Drawing.Point(30, 45);
        this.ccsLabelDepartmentAus.MinimumSize = new System.Drawing.Size(0, 15);
        this.ccsLabelDepartmentAus.Name = "ccsLabelDepartmentAus";
        this.ccsLabelDepartmentAus.Size = new System.Drawing.Size(91, 15);
        this.ccsLabelDepartmentAus.TabIndex = 33;
        this.ccsLabelDepartmentAus.Text = "__Dep:";
        //
        // DLG_AustriaPropertiesView
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.ccsPanelV2Background);
        this.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Name = "DLG_AustriaPropertiesView";
        this.Size = new System.Drawing.Size(427, 500);
        this.Load += new System.EventHandler(this.DLG_AustriaPropertiesView_Load);
        this.ccsPanelV2Background.ResumeLayout(false);
        this.ccsGroupBoxTerrainCategoriesAus.ResumeLayout(false);
        this.ccsGroupBoxTerrainCategoriesAus.PerformLayout();
        this.ccsGroupBoxVWindZonesAus.ResumeLayout(false);
        this.ccsGroupBoxVWindZonesAus.PerformLayout();
        this.ResumeLayout(false);

}
        public override void MakeTranslation(HN_Translator translator)
        {
            // Kept in a field so FillComboboxes and the department handler can translate item
            // names by their code.
            m_translator = translator;
            ccsRadioButtonAustriaMertop.Text = translator.GetTranslation("ccsRadioButtonAustriaMertop", ccsRadioButtonAustriaMertop.Text);
            ccsLabelDepartmentAus.Text = translator.GetTranslation("ccsLabelDepartmentAus", ccsLabelDepartmentAus.Text);
            ccsLabelCantonAus.Text = translator.GetTranslation("ccsLabelCantonAus", ccsLabelCantonAus.Text);
            ccsRadioButtonAusFrei.Text = translator.GetTranslation("ccsRadioButtonAusFrei", ccsRadioButtonAusFrei.Text);
            ccsGroupBoxVWindZonesAus.Text = translator.GetTranslation("ccsGroupBoxVWindZonesAus", ccsGroupBoxVWindZonesAus.Text);
            ccsLabelMs.Text = translator.GetTranslation("ccsLabelMs", ccsLabelMs.Text);
            ccsLabelTerraincategoryAusII.Text = translator.GetTranslation("ccsLabelTerraincategoryAusII", ccsLabelTerraincategoryAusII.Text);
            ccsLabelTerraincategoryAusIII.Text = translator.GetTranslation("ccsLabelTerraincategoryAusIII", ccsLabelTerraincategoryAusIII.Text);
            ccsLabelTerraincategoryAusIV.Text = translator.GetTranslation("ccsLabelTerraincategoryAusIV", ccsLabelTerraincategoryAusIV.Text);
            ccsGroupBoxTerrainCategoriesAus.Text = translator.GetTranslation("ccsGroupBoxTerrainCategoriesAus", ccsGroupBoxTerrainCategoriesAus.Text);

            ccsLabelValue.Text = translator.GetTranslation("ccsLabelValue", ccsLabelValue.Text);
            // Runs after m_translator is stored, so department names are translated; the list is
            // filled only once, so later calls leave the existing item texts unchanged.
            FillComboboxes();
        }

        private void TogleCombosBoxes()
        {
            // The two wind radio buttons share a group box, so checking one unchecks the other and
            // CheckedChanged fires on both; this method then runs twice with the same outcome. If
            // neither is checked, nothing changes.
            if (ccsRadioButtonAustriaMertop.Checked == true)
            {
                CcsNumericTextBoxWindSpeed.Enabled = false;
                ccsComboBoxCanton.Enabled = true;
                ccsComboBoxDepartments.Enabled = true;
                CcsNumericTextBoxWindSpeed.Enabled = false;
                ccsLabelMs.Enabled = false;
                ccsLabelDepartmentAus.Enabled = true;
                ccsLabelCantonAus.Enabled = true;
                ccsLabelValue.Enabled = false;
            }
            else
                if (ccsRadioButtonAusFrei.Checked == true)
            {
                CcsNumericTextBoxWindSpeed.Enabled = true;
                ccsComboBoxCanton.Enabled = false;
                ccsComboBoxDepartments.Enabled = false;
                ccsLabelMs.Enabled = true;
                CcsNumericTextBoxWindSpeed.Enabled = true;
                ccsLabelDepartmentAus.Enabled = false;
                ccsLabelCantonAus.Enabled = false;
                ccsLabelValue.Enabled = true;
            }
        }
        private void FillComboboxes()
        {
            // Skips refilling when departments are already present, so repeated MakeTranslation
            // calls do not duplicate items.
            if (ccsComboBoxDepartments.Items.Count == 0)
            {

                DevComponents.Editors.ComboItem item;

                HN_AustriaDepartments departments = new HN_AustriaDepartments();
                ccsComboBoxDepartments.BeginUpdate();
                foreach (HN_Department com in departments.GetDepartmentsList())
                {
                    item = new DevComponents.Editors.ComboItem();
                    if (m_translator != null)
                        item.Text = m_translator.GetTranslation(com.getCode(), com.getName());
                    else
                        item.Text = com.getName();

                    // The department id is kept in Tag and unboxed as int in the selection
                    // handler.
                    item.Tag = com.GetId();
                    ccsComboBoxDepartments.Items.Add(item);
                }
                // Selecting the first department raises SelectedIndexChanged, which fills the
                // canton list; the next line relies on that to read ccsComboBoxCanton.Items[0]. An
                // empty department list would make Items[0] throw.
                ccsComboBoxDepartments.SelectedItem = ccsComboBoxDepartments.Items[0];
                ccsComboBoxCanton.SelectedItem = ccsComboBoxCanton.Items[0];
                ccsComboBoxDepartments.EndUpdate();
                ((IDisposable)departments).Dispose();
            }

        }
        private void DLG_AustriaPropertiesView_Load(object sender, EventArgs e)
        {
            // Applies the enabled state for the initial radio selection, since no CheckedChanged
            // fired while the designer set Checked.
            TogleCombosBoxes();
        }

        private void ccsComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {

            DevComponents.Editors.ComboItem item;


            HN_AustriaDepartments departments = new HN_AustriaDepartments();
            // Reads the department id from the selected item's Tag; the cast requires a ComboItem
            // to be selected and Tag to hold an int.
            int Index=(int)((DevComponents.Editors.ComboItem)((MelneRen.CcsComboBox)(sender)).SelectedItem).Tag;
            ccsComboBoxCanton.BeginUpdate();
            // Cleared first so cantons of the previously chosen department do not remain; because
            // the canton box is Sorted, new items appear in text order.
            ccsComboBoxCanton.Items.Clear();
            foreach (HN_Department com in departments.GetCantonsList(Index))
            {
                item = new DevComponents.Editors.ComboItem();

                if (m_translator != null)
                    item.Text = m_translator.GetTranslation(com.getCode(), com.getName());
                else
                    item.Text = com.getName();

                item.Tag = com.GetId();
                ccsComboBoxCanton.Items.Add(item);
            }
            ((IDisposable)departments).Dispose();
            // Selects the first canton of the new department; a department with no cantons would
            // make Items[0] throw.
            ccsComboBoxCanton.SelectedItem = ccsComboBoxCanton.Items[0];
            ccsComboBoxCanton.EndUpdate();
        }

        private void ccsRadioButtonAustriaMertop_CheckedChanged(object sender, EventArgs e)
        {
            TogleCombosBoxes();
        }

        private void ccsRadioButtonFrei_CheckedChanged(object sender, EventArgs e)
        {
            TogleCombosBoxes();
        }

        private void ccsRadioButtonDepartments_CheckedChanged(object sender, EventArgs e)
        {
            TogleCombosBoxes();
        }

        private void CcsNumericTextBoxWindSpeed_Leave(object sender, EventArgs e)
        {
            ValidateTextBoxForNumeric(sender);
        }
        /// <summary>
        /// Only values below zero are rejected: for example, -5 shows the error box and returns
        /// focus to the field, while 0 and 25.50 pass without a message.
        /// </summary>
        private void ValidateTextBoxForNumeric(object sender)
        {
            MelneRen.CcsNumericTextBox ccsNumericTextBox = ((MelneRen.CcsNumericTextBox)(sender));
            if (ccsNumericTextBox.GetNumericValue() < 0)
            {
                MessageBox.Show(m_value_should_be_greather_than_zero_msg, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ccsNumericTextBox.Focus();
            }
        }
    }
}
