namespace SolraVio.Forms.Tools
{
    partial class EdgeAlignementForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.drawing_panel_right = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.drawing_panel_left = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.panelLeft = new MelneRen.PanelBorder();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rb_OutsideTopLeft = new System.Windows.Forms.RadioButton();
            this.rb_InsideTopLeft = new System.Windows.Forms.RadioButton();
            this.rb_WireframeLeft = new System.Windows.Forms.RadioButton();
            this.rb_InsideBottomLeft = new System.Windows.Forms.RadioButton();
            this.rb_OutsideBottomLeft = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lb_EdgeLeft = new System.Windows.Forms.Label();
            this.panelRight = new MelneRen.PanelBorder();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rb_OutsideBottomRight = new System.Windows.Forms.RadioButton();
            this.rb_InsideBottomRight = new System.Windows.Forms.RadioButton();
            this.rb_WireframeRight = new System.Windows.Forms.RadioButton();
            this.rb_InsideTopRight = new System.Windows.Forms.RadioButton();
            this.rb_OutsideTopRight = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lb_EdgeRight = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_OK);
            this.panel1.Controls.Add(this.bt_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 157);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 50);
            this.panel1.TabIndex = 16;
            // 
            // bt_OK
            // 
            this.bt_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(473, 14);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 16;
            this.bt_OK.Text = "_Ok";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(554, 14);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 17;
            this.bt_Cancel.Text = "_Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.drawing_panel_right);
            this.panel3.Controls.Add(this.drawing_panel_left);
            this.panel3.Controls.Add(this.panelLeft);
            this.panel3.Controls.Add(this.panelRight);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(638, 157);
            this.panel3.TabIndex = 17;
            // 
            // drawing_panel_right
            // 
            this.drawing_panel_right.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.drawing_panel_right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drawing_panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.drawing_panel_right.ForeColor = System.Drawing.SystemColors.ControlText;
            this.drawing_panel_right.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.DX11;
            this.drawing_panel_right.Location = new System.Drawing.Point(326, 0);
            this.drawing_panel_right.Margin = new System.Windows.Forms.Padding(2, 2, 3, 2);
            this.drawing_panel_right.Name = "drawing_panel_right";
            this.drawing_panel_right.Size = new System.Drawing.Size(157, 157);
            this.drawing_panel_right.TabIndex = 32;
            this.drawing_panel_right.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.Drawing_Panel_Render_Right);
            // 
            // drawing_panel_left
            // 
            this.drawing_panel_left.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.drawing_panel_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drawing_panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.drawing_panel_left.ForeColor = System.Drawing.SystemColors.ControlText;
            this.drawing_panel_left.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.DX11;
            this.drawing_panel_left.Location = new System.Drawing.Point(155, 0);
            this.drawing_panel_left.Margin = new System.Windows.Forms.Padding(2);
            this.drawing_panel_left.Name = "drawing_panel_left";
            this.drawing_panel_left.Size = new System.Drawing.Size(157, 157);
            this.drawing_panel_left.TabIndex = 31;
            this.drawing_panel_left.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.Drawing_Panel_Render_Left);
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.CcsBorderColor = System.Drawing.Color.Green;
            this.panelLeft.CcsBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelLeft.CcsBorderThickness = 2;
            this.panelLeft.Controls.Add(this.panel5);
            this.panelLeft.Controls.Add(this.panel4);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new System.Windows.Forms.Padding(5);
            this.panelLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelLeft.Size = new System.Drawing.Size(155, 157);
            this.panelLeft.TabIndex = 11;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rb_OutsideTopLeft);
            this.panel5.Controls.Add(this.rb_InsideTopLeft);
            this.panel5.Controls.Add(this.rb_WireframeLeft);
            this.panel5.Controls.Add(this.rb_InsideBottomLeft);
            this.panel5.Controls.Add(this.rb_OutsideBottomLeft);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(5, 32);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(143, 118);
            this.panel5.TabIndex = 7;
            // 
            // rb_OutsideTopLeft
            // 
            this.rb_OutsideTopLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_OutsideTopLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_OutsideTopLeft.Location = new System.Drawing.Point(3, 6);
            this.rb_OutsideTopLeft.Name = "rb_OutsideTopLeft";
            this.rb_OutsideTopLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_OutsideTopLeft.Size = new System.Drawing.Size(137, 18);
            this.rb_OutsideTopLeft.TabIndex = 9;
            this.rb_OutsideTopLeft.Text = "_Outside top";
            this.rb_OutsideTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_OutsideTopLeft.UseVisualStyleBackColor = true;
            this.rb_OutsideTopLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
            // 
            // rb_InsideTopLeft
            // 
            this.rb_InsideTopLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_InsideTopLeft.Location = new System.Drawing.Point(0, 30);
            this.rb_InsideTopLeft.Name = "rb_InsideTopLeft";
            this.rb_InsideTopLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_InsideTopLeft.Size = new System.Drawing.Size(140, 17);
            this.rb_InsideTopLeft.TabIndex = 8;
            this.rb_InsideTopLeft.Text = "_Inside top";
            this.rb_InsideTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_InsideTopLeft.UseVisualStyleBackColor = true;
            this.rb_InsideTopLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
            // 
            // rb_WireframeLeft
            // 
            this.rb_WireframeLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_WireframeLeft.Checked = true;
            this.rb_WireframeLeft.Location = new System.Drawing.Point(-3, 53);
            this.rb_WireframeLeft.Name = "rb_WireframeLeft";
            this.rb_WireframeLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_WireframeLeft.Size = new System.Drawing.Size(143, 17);
            this.rb_WireframeLeft.TabIndex = 5;
            this.rb_WireframeLeft.TabStop = true;
            this.rb_WireframeLeft.Text = "_Wireframe";
            this.rb_WireframeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_WireframeLeft.UseVisualStyleBackColor = true;
            this.rb_WireframeLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
            // 
            // rb_InsideBottomLeft
            // 
            this.rb_InsideBottomLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_InsideBottomLeft.Location = new System.Drawing.Point(-3, 76);
            this.rb_InsideBottomLeft.Name = "rb_InsideBottomLeft";
            this.rb_InsideBottomLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_InsideBottomLeft.Size = new System.Drawing.Size(143, 17);
            this.rb_InsideBottomLeft.TabIndex = 7;
            this.rb_InsideBottomLeft.Text = "_Inside bottom";
            this.rb_InsideBottomLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_InsideBottomLeft.UseVisualStyleBackColor = true;
            this.rb_InsideBottomLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
            // 
            // rb_OutsideBottomLeft
            // 
            this.rb_OutsideBottomLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_OutsideBottomLeft.Location = new System.Drawing.Point(-3, 98);
            this.rb_OutsideBottomLeft.Name = "rb_OutsideBottomLeft";
            this.rb_OutsideBottomLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_OutsideBottomLeft.Size = new System.Drawing.Size(143, 17);
            this.rb_OutsideBottomLeft.TabIndex = 6;
            this.rb_OutsideBottomLeft.Text = "_Outside bottom";
            this.rb_OutsideBottomLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_OutsideBottomLeft.UseVisualStyleBackColor = true;
            this.rb_OutsideBottomLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lb_EdgeLeft);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(143, 27);
            this.panel4.TabIndex = 6;
            // 
            // lb_EdgeLeft
            // 
            this.lb_EdgeLeft.AutoSize = true;
            this.lb_EdgeLeft.Location = new System.Drawing.Point(22, 7);
            this.lb_EdgeLeft.Name = "lb_EdgeLeft";
            this.lb_EdgeLeft.Size = new System.Drawing.Size(86, 13);
            this.lb_EdgeLeft.TabIndex = 6;
            this.lb_EdgeLeft.Text = "_Edge reference";
            this.lb_EdgeLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelRight
            // 
            this.panelRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRight.CcsBorderColor = System.Drawing.Color.OrangeRed;
            this.panelRight.CcsBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelRight.CcsBorderThickness = 2;
            this.panelRight.Controls.Add(this.panel7);
            this.panelRight.Controls.Add(this.panel6);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(483, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new System.Windows.Forms.Padding(5);
            this.panelRight.Size = new System.Drawing.Size(155, 157);
            this.panelRight.TabIndex = 10;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rb_OutsideBottomRight);
            this.panel7.Controls.Add(this.rb_InsideBottomRight);
            this.panel7.Controls.Add(this.rb_WireframeRight);
            this.panel7.Controls.Add(this.rb_InsideTopRight);
            this.panel7.Controls.Add(this.rb_OutsideTopRight);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(5, 32);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(143, 118);
            this.panel7.TabIndex = 12;
            // 
            // rb_OutsideBottomRight
            // 
            this.rb_OutsideBottomRight.Location = new System.Drawing.Point(0, 98);
            this.rb_OutsideBottomRight.Name = "rb_OutsideBottomRight";
            this.rb_OutsideBottomRight.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rb_OutsideBottomRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_OutsideBottomRight.Size = new System.Drawing.Size(141, 17);
            this.rb_OutsideBottomRight.TabIndex = 14;
            this.rb_OutsideBottomRight.TabStop = true;
            this.rb_OutsideBottomRight.Text = "_Outside bottom";
            this.rb_OutsideBottomRight.UseVisualStyleBackColor = true;
            this.rb_OutsideBottomRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
            // 
            // rb_InsideBottomRight
            // 
            this.rb_InsideBottomRight.Location = new System.Drawing.Point(0, 76);
            this.rb_InsideBottomRight.Name = "rb_InsideBottomRight";
            this.rb_InsideBottomRight.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rb_InsideBottomRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_InsideBottomRight.Size = new System.Drawing.Size(141, 17);
            this.rb_InsideBottomRight.TabIndex = 13;
            this.rb_InsideBottomRight.TabStop = true;
            this.rb_InsideBottomRight.Text = "_Inside bottom";
            this.rb_InsideBottomRight.UseVisualStyleBackColor = true;
            this.rb_InsideBottomRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
            // 
            // rb_WireframeRight
            // 
            this.rb_WireframeRight.Checked = true;
            this.rb_WireframeRight.Location = new System.Drawing.Point(0, 53);
            this.rb_WireframeRight.Name = "rb_WireframeRight";
            this.rb_WireframeRight.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rb_WireframeRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_WireframeRight.Size = new System.Drawing.Size(141, 17);
            this.rb_WireframeRight.TabIndex = 12;
            this.rb_WireframeRight.TabStop = true;
            this.rb_WireframeRight.Text = "_Wireframe";
            this.rb_WireframeRight.UseVisualStyleBackColor = true;
            this.rb_WireframeRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
            // 
            // rb_InsideTopRight
            // 
            this.rb_InsideTopRight.Location = new System.Drawing.Point(0, 30);
            this.rb_InsideTopRight.Name = "rb_InsideTopRight";
            this.rb_InsideTopRight.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rb_InsideTopRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_InsideTopRight.Size = new System.Drawing.Size(141, 17);
            this.rb_InsideTopRight.TabIndex = 11;
            this.rb_InsideTopRight.TabStop = true;
            this.rb_InsideTopRight.Text = "_Inside top";
            this.rb_InsideTopRight.UseVisualStyleBackColor = true;
            this.rb_InsideTopRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
            // 
            // rb_OutsideTopRight
            // 
            this.rb_OutsideTopRight.Location = new System.Drawing.Point(0, 6);
            this.rb_OutsideTopRight.Name = "rb_OutsideTopRight";
            this.rb_OutsideTopRight.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rb_OutsideTopRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_OutsideTopRight.Size = new System.Drawing.Size(141, 17);
            this.rb_OutsideTopRight.TabIndex = 10;
            this.rb_OutsideTopRight.TabStop = true;
            this.rb_OutsideTopRight.Text = "_Outside top";
            this.rb_OutsideTopRight.UseVisualStyleBackColor = true;
            this.rb_OutsideTopRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lb_EdgeRight);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(5, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(143, 27);
            this.panel6.TabIndex = 11;
            // 
            // lb_EdgeRight
            // 
            this.lb_EdgeRight.AutoSize = true;
            this.lb_EdgeRight.Location = new System.Drawing.Point(28, 10);
            this.lb_EdgeRight.Name = "lb_EdgeRight";
            this.lb_EdgeRight.Size = new System.Drawing.Size(80, 13);
            this.lb_EdgeRight.TabIndex = 11;
            this.lb_EdgeRight.Text = "_Edges to align";
            this.lb_EdgeRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // EdgeAlignementForm
            // 
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(638, 207);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EdgeAlignementForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_Edges alignement";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EdgeAlignementFormClosing);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lb_EdgeLeft;
        private System.Windows.Forms.Label lb_EdgeRight;
        private System.Windows.Forms.RadioButton rb_WireframeLeft;
        private System.Windows.Forms.RadioButton rb_InsideBottomLeft;
        private System.Windows.Forms.RadioButton rb_InsideTopLeft;
        private System.Windows.Forms.RadioButton rb_OutsideBottomLeft;
        private System.Windows.Forms.RadioButton rb_OutsideTopLeft;
        private System.Windows.Forms.RadioButton rb_WireframeRight;
        private System.Windows.Forms.RadioButton rb_InsideBottomRight;
        private System.Windows.Forms.RadioButton rb_InsideTopRight;
        private System.Windows.Forms.RadioButton rb_OutsideBottomRight;
        private System.Windows.Forms.RadioButton rb_OutsideTopRight;
        private MelneRen.PanelBorder panelLeft;
        private MelneRen.PanelBorder panelRight;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private Presentation.Winforms.GraphicPanel.Panel_3D drawing_panel_left;
        private Presentation.Winforms.GraphicPanel.Panel_3D drawing_panel_right;
    }
}
