namespace Presentation.Winforms.SceneGraphViewer
{
    partial class SceneGraphViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private GraphicPanel.Panel_3D renderPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutToolButtons;
        private System.Windows.Forms.Button buttonPerspective;
        private System.Windows.Forms.Button buttonFrontView;
        private System.Windows.Forms.Button buttonTopView;
        private System.Windows.Forms.Button buttonSideView;
        private System.Windows.Forms.Button buttonAngledView;
        private System.Windows.Forms.ToolTip toolTip;
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.renderPanel = new GraphicPanel.Panel_3D();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutToolButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPerspective = new System.Windows.Forms.Button();
            this.buttonFrontView = new System.Windows.Forms.Button();
            this.buttonTopView = new System.Windows.Forms.Button();
            this.buttonSideView = new System.Windows.Forms.Button();
            this.buttonAngledView = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip();

            // Tool Buttons
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutToolButtons.SuspendLayout();
            this.SuspendLayout();


            // renderPanel
            this.renderPanel.AntiAliasing = GraphicPanel.AALevel.AA_4x;
            this.renderPanel.BackColor = System.Drawing.Color.White;
            this.renderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renderPanel.GraphicsAPI = GraphicPanel.GraphicsAPI.OGL;
            this.renderPanel.Location = new System.Drawing.Point(28, 0);
            this.renderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.renderPanel.Name = "renderPanel";
            this.renderPanel.Size = new System.Drawing.Size(422, 300);
            this.renderPanel.TabIndex = 0;
            this.renderPanel.DoubleClick += new System.EventHandler(this.renderPanel_DoubleClick);
            this.renderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.renderPanel_MouseDown);
            this.renderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.renderPanel_MouseMove);
            this.renderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.renderPanel_MouseUp);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutToolButtons, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.renderPanel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(450, 300);
            this.tableLayoutPanel1.TabIndex = 0;

            //
            // flowLayoutToolButtons
            //
            this.flowLayoutToolButtons.BackColor = System.Drawing.Color.White;
            this.flowLayoutToolButtons.Controls.Add(this.buttonPerspective);
            this.flowLayoutToolButtons.Controls.Add(this.buttonFrontView);
            this.flowLayoutToolButtons.Controls.Add(this.buttonTopView);
            this.flowLayoutToolButtons.Controls.Add(this.buttonSideView);
            this.flowLayoutToolButtons.Controls.Add(this.buttonAngledView);
            this.flowLayoutToolButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutToolButtons.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutToolButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutToolButtons.Name = "flowLayoutToolButtons";
            this.flowLayoutToolButtons.Size = new System.Drawing.Size(28, 300);
            this.flowLayoutToolButtons.TabIndex = 0;

            //
            // buttonPerspective
            //
            this.buttonPerspective.FlatAppearance.BorderSize = 0;
            this.buttonPerspective.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPerspective.Image = Properties.Resources.Depth_24_Ortho;
            this.buttonPerspective.Location = new System.Drawing.Point(2, 2);
            this.buttonPerspective.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPerspective.Name = "buttonPerspective";
            this.buttonPerspective.Size = new System.Drawing.Size(24, 24);
            this.buttonPerspective.TabIndex = 0;
            this.buttonPerspective.UseVisualStyleBackColor = true;
            this.buttonPerspective.Click += new System.EventHandler(this.buttonPerspective_Click);
            // 
            // buttonFrontView
            //
            this.buttonFrontView.FlatAppearance.BorderSize = 0;
            this.buttonFrontView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFrontView.Image = Properties.Resources.Orthogonal_Views_24_front;
            this.buttonFrontView.Location = new System.Drawing.Point(2, 30);
            this.buttonFrontView.Margin = new System.Windows.Forms.Padding(2);
            this.buttonFrontView.Name = "buttonFrontView";
            this.buttonFrontView.Size = new System.Drawing.Size(24, 24);
            this.buttonFrontView.TabIndex = 1;
            this.buttonFrontView.UseVisualStyleBackColor = true;
            this.buttonFrontView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonFrontView_MouseClick);
            this.buttonFrontView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonFrontView_MouseUp);

            // 
            // buttonTopView
            // 
            this.buttonTopView.FlatAppearance.BorderSize = 0;
            this.buttonTopView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTopView.Image = Properties.Resources.Orthogonal_Views_24_up;
            this.buttonTopView.Location = new System.Drawing.Point(2, 58);
            this.buttonTopView.Margin = new System.Windows.Forms.Padding(2);
            this.buttonTopView.Name = "buttonTopView";
            this.buttonTopView.Size = new System.Drawing.Size(24, 24);
            this.buttonTopView.TabIndex = 2;
            this.buttonTopView.UseVisualStyleBackColor = true;
            this.buttonTopView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonTopView_MouseClick);
            this.buttonTopView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTopView_MouseUp);

            //
            // buttonSideView
            //
            this.buttonSideView.FlatAppearance.BorderSize = 0;
            this.buttonSideView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSideView.Image = Properties.Resources.Orthogonal_Views_24_right;
            this.buttonSideView.Location = new System.Drawing.Point(2, 86);
            this.buttonSideView.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSideView.Name = "buttonSideView";
            this.buttonSideView.Size = new System.Drawing.Size(24, 24);
            this.buttonSideView.TabIndex = 3;
            this.buttonSideView.UseVisualStyleBackColor = true;
            this.buttonSideView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonSideView_MouseClick);
            this.buttonSideView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSideView_MouseUp);
            //
            // buttonAngledView
            //
            this.buttonAngledView.FlatAppearance.BorderSize = 0;
            this.buttonAngledView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAngledView.Image = Properties.Resources.Orthogonal_Views_24;
            this.buttonAngledView.Location = new System.Drawing.Point(2, 114);
            this.buttonAngledView.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAngledView.Name = "buttonAngledView";
            this.buttonAngledView.Size = new System.Drawing.Size(24, 24);
            this.buttonAngledView.TabIndex = 4;
            this.buttonAngledView.UseVisualStyleBackColor = true;
            this.buttonAngledView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonAngledView_MouseClick);
            this.buttonAngledView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonAngledView_MouseUp);


            //
            // UserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SceneGraphViewer";
            this.Size = new System.Drawing.Size(450, 300);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutToolButtons.ResumeLayout(false);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
