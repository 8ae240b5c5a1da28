namespace HDialogs.CommonControls
{
    partial class Dlg_WF_EmptyForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlButtons = new System.Windows.Forms.TableLayoutPanel();
            this.bCancel = new MelneRen.VelranexButton();
            this.bOK = new MelneRen.VelranexButton();
            this.tlMain.SuspendLayout();
            this.tlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlMain
            // 
            this.tlMain.AutoSize = true;
            this.tlMain.ColumnCount = 1;
            this.tlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlMain.Controls.Add(this.tlButtons, 0, 1);
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.Location = new System.Drawing.Point(0, 0);
            this.tlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlMain.Name = "tlMain";
            this.tlMain.RowCount = 2;
            this.tlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlMain.Size = new System.Drawing.Size(692, 573);
            this.tlMain.TabIndex = 1;
            // 
            // tlButtons
            // 
            this.tlButtons.ColumnCount = 3;
            this.tlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tlButtons.Controls.Add(this.bCancel, 2, 0);
            this.tlButtons.Controls.Add(this.bOK, 1, 0);
            this.tlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlButtons.Location = new System.Drawing.Point(3, 544);
            this.tlButtons.Name = "tlButtons";
            this.tlButtons.RowCount = 1;
            this.tlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlButtons.Size = new System.Drawing.Size(686, 26);
            this.tlButtons.TabIndex = 0;
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(577, 3);
            this.bCancel.MinimumSize = new System.Drawing.Size(0, 20);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 20);
            this.bCancel.TabIndex = 0;
            this.bCancel.Text = "_Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.BackColor = System.Drawing.Color.Transparent;
            this.bOK.Location = new System.Drawing.Point(454, 3);
            this.bOK.MinimumSize = new System.Drawing.Size(0, 20);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(101, 20);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "_Ok";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // Dlg_WF_EmptyForm
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(692, 573);
            this.Controls.Add(this.tlMain);
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_EmptyForm";
            this.Text = "Dlg_WF_EmptyForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_EmptyForm_FormClosing);
            this.tlMain.ResumeLayout(false);
            this.tlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlMain;
        private System.Windows.Forms.TableLayoutPanel tlButtons;
        private MelneRen.VelranexButton bCancel;
        private MelneRen.VelranexButton bOK;
    }
}
