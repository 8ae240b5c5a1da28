namespace WindLoad
{
    partial class Dlg_WF_UkMap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_UkMap));
            this.ccsPanelMain = new System.Windows.Forms.Panel();
            this.pictureBoxMask = new System.Windows.Forms.PictureBox();
            this.pictureBoxMap = new System.Windows.Forms.PictureBox();
            this.ccsGroupBoxMap = new System.Windows.Forms.GroupBox();
            this.ccsButtonClose = new System.Windows.Forms.Button();
            this.ccsPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsPanelMain
            // 
            this.ccsPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
            this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
            this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
            this.ccsPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsPanelMain.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelMain.Name = "ccsPanelMain";
            this.ccsPanelMain.Size = new System.Drawing.Size(469, 632);
            this.ccsPanelMain.TabIndex = 4;
            // 
            // pictureBoxMask
            // 
            this.pictureBoxMask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMask.BackgroundImage")));
            this.pictureBoxMask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxMask.Location = new System.Drawing.Point(73, 601);
            this.pictureBoxMask.Name = "pictureBoxMask";
            this.pictureBoxMask.Size = new System.Drawing.Size(55, 20);
            this.pictureBoxMask.TabIndex = 6;
            this.pictureBoxMask.TabStop = false;
            this.pictureBoxMask.Visible = false;
            // 
            // pictureBoxMap
            // 
            this.pictureBoxMap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMap.BackgroundImage")));
            this.pictureBoxMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxMap.Location = new System.Drawing.Point(12, 601);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new System.Drawing.Size(55, 20);
            this.pictureBoxMap.TabIndex = 5;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Visible = false;
            // 
            // ccsGroupBoxMap
            // 
            this.ccsGroupBoxMap.Dock = System.Windows.Forms.DockStyle.Top;
            this.ccsGroupBoxMap.Location = new System.Drawing.Point(0, 0);
            this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
            this.ccsGroupBoxMap.Size = new System.Drawing.Size(469, 593);
            this.ccsGroupBoxMap.TabIndex = 3;
            this.ccsGroupBoxMap.TabStop = false;
            this.ccsGroupBoxMap.Text = "__Map";
            // 
            // ccsButtonClose
            // 
            this.ccsButtonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonClose.Location = new System.Drawing.Point(385, 600);
            this.ccsButtonClose.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonClose.Name = "ccsButtonClose";
            this.ccsButtonClose.Size = new System.Drawing.Size(75, 23);
            this.ccsButtonClose.TabIndex = 2;
            this.ccsButtonClose.Text = "__Close";
            this.ccsButtonClose.UseVisualStyleBackColor = false;
            this.ccsButtonClose.Click += new System.EventHandler(this.ccsButtonClose_Click);
            // 
            // Dlg_WF_UkMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(469, 632);
            this.Controls.Add(this.ccsPanelMain);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_UkMap";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ccsPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel  ccsPanelMain;
        private System.Windows.Forms.Button  ccsButtonClose;
        private System.Windows.Forms.GroupBox  ccsGroupBoxMap;
        private System.Windows.Forms.PictureBox pictureBoxMask;
        private System.Windows.Forms.PictureBox pictureBoxMap;
    }
}
