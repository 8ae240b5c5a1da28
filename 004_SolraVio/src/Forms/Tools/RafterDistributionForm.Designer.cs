namespace SolraVio.Forms.Tools
{
    partial class RafterDistributionForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanelInputs = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtVerticalRafter = new System.Windows.Forms.RadioButton();
            this.rbtHorizontalRafter = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtRafterDistance = new System.Windows.Forms.RadioButton();
            this.rbtRafterAmount = new System.Windows.Forms.RadioButton();
            this.rbtRadialDistribution = new System.Windows.Forms.RadioButton();
            this.labelDistance = new System.Windows.Forms.Label();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.labelAmount = new System.Windows.Forms.Label();
            this.numericUpDownAmount = new System.Windows.Forms.NumericUpDown();
            this.labelPositionOffset = new System.Windows.Forms.Label();
            this.textBoxPositionOffset = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTipRafterForm = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderRafterForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.flowLayoutPanelInputs.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRafterForm)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanelInputs
            // 
            this.flowLayoutPanelInputs.AutoSize = true;
            this.flowLayoutPanelInputs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelInputs.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanelInputs.Controls.Add(this.panel1);
            this.flowLayoutPanelInputs.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanelInputs.Controls.Add(this.labelDistance);
            this.flowLayoutPanelInputs.Controls.Add(this.textBoxDistance);
            this.flowLayoutPanelInputs.Controls.Add(this.labelAmount);
            this.flowLayoutPanelInputs.Controls.Add(this.numericUpDownAmount);
            this.flowLayoutPanelInputs.Controls.Add(this.labelPositionOffset);
            this.flowLayoutPanelInputs.Controls.Add(this.textBoxPositionOffset);
            this.flowLayoutPanelInputs.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelInputs.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelInputs.Name = "flowLayoutPanelInputs";
            this.flowLayoutPanelInputs.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelInputs.Size = new System.Drawing.Size(205, 130);
            this.flowLayoutPanelInputs.TabIndex = 0;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.rbtVerticalRafter);
            this.flowLayoutPanel4.Controls.Add(this.rbtHorizontalRafter);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(4, 4);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(76, 44);
            this.flowLayoutPanel4.TabIndex = 15;
            // 
            // rbtVerticalRafter
            // 
            this.rbtVerticalRafter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtVerticalRafter.AutoSize = true;
            this.rbtVerticalRafter.Checked = true;
            this.rbtVerticalRafter.Image = global::SolraVio.Properties.Resources.AddRafter_32;
            this.rbtVerticalRafter.Location = new System.Drawing.Point(3, 3);
            this.rbtVerticalRafter.MaximumSize = new System.Drawing.Size(32, 0);
            this.rbtVerticalRafter.Name = "rbtVerticalRafter";
            this.rbtVerticalRafter.Size = new System.Drawing.Size(32, 38);
            this.rbtVerticalRafter.TabIndex = 12;
            this.rbtVerticalRafter.TabStop = true;
            this.rbtVerticalRafter.UseVisualStyleBackColor = true;
            this.rbtVerticalRafter.CheckedChanged += new System.EventHandler(this.rbtVerticalRafter_CheckedChanged);
            // 
            // rbtHorizontalRafter
            // 
            this.rbtHorizontalRafter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtHorizontalRafter.AutoSize = true;
            this.rbtHorizontalRafter.Image = global::SolraVio.Properties.Resources.AddHorRafter_32;
            this.rbtHorizontalRafter.Location = new System.Drawing.Point(41, 3);
            this.rbtHorizontalRafter.MaximumSize = new System.Drawing.Size(32, 0);
            this.rbtHorizontalRafter.Name = "rbtHorizontalRafter";
            this.rbtHorizontalRafter.Size = new System.Drawing.Size(32, 38);
            this.rbtHorizontalRafter.TabIndex = 13;
            this.rbtHorizontalRafter.UseVisualStyleBackColor = true;
            this.rbtHorizontalRafter.CheckedChanged += new System.EventHandler(this.rbtHorizontalRafter_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(83, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 38);
            this.panel1.TabIndex = 14;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel5.Controls.Add(this.rbtRafterDistance);
            this.flowLayoutPanel5.Controls.Add(this.rbtRafterAmount);
            this.flowLayoutPanel5.Controls.Add(this.rbtRadialDistribution);
            this.flowLayoutPanelInputs.SetFlowBreak(this.flowLayoutPanel5, true);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(87, 4);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(114, 44);
            this.flowLayoutPanel5.TabIndex = 18;
            // 
            // rbtRafterDistance
            // 
            this.rbtRafterDistance.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRafterDistance.AutoSize = true;
            this.rbtRafterDistance.Checked = true;
            this.rbtRafterDistance.Image = global::SolraVio.Properties.Resources.RafterDistance2_32;
            this.rbtRafterDistance.Location = new System.Drawing.Point(3, 3);
            this.rbtRafterDistance.MaximumSize = new System.Drawing.Size(32, 0);
            this.rbtRafterDistance.Name = "rbtRafterDistance";
            this.rbtRafterDistance.Size = new System.Drawing.Size(32, 38);
            this.rbtRafterDistance.TabIndex = 11;
            this.rbtRafterDistance.TabStop = true;
            this.rbtRafterDistance.UseVisualStyleBackColor = true;
            this.rbtRafterDistance.CheckedChanged += new System.EventHandler(this.rbtRafterDistance_CheckedChanged);
            // 
            // rbtRafterAmount
            // 
            this.rbtRafterAmount.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRafterAmount.AutoSize = true;
            this.rbtRafterAmount.Image = global::SolraVio.Properties.Resources.RafterAmount_32;
            this.rbtRafterAmount.Location = new System.Drawing.Point(41, 3);
            this.rbtRafterAmount.MaximumSize = new System.Drawing.Size(32, 0);
            this.rbtRafterAmount.MinimumSize = new System.Drawing.Size(0, 38);
            this.rbtRafterAmount.Name = "rbtRafterAmount";
            this.rbtRafterAmount.Size = new System.Drawing.Size(32, 38);
            this.rbtRafterAmount.TabIndex = 10;
            this.rbtRafterAmount.UseVisualStyleBackColor = true;
            this.rbtRafterAmount.CheckedChanged += new System.EventHandler(this.rbtRafterAmount_CheckedChanged);
            // 
            // rbtRadialDistribution
            // 
            this.rbtRadialDistribution.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRadialDistribution.AutoSize = true;
            this.rbtRadialDistribution.Image = global::SolraVio.Properties.Resources.radialDistribution;
            this.rbtRadialDistribution.Location = new System.Drawing.Point(79, 3);
            this.rbtRadialDistribution.MaximumSize = new System.Drawing.Size(32, 0);
            this.rbtRadialDistribution.MinimumSize = new System.Drawing.Size(0, 38);
            this.rbtRadialDistribution.Name = "rbtRadialDistribution";
            this.rbtRadialDistribution.Size = new System.Drawing.Size(32, 38);
            this.rbtRadialDistribution.TabIndex = 20;
            this.rbtRadialDistribution.TabStop = true;
            this.rbtRadialDistribution.UseVisualStyleBackColor = true;
            this.rbtRadialDistribution.CheckedChanged += new System.EventHandler(this.rbtRadialDistribution_CheckedChanged);
            // 
            // labelDistance
            // 
            this.labelDistance.AutoSize = true;
            this.labelDistance.Location = new System.Drawing.Point(7, 51);
            this.labelDistance.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelDistance.MaximumSize = new System.Drawing.Size(0, 20);
            this.labelDistance.MinimumSize = new System.Drawing.Size(0, 20);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new System.Drawing.Size(86, 20);
            this.labelDistance.TabIndex = 6;
            this.labelDistance.Text = "_Distance (mm) :";
            this.labelDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDistance
            // 
            this.flowLayoutPanelInputs.SetFlowBreak(this.textBoxDistance, true);
            this.textBoxDistance.Location = new System.Drawing.Point(93, 51);
            this.textBoxDistance.Margin = new System.Windows.Forms.Padding(0, 3, 16, 3);
            this.textBoxDistance.Name = "textBoxDistance";
            this.textBoxDistance.Size = new System.Drawing.Size(50, 20);
            this.textBoxDistance.TabIndex = 7;
            this.textBoxDistance.Text = "1000";
            this.textBoxDistance.TextChanged += new System.EventHandler(this.textBoxDistance_TextChanged);
            this.textBoxDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDistance_KeyPress);
            // 
            // labelAmount
            // 
            this.labelAmount.AutoSize = true;
            this.labelAmount.Location = new System.Drawing.Point(7, 77);
            this.labelAmount.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelAmount.MaximumSize = new System.Drawing.Size(0, 20);
            this.labelAmount.MinimumSize = new System.Drawing.Size(0, 20);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(100, 20);
            this.labelAmount.TabIndex = 8;
            this.labelAmount.Text = "_Number of rafters :";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.Visible = false;
            // 
            // numericUpDownAmount
            // 
            this.flowLayoutPanelInputs.SetFlowBreak(this.numericUpDownAmount, true);
            this.numericUpDownAmount.Location = new System.Drawing.Point(107, 77);
            this.numericUpDownAmount.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.numericUpDownAmount.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAmount.Name = "numericUpDownAmount";
            this.numericUpDownAmount.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownAmount.TabIndex = 9;
            this.numericUpDownAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAmount.Visible = false;
            this.numericUpDownAmount.ValueChanged += new System.EventHandler(this.numericUpDownAmount_ValueChanged);
            this.numericUpDownAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownAmount_KeyPress);
            // 
            // labelPositionOffset
            // 
            this.labelPositionOffset.AutoSize = true;
            this.labelPositionOffset.Location = new System.Drawing.Point(7, 103);
            this.labelPositionOffset.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelPositionOffset.MaximumSize = new System.Drawing.Size(0, 20);
            this.labelPositionOffset.MinimumSize = new System.Drawing.Size(0, 20);
            this.labelPositionOffset.Name = "labelPositionOffset";
            this.labelPositionOffset.Size = new System.Drawing.Size(110, 20);
            this.labelPositionOffset.TabIndex = 16;
            this.labelPositionOffset.Text = "_Position offset (mm) :";
            this.labelPositionOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPositionOffset
            // 
            this.textBoxPositionOffset.Location = new System.Drawing.Point(117, 103);
            this.textBoxPositionOffset.Margin = new System.Windows.Forms.Padding(0, 3, 16, 3);
            this.textBoxPositionOffset.Name = "textBoxPositionOffset";
            this.textBoxPositionOffset.Size = new System.Drawing.Size(50, 20);
            this.textBoxPositionOffset.TabIndex = 17;
            this.textBoxPositionOffset.Text = "0";
            this.textBoxPositionOffset.TextChanged += new System.EventHandler(this.textBoxPositionOffset_TextChanged);
            this.textBoxPositionOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPositionOffset_KeyPress);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btCancel);
            this.flowLayoutPanel2.Controls.Add(this.btOK);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 132);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.flowLayoutPanel2.MinimumSize = new System.Drawing.Size(205, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(205, 30);
            this.flowLayoutPanel2.TabIndex = 10;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(127, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 0;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(46, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanelInputs);
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(205, 162);
            this.flowLayoutPanel3.TabIndex = 11;
            // 
            // errorProviderRafterForm
            // 
            this.errorProviderRafterForm.ContainerControl = this;
            // 
            // RafterDistributionForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(673, 352);
            this.Controls.Add(this.flowLayoutPanel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RafterDistributionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "_Rafter distribution";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RafterDistributionForm_FormClosing);
            this.Shown += new System.EventHandler(this.RafterDistributionForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RafterDistributionForm_KeyDown);
            this.flowLayoutPanelInputs.ResumeLayout(false);
            this.flowLayoutPanelInputs.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRafterForm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInputs;
        private System.Windows.Forms.Label labelDistance;
        private System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.NumericUpDown numericUpDownAmount;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.RadioButton rbtRafterAmount;
        private System.Windows.Forms.RadioButton rbtRafterDistance;
        private System.Windows.Forms.RadioButton rbtVerticalRafter;
        private System.Windows.Forms.RadioButton rbtHorizontalRafter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.ToolTip toolTipRafterForm;
        private System.Windows.Forms.Label labelPositionOffset;
        private System.Windows.Forms.TextBox textBoxPositionOffset;
        private System.Windows.Forms.ErrorProvider errorProviderRafterForm;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.RadioButton rbtRadialDistribution;
    }
}
