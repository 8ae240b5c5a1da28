namespace SolraVio {
    partial class ConstraintBlockDimensionForm {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.bt_ok = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.bt_previous = new System.Windows.Forms.Button();
            this.tb_dimension = new System.Windows.Forms.TextBox();
            this.bt_next = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ok.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Image = global::SolraVio.Properties.Resources.Ok_24;
            this.bt_ok.Location = new System.Drawing.Point(271, 3);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(24, 24);
            this.bt_ok.TabIndex = 0;
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.bt_previous);
            this.flowLayoutPanel1.Controls.Add(this.tb_dimension);
            this.flowLayoutPanel1.Controls.Add(this.bt_next);
            this.flowLayoutPanel1.Controls.Add(this.bt_ok);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(306, 32);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // bt_previous
            // 
            this.bt_previous.Location = new System.Drawing.Point(3, 3);
            this.bt_previous.Name = "bt_previous";
            this.bt_previous.Size = new System.Drawing.Size(75, 23);
            this.bt_previous.TabIndex = 5;
            this.bt_previous.UseVisualStyleBackColor = true;
            this.bt_previous.Click += new System.EventHandler(this.bt_previous_Click);
            // 
            // tb_dimension
            // 
            this.tb_dimension.Location = new System.Drawing.Point(84, 4);
            this.tb_dimension.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.tb_dimension.Name = "tb_dimension";
            this.tb_dimension.Size = new System.Drawing.Size(100, 20);
            this.tb_dimension.TabIndex = 4;
            this.tb_dimension.TextChanged += new System.EventHandler(this.tb_dimension_TextChanged);
            // 
            // bt_next
            // 
            this.bt_next.Location = new System.Drawing.Point(190, 3);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(75, 23);
            this.bt_next.TabIndex = 6;
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // ConstraintBlockDimensionForm
            // 
            this.AcceptButton = this.bt_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(306, 32);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConstraintBlockDimensionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ConstraintBlockDimensionForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConstraintBlockDimensionForm_FormClosing);
            this.Load += new System.EventHandler(this.ConstraintBlockDimensionForm_Load);
            this.Shown += new System.EventHandler(this.ConstraintBlockDimensionForm_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox tb_dimension;
        private System.Windows.Forms.Button bt_previous;
        private System.Windows.Forms.Button bt_next;
    }
}
