namespace HDialogs.GlassPanelTable
{
    partial class Dlg_WF_GlassPanelTable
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

        #region Windows Form Designer generated code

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
            this.tlMain.Location = new System.Drawing.Point(5, 5);
            this.tlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlMain.Name = "tlMain";
            this.tlMain.RowCount = 2;
            this.tlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlMain.Size = new System.Drawing.Size(946, 607);
            this.tlMain.TabIndex = 0;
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
            this.tlButtons.Location = new System.Drawing.Point(3, 600);
            this.tlButtons.Name = "tlButtons";
            this.tlButtons.RowCount = 1;
            this.tlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlButtons.Size = new System.Drawing.Size(940, 26);
            this.tlButtons.TabIndex = 0;
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.Location = new System.Drawing.Point(831, 3);
            this.bCancel.MinimumSize = new System.Drawing.Size(0, 20);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 20);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "_Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.BackColor = System.Drawing.Color.Transparent;
            this.bOK.Location = new System.Drawing.Point(708, 3);
            this.bOK.MinimumSize = new System.Drawing.Size(0, 20);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(101, 20);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "_Ok";
            this.bOK.UseVisualStyleBackColor = false;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // Dlg_WF_GlassPanelTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 639);
            this.Controls.Add(this.tlMain);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(972, 677);
            this.Name = "Dlg_WF_GlassPanelTable";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Glass panel table";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dlg_WF_GlassPanelTable_FormClosed);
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
