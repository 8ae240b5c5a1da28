namespace Velranex
{
    partial class Dlg_WU_SpreadEnforcementPhase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_SpreadEnforcementPhase));
            this.PNL_Main = new System.Windows.Forms.Panel();
            this.BTN_ExpandCollapse = new System.Windows.Forms.Button();
            this.TXT_FinalTotalPrice = new MelneRen.CcsNumericTextBox();
            this.TXT_TotalEnforced = new MelneRen.CcsNumericTextBox();
            this.CHK_Enforcement = new System.Windows.Forms.CheckBox();
            this.TXT_SpreadingValue = new MelneRen.CcsNumericTextBox();
            this.TXT_TotalPrice = new MelneRen.CcsNumericTextBox();
            this.TXT_Description = new System.Windows.Forms.TextBox();
            this.PNL_JobItemReceptor = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.HL_WarningPrice = new DevComponents.DotNetBar.Validator.Highlighter();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PNL_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Main
            // 
            this.PNL_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Main.BackColor = System.Drawing.SystemColors.Window;
            this.PNL_Main.Controls.Add(this.BTN_ExpandCollapse);
            this.PNL_Main.Controls.Add(this.TXT_FinalTotalPrice);
            this.PNL_Main.Controls.Add(this.TXT_TotalEnforced);
            this.PNL_Main.Controls.Add(this.CHK_Enforcement);
            this.PNL_Main.Controls.Add(this.TXT_SpreadingValue);
            this.PNL_Main.Controls.Add(this.TXT_TotalPrice);
            this.PNL_Main.Controls.Add(this.TXT_Description);
            this.PNL_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_Main.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PNL_Main.Location = new System.Drawing.Point(0, 0);
            this.PNL_Main.MinimumSize = new System.Drawing.Size(1044, 28);
            this.PNL_Main.Name = "PNL_Main";
            this.PNL_Main.Size = new System.Drawing.Size(1044, 34);
            this.PNL_Main.TabIndex = 2;
            // 
            // BTN_ExpandCollapse
            // 
            this.BTN_ExpandCollapse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_ExpandCollapse.BackColor = System.Drawing.Color.Transparent;
            this.BTN_ExpandCollapse.Location = new System.Drawing.Point(238, 2);
            this.BTN_ExpandCollapse.MaximumSize = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.Name = "BTN_ExpandCollapse";
            this.BTN_ExpandCollapse.Size = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.TabIndex = 1;
            this.BTN_ExpandCollapse.UseVisualStyleBackColor = false;
            this.BTN_ExpandCollapse.Click += new System.EventHandler(this.BTN_ExpandCollapse_Click);
            // 
            // TXT_FinalTotalPrice
            // 
            this.TXT_FinalTotalPrice.AlwaysPositive = false;
            this.TXT_FinalTotalPrice.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_FinalTotalPrice.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_FinalTotalPrice.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_FinalTotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_FinalTotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_FinalTotalPrice.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_FinalTotalPrice.Enabled = false;
            this.TXT_FinalTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_FinalTotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_FinalTotalPrice.Location = new System.Drawing.Point(923, 2);
            this.TXT_FinalTotalPrice.Maximum = 0D;
            this.TXT_FinalTotalPrice.Minimum = 0D;
            this.TXT_FinalTotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_FinalTotalPrice.Multiple = 0D;
            this.TXT_FinalTotalPrice.Name = "TXT_FinalTotalPrice";
            this.TXT_FinalTotalPrice.NumberDigit = 2;
            this.TXT_FinalTotalPrice.Size = new System.Drawing.Size(89, 20);
            this.TXT_FinalTotalPrice.TabIndex = 6;
            this.TXT_FinalTotalPrice.Text = "0.00";
            this.TXT_FinalTotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_FinalTotalPrice.WordWrap = false;
            // 
            // TXT_TotalEnforced
            // 
            this.TXT_TotalEnforced.AlwaysPositive = false;
            this.TXT_TotalEnforced.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalEnforced.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalEnforced.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_TotalEnforced.Border.Class = "TextBoxBorder";
            this.TXT_TotalEnforced.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalEnforced.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_TotalEnforced.Enabled = false;
            this.TXT_TotalEnforced.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TotalEnforced.Location = new System.Drawing.Point(733, 2);
            this.TXT_TotalEnforced.Maximum = 0D;
            this.TXT_TotalEnforced.Minimum = 0D;
            this.TXT_TotalEnforced.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalEnforced.Multiple = 0D;
            this.TXT_TotalEnforced.Name = "TXT_TotalEnforced";
            this.TXT_TotalEnforced.NumberDigit = 2;
            this.TXT_TotalEnforced.Size = new System.Drawing.Size(89, 20);
            this.TXT_TotalEnforced.TabIndex = 5;
            this.TXT_TotalEnforced.Text = "0.00";
            this.TXT_TotalEnforced.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TotalEnforced.WordWrap = false;
            this.TXT_TotalEnforced.TextChanged += new System.EventHandler(this.TXT_TotalEnforced_Leave);
            // 
            // CHK_Enforcement
            // 
            this.CHK_Enforcement.AutoSize = true;
            this.CHK_Enforcement.BackColor = System.Drawing.Color.Transparent;
            this.CHK_Enforcement.Location = new System.Drawing.Point(618, 2);
            this.CHK_Enforcement.MaximumSize = new System.Drawing.Size(0, 20);
            this.CHK_Enforcement.MinimumSize = new System.Drawing.Size(0, 20);
            this.CHK_Enforcement.Name = "CHK_Enforcement";
            this.CHK_Enforcement.Size = new System.Drawing.Size(15, 20);
            this.CHK_Enforcement.TabIndex = 4;
            this.CHK_Enforcement.UseVisualStyleBackColor = false;
            this.CHK_Enforcement.CheckedChanged += new System.EventHandler(this.CHK_Enforcement_CheckedChanged);
            // 
            // TXT_SpreadingValue
            // 
            this.TXT_SpreadingValue.AlwaysPositive = false;
            this.TXT_SpreadingValue.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SpreadingValue.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SpreadingValue.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_SpreadingValue.Border.Class = "TextBoxBorder";
            this.TXT_SpreadingValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_SpreadingValue.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_SpreadingValue.Enabled = false;
            this.TXT_SpreadingValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SpreadingValue.Location = new System.Drawing.Point(518, 2);
            this.TXT_SpreadingValue.Maximum = 0D;
            this.TXT_SpreadingValue.Minimum = 0D;
            this.TXT_SpreadingValue.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_SpreadingValue.Multiple = 0D;
            this.TXT_SpreadingValue.Name = "TXT_SpreadingValue";
            this.TXT_SpreadingValue.NumberDigit = 2;
            this.TXT_SpreadingValue.Size = new System.Drawing.Size(89, 20);
            this.TXT_SpreadingValue.TabIndex = 3;
            this.TXT_SpreadingValue.Text = "0.00";
            this.TXT_SpreadingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_SpreadingValue.WordWrap = false;
            // 
            // TXT_TotalPrice
            // 
            this.TXT_TotalPrice.AlwaysPositive = false;
            this.TXT_TotalPrice.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalPrice.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalPrice.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_TotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_TotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalPrice.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_TotalPrice.Enabled = false;
            this.TXT_TotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TotalPrice.Location = new System.Drawing.Point(398, 2);
            this.TXT_TotalPrice.Maximum = 0D;
            this.TXT_TotalPrice.Minimum = 0D;
            this.TXT_TotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalPrice.Multiple = 0D;
            this.TXT_TotalPrice.Name = "TXT_TotalPrice";
            this.TXT_TotalPrice.NumberDigit = 2;
            this.TXT_TotalPrice.Size = new System.Drawing.Size(89, 20);
            this.TXT_TotalPrice.TabIndex = 2;
            this.TXT_TotalPrice.Text = "0.00";
            this.TXT_TotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TotalPrice.WordWrap = false;
            // 
            // TXT_Description
            // 
            this.TXT_Description.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Description.Enabled = false;
            this.TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Description.Location = new System.Drawing.Point(8, 2);
            this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(224, 20);
            this.TXT_Description.TabIndex = 0;
            this.TXT_Description.Text = "Phase description";
            this.TXT_Description.WordWrap = false;
            // 
            // PNL_JobItemReceptor
            // 
            this.PNL_JobItemReceptor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_JobItemReceptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_JobItemReceptor.BackColor = System.Drawing.SystemColors.Window;
            this.PNL_JobItemReceptor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PNL_JobItemReceptor.Location = new System.Drawing.Point(0, 34);
            this.PNL_JobItemReceptor.Name = "PNL_JobItemReceptor";
            this.PNL_JobItemReceptor.Size = new System.Drawing.Size(1019, 170);
            this.PNL_JobItemReceptor.TabIndex = 3;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ExpandPhase.PNG");
            this.imageList1.Images.SetKeyName(1, "CollapsePhase.PNG");
            // 
            // HL_WarningPrice
            // 
            this.HL_WarningPrice.ContainerControl = this;
            this.HL_WarningPrice.FocusHighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.HL_WarningPrice.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // Dlg_WU_SpreadEnforcementPhase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.PNL_JobItemReceptor);
            this.Controls.Add(this.PNL_Main);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MinimumSize = new System.Drawing.Size(1019, 28);
            this.Name = "Dlg_WU_SpreadEnforcementPhase";
            this.Size = new System.Drawing.Size(1019, 204);
            this.PNL_Main.ResumeLayout(false);
            this.PNL_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Validator.Highlighter HL_WarningPrice;
        private System.Windows.Forms.Button BTN_ExpandCollapse;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel PNL_Main;
        private System.Windows.Forms.TextBox TXT_Description;
        private MelneRen.CcsNumericTextBox TXT_TotalPrice;
        private MelneRen.CcsNumericTextBox TXT_SpreadingValue;
        private MelneRen.CcsNumericTextBox TXT_FinalTotalPrice;
        private MelneRen.CcsNumericTextBox TXT_TotalEnforced;
        private System.Windows.Forms.CheckBox CHK_Enforcement;
        private System.Windows.Forms.Panel PNL_JobItemReceptor;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
