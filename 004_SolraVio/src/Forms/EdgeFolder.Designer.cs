namespace SolraVio.Forms
{
    partial class EdgeFolder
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

        private void EndInitComponents()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).EndInit();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.numericUpDown_Angle = new System.Windows.Forms.NumericUpDown();
            this.tt_edgeFold = new System.Windows.Forms.ToolTip(this.components);
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDegre = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(162, 109);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.Text = "__Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            // 
            // bt_OK
            // 
            this.bt_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(81, 109);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 1;
            this.bt_OK.Text = "__OK";
            this.bt_OK.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Angle
            // 
            this.numericUpDown_Angle.DecimalPlaces = 2;
            this.numericUpDown_Angle.Location = new System.Drawing.Point(93, 34);
            this.numericUpDown_Angle.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.numericUpDown_Angle.Name = "numericUpDown_Angle";
            this.numericUpDown_Angle.Size = new System.Drawing.Size(63, 20);
            this.numericUpDown_Angle.TabIndex = 0;
            this.numericUpDown_Angle.TextChanged += new System.EventHandler(this.numericUpDown_Angle_changed);
            this.numericUpDown_Angle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_Angle_KeyDown);
            this.numericUpDown_Angle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_Angle_KeyPress);
            this.numericUpDown_Angle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_Angle_KeyUp);
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Checked = true;
            this.radioButtonRight.Image = global::SolraVio.Properties.Resources.icons8_flip_vertical_40;
            this.radioButtonRight.Location = new System.Drawing.Point(181, 19);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(46, 46);
            this.radioButtonRight.TabIndex = 4;
            this.radioButtonRight.TabStop = true;
            this.radioButtonRight.UseVisualStyleBackColor = true;
            this.radioButtonRight.CheckedChanged += new System.EventHandler(this.radioButtonRight_CheckedChanged);
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonLeft.Image = global::SolraVio.Properties.Resources.icons8_flip_vertical_rotated40;
            this.radioButtonLeft.Location = new System.Drawing.Point(21, 19);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(46, 46);
            this.radioButtonLeft.TabIndex = 3;
            this.radioButtonLeft.TabStop = true;
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            this.radioButtonLeft.CheckedChanged += new System.EventHandler(this.radioButtonLeft_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.lblDegre);
            this.panel1.Controls.Add(this.radioButtonRight);
            this.panel1.Controls.Add(this.radioButtonLeft);
            this.panel1.Controls.Add(this.numericUpDown_Angle);
            this.panel1.Controls.Add(this.bt_OK);
            this.panel1.Controls.Add(this.bt_Cancel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(249, 145);
            this.panel1.TabIndex = 6;
            // 
            // lblDegre
            // 
            this.lblDegre.AutoSize = true;
            this.lblDegre.Location = new System.Drawing.Point(159, 36);
            this.lblDegre.Name = "lblDegre";
            this.lblDegre.Size = new System.Drawing.Size(11, 13);
            this.lblDegre.TabIndex = 5;
            this.lblDegre.Text = "°";
            // 
            // EdgeFolder
            // 
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(250, 146);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EdgeFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "__Edge Fold";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EdgeFolder_FormClosing);
            this.Shown += new System.EventHandler(this.EdgeFolder_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.NumericUpDown numericUpDown_Angle;
        private System.Windows.Forms.RadioButton radioButtonLeft;
        private System.Windows.Forms.RadioButton radioButtonRight;
        private System.Windows.Forms.ToolTip tt_edgeFold;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDegre;
    }
}
