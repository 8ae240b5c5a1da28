namespace HDialogs.CommonControls
{
    partial class DbPickerOrVariableControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlVariable = new System.Windows.Forms.TableLayoutPanel();
            this.lVariable = new MelneRen.CcsLabel();
            this.tbVariable = new MelneRen.CcsTextBox();
            this.bToggle = new MelneRen.VelranexButton();
            this.dbPicker = new HDialogs.CommonControls.DbPickerControl();
            this.tlMain.SuspendLayout();
            this.tlVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlMain
            // 
            this.tlMain.ColumnCount = 3;
            this.tlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlMain.Controls.Add(this.tlVariable, 2, 0);
            this.tlMain.Controls.Add(this.bToggle, 0, 0);
            this.tlMain.Controls.Add(this.dbPicker, 1, 0);
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.Location = new System.Drawing.Point(0, 0);
            this.tlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlMain.Name = "tlMain";
            this.tlMain.RowCount = 1;
            this.tlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlMain.Size = new System.Drawing.Size(450, 28);
            this.tlMain.TabIndex = 0;
            // 
            // tlVariable
            // 
            this.tlVariable.ColumnCount = 2;
            this.tlVariable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlVariable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlVariable.Controls.Add(this.lVariable, 0, 0);
            this.tlVariable.Controls.Add(this.tbVariable, 1, 0);
            this.tlVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVariable.Location = new System.Drawing.Point(239, 0);
            this.tlVariable.Margin = new System.Windows.Forms.Padding(0);
            this.tlVariable.Name = "tlVariable";
            this.tlVariable.RowCount = 1;
            this.tlVariable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlVariable.Size = new System.Drawing.Size(211, 28);
            this.tlVariable.TabIndex = 1;
            // 
            // lVariable
            // 
            this.lVariable.BackColor = System.Drawing.Color.Transparent;
            this.lVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lVariable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lVariable.Location = new System.Drawing.Point(3, 0);
            this.lVariable.MinimumSize = new System.Drawing.Size(0, 15);
            this.lVariable.Name = "lVariable";
            this.lVariable.Size = new System.Drawing.Size(24, 28);
            this.lVariable.TabIndex = 0;
            this.lVariable.Text = "V:";
            // 
            // tbVariable
            // 
            this.tbVariable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            // 
            // 
            // 
            this.tbVariable.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbVariable.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbVariable.Border.Class = "TextBoxBorder";
            this.tbVariable.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbVariable.DisabledBackColor = System.Drawing.Color.White;
            this.tbVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVariable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbVariable.Location = new System.Drawing.Point(33, 3);
            this.tbVariable.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbVariable.Name = "tbVariable";
            this.tbVariable.PreventEnterBeep = true;
            this.tbVariable.Size = new System.Drawing.Size(175, 20);
            this.tbVariable.TabIndex = 1;
            this.tbVariable.WordWrap = false;
            // 
            // bToggle
            // 
            this.bToggle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bToggle.BackColor = System.Drawing.Color.Transparent;
            this.bToggle.Location = new System.Drawing.Point(3, 3);
            this.bToggle.MinimumSize = new System.Drawing.Size(0, 20);
            this.bToggle.Name = "bToggle";
            this.bToggle.Size = new System.Drawing.Size(22, 20);
            this.bToggle.TabIndex = 2;
            this.bToggle.Text = "<->";
            this.bToggle.UseVisualStyleBackColor = false;
            this.bToggle.Click += new System.EventHandler(this.bToggle_Click);
            // 
            // dbPicker
            // 
            this.dbPicker.BackColor = System.Drawing.Color.Transparent;
            this.dbPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbPicker.Location = new System.Drawing.Point(28, 0);
            this.dbPicker.Margin = new System.Windows.Forms.Padding(0);
            this.dbPicker.Name = "dbPicker";
            this.dbPicker.Size = new System.Drawing.Size(211, 28);
            this.dbPicker.TabIndex = 0;
            // 
            // DbPickerOrVariableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlMain);
            this.MaximumSize = new System.Drawing.Size(600, 28);
            this.Name = "DbPickerOrVariableControl";
            this.Size = new System.Drawing.Size(450, 28);
            this.tlMain.ResumeLayout(false);
            this.tlVariable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlMain;
        private DbPickerControl dbPicker;
        private System.Windows.Forms.TableLayoutPanel tlVariable;
        private MelneRen.CcsLabel lVariable;
        private MelneRen.CcsTextBox tbVariable;
        private MelneRen.VelranexButton bToggle;
    }
}
