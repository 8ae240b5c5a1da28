using System;
using System.Windows.Forms;

namespace SolraVio.Forms
{
    partial class NodeTranslationForm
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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tc_position = new System.Windows.Forms.TabControl();
            this.tp_position = new System.Windows.Forms.TabPage();
            this.button2D3D = new System.Windows.Forms.Button();
            this.buttonCoordinatesTranslation = new System.Windows.Forms.Button();
            this.pictureBoxZ = new System.Windows.Forms.PictureBox();
            this.pictureBoxY = new System.Windows.Forms.PictureBox();
            this.pictureBoxX = new System.Windows.Forms.PictureBox();
            this.buttonSwitchCoveringFace = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.label_Z = new System.Windows.Forms.Label();
            this.Input_Z = new System.Windows.Forms.NumericUpDown();
            this.label_Y = new System.Windows.Forms.Label();
            this.Input_Y = new System.Windows.Forms.NumericUpDown();
            this.label_X = new System.Windows.Forms.Label();
            this.Input_X = new System.Windows.Forms.NumericUpDown();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tc_position.SuspendLayout();
            this.tp_position.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_X)).BeginInit();
            this.SuspendLayout();
            // 
            // tc_position
            // 
            this.tc_position.Controls.Add(this.tp_position);
            this.tc_position.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_position.Location = new System.Drawing.Point(0, 0);
            this.tc_position.Name = "tc_position";
            this.tc_position.SelectedIndex = 0;
            this.tc_position.Size = new System.Drawing.Size(318, 145);
            this.tc_position.TabIndex = 0;
            this.tc_position.EnabledChanged += new System.EventHandler(this.tc_position_EnabledChanged);
            // 
            // tp_position
            // 
            this.tp_position.Controls.Add(this.button2D3D);
            this.tp_position.Controls.Add(this.buttonCoordinatesTranslation);
            this.tp_position.Controls.Add(this.pictureBoxZ);
            this.tp_position.Controls.Add(this.pictureBoxY);
            this.tp_position.Controls.Add(this.pictureBoxX);
            this.tp_position.Controls.Add(this.buttonSwitchCoveringFace);
            this.tp_position.Controls.Add(this.buttonApply);
            this.tp_position.Controls.Add(this.label_Z);
            this.tp_position.Controls.Add(this.Input_Z);
            this.tp_position.Controls.Add(this.label_Y);
            this.tp_position.Controls.Add(this.Input_Y);
            this.tp_position.Controls.Add(this.label_X);
            this.tp_position.Controls.Add(this.Input_X);
            this.tp_position.Location = new System.Drawing.Point(4, 22);
            this.tp_position.Name = "tp_position";
            this.tp_position.Padding = new System.Windows.Forms.Padding(3);
            this.tp_position.Size = new System.Drawing.Size(310, 119);
            this.tp_position.TabIndex = 0;
            this.tp_position.Text = "__Position";
            this.tp_position.UseVisualStyleBackColor = true;
            // 
            // button2D3D
            // 
            this.button2D3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2D3D.Location = new System.Drawing.Point(234, 6);
            this.button2D3D.Name = "button2D3D";
            this.button2D3D.Size = new System.Drawing.Size(32, 32);
            this.button2D3D.TabIndex = 5;
            this.button2D3D.Text = "_3D";
            this.button2D3D.UseVisualStyleBackColor = true;
            this.button2D3D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button2D3D_KeyDown);
            this.button2D3D.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button2D3D_KeyUp);
            this.button2D3D.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button2D3D_MouseClick);
            // 
            // buttonCoordinatesTranslation
            // 
            this.buttonCoordinatesTranslation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCoordinatesTranslation.Image = global::SolraVio.Properties.Resources.node_coordinates_32;
            this.buttonCoordinatesTranslation.Location = new System.Drawing.Point(196, 6);
            this.buttonCoordinatesTranslation.Name = "buttonCoordinatesTranslation";
            this.buttonCoordinatesTranslation.Size = new System.Drawing.Size(32, 32);
            this.buttonCoordinatesTranslation.TabIndex = 4;
            this.buttonCoordinatesTranslation.UseVisualStyleBackColor = true;
            this.buttonCoordinatesTranslation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonCoordinatesTranslation_KeyDown);
            this.buttonCoordinatesTranslation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonCoordinatesTranslation_KeyUp);
            this.buttonCoordinatesTranslation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonCoordinatesTranslation_MouseClick);
            // 
            // pictureBoxZ
            // 
            this.pictureBoxZ.BackColor = System.Drawing.Color.DarkBlue;
            this.pictureBoxZ.Location = new System.Drawing.Point(23, 58);
            this.pictureBoxZ.Name = "pictureBoxZ";
            this.pictureBoxZ.Size = new System.Drawing.Size(5, 20);
            this.pictureBoxZ.TabIndex = 17;
            this.pictureBoxZ.TabStop = false;
            // 
            // pictureBoxY
            // 
            this.pictureBoxY.BackColor = System.Drawing.Color.DarkGreen;
            this.pictureBoxY.Location = new System.Drawing.Point(23, 32);
            this.pictureBoxY.Name = "pictureBoxY";
            this.pictureBoxY.Size = new System.Drawing.Size(5, 20);
            this.pictureBoxY.TabIndex = 16;
            this.pictureBoxY.TabStop = false;
            // 
            // pictureBoxX
            // 
            this.pictureBoxX.BackColor = System.Drawing.Color.DarkRed;
            this.pictureBoxX.Location = new System.Drawing.Point(23, 6);
            this.pictureBoxX.Name = "pictureBoxX";
            this.pictureBoxX.Size = new System.Drawing.Size(5, 20);
            this.pictureBoxX.TabIndex = 15;
            this.pictureBoxX.TabStop = false;
            // 
            // buttonSwitchCoveringFace
            // 
            this.buttonSwitchCoveringFace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSwitchCoveringFace.Image = global::SolraVio.Properties.Resources.switch_covface_node_32;
            this.buttonSwitchCoveringFace.Location = new System.Drawing.Point(272, 6);
            this.buttonSwitchCoveringFace.Name = "buttonSwitchCoveringFace";
            this.buttonSwitchCoveringFace.Size = new System.Drawing.Size(32, 32);
            this.buttonSwitchCoveringFace.TabIndex = 6;
            this.buttonSwitchCoveringFace.UseVisualStyleBackColor = true;
            this.buttonSwitchCoveringFace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonSwitchCoveringFace_KeyDown);
            this.buttonSwitchCoveringFace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSwitchCoveringFace_KeyUp);
            this.buttonSwitchCoveringFace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSwitchCoveringFace_MouseUp);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.AutoSize = true;
            this.buttonApply.Location = new System.Drawing.Point(229, 86);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 27);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "__Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            this.buttonApply.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonApply_KeyDown);
            this.buttonApply.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonApply_KeyUp);
            // 
            // label_Z
            // 
            this.label_Z.AutoSize = true;
            this.label_Z.Location = new System.Drawing.Point(3, 60);
            this.label_Z.Name = "label_Z";
            this.label_Z.Size = new System.Drawing.Size(14, 13);
            this.label_Z.TabIndex = 9;
            this.label_Z.Text = "Z";
            // 
            // Input_Z
            // 
            this.Input_Z.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Input_Z.Location = new System.Drawing.Point(28, 58);
            this.Input_Z.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.Input_Z.Minimum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            -2147483648});
            this.Input_Z.Name = "Input_Z";
            this.Input_Z.Size = new System.Drawing.Size(120, 20);
            this.Input_Z.TabIndex = 2;
            this.Input_Z.ValueChanged += new System.EventHandler(this.Input_Z_ValueChanged);
            this.Input_Z.Click += new System.EventHandler(this.Input_Z_Click);
            this.Input_Z.Enter += new System.EventHandler(this.Input_Z_Enter);
            this.Input_Z.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_Z_KeyDown);
            this.Input_Z.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_Z_KeyUp);
            // 
            // label_Y
            // 
            this.label_Y.AutoSize = true;
            this.label_Y.Location = new System.Drawing.Point(3, 34);
            this.label_Y.Name = "label_Y";
            this.label_Y.Size = new System.Drawing.Size(14, 13);
            this.label_Y.TabIndex = 8;
            this.label_Y.Text = "Y";
            // 
            // Input_Y
            // 
            this.Input_Y.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Input_Y.Location = new System.Drawing.Point(28, 32);
            this.Input_Y.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.Input_Y.Minimum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            -2147483648});
            this.Input_Y.Name = "Input_Y";
            this.Input_Y.Size = new System.Drawing.Size(120, 20);
            this.Input_Y.TabIndex = 1;
            this.Input_Y.ValueChanged += new System.EventHandler(this.Input_Y_ValueChanged);
            this.Input_Y.Click += new System.EventHandler(this.Input_Y_Click);
            this.Input_Y.Enter += new System.EventHandler(this.Input_Y_Enter);
            this.Input_Y.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_Y_KeyDown);
            this.Input_Y.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_Y_KeyUp);
            // 
            // label_X
            // 
            this.label_X.AutoSize = true;
            this.label_X.Location = new System.Drawing.Point(3, 8);
            this.label_X.Name = "label_X";
            this.label_X.Size = new System.Drawing.Size(14, 13);
            this.label_X.TabIndex = 7;
            this.label_X.Text = "X";
            // 
            // Input_X
            // 
            this.Input_X.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Input_X.Location = new System.Drawing.Point(28, 6);
            this.Input_X.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.Input_X.Minimum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            -2147483648});
            this.Input_X.Name = "Input_X";
            this.Input_X.Size = new System.Drawing.Size(120, 20);
            this.Input_X.TabIndex = 0;
            this.Input_X.ValueChanged += new System.EventHandler(this.Input_X_ValueChanged);
            this.Input_X.Click += new System.EventHandler(this.Input_X_Click);
            this.Input_X.Enter += new System.EventHandler(this.Input_X_Enter);
            this.Input_X.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_X_KeyDown);
            this.Input_X.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_X_KeyUp);
            // 
            // NodeTranslationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tc_position);
            this.Name = "NodeTranslationForm";
            this.Size = new System.Drawing.Size(318, 145);
            this.tc_position.ResumeLayout(false);
            this.tp_position.ResumeLayout(false);
            this.tp_position.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_X)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tc_position;
        private System.Windows.Forms.TabPage tp_position;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label label_Z;
        private System.Windows.Forms.NumericUpDown Input_Z;
        private System.Windows.Forms.Label label_Y;
        private System.Windows.Forms.NumericUpDown Input_Y;
        private System.Windows.Forms.Label label_X;
        private System.Windows.Forms.NumericUpDown Input_X;
        private System.Windows.Forms.Button buttonSwitchCoveringFace;
        private System.Windows.Forms.PictureBox pictureBoxZ;
        private System.Windows.Forms.PictureBox pictureBoxY;
        private System.Windows.Forms.PictureBox pictureBoxX;
        private System.Windows.Forms.Button buttonCoordinatesTranslation;
        private System.Windows.Forms.Button button2D3D;
        private System.Windows.Forms.ToolTip ToolTip;
    }
}
