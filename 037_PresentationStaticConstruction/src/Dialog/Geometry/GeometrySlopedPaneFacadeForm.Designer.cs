namespace Presentation.StaticConstruction.Dialog.Geometry
{
    partial class GeometrySlopedPaneFacadeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeometrySlopedPaneFacadeForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lDesc = new System.Windows.Forms.Label();
            this.gbDimensions = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lA = new System.Windows.Forms.Label();
            this.tbA = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAlpha = new System.Windows.Forms.TextBox();
            this.tbB = new System.Windows.Forms.TextBox();
            this.tbHeight = new System.Windows.Forms.TextBox();
            this.rbB = new System.Windows.Forms.RadioButton();
            this.rbHeight = new System.Windows.Forms.RadioButton();
            this.rbAlpha = new System.Windows.Forms.RadioButton();
            this.lLength = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.SupportsFixationPanel = new System.Windows.Forms.Panel();
            this.gbProperties = new System.Windows.Forms.GroupBox();
            this.lDistTrans = new System.Windows.Forms.Label();
            this.tbDistTrans = new System.Windows.Forms.TextBox();
            this.lTransoms = new System.Windows.Forms.Label();
            this.tbNumOfTransoms = new System.Windows.Forms.TextBox();
            this.lDistRaft = new System.Windows.Forms.Label();
            this.lRafters = new System.Windows.Forms.Label();
            this.tbDistRaft = new System.Windows.Forms.TextBox();
            this.tbNumOfRafters = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbDimensions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.SupportsFixationPanel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.gbProperties, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(249, 465);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lDesc.Location = new System.Drawing.Point(3, 3);
            this.lDesc.Margin = new System.Windows.Forms.Padding(3);
            this.lDesc.Name = "lDesc";
            this.lDesc.Padding = new System.Windows.Forms.Padding(5);
            this.lDesc.Size = new System.Drawing.Size(110, 31);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "__Geometry";
            // 
            // gbDimensions
            // 
            this.gbDimensions.AutoSize = true;
            this.gbDimensions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbDimensions.Controls.Add(this.label6);
            this.gbDimensions.Controls.Add(this.lA);
            this.gbDimensions.Controls.Add(this.tbA);
            this.gbDimensions.Controls.Add(this.label7);
            this.gbDimensions.Controls.Add(this.label4);
            this.gbDimensions.Controls.Add(this.label3);
            this.gbDimensions.Controls.Add(this.tbAlpha);
            this.gbDimensions.Controls.Add(this.tbB);
            this.gbDimensions.Controls.Add(this.tbHeight);
            this.gbDimensions.Controls.Add(this.rbB);
            this.gbDimensions.Controls.Add(this.rbHeight);
            this.gbDimensions.Controls.Add(this.rbAlpha);
            this.gbDimensions.Controls.Add(this.lLength);
            this.gbDimensions.Controls.Add(this.label2);
            this.gbDimensions.Controls.Add(this.pictureBox1);
            this.gbDimensions.Controls.Add(this.tbLength);
            this.gbDimensions.Location = new System.Drawing.Point(3, 40);
            this.gbDimensions.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.gbDimensions.MinimumSize = new System.Drawing.Size(240, 0);
            this.gbDimensions.Name = "gbDimensions";
            this.gbDimensions.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gbDimensions.Size = new System.Drawing.Size(240, 240);
            this.gbDimensions.TabIndex = 1;
            this.gbDimensions.TabStop = false;
            this.gbDimensions.Text = "_Dimensions";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(188, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "mm";
            // 
            // lA
            // 
            this.lA.AutoSize = true;
            this.lA.Location = new System.Drawing.Point(24, 207);
            this.lA.Name = "lA";
            this.lA.Size = new System.Drawing.Size(20, 13);
            this.lA.TabIndex = 23;
            this.lA.Text = "A :";
            // 
            // tbA
            // 
            this.tbA.Location = new System.Drawing.Point(82, 204);
            this.tbA.Name = "tbA";
            this.tbA.ReadOnly = true;
            this.tbA.Size = new System.Drawing.Size(100, 20);
            this.tbA.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(188, 179);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 20);
            this.label7.TabIndex = 21;
            this.label7.Text = "°";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(188, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(188, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "mm";
            // 
            // tbAlpha
            // 
            this.tbAlpha.Location = new System.Drawing.Point(82, 181);
            this.tbAlpha.Name = "tbAlpha";
            this.tbAlpha.Size = new System.Drawing.Size(100, 20);
            this.tbAlpha.TabIndex = 3;
            this.tbAlpha.Text = "45";
            this.tbAlpha.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbAlpha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAlpha_KeyPress);
            // 
            // tbB
            // 
            this.tbB.Enabled = false;
            this.tbB.Location = new System.Drawing.Point(82, 158);
            this.tbB.Name = "tbB";
            this.tbB.Size = new System.Drawing.Size(100, 20);
            this.tbB.TabIndex = 2;
            this.tbB.Text = "1414";
            this.tbB.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbB_KeyPress);
            // 
            // tbHeight
            // 
            this.tbHeight.Location = new System.Drawing.Point(82, 134);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(100, 20);
            this.tbHeight.TabIndex = 1;
            this.tbHeight.Text = "1414";
            this.tbHeight.TextChanged += new System.EventHandler(this.Dimensions_TextChanged);
            this.tbHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHeight_KeyPress);
            // 
            // rbB
            // 
            this.rbB.AutoSize = true;
            this.rbB.Checked = true;
            this.rbB.Location = new System.Drawing.Point(8, 159);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(35, 17);
            this.rbB.TabIndex = 15;
            this.rbB.TabStop = true;
            this.rbB.Text = "B:";
            this.rbB.UseVisualStyleBackColor = true;
            this.rbB.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbHeight
            // 
            this.rbHeight.AutoSize = true;
            this.rbHeight.Location = new System.Drawing.Point(8, 135);
            this.rbHeight.Name = "rbHeight";
            this.rbHeight.Size = new System.Drawing.Size(65, 17);
            this.rbHeight.TabIndex = 14;
            this.rbHeight.Text = "_Height:";
            this.rbHeight.UseVisualStyleBackColor = true;
            this.rbHeight.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbAlpha
            // 
            this.rbAlpha.AutoSize = true;
            this.rbAlpha.Location = new System.Drawing.Point(8, 182);
            this.rbAlpha.Name = "rbAlpha";
            this.rbAlpha.Size = new System.Drawing.Size(64, 17);
            this.rbAlpha.TabIndex = 13;
            this.rbAlpha.Text = "_Alpha :";
            this.rbAlpha.UseVisualStyleBackColor = true;
            this.rbAlpha.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // lLength
            // 
            this.lLength.Location = new System.Drawing.Point(8, 112);
            this.lLength.Name = "lLength";
            this.lLength.Size = new System.Drawing.Size(65, 13);
            this.lLength.TabIndex = 3;
            this.lLength.Text = "_Length:";
            this.lLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "mm";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(4, 20);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(230, 83);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(230, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(230, 83);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tbLength
            // 
            this.tbLength.Location = new System.Drawing.Point(82, 109);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(100, 20);
            this.tbLength.TabIndex = 0;
            this.tbLength.Text = "3000";
            this.tbLength.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLength_KeyPress);
            // 
            // SupportsFixationPanel
            // 
            this.SupportsFixationPanel.AutoSize = true;
            this.SupportsFixationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SupportsFixationPanel.Location = new System.Drawing.Point(0, 415);
            this.SupportsFixationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SupportsFixationPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.SupportsFixationPanel.Name = "SupportsFixationPanel";
            this.SupportsFixationPanel.Size = new System.Drawing.Size(50, 50);
            this.SupportsFixationPanel.TabIndex = 3;
            // 
            // gbProperties
            // 
            this.gbProperties.Controls.Add(this.lDistTrans);
            this.gbProperties.Controls.Add(this.tbDistTrans);
            this.gbProperties.Controls.Add(this.lTransoms);
            this.gbProperties.Controls.Add(this.tbNumOfTransoms);
            this.gbProperties.Controls.Add(this.lDistRaft);
            this.gbProperties.Controls.Add(this.lRafters);
            this.gbProperties.Controls.Add(this.tbDistRaft);
            this.gbProperties.Controls.Add(this.tbNumOfRafters);
            this.gbProperties.Location = new System.Drawing.Point(3, 286);
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.Size = new System.Drawing.Size(240, 126);
            this.gbProperties.TabIndex = 4;
            this.gbProperties.TabStop = false;
            this.gbProperties.Text = "_Properties";
            // 
            // lDistTrans
            // 
            this.lDistTrans.AutoSize = true;
            this.lDistTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistTrans.Location = new System.Drawing.Point(3, 99);
            this.lDistTrans.Margin = new System.Windows.Forms.Padding(5);
            this.lDistTrans.Name = "lDistTrans";
            this.lDistTrans.Size = new System.Drawing.Size(85, 13);
            this.lDistTrans.TabIndex = 12;
            this.lDistTrans.Text = "_Distances [mm]";
            // 
            // tbDistTrans
            // 
            this.tbDistTrans.Location = new System.Drawing.Point(125, 97);
            this.tbDistTrans.Name = "tbDistTrans";
            this.tbDistTrans.Size = new System.Drawing.Size(100, 20);
            this.tbDistTrans.TabIndex = 11;
            this.tbDistTrans.Text = "666; 666";
            this.tbDistTrans.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistTrans.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistTrans_KeyPress);
            // 
            // lTransoms
            // 
            this.lTransoms.AutoSize = true;
            this.lTransoms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTransoms.Location = new System.Drawing.Point(3, 73);
            this.lTransoms.Margin = new System.Windows.Forms.Padding(5);
            this.lTransoms.Name = "lTransoms";
            this.lTransoms.Size = new System.Drawing.Size(111, 13);
            this.lTransoms.TabIndex = 10;
            this.lTransoms.Text = "_Number of Transoms";
            // 
            // tbNumOfTransoms
            // 
            this.tbNumOfTransoms.Location = new System.Drawing.Point(125, 71);
            this.tbNumOfTransoms.Name = "tbNumOfTransoms";
            this.tbNumOfTransoms.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfTransoms.TabIndex = 9;
            this.tbNumOfTransoms.Text = "2";
            this.tbNumOfTransoms.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfTransoms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfTransoms_KeyPress);
            // 
            // lDistRaft
            // 
            this.lDistRaft.AutoSize = true;
            this.lDistRaft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistRaft.Location = new System.Drawing.Point(3, 47);
            this.lDistRaft.Margin = new System.Windows.Forms.Padding(5);
            this.lDistRaft.Name = "lDistRaft";
            this.lDistRaft.Size = new System.Drawing.Size(85, 13);
            this.lDistRaft.TabIndex = 8;
            this.lDistRaft.Text = "_Distances [mm]";
            // 
            // lRafters
            // 
            this.lRafters.AutoSize = true;
            this.lRafters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRafters.Location = new System.Drawing.Point(3, 21);
            this.lRafters.Margin = new System.Windows.Forms.Padding(5);
            this.lRafters.Name = "lRafters";
            this.lRafters.Size = new System.Drawing.Size(99, 13);
            this.lRafters.TabIndex = 7;
            this.lRafters.Text = "_Number of Rafters";
            // 
            // tbDistRaft
            // 
            this.tbDistRaft.Location = new System.Drawing.Point(125, 45);
            this.tbDistRaft.Name = "tbDistRaft";
            this.tbDistRaft.Size = new System.Drawing.Size(100, 20);
            this.tbDistRaft.TabIndex = 1;
            this.tbDistRaft.Text = "1000; 1000";
            this.tbDistRaft.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistRaft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistRaft_KeyPress);
            // 
            // tbNumOfRafters
            // 
            this.tbNumOfRafters.Location = new System.Drawing.Point(125, 19);
            this.tbNumOfRafters.Name = "tbNumOfRafters";
            this.tbNumOfRafters.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfRafters.TabIndex = 0;
            this.tbNumOfRafters.Text = "2";
            this.tbNumOfRafters.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfRafters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfRafters_KeyPress);
            // 
            // GeometrySlopedPaneFacadeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GeometrySlopedPaneFacadeForm";
            this.Size = new System.Drawing.Size(249, 465);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbDimensions.ResumeLayout(false);
            this.gbDimensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbProperties.ResumeLayout(false);
            this.gbProperties.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.GroupBox gbDimensions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAlpha;
        private System.Windows.Forms.TextBox tbB;
        private System.Windows.Forms.TextBox tbHeight;
        private System.Windows.Forms.RadioButton rbB;
        private System.Windows.Forms.RadioButton rbHeight;
        private System.Windows.Forms.RadioButton rbAlpha;
        private System.Windows.Forms.Label lLength;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.Label lDistRaft;
        private System.Windows.Forms.Label lRafters;
        private System.Windows.Forms.TextBox tbNumOfRafters;
        private System.Windows.Forms.TextBox tbDistRaft;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel SupportsFixationPanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lA;
        private System.Windows.Forms.TextBox tbA;
        private System.Windows.Forms.GroupBox gbProperties;
        private System.Windows.Forms.Label lDistTrans;
        private System.Windows.Forms.TextBox tbDistTrans;
        private System.Windows.Forms.Label lTransoms;
        private System.Windows.Forms.TextBox tbNumOfTransoms;
    }
}
