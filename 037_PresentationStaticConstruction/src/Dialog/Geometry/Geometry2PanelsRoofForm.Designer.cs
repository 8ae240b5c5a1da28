namespace Presentation.StaticConstruction.Dialog.Geometry
{
    partial class Geometry2PanelsRoofForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.GroupBox gbDimensions;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbAlpha1;
        private System.Windows.Forms.TextBox tbAlpha1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbB1;
        private System.Windows.Forms.RadioButton rbH1;
        private System.Windows.Forms.TextBox tbB1;
        private System.Windows.Forms.TextBox tbH1;
        private System.Windows.Forms.Label lLength;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.Label lRafters;
        private System.Windows.Forms.TextBox tbNumOfRafters;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbAlpha2;
        private System.Windows.Forms.RadioButton rbAlpha2;
        private System.Windows.Forms.TextBox tbB2;
        private System.Windows.Forms.RadioButton rbB2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbH2;
        private System.Windows.Forms.RadioButton rbH2;

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbTransoms;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox tbTransomsRight;
        private System.Windows.Forms.TextBox tbTransomsLeft;
        private System.Windows.Forms.Label lPanel1;
        private System.Windows.Forms.Label lPanel2;
        private System.Windows.Forms.Panel SupportsFixationPanel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbA2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbA1;
        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.GroupBox gbProperties;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lDistPanel2;
        private System.Windows.Forms.Label lDistPanel1;
        private System.Windows.Forms.TextBox tbDistTransLeft;
        private System.Windows.Forms.TextBox tbDistTransRight;
        private System.Windows.Forms.TextBox tbDistRaft;
        private System.Windows.Forms.Label lDistRaft;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Geometry2PanelsRoofForm));
            this.lDesc = new System.Windows.Forms.Label();
            this.gbDimensions = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.tbA2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbAlpha2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbH2 = new System.Windows.Forms.TextBox();
            this.tbB2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbH2 = new System.Windows.Forms.RadioButton();
            this.rbB2 = new System.Windows.Forms.RadioButton();
            this.rbAlpha2 = new System.Windows.Forms.RadioButton();
            this.lLength = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.tbA1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbAlpha1 = new System.Windows.Forms.TextBox();
            this.tbH1 = new System.Windows.Forms.TextBox();
            this.tbB1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rbH1 = new System.Windows.Forms.RadioButton();
            this.rbB1 = new System.Windows.Forms.RadioButton();
            this.rbAlpha1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.gbTransoms = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lDistPanel2 = new System.Windows.Forms.Label();
            this.tbTransomsLeft = new System.Windows.Forms.TextBox();
            this.lPanel1 = new System.Windows.Forms.Label();
            this.lPanel2 = new System.Windows.Forms.Label();
            this.tbTransomsRight = new System.Windows.Forms.TextBox();
            this.lDistPanel1 = new System.Windows.Forms.Label();
            this.tbDistTransLeft = new System.Windows.Forms.TextBox();
            this.tbDistTransRight = new System.Windows.Forms.TextBox();
            this.SupportsFixationPanel = new System.Windows.Forms.Panel();
            this.lRafters = new System.Windows.Forms.Label();
            this.tbNumOfRafters = new System.Windows.Forms.TextBox();
            this.gbProperties = new System.Windows.Forms.GroupBox();
            this.tbDistRaft = new System.Windows.Forms.TextBox();
            this.lDistRaft = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDimensions.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbTransoms.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbProperties.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.gbDimensions.Controls.Add(this.panel3);
            this.gbDimensions.Controls.Add(this.lLength);
            this.gbDimensions.Controls.Add(this.panel2);
            this.gbDimensions.Controls.Add(this.label2);
            this.gbDimensions.Controls.Add(this.pictureBox1);
            this.gbDimensions.Controls.Add(this.tbLength);
            this.gbDimensions.Location = new System.Drawing.Point(3, 40);
            this.gbDimensions.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.gbDimensions.MinimumSize = new System.Drawing.Size(240, 0);
            this.gbDimensions.Name = "gbDimensions";
            this.gbDimensions.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gbDimensions.Size = new System.Drawing.Size(240, 244);
            this.gbDimensions.TabIndex = 1;
            this.gbDimensions.TabStop = false;
            this.gbDimensions.Text = "__Dimensions";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.tbA2);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.tbAlpha2);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.tbH2);
            this.panel3.Controls.Add(this.tbB2);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.rbH2);
            this.panel3.Controls.Add(this.rbB2);
            this.panel3.Controls.Add(this.rbAlpha2);
            this.panel3.Location = new System.Drawing.Point(120, 132);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(115, 96);
            this.panel3.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(88, 76);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "mm";
            // 
            // tbA2
            // 
            this.tbA2.Location = new System.Drawing.Point(38, 73);
            this.tbA2.Name = "tbA2";
            this.tbA2.ReadOnly = true;
            this.tbA2.Size = new System.Drawing.Size(50, 20);
            this.tbA2.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 76);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "A2";
            // 
            // tbAlpha2
            // 
            this.tbAlpha2.Enabled = false;
            this.tbAlpha2.Location = new System.Drawing.Point(61, 50);
            this.tbAlpha2.Name = "tbAlpha2";
            this.tbAlpha2.Size = new System.Drawing.Size(40, 20);
            this.tbAlpha2.TabIndex = 5;
            this.tbAlpha2.Text = "45";
            this.tbAlpha2.TextChanged += new System.EventHandler(this.Dimentions_TextChanged);
            this.tbAlpha2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAlpha2_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(101, 48);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 20);
            this.label11.TabIndex = 23;
            this.label11.Text = "°";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(88, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "mm";
            // 
            // tbH2
            // 
            this.tbH2.Location = new System.Drawing.Point(38, 2);
            this.tbH2.Name = "tbH2";
            this.tbH2.Size = new System.Drawing.Size(50, 20);
            this.tbH2.TabIndex = 3;
            this.tbH2.Text = "1414";
            this.tbH2.TextChanged += new System.EventHandler(this.Dimentions_TextChanged);
            this.tbH2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbH2_KeyPress);
            // 
            // tbB2
            // 
            this.tbB2.Location = new System.Drawing.Point(38, 25);
            this.tbB2.Name = "tbB2";
            this.tbB2.Size = new System.Drawing.Size(50, 20);
            this.tbB2.TabIndex = 4;
            this.tbB2.Text = "1414";
            this.tbB2.TextChanged += new System.EventHandler(this.Dimentions_TextChanged);
            this.tbB2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbB2_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(88, 28);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "mm";
            // 
            // rbH2
            // 
            this.rbH2.AutoSize = true;
            this.rbH2.Location = new System.Drawing.Point(2, 3);
            this.rbH2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.rbH2.Name = "rbH2";
            this.rbH2.Size = new System.Drawing.Size(39, 17);
            this.rbH2.TabIndex = 0;
            this.rbH2.TabStop = true;
            this.rbH2.Text = "H2";
            this.rbH2.UseVisualStyleBackColor = true;
            this.rbH2.CheckedChanged += new System.EventHandler(this.CheckedChangedRigth);
            // 
            // rbB2
            // 
            this.rbB2.AutoSize = true;
            this.rbB2.Location = new System.Drawing.Point(2, 26);
            this.rbB2.Name = "rbB2";
            this.rbB2.Size = new System.Drawing.Size(38, 17);
            this.rbB2.TabIndex = 1;
            this.rbB2.TabStop = true;
            this.rbB2.Text = "B2";
            this.rbB2.UseVisualStyleBackColor = true;
            this.rbB2.CheckedChanged += new System.EventHandler(this.CheckedChangedRigth);
            // 
            // rbAlpha2
            // 
            this.rbAlpha2.AutoSize = true;
            this.rbAlpha2.Checked = true;
            this.rbAlpha2.Location = new System.Drawing.Point(2, 51);
            this.rbAlpha2.Name = "rbAlpha2";
            this.rbAlpha2.Size = new System.Drawing.Size(70, 17);
            this.rbAlpha2.TabIndex = 2;
            this.rbAlpha2.TabStop = true;
            this.rbAlpha2.Text = "_Alpha2 :";
            this.rbAlpha2.UseVisualStyleBackColor = true;
            this.rbAlpha2.CheckedChanged += new System.EventHandler(this.CheckedChangedRigth);
            // 
            // lLength
            // 
            this.lLength.Location = new System.Drawing.Point(1, 112);
            this.lLength.Name = "lLength";
            this.lLength.Size = new System.Drawing.Size(78, 13);
            this.lLength.TabIndex = 3;
            this.lLength.Text = "_Length:";
            this.lLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.tbA1);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.tbAlpha1);
            this.panel2.Controls.Add(this.tbH1);
            this.panel2.Controls.Add(this.tbB1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.rbH1);
            this.panel2.Controls.Add(this.rbB1);
            this.panel2.Controls.Add(this.rbAlpha1);
            this.panel2.Location = new System.Drawing.Point(3, 132);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(118, 96);
            this.panel2.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(92, 76);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "mm";
            // 
            // tbA1
            // 
            this.tbA1.Location = new System.Drawing.Point(41, 73);
            this.tbA1.Name = "tbA1";
            this.tbA1.ReadOnly = true;
            this.tbA1.Size = new System.Drawing.Size(50, 20);
            this.tbA1.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 76);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "A1";
            // 
            // tbAlpha1
            // 
            this.tbAlpha1.Enabled = false;
            this.tbAlpha1.Location = new System.Drawing.Point(64, 50);
            this.tbAlpha1.Name = "tbAlpha1";
            this.tbAlpha1.Size = new System.Drawing.Size(40, 20);
            this.tbAlpha1.TabIndex = 5;
            this.tbAlpha1.Text = "45";
            this.tbAlpha1.TextChanged += new System.EventHandler(this.Dimentions_TextChanged);
            this.tbAlpha1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAlpha1_KeyPress);
            // 
            // tbH1
            // 
            this.tbH1.Location = new System.Drawing.Point(41, 2);
            this.tbH1.Name = "tbH1";
            this.tbH1.Size = new System.Drawing.Size(50, 20);
            this.tbH1.TabIndex = 3;
            this.tbH1.Text = "1414";
            this.tbH1.TextChanged += new System.EventHandler(this.Dimentions_TextChanged);
            this.tbH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbH1_KeyPress);
            // 
            // tbB1
            // 
            this.tbB1.Location = new System.Drawing.Point(41, 25);
            this.tbB1.Name = "tbB1";
            this.tbB1.Size = new System.Drawing.Size(50, 20);
            this.tbB1.TabIndex = 4;
            this.tbB1.Text = "1414";
            this.tbB1.TextChanged += new System.EventHandler(this.Dimentions_TextChanged);
            this.tbB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbB1_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(92, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "mm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(103, 48);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "°";
            // 
            // rbH1
            // 
            this.rbH1.AutoSize = true;
            this.rbH1.Location = new System.Drawing.Point(3, 3);
            this.rbH1.Name = "rbH1";
            this.rbH1.Size = new System.Drawing.Size(39, 17);
            this.rbH1.TabIndex = 0;
            this.rbH1.TabStop = true;
            this.rbH1.Text = "H1";
            this.rbH1.UseVisualStyleBackColor = true;
            this.rbH1.CheckedChanged += new System.EventHandler(this.CheckedChangedLeft);
            // 
            // rbB1
            // 
            this.rbB1.AutoSize = true;
            this.rbB1.Location = new System.Drawing.Point(3, 26);
            this.rbB1.Name = "rbB1";
            this.rbB1.Size = new System.Drawing.Size(38, 17);
            this.rbB1.TabIndex = 1;
            this.rbB1.TabStop = true;
            this.rbB1.Text = "B1";
            this.rbB1.UseVisualStyleBackColor = true;
            this.rbB1.CheckedChanged += new System.EventHandler(this.CheckedChangedLeft);
            // 
            // rbAlpha1
            // 
            this.rbAlpha1.AutoSize = true;
            this.rbAlpha1.Checked = true;
            this.rbAlpha1.Location = new System.Drawing.Point(3, 51);
            this.rbAlpha1.Name = "rbAlpha1";
            this.rbAlpha1.Size = new System.Drawing.Size(70, 17);
            this.rbAlpha1.TabIndex = 2;
            this.rbAlpha1.TabStop = true;
            this.rbAlpha1.Text = "_Alpha1 :";
            this.rbAlpha1.UseVisualStyleBackColor = true;
            this.rbAlpha1.CheckedChanged += new System.EventHandler(this.CheckedChangedLeft);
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
            this.pictureBox1.Location = new System.Drawing.Point(4, 19);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(230, 80);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(230, 80);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(230, 80);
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
            // gbTransoms
            // 
            this.gbTransoms.Controls.Add(this.tableLayoutPanel3);
            this.gbTransoms.Location = new System.Drawing.Point(3, 376);
            this.gbTransoms.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gbTransoms.MinimumSize = new System.Drawing.Size(240, 0);
            this.gbTransoms.Name = "gbTransoms";
            this.gbTransoms.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gbTransoms.Size = new System.Drawing.Size(240, 125);
            this.gbTransoms.TabIndex = 3;
            this.gbTransoms.TabStop = false;
            this.gbTransoms.Text = "_Transoms";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lDistPanel2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tbTransomsLeft, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lPanel2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbTransomsRight, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lDistPanel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbDistTransLeft, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbDistTransRight, 1, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(228, 105);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lDistPanel2
            // 
            this.lDistPanel2.AutoSize = true;
            this.lDistPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistPanel2.Location = new System.Drawing.Point(5, 83);
            this.lDistPanel2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.lDistPanel2.Name = "lDistPanel2";
            this.lDistPanel2.Size = new System.Drawing.Size(85, 13);
            this.lDistPanel2.TabIndex = 5;
            this.lDistPanel2.Text = "_Distances [mm]";
            // 
            // tbTransomsLeft
            // 
            this.tbTransomsLeft.Location = new System.Drawing.Point(123, 3);
            this.tbTransomsLeft.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.tbTransomsLeft.Name = "tbTransomsLeft";
            this.tbTransomsLeft.Size = new System.Drawing.Size(100, 20);
            this.tbTransomsLeft.TabIndex = 1;
            this.tbTransomsLeft.Text = "2";
            this.tbTransomsLeft.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbTransomsLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfTransoms_KeyPress);
            // 
            // lPanel1
            // 
            this.lPanel1.AutoSize = true;
            this.lPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPanel1.Location = new System.Drawing.Point(5, 5);
            this.lPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.lPanel1.Name = "lPanel1";
            this.lPanel1.Size = new System.Drawing.Size(104, 16);
            this.lPanel1.TabIndex = 0;
            this.lPanel1.Text = "_Panel1";
            // 
            // lPanel2
            // 
            this.lPanel2.AutoSize = true;
            this.lPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPanel2.Location = new System.Drawing.Point(5, 57);
            this.lPanel2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.lPanel2.Name = "lPanel2";
            this.lPanel2.Size = new System.Drawing.Size(46, 13);
            this.lPanel2.TabIndex = 2;
            this.lPanel2.Text = "_Panel2";
            // 
            // tbTransomsRight
            // 
            this.tbTransomsRight.Location = new System.Drawing.Point(123, 55);
            this.tbTransomsRight.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.tbTransomsRight.Name = "tbTransomsRight";
            this.tbTransomsRight.Size = new System.Drawing.Size(100, 20);
            this.tbTransomsRight.TabIndex = 3;
            this.tbTransomsRight.Text = "2";
            this.tbTransomsRight.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbTransomsRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfTransoms_KeyPress);
            // 
            // lDistPanel1
            // 
            this.lDistPanel1.AutoSize = true;
            this.lDistPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistPanel1.Location = new System.Drawing.Point(5, 31);
            this.lDistPanel1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.lDistPanel1.Name = "lDistPanel1";
            this.lDistPanel1.Size = new System.Drawing.Size(85, 13);
            this.lDistPanel1.TabIndex = 4;
            this.lDistPanel1.Text = "_Distances [mm]";
            // 
            // tbDistTransLeft
            // 
            this.tbDistTransLeft.Location = new System.Drawing.Point(123, 29);
            this.tbDistTransLeft.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.tbDistTransLeft.Name = "tbDistTransLeft";
            this.tbDistTransLeft.Size = new System.Drawing.Size(100, 20);
            this.tbDistTransLeft.TabIndex = 6;
            this.tbDistTransLeft.Text = "666; 666";
            this.tbDistTransLeft.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistTransLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistTransLeft_KeyPress);
            // 
            // tbDistTransRight
            // 
            this.tbDistTransRight.Location = new System.Drawing.Point(123, 81);
            this.tbDistTransRight.Margin = new System.Windows.Forms.Padding(9, 3, 3, 0);
            this.tbDistTransRight.Name = "tbDistTransRight";
            this.tbDistTransRight.Size = new System.Drawing.Size(100, 20);
            this.tbDistTransRight.TabIndex = 7;
            this.tbDistTransRight.Text = "666; 666";
            this.tbDistTransRight.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistTransRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistTransRight_KeyPress);
            // 
            // SupportsFixationPanel
            // 
            this.SupportsFixationPanel.AutoSize = true;
            this.SupportsFixationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SupportsFixationPanel.Location = new System.Drawing.Point(0, 501);
            this.SupportsFixationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SupportsFixationPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.SupportsFixationPanel.Name = "SupportsFixationPanel";
            this.SupportsFixationPanel.Size = new System.Drawing.Size(50, 50);
            this.SupportsFixationPanel.TabIndex = 4;
            // 
            // lRafters
            // 
            this.lRafters.AutoSize = true;
            this.lRafters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRafters.Location = new System.Drawing.Point(8, 21);
            this.lRafters.Margin = new System.Windows.Forms.Padding(5);
            this.lRafters.Name = "lRafters";
            this.lRafters.Size = new System.Drawing.Size(99, 13);
            this.lRafters.TabIndex = 0;
            this.lRafters.Text = "_Number of Rafters";
            // 
            // tbNumOfRafters
            // 
            this.tbNumOfRafters.Location = new System.Drawing.Point(126, 18);
            this.tbNumOfRafters.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.tbNumOfRafters.Name = "tbNumOfRafters";
            this.tbNumOfRafters.Size = new System.Drawing.Size(100, 20);
            this.tbNumOfRafters.TabIndex = 1;
            this.tbNumOfRafters.Text = "2";
            this.tbNumOfRafters.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbNumOfRafters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumOfRafters_KeyPress);
            // 
            // gbProperties
            // 
            this.gbProperties.Controls.Add(this.tbDistRaft);
            this.gbProperties.Controls.Add(this.lDistRaft);
            this.gbProperties.Controls.Add(this.tbNumOfRafters);
            this.gbProperties.Controls.Add(this.lRafters);
            this.gbProperties.Location = new System.Drawing.Point(3, 290);
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.Size = new System.Drawing.Size(240, 80);
            this.gbProperties.TabIndex = 6;
            this.gbProperties.TabStop = false;
            this.gbProperties.Text = "_Properties";
            // 
            // tbDistRaft
            // 
            this.tbDistRaft.Location = new System.Drawing.Point(126, 43);
            this.tbDistRaft.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.tbDistRaft.Name = "tbDistRaft";
            this.tbDistRaft.Size = new System.Drawing.Size(100, 20);
            this.tbDistRaft.TabIndex = 3;
            this.tbDistRaft.Text = "1000; 1000";
            this.tbDistRaft.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tbDistRaft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDistRaft_KeyPress);
            // 
            // lDistRaft
            // 
            this.lDistRaft.AutoSize = true;
            this.lDistRaft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDistRaft.Location = new System.Drawing.Point(8, 46);
            this.lDistRaft.Margin = new System.Windows.Forms.Padding(5);
            this.lDistRaft.Name = "lDistRaft";
            this.lDistRaft.Size = new System.Drawing.Size(85, 13);
            this.lDistRaft.TabIndex = 2;
            this.lDistRaft.Text = "_Distances [mm]";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SupportsFixationPanel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.gbProperties, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbTransoms, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.gbDimensions, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(249, 551);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // Geometry2PanelsRoofForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Geometry2PanelsRoofForm";
            this.Size = new System.Drawing.Size(249, 554);
            this.gbDimensions.ResumeLayout(false);
            this.gbDimensions.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbTransoms.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbProperties.ResumeLayout(false);
            this.gbProperties.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
