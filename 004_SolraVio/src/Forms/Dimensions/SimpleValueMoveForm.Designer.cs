namespace SolraVio.Forms.Dimensions {
    partial class SimpleValueMoveForm {
        /// <summary>
        ///  Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows

        /// <summary>
        ///  Méthode requise pour le support du concepteur - ne modifiez pas
        ///  le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tb_value = new System.Windows.Forms.TextBox();
            this.btn_up = new System.Windows.Forms.RadioButton();
            this.btn_left = new System.Windows.Forms.RadioButton();
            this.btn_down = new System.Windows.Forms.RadioButton();
            this.btn_right = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelUnit = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_value
            // 
            this.tb_value.Location = new System.Drawing.Point(65, 4);
            this.tb_value.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.tb_value.Name = "tb_value";
            this.tb_value.Size = new System.Drawing.Size(50, 20);
            this.tb_value.TabIndex = 12;
            this.tb_value.Text = "0";
            this.tb_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_value.TextChanged += new System.EventHandler(this.tb_value_TextChanged);
            // 
            // btn_up
            // 
            this.btn_up.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_up.CausesValidation = false;
            this.btn_up.FlatAppearance.BorderSize = 0;
            this.btn_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_up.Image = global::SolraVio.Properties.Resources.up;
            this.btn_up.Location = new System.Drawing.Point(34, 3);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(25, 25);
            this.btn_up.TabIndex = 13;
            this.btn_up.TabStop = true;
            this.btn_up.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.YPlus;
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_Click);
            this.btn_up.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_up.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_left
            // 
            this.btn_left.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_left.CausesValidation = false;
            this.btn_left.FlatAppearance.BorderSize = 0;
            this.btn_left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_left.Image = global::SolraVio.Properties.Resources.left;
            this.btn_left.Location = new System.Drawing.Point(3, 3);
            this.btn_left.Name = "btn_left";
            this.btn_left.Size = new System.Drawing.Size(25, 25);
            this.btn_left.TabIndex = 14;
            this.btn_left.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.XMinus;
            this.btn_left.UseVisualStyleBackColor = true;
            this.btn_left.Click += new System.EventHandler(this.btn_Click);
            this.btn_left.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_left.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_down
            // 
            this.btn_down.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_down.CausesValidation = false;
            this.btn_down.FlatAppearance.BorderSize = 0;
            this.btn_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_down.Image = global::SolraVio.Properties.Resources.down;
            this.btn_down.Location = new System.Drawing.Point(181, 3);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(25, 25);
            this.btn_down.TabIndex = 15;
            this.btn_down.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.YMinus;
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_Click);
            this.btn_down.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_down.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_right
            // 
            this.btn_right.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_right.CausesValidation = false;
            this.btn_right.FlatAppearance.BorderSize = 0;
            this.btn_right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_right.Image = global::SolraVio.Properties.Resources.right;
            this.btn_right.Location = new System.Drawing.Point(150, 3);
            this.btn_right.Name = "btn_right";
            this.btn_right.Size = new System.Drawing.Size(25, 25);
            this.btn_right.TabIndex = 16;
            this.btn_right.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.XPlus;
            this.btn_right.UseVisualStyleBackColor = true;
            this.btn_right.Click += new System.EventHandler(this.btn_Click);
            this.btn_right.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_right.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btn_left);
            this.flowLayoutPanel1.Controls.Add(this.btn_up);
            this.flowLayoutPanel1.Controls.Add(this.tb_value);
            this.flowLayoutPanel1.Controls.Add(this.labelUnit);
            this.flowLayoutPanel1.Controls.Add(this.btn_right);
            this.flowLayoutPanel1.Controls.Add(this.btn_down);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(233, 34);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUnit.Location = new System.Drawing.Point(121, 0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(23, 31);
            this.labelUnit.TabIndex = 19;
            this.labelUnit.Text = "mm";
            this.labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SimpleValueMoveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(233, 34);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SimpleValueMoveForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SimpleValueMoveForm";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton btn_up;
        private System.Windows.Forms.RadioButton btn_left;
        private System.Windows.Forms.TextBox tb_value;
        private System.Windows.Forms.RadioButton btn_down;
        private System.Windows.Forms.RadioButton btn_right;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
