namespace Presentation.Winforms
{
    partial class ErrorPanelForm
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
            this.pErrors = new System.Windows.Forms.Panel();
            this.errorPanel = new Presentation.Winforms.ErrorPanel();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnOpenReport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pErrors
            // 
            this.pErrors.Controls.Add(this.errorPanel);
            this.pErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pErrors.AutoSize = true;
            this.pErrors.Location = new System.Drawing.Point(0, 0);
            this.pErrors.Name = "pErrors";
            this.pErrors.Size = new System.Drawing.Size(547, 130);
            this.pErrors.TabIndex = 1;
            // 
            // errorPanel
            // 
            this.errorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorPanel.HideClose = true;
            this.errorPanel.Location = new System.Drawing.Point(0, 0);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.ShowFilterList = false;
            this.errorPanel.Size = new System.Drawing.Size(735, 147);
            this.errorPanel.TabIndex = 0;
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.Location = new System.Drawing.Point(312, 136);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(75, 23);
            this.btnQuit.TabIndex = 0;
            this.btnQuit.Text = "__Close";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.OnFormQuitButtonClick);
            // 
            // btnOpenReport
            // 
            this.btnOpenReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenReport.Location = new System.Drawing.Point(393, 136);
            this.btnOpenReport.Name = "btnOpenReport";
            this.btnOpenReport.Size = new System.Drawing.Size(142, 23);
            this.btnOpenReport.TabIndex = 1;
            this.btnOpenReport.Text = "_Open Report Generator";
            this.btnOpenReport.UseVisualStyleBackColor = true;
            this.btnOpenReport.Click += new System.EventHandler(this.OnOpenReportButtonClick);
            // 
            // ErrorPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(547, 171);
            this.Controls.Add(this.pErrors);
            this.Controls.Add(this.btnOpenReport);
            this.Controls.Add(this.btnQuit);
            this.Name = "ErrorPanelForm";
            this.ShowIcon = false;
            this.Text = "ErrorsForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pErrors;
        private ErrorPanel errorPanel;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnOpenReport;
    }
}
