namespace Presentation.StaticConstruction.Dialog
{
    partial class StaticCalculationShapeForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lDesc = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lWindow = new System.Windows.Forms.Label();
            this.lCompConstr = new System.Windows.Forms.Label();
            this.lSlopFacade = new System.Windows.Forms.Label();
            this.lFacade = new System.Windows.Forms.Label();
            this.lBeam = new System.Windows.Forms.Label();
            this.lVeranda = new System.Windows.Forms.Label();
            this.l2Panes = new System.Windows.Forms.Label();
            this.l1Pane = new System.Windows.Forms.Label();
            this.cbBeam = new System.Windows.Forms.RadioButton();
            this.cbVeranda = new System.Windows.Forms.RadioButton();
            this.cb2Panes = new System.Windows.Forms.RadioButton();
            this.cb1Pane = new System.Windows.Forms.RadioButton();
            this.cbSloppedFacade = new System.Windows.Forms.RadioButton();
            this.cbFacade = new System.Windows.Forms.RadioButton();
            this.cbCompositeConstruction = new System.Windows.Forms.RadioButton();
            this.cbWindow = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(268, 425);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDesc.Location = new System.Drawing.Point(3, 3);
            this.lDesc.Margin = new System.Windows.Forms.Padding(3);
            this.lDesc.Name = "lDesc";
            this.lDesc.Padding = new System.Windows.Forms.Padding(5);
            this.lDesc.Size = new System.Drawing.Size(161, 31);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "__Shape definition";
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.lWindow);
            this.panel1.Controls.Add(this.lCompConstr);
            this.panel1.Controls.Add(this.lSlopFacade);
            this.panel1.Controls.Add(this.lFacade);
            this.panel1.Controls.Add(this.lBeam);
            this.panel1.Controls.Add(this.lVeranda);
            this.panel1.Controls.Add(this.l2Panes);
            this.panel1.Controls.Add(this.l1Pane);
            this.panel1.Controls.Add(this.cbBeam);
            this.panel1.Controls.Add(this.cbVeranda);
            this.panel1.Controls.Add(this.cb2Panes);
            this.panel1.Controls.Add(this.cb1Pane);
            this.panel1.Controls.Add(this.cbSloppedFacade);
            this.panel1.Controls.Add(this.cbFacade);
            this.panel1.Controls.Add(this.cbCompositeConstruction);
            this.panel1.Controls.Add(this.cbWindow);
            this.panel1.Location = new System.Drawing.Point(3, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 382);
            this.panel1.TabIndex = 1;
            // 
            // lWindow
            // 
            this.lWindow.AutoSize = true;
            this.lWindow.Location = new System.Drawing.Point(10, 85);
            this.lWindow.Name = "lWindow";
            this.lWindow.Size = new System.Drawing.Size(58, 13);
            this.lWindow.TabIndex = 15;
            this.lWindow.Text = "__Window";
            // 
            // lCompConstr
            // 
            this.lCompConstr.AutoSize = true;
            this.lCompConstr.Location = new System.Drawing.Point(129, 85);
            this.lCompConstr.Name = "lCompConstr";
            this.lCompConstr.Size = new System.Drawing.Size(130, 13);
            this.lCompConstr.TabIndex = 14;
            this.lCompConstr.Text = "__Composite Construction";
            // 
            // lSlopFacade
            // 
            this.lSlopFacade.AutoSize = true;
            this.lSlopFacade.Location = new System.Drawing.Point(129, 271);
            this.lSlopFacade.Name = "lSlopFacade";
            this.lSlopFacade.Size = new System.Drawing.Size(97, 13);
            this.lSlopFacade.TabIndex = 13;
            this.lSlopFacade.Text = "__Slopped Facade";
            // 
            // lFacade
            // 
            this.lFacade.AutoSize = true;
            this.lFacade.Location = new System.Drawing.Point(10, 271);
            this.lFacade.Name = "lFacade";
            this.lFacade.Size = new System.Drawing.Size(55, 13);
            this.lFacade.TabIndex = 12;
            this.lFacade.Text = "__Facade";
            // 
            // lBeam
            // 
            this.lBeam.AutoSize = true;
            this.lBeam.Location = new System.Drawing.Point(129, 364);
            this.lBeam.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lBeam.Name = "lBeam";
            this.lBeam.Size = new System.Drawing.Size(46, 13);
            this.lBeam.TabIndex = 11;
            this.lBeam.Text = "__Beam";
            // 
            // lVeranda
            // 
            this.lVeranda.AutoSize = true;
            this.lVeranda.Location = new System.Drawing.Point(10, 364);
            this.lVeranda.Name = "lVeranda";
            this.lVeranda.Size = new System.Drawing.Size(59, 13);
            this.lVeranda.TabIndex = 10;
            this.lVeranda.Text = "__Veranda";
            // 
            // l2Panes
            // 
            this.l2Panes.AutoSize = true;
            this.l2Panes.Location = new System.Drawing.Point(129, 178);
            this.l2Panes.Name = "l2Panes";
            this.l2Panes.Size = new System.Drawing.Size(58, 13);
            this.l2Panes.TabIndex = 9;
            this.l2Panes.Text = "__2 Panes";
            // 
            // l1Pane
            // 
            this.l1Pane.AutoSize = true;
            this.l1Pane.Location = new System.Drawing.Point(10, 178);
            this.l1Pane.Name = "l1Pane";
            this.l1Pane.Size = new System.Drawing.Size(53, 13);
            this.l1Pane.TabIndex = 8;
            this.l1Pane.Text = "__1 Pane";
            // 
            // cbBeam
            // 
            this.cbBeam.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbBeam.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cbBeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBeam.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_8;
            this.cbBeam.Location = new System.Drawing.Point(132, 291);
            this.cbBeam.Name = "cbBeam";
            this.cbBeam.Size = new System.Drawing.Size(100, 70);
            this.cbBeam.TabIndex = 7;
            this.cbBeam.UseVisualStyleBackColor = true;
            this.cbBeam.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cbVeranda
            // 
            this.cbVeranda.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbVeranda.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cbVeranda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVeranda.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_7;
            this.cbVeranda.Location = new System.Drawing.Point(13, 291);
            this.cbVeranda.Name = "cbVeranda";
            this.cbVeranda.Size = new System.Drawing.Size(100, 70);
            this.cbVeranda.TabIndex = 6;
            this.cbVeranda.UseVisualStyleBackColor = true;
            this.cbVeranda.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cb2Panes
            // 
            this.cb2Panes.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb2Panes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cb2Panes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb2Panes.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_6;
            this.cb2Panes.Location = new System.Drawing.Point(132, 105);
            this.cb2Panes.Name = "cb2Panes";
            this.cb2Panes.Size = new System.Drawing.Size(100, 70);
            this.cb2Panes.TabIndex = 3;
            this.cb2Panes.UseVisualStyleBackColor = true;
            this.cb2Panes.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cb1Pane
            // 
            this.cb1Pane.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb1Pane.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cb1Pane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb1Pane.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_5;
            this.cb1Pane.Location = new System.Drawing.Point(13, 105);
            this.cb1Pane.Name = "cb1Pane";
            this.cb1Pane.Size = new System.Drawing.Size(100, 70);
            this.cb1Pane.TabIndex = 2;
            this.cb1Pane.UseVisualStyleBackColor = true;
            this.cb1Pane.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cbSloppedFacade
            // 
            this.cbSloppedFacade.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbSloppedFacade.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cbSloppedFacade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSloppedFacade.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_4;
            this.cbSloppedFacade.Location = new System.Drawing.Point(132, 198);
            this.cbSloppedFacade.Name = "cbSloppedFacade";
            this.cbSloppedFacade.Size = new System.Drawing.Size(100, 70);
            this.cbSloppedFacade.TabIndex = 5;
            this.cbSloppedFacade.UseVisualStyleBackColor = true;
            this.cbSloppedFacade.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cbFacade
            // 
            this.cbFacade.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbFacade.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cbFacade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFacade.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_3;
            this.cbFacade.Location = new System.Drawing.Point(13, 198);
            this.cbFacade.Name = "cbFacade";
            this.cbFacade.Size = new System.Drawing.Size(100, 70);
            this.cbFacade.TabIndex = 4;
            this.cbFacade.UseVisualStyleBackColor = true;
            this.cbFacade.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cbCompositeConstruction
            // 
            this.cbCompositeConstruction.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCompositeConstruction.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cbCompositeConstruction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCompositeConstruction.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_2;
            this.cbCompositeConstruction.Location = new System.Drawing.Point(132, 12);
            this.cbCompositeConstruction.Name = "cbCompositeConstruction";
            this.cbCompositeConstruction.Size = new System.Drawing.Size(100, 70);
            this.cbCompositeConstruction.TabIndex = 1;
            this.cbCompositeConstruction.UseVisualStyleBackColor = true;
            this.cbCompositeConstruction.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cbWindow
            // 
            this.cbWindow.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbWindow.Checked = true;
            this.cbWindow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.cbWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbWindow.Image = global::Presentation.StaticConstruction.Properties.Resources.shape_1;
            this.cbWindow.Location = new System.Drawing.Point(13, 12);
            this.cbWindow.Name = "cbWindow";
            this.cbWindow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbWindow.Size = new System.Drawing.Size(100, 70);
            this.cbWindow.TabIndex = 0;
            this.cbWindow.TabStop = true;
            this.cbWindow.UseVisualStyleBackColor = true;
            this.cbWindow.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // StaticCalculationShapeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StaticCalculationShapeForm";
            this.Size = new System.Drawing.Size(271, 428);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton cbBeam;
        private System.Windows.Forms.RadioButton cbVeranda;
        private System.Windows.Forms.RadioButton cb2Panes;
        private System.Windows.Forms.RadioButton cb1Pane;
        private System.Windows.Forms.RadioButton cbSloppedFacade;
        private System.Windows.Forms.RadioButton cbFacade;
        private System.Windows.Forms.RadioButton cbCompositeConstruction;
        private System.Windows.Forms.RadioButton cbWindow;
        private System.Windows.Forms.Label lWindow;
        private System.Windows.Forms.Label lCompConstr;
        private System.Windows.Forms.Label lSlopFacade;
        private System.Windows.Forms.Label lFacade;
        private System.Windows.Forms.Label lBeam;
        private System.Windows.Forms.Label lVeranda;
        private System.Windows.Forms.Label l2Panes;
        private System.Windows.Forms.Label l1Pane;
    }
}
