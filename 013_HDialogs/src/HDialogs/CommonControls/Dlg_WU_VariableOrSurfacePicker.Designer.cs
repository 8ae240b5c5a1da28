namespace HDialogs.CommonControls
{
    partial class Dlg_WU_VariableOrSurfacePicker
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

        private void InitializeComponent()
        {
            this.lVariable = new MelneRen.CcsLabel();
            this.lLabel = new MelneRen.CcsLabel();
            this.tbSmallDescription = new MelneRen.CcsTextBox();
            this.tbVariable = new MelneRen.CcsTextBox();
            this.bToggle = new MelneRen.VelranexButton();
            this.cbPrefix = new System.Windows.Forms.ComboBox();
            this.tbCode = new MelneRen.CcsTextBox();
            this.bChoose = new MelneRen.VelranexButton();
            this.tlPickerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tbOrderCode = new MelneRen.CcsTextBox();
            this.cbVariableList = new System.Windows.Forms.ComboBox();
            this.tbDescription = new MelneRen.CcsTextBox();
            this.tlpVarSurfMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlPickerLayout.SuspendLayout();
            this.tlpVarSurfMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lVariable
            // 
            this.lVariable.BackColor = System.Drawing.Color.Transparent;
            this.lVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lVariable.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.lVariable.Location = new System.Drawing.Point(210, 3);
            this.lVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lVariable.MinimumSize = new System.Drawing.Size(20, 15);
            this.lVariable.Name = "lVariable";
            this.lVariable.Size = new System.Drawing.Size(20, 22);
            this.lVariable.TabIndex = 4;
            this.lVariable.Text = "V:";
            this.lVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lLabel
            // 
            this.lLabel.BackColor = System.Drawing.Color.Transparent;
            this.lLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lLabel.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.lLabel.Location = new System.Drawing.Point(212, 3);
            this.lLabel.Margin = new System.Windows.Forms.Padding(3);
            this.lLabel.MinimumSize = new System.Drawing.Size(20, 15);
            this.lLabel.Name = "lLabel";
            this.lLabel.Size = new System.Drawing.Size(20, 22);
            this.lLabel.TabIndex = 4;
            this.lLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSmallDescription
            // 
            this.tbSmallDescription.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbSmallDescription.Border.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbSmallDescription.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbSmallDescription.Border.Class = "TextBoxBorder";
            this.tbSmallDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbSmallDescription.DisabledBackColor = System.Drawing.Color.White;
            this.tbSmallDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSmallDescription.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.tbSmallDescription.Location = new System.Drawing.Point(420, 3);
            this.tbSmallDescription.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbSmallDescription.Name = "tbSmallDescription";
            this.tbSmallDescription.PreventEnterBeep = true;
            this.tbSmallDescription.ReadOnly = true;
            this.tbSmallDescription.Size = new System.Drawing.Size(30, 20);
            this.tbSmallDescription.TabIndex = 1;
            this.tbSmallDescription.Visible = false;
            this.tbSmallDescription.WordWrap = false;
            // 
            // tbVariable
            // 
            this.tbVariable.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbVariable.Border.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbVariable.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbVariable.Border.Class = "TextBoxBorder";
            this.tbVariable.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbVariable.DisabledBackColor = System.Drawing.Color.White;
            this.tbVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVariable.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.tbVariable.Location = new System.Drawing.Point(236, 3);
            this.tbVariable.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbVariable.Name = "tbVariable";
            this.tbVariable.PreventEnterBeep = true;
            this.tbVariable.Size = new System.Drawing.Size(58, 20);
            this.tbVariable.TabIndex = 5;
            this.tbVariable.WordWrap = false;
            // 
            // bToggle
            // 
            this.bToggle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bToggle.BackColor = System.Drawing.Color.Transparent;
            this.bToggle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bToggle.Location = new System.Drawing.Point(1, 3);
            this.bToggle.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.bToggle.MaximumSize = new System.Drawing.Size(21, 21);
            this.bToggle.MinimumSize = new System.Drawing.Size(0, 20);
            this.bToggle.Name = "bToggle";
            this.bToggle.Size = new System.Drawing.Size(21, 21);
            this.bToggle.TabIndex = 0;
            this.bToggle.Text = "<->";
            this.bToggle.UseVisualStyleBackColor = false;
            this.bToggle.Click += new System.EventHandler(this.bToggle_Click);
            // 
            // cbPrefix
            // 
            this.cbPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrefix.FormattingEnabled = true;
            this.cbPrefix.Location = new System.Drawing.Point(28, 3);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Size = new System.Drawing.Size(48, 21);
            this.cbPrefix.TabIndex = 1;
            // 
            // tbCode
            // 
            this.tbCode.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbCode.Border.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbCode.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbCode.Border.Class = "TextBoxBorder";
            this.tbCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCode.DisabledBackColor = System.Drawing.Color.White;
            this.tbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCode.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.tbCode.Location = new System.Drawing.Point(82, 3);
            this.tbCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(58, 20);
            this.tbCode.TabIndex = 2;
            this.tbCode.WordWrap = false;
            // 
            // bChoose
            // 
            this.bChoose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bChoose.BackColor = System.Drawing.Color.Transparent;
            this.bChoose.BackgroundImage = HDialogs.Properties.Resources.auswahl;
            this.bChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bChoose.Dock = System.Windows.Forms.DockStyle.Right;
            this.bChoose.Location = new System.Drawing.Point(475, 3);
            this.bChoose.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.bChoose.MaximumSize = new System.Drawing.Size(21, 21);
            this.bChoose.MinimumSize = new System.Drawing.Size(21, 21);
            this.bChoose.Name = "bChoose";
            this.bChoose.Size = new System.Drawing.Size(21, 21);
            this.bChoose.TabIndex = 7;
            this.bChoose.Text = " ";
            this.bChoose.UseVisualStyleBackColor = false;
            this.bChoose.Click += new System.EventHandler(this.bChoose_Click);
            // 
            // tlPickerLayout
            // 
            this.tlPickerLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlPickerLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlPickerLayout.ColumnCount = 9;
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlPickerLayout.Controls.Add(this.bChoose, 8, 0);
            this.tlPickerLayout.Controls.Add(this.tbOrderCode, 3, 0);
            this.tlPickerLayout.Controls.Add(this.bToggle, 0, 0);
            this.tlPickerLayout.Controls.Add(this.tbCode, 2, 0);
            this.tlPickerLayout.Controls.Add(this.cbPrefix, 1, 0);
            this.tlPickerLayout.Controls.Add(this.tbSmallDescription, 7, 0);
            this.tlPickerLayout.Controls.Add(this.cbVariableList, 6, 0);
            this.tlPickerLayout.Controls.Add(this.tbVariable, 5, 0);
            this.tlPickerLayout.Controls.Add(this.lVariable, 4, 0);
            this.tlPickerLayout.Location = new System.Drawing.Point(2, 2);
            this.tlPickerLayout.Margin = new System.Windows.Forms.Padding(2);
            this.tlPickerLayout.Name = "tlPickerLayout";
            this.tlPickerLayout.RowCount = 1;
            this.tlPickerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPickerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlPickerLayout.Size = new System.Drawing.Size(497, 28);
            this.tlPickerLayout.TabIndex = 0;
            // 
            // tbOrderCode
            // 
            this.tbOrderCode.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbOrderCode.Border.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbOrderCode.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbOrderCode.Border.Class = "TextBoxBorder";
            this.tbOrderCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbOrderCode.DisabledBackColor = System.Drawing.Color.White;
            this.tbOrderCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOrderCode.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.tbOrderCode.Location = new System.Drawing.Point(146, 3);
            this.tbOrderCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbOrderCode.Name = "tbOrderCode";
            this.tbOrderCode.Size = new System.Drawing.Size(58, 20);
            this.tbOrderCode.TabIndex = 3;
            this.tbOrderCode.WordWrap = false;
            // 
            // cbVariableList
            // 
            this.cbVariableList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVariableList.FormattingEnabled = true;
            this.cbVariableList.Location = new System.Drawing.Point(300, 3);
            this.cbVariableList.Name = "cbVariableList";
            this.cbVariableList.Size = new System.Drawing.Size(114, 21);
            this.cbVariableList.TabIndex = 6;
            this.cbVariableList.SelectedIndexChanged += new System.EventHandler(this.cbVariableList_SelectedIndexChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbDescription.Border.BackColor = System.Drawing.Color.FromArgb(251, 252, 248);
            this.tbDescription.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbDescription.Border.Class = "TextBoxBorder";
            this.tbDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tlpVarSurfMain.SetColumnSpan(this.tbDescription, 8);
            this.tbDescription.DisabledBackColor = System.Drawing.Color.White;
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDescription.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.tbDescription.Location = new System.Drawing.Point(4, 34);
            this.tbDescription.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tbDescription.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.PreventEnterBeep = true;
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size(493, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.WordWrap = false;
            // 
            // tlpVarSurfMain
            // 
            this.tlpVarSurfMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpVarSurfMain.ColumnCount = 1;
            this.tlpVarSurfMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVarSurfMain.Controls.Add(this.tbDescription, 0, 1);
            this.tlpVarSurfMain.Controls.Add(this.tlPickerLayout, 0, 0);
            this.tlpVarSurfMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVarSurfMain.Location = new System.Drawing.Point(0, 0);
            this.tlpVarSurfMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpVarSurfMain.Name = "tlpVarSurfMain";
            this.tlpVarSurfMain.RowCount = 3;
            this.tlpVarSurfMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVarSurfMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVarSurfMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlpVarSurfMain.Size = new System.Drawing.Size(501, 59);
            this.tlpVarSurfMain.TabIndex = 0;
            // 
            // Dlg_WU_VariableOrSurfacePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpVarSurfMain);
            this.Name = "Dlg_WU_VariableOrSurfacePicker";
            this.Size = new System.Drawing.Size(501, 59);
            this.Resize += new System.EventHandler(this.Dlg_WU_VariableOrSurfacePicker_Resize);
            this.tlPickerLayout.ResumeLayout(false);
            this.tlpVarSurfMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MelneRen.CcsLabel lVariable;
        private MelneRen.CcsTextBox tbVariable;
        private MelneRen.VelranexButton bToggle;
        private MelneRen.CcsLabel lLabel;
        private MelneRen.CcsTextBox tbSmallDescription;
        private System.Windows.Forms.ComboBox cbPrefix;
        private MelneRen.CcsTextBox tbCode;
        private MelneRen.VelranexButton bChoose;
        private System.Windows.Forms.TableLayoutPanel tlPickerLayout;
        private MelneRen.CcsTextBox tbDescription;
        private System.Windows.Forms.ComboBox cbVariableList;
        private MelneRen.CcsTextBox tbOrderCode;
        private System.Windows.Forms.TableLayoutPanel tlpVarSurfMain;
    }
}
