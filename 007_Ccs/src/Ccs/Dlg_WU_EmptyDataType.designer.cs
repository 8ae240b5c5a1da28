namespace Ccs {
    partial class Dlg_WU_EmptyDataType {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Label_DbId = new System.Windows.Forms.Label();
            this.GroupBox_GeneralData = new System.Windows.Forms.GroupBox();
            this.Label_Description = new System.Windows.Forms.Label();
            this.Label_Display_DbId = new System.Windows.Forms.Label();
            this.TextBox_Description = new System.Windows.Forms.TextBox();
            this.GroupBox_GeneralData.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_DbId
            // 
            this.Label_DbId.AutoSize = true;
            this.Label_DbId.Location = new System.Drawing.Point(6, 19);
            this.Label_DbId.Margin = new System.Windows.Forms.Padding(3);
            this.Label_DbId.Name = "Label_DbId";
            this.Label_DbId.Size = new System.Drawing.Size(21, 13);
            this.Label_DbId.TabIndex = 0;
            this.Label_DbId.Text = "ID:";
            // 
            // GroupBox_GeneralData
            // 
            this.GroupBox_GeneralData.Controls.Add(this.TextBox_Description);
            this.GroupBox_GeneralData.Controls.Add(this.Label_Display_DbId);
            this.GroupBox_GeneralData.Controls.Add(this.Label_Description);
            this.GroupBox_GeneralData.Controls.Add(this.Label_DbId);
            this.GroupBox_GeneralData.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox_GeneralData.Location = new System.Drawing.Point(0, 0);
            this.GroupBox_GeneralData.Name = "GroupBox_GeneralData";
            this.GroupBox_GeneralData.Size = new System.Drawing.Size(439, 100);
            this.GroupBox_GeneralData.TabIndex = 1;
            this.GroupBox_GeneralData.TabStop = false;
            this.GroupBox_GeneralData.Text = "Common Data";
            // 
            // Label_Description
            // 
            this.Label_Description.AutoSize = true;
            this.Label_Description.Location = new System.Drawing.Point(6, 39);
            this.Label_Description.Name = "Label_Description";
            this.Label_Description.Size = new System.Drawing.Size(63, 13);
            this.Label_Description.TabIndex = 1;
            this.Label_Description.Text = "Description:";
            // 
            // Label_Display_DbId
            // 
            this.Label_Display_DbId.AutoSize = true;
            this.Label_Display_DbId.Location = new System.Drawing.Point(33, 19);
            this.Label_Display_DbId.Name = "Label_Display_DbId";
            this.Label_Display_DbId.Size = new System.Drawing.Size(25, 13);
            this.Label_Display_DbId.TabIndex = 2;
            this.Label_Display_DbId.Text = "???";
            // 
            // TextBox_Description
            // 
            this.TextBox_Description.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.TextBox_Description.Location = new System.Drawing.Point(75, 36);
            this.TextBox_Description.Name = "TextBox_Description";
            this.TextBox_Description.Size = new System.Drawing.Size(358, 20);
            this.TextBox_Description.TabIndex = 3;
            // 
            // Dlg_WU_EmptyDataType
            // 
            this.Controls.Add(this.GroupBox_GeneralData);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Dlg_WU_EmptyDataType";
            this.Size = new System.Drawing.Size(439, 427);
            this.GroupBox_GeneralData.ResumeLayout(false);
            this.GroupBox_GeneralData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Label_DbId;
        private System.Windows.Forms.GroupBox GroupBox_GeneralData;
        private System.Windows.Forms.TextBox TextBox_Description;
        private System.Windows.Forms.Label Label_Display_DbId;
        private System.Windows.Forms.Label Label_Description;

    }
}
