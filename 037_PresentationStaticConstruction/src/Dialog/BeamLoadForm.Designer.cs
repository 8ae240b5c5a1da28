namespace Presentation.StaticConstruction.Dialog {
	partial class BeamLoadForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.GroupBox gbVDistLoads;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox tbVDistX2;
		private System.Windows.Forms.TextBox tbVDistX1;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox tbVDistPL2;
		private System.Windows.Forms.TextBox tbVDistPL1;
		private System.Windows.Forms.RadioButton rbVDistTrapez;
		private System.Windows.Forms.RadioButton rbVDistPlain;
		private System.Windows.Forms.GroupBox gbVPointLoads;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Button btnVPointDelete;
		private System.Windows.Forms.Button btnVPointEdit;
		private System.Windows.Forms.Button btnVPointAdd;
		private System.Windows.Forms.ListBox lbVPoint;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox tbVPointX;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox tbVPointF;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox gbHDistLoads;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox tbHDistX2;
		private System.Windows.Forms.TextBox tbHDistX1;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox tbHDistPL2;
		private System.Windows.Forms.TextBox tbHDistPL1;
		private System.Windows.Forms.RadioButton rbHDistTrapez;
		private System.Windows.Forms.RadioButton rbHDistPlain;
		private System.Windows.Forms.GroupBox gbHPointLoads;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Button btnHPointDelete;
		private System.Windows.Forms.Button btnHPointEdit;
		private System.Windows.Forms.Button btnHPointAdd;
		private System.Windows.Forms.ListBox lbHPoint;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox tbHPointX;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox tbHPointF;
		private System.Windows.Forms.Label label28;
		private DevComponents.DotNetBar.TabControl tabControl;
		private DevComponents.DotNetBar.TabControlPanel tabContrHorizontal;
		private DevComponents.DotNetBar.TabItem tabHorizontal;
		private DevComponents.DotNetBar.TabControlPanel tabContrVertical;
		private DevComponents.DotNetBar.TabItem tabVertical;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeamLoadForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.gbHDistLoads = new System.Windows.Forms.GroupBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.tbHDistX2 = new System.Windows.Forms.TextBox();
			this.tbHDistX1 = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.tbHDistPL2 = new System.Windows.Forms.TextBox();
			this.tbHDistPL1 = new System.Windows.Forms.TextBox();
			this.rbHDistTrapez = new System.Windows.Forms.RadioButton();
			this.rbHDistPlain = new System.Windows.Forms.RadioButton();
			this.gbHPointLoads = new System.Windows.Forms.GroupBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.btnHPointDelete = new System.Windows.Forms.Button();
			this.btnHPointEdit = new System.Windows.Forms.Button();
			this.btnHPointAdd = new System.Windows.Forms.Button();
			this.lbHPoint = new System.Windows.Forms.ListBox();
			this.label25 = new System.Windows.Forms.Label();
			this.tbHPointX = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.tbHPointF = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.gbVDistLoads = new System.Windows.Forms.GroupBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tbVDistX2 = new System.Windows.Forms.TextBox();
			this.tbVDistX1 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.tbVDistPL2 = new System.Windows.Forms.TextBox();
			this.tbVDistPL1 = new System.Windows.Forms.TextBox();
			this.rbVDistTrapez = new System.Windows.Forms.RadioButton();
			this.rbVDistPlain = new System.Windows.Forms.RadioButton();
			this.gbVPointLoads = new System.Windows.Forms.GroupBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.btnVPointDelete = new System.Windows.Forms.Button();
			this.btnVPointEdit = new System.Windows.Forms.Button();
			this.btnVPointAdd = new System.Windows.Forms.Button();
			this.lbVPoint = new System.Windows.Forms.ListBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tbVPointX = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.tbVPointF = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tabControl = new DevComponents.DotNetBar.TabControl();
			this.tabContrVertical = new DevComponents.DotNetBar.TabControlPanel();
			this.tabVertical = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabContrHorizontal = new DevComponents.DotNetBar.TabControlPanel();
			this.tabHorizontal = new DevComponents.DotNetBar.TabItem(this.components);
			this.gbHDistLoads.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.gbHPointLoads.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.gbVDistLoads.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.gbVPointLoads.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabContrVertical.SuspendLayout();
			this.tabContrHorizontal.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(262, 317);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "__OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(424, 317);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 5, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "__Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(343, 317);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 23);
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "__Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// gbHDistLoads
			// 
			this.gbHDistLoads.BackColor = System.Drawing.SystemColors.Window;
			this.gbHDistLoads.Controls.Add(this.pictureBox6);
			this.gbHDistLoads.Controls.Add(this.label29);
			this.gbHDistLoads.Controls.Add(this.label30);
			this.gbHDistLoads.Controls.Add(this.tbHDistX2);
			this.gbHDistLoads.Controls.Add(this.tbHDistX1);
			this.gbHDistLoads.Controls.Add(this.label31);
			this.gbHDistLoads.Controls.Add(this.label32);
			this.gbHDistLoads.Controls.Add(this.label33);
			this.gbHDistLoads.Controls.Add(this.label34);
			this.gbHDistLoads.Controls.Add(this.label35);
			this.gbHDistLoads.Controls.Add(this.label36);
			this.gbHDistLoads.Controls.Add(this.tbHDistPL2);
			this.gbHDistLoads.Controls.Add(this.tbHDistPL1);
			this.gbHDistLoads.Controls.Add(this.rbHDistTrapez);
			this.gbHDistLoads.Controls.Add(this.rbHDistPlain);
			this.gbHDistLoads.Location = new System.Drawing.Point(4, 145);
			this.gbHDistLoads.Name = "gbHDistLoads";
			this.gbHDistLoads.Size = new System.Drawing.Size(490, 135);
			this.gbHDistLoads.TabIndex = 2;
			this.gbHDistLoads.TabStop = false;
			this.gbHDistLoads.Text = "__Distributed Loads";
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.InitialImage = null;
			this.pictureBox6.Location = new System.Drawing.Point(319, 22);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(145, 97);
			this.pictureBox6.TabIndex = 14;
			this.pictureBox6.TabStop = false;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(259, 82);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(28, 13);
			this.label29.TabIndex = 13;
			this.label29.Text = "[0,1]";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(258, 56);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(28, 13);
			this.label30.TabIndex = 12;
			this.label30.Text = "[0,1]";
			// 
			// tbHDistX2
			// 
			this.tbHDistX2.Location = new System.Drawing.Point(208, 79);
			this.tbHDistX2.Name = "tbHDistX2";
			this.tbHDistX2.Size = new System.Drawing.Size(50, 20);
			this.tbHDistX2.TabIndex = 11;
			// 
			// tbHDistX1
			// 
			this.tbHDistX1.Location = new System.Drawing.Point(207, 53);
			this.tbHDistX1.Name = "tbHDistX1";
			this.tbHDistX1.Size = new System.Drawing.Size(50, 20);
			this.tbHDistX1.TabIndex = 10;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(165, 82);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(42, 13);
			this.label31.TabIndex = 9;
			this.label31.Text = "en x2 =";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(165, 56);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(42, 13);
			this.label32.TabIndex = 8;
			this.label32.Text = "en x1 =";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(108, 82);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(46, 13);
			this.label33.TabIndex = 7;
			this.label33.Text = "[daN/m]";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(108, 56);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(46, 13);
			this.label34.TabIndex = 6;
			this.label34.Text = "[daN/m]";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(17, 82);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(39, 13);
			this.label35.TabIndex = 5;
			this.label35.Text = "P2 =";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(17, 56);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(30, 13);
			this.label36.TabIndex = 4;
			this.label36.Text = "P1 =";
			// 
			// tbHDistPL2
			// 
			this.tbHDistPL2.Enabled = false;
			this.tbHDistPL2.Location = new System.Drawing.Point(57, 79);
			this.tbHDistPL2.Name = "tbHDistPL2";
			this.tbHDistPL2.Size = new System.Drawing.Size(50, 20);
			this.tbHDistPL2.TabIndex = 3;
			// 
			// tbHDistPL1
			// 
			this.tbHDistPL1.Location = new System.Drawing.Point(57, 53);
			this.tbHDistPL1.Name = "tbHDistPL1";
			this.tbHDistPL1.Size = new System.Drawing.Size(50, 20);
			this.tbHDistPL1.TabIndex = 2;
			// 
			// rbHDistTrapez
			// 
			this.rbHDistTrapez.AutoSize = true;
			this.rbHDistTrapez.Location = new System.Drawing.Point(169, 24);
			this.rbHDistTrapez.Name = "rbHDistTrapez";
			this.rbHDistTrapez.Size = new System.Drawing.Size(92, 17);
			this.rbHDistTrapez.TabIndex = 1;
			this.rbHDistTrapez.Text = "__Trapezoidal";
			this.rbHDistTrapez.UseVisualStyleBackColor = true;
			this.rbHDistTrapez.CheckedChanged += new System.EventHandler(this.rbHDistTrapez_CheckedChanged);
			// 
			// rbHDistPlain
			// 
			this.rbHDistPlain.AutoSize = true;
			this.rbHDistPlain.Checked = true;
			this.rbHDistPlain.Location = new System.Drawing.Point(20, 24);
			this.rbHDistPlain.Name = "rbHDistPlain";
			this.rbHDistPlain.Size = new System.Drawing.Size(60, 17);
			this.rbHDistPlain.TabIndex = 0;
			this.rbHDistPlain.TabStop = true;
			this.rbHDistPlain.Text = "__Plain";
			this.rbHDistPlain.UseVisualStyleBackColor = true;
			// 
			// gbHPointLoads
			// 
			this.gbHPointLoads.BackColor = System.Drawing.SystemColors.Window;
			this.gbHPointLoads.Controls.Add(this.pictureBox5);
			this.gbHPointLoads.Controls.Add(this.btnHPointDelete);
			this.gbHPointLoads.Controls.Add(this.btnHPointEdit);
			this.gbHPointLoads.Controls.Add(this.btnHPointAdd);
			this.gbHPointLoads.Controls.Add(this.lbHPoint);
			this.gbHPointLoads.Controls.Add(this.label25);
			this.gbHPointLoads.Controls.Add(this.tbHPointX);
			this.gbHPointLoads.Controls.Add(this.label26);
			this.gbHPointLoads.Controls.Add(this.label27);
			this.gbHPointLoads.Controls.Add(this.tbHPointF);
			this.gbHPointLoads.Controls.Add(this.label28);
			this.gbHPointLoads.Location = new System.Drawing.Point(4, 4);
			this.gbHPointLoads.Name = "gbHPointLoads";
			this.gbHPointLoads.Size = new System.Drawing.Size(490, 135);
			this.gbHPointLoads.TabIndex = 1;
			this.gbHPointLoads.TabStop = false;
			this.gbHPointLoads.Text = "__Point Loads";
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.InitialImage = null;
			this.pictureBox5.Location = new System.Drawing.Point(319, 22);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(145, 97);
			this.pictureBox5.TabIndex = 10;
			this.pictureBox5.TabStop = false;
			// 
			// btnHPointDelete
			// 
			this.btnHPointDelete.Location = new System.Drawing.Point(217, 103);
			this.btnHPointDelete.Name = "btnHPointDelete";
			this.btnHPointDelete.Size = new System.Drawing.Size(75, 23);
			this.btnHPointDelete.TabIndex = 9;
			this.btnHPointDelete.Text = "__Delete";
			this.btnHPointDelete.UseVisualStyleBackColor = true;
			this.btnHPointDelete.Click += new System.EventHandler(this.btnHPointDelete_Click);
			// 
			// btnHPointEdit
			// 
			this.btnHPointEdit.Location = new System.Drawing.Point(217, 74);
			this.btnHPointEdit.Name = "btnHPointEdit";
			this.btnHPointEdit.Size = new System.Drawing.Size(75, 23);
			this.btnHPointEdit.TabIndex = 8;
			this.btnHPointEdit.Text = "__Edit";
			this.btnHPointEdit.UseVisualStyleBackColor = true;
			this.btnHPointEdit.Click += new System.EventHandler(this.btnHPointEdit_Click);
			// 
			// btnHPointAdd
			// 
			this.btnHPointAdd.Location = new System.Drawing.Point(217, 45);
			this.btnHPointAdd.Name = "btnHPointAdd";
			this.btnHPointAdd.Size = new System.Drawing.Size(75, 23);
			this.btnHPointAdd.TabIndex = 7;
			this.btnHPointAdd.Text = "__Add";
			this.btnHPointAdd.UseVisualStyleBackColor = true;
			this.btnHPointAdd.Click += new System.EventHandler(this.btnHPointAdd_Click);
			// 
			// lbHPoint
			// 
			this.lbHPoint.FormattingEnabled = true;
			this.lbHPoint.Location = new System.Drawing.Point(20, 45);
			this.lbHPoint.Name = "lbHPoint";
			this.lbHPoint.Size = new System.Drawing.Size(191, 82);
			this.lbHPoint.TabIndex = 6;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(264, 22);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(28, 13);
			this.label25.TabIndex = 5;
			this.label25.Text = "[0,1]";
			// 
			// tbHPointX
			// 
			this.tbHPointX.Location = new System.Drawing.Point(208, 19);
			this.tbHPointX.Name = "tbHPointX";
			this.tbHPointX.Size = new System.Drawing.Size(50, 20);
			this.tbHPointX.TabIndex = 4;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(166, 22);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(36, 13);
			this.label26.TabIndex = 3;
			this.label26.Text = "en x =";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(101, 22);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(33, 13);
			this.label27.TabIndex = 2;
			this.label27.Text = "[daN]";
			// 
			// tbHPointF
			// 
			this.tbHPointF.Location = new System.Drawing.Point(45, 19);
			this.tbHPointF.Name = "tbHPointF";
			this.tbHPointF.Size = new System.Drawing.Size(50, 20);
			this.tbHPointF.TabIndex = 1;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(17, 22);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(22, 13);
			this.label28.TabIndex = 0;
			this.label28.Text = "F =";
			// 
			// gbVDistLoads
			// 
			this.gbVDistLoads.BackColor = System.Drawing.SystemColors.Window;
			this.gbVDistLoads.Controls.Add(this.pictureBox4);
			this.gbVDistLoads.Controls.Add(this.label17);
			this.gbVDistLoads.Controls.Add(this.label18);
			this.gbVDistLoads.Controls.Add(this.tbVDistX2);
			this.gbVDistLoads.Controls.Add(this.tbVDistX1);
			this.gbVDistLoads.Controls.Add(this.label19);
			this.gbVDistLoads.Controls.Add(this.label20);
			this.gbVDistLoads.Controls.Add(this.label21);
			this.gbVDistLoads.Controls.Add(this.label22);
			this.gbVDistLoads.Controls.Add(this.label23);
			this.gbVDistLoads.Controls.Add(this.label24);
			this.gbVDistLoads.Controls.Add(this.tbVDistPL2);
			this.gbVDistLoads.Controls.Add(this.tbVDistPL1);
			this.gbVDistLoads.Controls.Add(this.rbVDistTrapez);
			this.gbVDistLoads.Controls.Add(this.rbVDistPlain);
			this.gbVDistLoads.Location = new System.Drawing.Point(4, 145);
			this.gbVDistLoads.Name = "gbVDistLoads";
			this.gbVDistLoads.Size = new System.Drawing.Size(490, 135);
			this.gbVDistLoads.TabIndex = 2;
			this.gbVDistLoads.TabStop = false;
			this.gbVDistLoads.Text = "__Distributed Loads";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.InitialImage = null;
			this.pictureBox4.Location = new System.Drawing.Point(319, 22);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(145, 97);
			this.pictureBox4.TabIndex = 14;
			this.pictureBox4.TabStop = false;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(259, 82);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(28, 13);
			this.label17.TabIndex = 13;
			this.label17.Text = "[0,1]";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(258, 56);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(28, 13);
			this.label18.TabIndex = 12;
			this.label18.Text = "[0,1]";
			// 
			// tbVDistX2
			// 
			this.tbVDistX2.Location = new System.Drawing.Point(208, 79);
			this.tbVDistX2.Name = "tbVDistX2";
			this.tbVDistX2.Size = new System.Drawing.Size(50, 20);
			this.tbVDistX2.TabIndex = 11;
			// 
			// tbVDistX1
			// 
			this.tbVDistX1.Location = new System.Drawing.Point(207, 53);
			this.tbVDistX1.Name = "tbVDistX1";
			this.tbVDistX1.Size = new System.Drawing.Size(50, 20);
			this.tbVDistX1.TabIndex = 10;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(165, 82);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(42, 13);
			this.label19.TabIndex = 9;
			this.label19.Text = "en x2 =";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(165, 56);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(42, 13);
			this.label20.TabIndex = 8;
			this.label20.Text = "en x1 =";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(108, 82);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(46, 13);
			this.label21.TabIndex = 7;
			this.label21.Text = "[daN/m]";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(108, 56);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(46, 13);
			this.label22.TabIndex = 6;
			this.label22.Text = "[daN/m]";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(17, 82);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(39, 13);
			this.label23.TabIndex = 5;
			this.label23.Text = "P2 =";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(17, 56);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(30, 13);
			this.label24.TabIndex = 4;
			this.label24.Text = "P1 =";
			// 
			// tbVDistPL2
			// 
			this.tbVDistPL2.Enabled = false;
			this.tbVDistPL2.Location = new System.Drawing.Point(57, 79);
			this.tbVDistPL2.Name = "tbVDistPL2";
			this.tbVDistPL2.Size = new System.Drawing.Size(50, 20);
			this.tbVDistPL2.TabIndex = 3;
			// 
			// tbVDistPL1
			// 
			this.tbVDistPL1.Location = new System.Drawing.Point(57, 53);
			this.tbVDistPL1.Name = "tbVDistPL1";
			this.tbVDistPL1.Size = new System.Drawing.Size(50, 20);
			this.tbVDistPL1.TabIndex = 2;
			// 
			// rbVDistTrapez
			// 
			this.rbVDistTrapez.AutoSize = true;
			this.rbVDistTrapez.Location = new System.Drawing.Point(169, 24);
			this.rbVDistTrapez.Name = "rbVDistTrapez";
			this.rbVDistTrapez.Size = new System.Drawing.Size(92, 17);
			this.rbVDistTrapez.TabIndex = 1;
			this.rbVDistTrapez.Text = "__Trapezoidal";
			this.rbVDistTrapez.UseVisualStyleBackColor = true;
			this.rbVDistTrapez.CheckedChanged += new System.EventHandler(this.rbVDistTrapez_CheckedChanged);
			// 
			// rbVDistPlain
			// 
			this.rbVDistPlain.AutoSize = true;
			this.rbVDistPlain.Checked = true;
			this.rbVDistPlain.Location = new System.Drawing.Point(20, 24);
			this.rbVDistPlain.Name = "rbVDistPlain";
			this.rbVDistPlain.Size = new System.Drawing.Size(60, 17);
			this.rbVDistPlain.TabIndex = 0;
			this.rbVDistPlain.TabStop = true;
			this.rbVDistPlain.Text = "__Plain";
			this.rbVDistPlain.UseVisualStyleBackColor = true;
			// 
			// gbVPointLoads
			// 
			this.gbVPointLoads.BackColor = System.Drawing.SystemColors.Window;
			this.gbVPointLoads.Controls.Add(this.pictureBox3);
			this.gbVPointLoads.Controls.Add(this.btnVPointDelete);
			this.gbVPointLoads.Controls.Add(this.btnVPointEdit);
			this.gbVPointLoads.Controls.Add(this.btnVPointAdd);
			this.gbVPointLoads.Controls.Add(this.lbVPoint);
			this.gbVPointLoads.Controls.Add(this.label13);
			this.gbVPointLoads.Controls.Add(this.tbVPointX);
			this.gbVPointLoads.Controls.Add(this.label14);
			this.gbVPointLoads.Controls.Add(this.label15);
			this.gbVPointLoads.Controls.Add(this.tbVPointF);
			this.gbVPointLoads.Controls.Add(this.label16);
			this.gbVPointLoads.Location = new System.Drawing.Point(4, 4);
			this.gbVPointLoads.Name = "gbVPointLoads";
			this.gbVPointLoads.Size = new System.Drawing.Size(490, 135);
			this.gbVPointLoads.TabIndex = 1;
			this.gbVPointLoads.TabStop = false;
			this.gbVPointLoads.Text = "__Point Loads";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.InitialImage = null;
			this.pictureBox3.Location = new System.Drawing.Point(319, 22);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(145, 97);
			this.pictureBox3.TabIndex = 10;
			this.pictureBox3.TabStop = false;
			// 
			// btnVPointDelete
			// 
			this.btnVPointDelete.Location = new System.Drawing.Point(217, 103);
			this.btnVPointDelete.Name = "btnVPointDelete";
			this.btnVPointDelete.Size = new System.Drawing.Size(75, 23);
			this.btnVPointDelete.TabIndex = 9;
			this.btnVPointDelete.Text = "__Delete";
			this.btnVPointDelete.UseVisualStyleBackColor = true;
			this.btnVPointDelete.Click += new System.EventHandler(this.btnVPointDelete_Click);
			// 
			// btnVPointEdit
			// 
			this.btnVPointEdit.Location = new System.Drawing.Point(217, 74);
			this.btnVPointEdit.Name = "btnVPointEdit";
			this.btnVPointEdit.Size = new System.Drawing.Size(75, 23);
			this.btnVPointEdit.TabIndex = 8;
			this.btnVPointEdit.Text = "__Edit";
			this.btnVPointEdit.UseVisualStyleBackColor = true;
			this.btnVPointEdit.Click += new System.EventHandler(this.btnVPointEdit_Click);
			// 
			// btnVPointAdd
			// 
			this.btnVPointAdd.Location = new System.Drawing.Point(217, 45);
			this.btnVPointAdd.Name = "btnVPointAdd";
			this.btnVPointAdd.Size = new System.Drawing.Size(75, 23);
			this.btnVPointAdd.TabIndex = 7;
			this.btnVPointAdd.Text = "__Add";
			this.btnVPointAdd.UseVisualStyleBackColor = true;
			this.btnVPointAdd.Click += new System.EventHandler(this.btnVPointAdd_Click);
			// 
			// lbVPoint
			// 
			this.lbVPoint.FormattingEnabled = true;
			this.lbVPoint.Location = new System.Drawing.Point(20, 45);
			this.lbVPoint.Name = "lbVPoint";
			this.lbVPoint.Size = new System.Drawing.Size(191, 82);
			this.lbVPoint.TabIndex = 6;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(264, 22);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(28, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "[0,1]";
			// 
			// tbVPointX
			// 
			this.tbVPointX.Location = new System.Drawing.Point(208, 19);
			this.tbVPointX.Name = "tbVPointX";
			this.tbVPointX.Size = new System.Drawing.Size(50, 20);
			this.tbVPointX.TabIndex = 4;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(166, 22);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 13);
			this.label14.TabIndex = 3;
			this.label14.Text = "en x =";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(101, 22);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(33, 13);
			this.label15.TabIndex = 2;
			this.label15.Text = "[daN]";
			// 
			// tbVPointF
			// 
			this.tbVPointF.Location = new System.Drawing.Point(45, 19);
			this.tbVPointF.Name = "tbVPointF";
			this.tbVPointF.Size = new System.Drawing.Size(50, 20);
			this.tbVPointF.TabIndex = 1;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(17, 22);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(22, 13);
			this.label16.TabIndex = 0;
			this.label16.Text = "F =";
			// 
			// tabControl
			// 
			this.tabControl.BackColor = System.Drawing.SystemColors.Window;
			this.tabControl.CanReorderTabs = true;
			this.tabControl.Controls.Add(this.tabContrVertical);
			this.tabControl.Controls.Add(this.tabContrHorizontal);
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl.SelectedTabIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(496, 308);
			this.tabControl.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
			this.tabControl.TabIndex = 6;
			this.tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl.Tabs.Add(this.tabVertical);
			this.tabControl.Tabs.Add(this.tabHorizontal);
			this.tabControl.Text = "tabControl2";
			this.tabControl.SelectedTabChanging += new DevComponents.DotNetBar.TabStrip.SelectedTabChangingEventHandler(this.tabControl_SelectedTabChanging);
			// 
			// tabContrVertical
			// 
			this.tabContrVertical.Controls.Add(this.gbVDistLoads);
			this.tabContrVertical.Controls.Add(this.gbVPointLoads);
			this.tabContrVertical.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabContrVertical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabContrVertical.Location = new System.Drawing.Point(0, 26);
			this.tabContrVertical.Name = "tabContrVertical";
			this.tabContrVertical.Padding = new System.Windows.Forms.Padding(1);
			this.tabContrVertical.Size = new System.Drawing.Size(496, 282);
			this.tabContrVertical.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
			this.tabContrVertical.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabContrVertical.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.tabContrVertical.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
				| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabContrVertical.Style.GradientAngle = 90;
			this.tabContrVertical.TabIndex = 1;
			this.tabContrVertical.TabItem = this.tabVertical;
			// 
			// tabVertical
			// 
			this.tabVertical.AttachedControl = this.tabContrVertical;
			this.tabVertical.Name = "tabVertical";
			this.tabVertical.Text = "__Vertical";
			// 
			// tabContrHorizontal
			// 
			this.tabContrHorizontal.CanvasColor = System.Drawing.SystemColors.Window;
			this.tabContrHorizontal.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
			this.tabContrHorizontal.Controls.Add(this.gbHDistLoads);
			this.tabContrHorizontal.Controls.Add(this.gbHPointLoads);
			this.tabContrHorizontal.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabContrHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabContrHorizontal.Location = new System.Drawing.Point(0, 26);
			this.tabContrHorizontal.Name = "tabContrHorizontal";
			this.tabContrHorizontal.Padding = new System.Windows.Forms.Padding(1);
			this.tabContrHorizontal.Size = new System.Drawing.Size(496, 282);
			this.tabContrHorizontal.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
			this.tabContrHorizontal.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabContrHorizontal.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.tabContrHorizontal.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
				| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabContrHorizontal.Style.GradientAngle = 90;
			this.tabContrHorizontal.TabIndex = 1;
			this.tabContrHorizontal.TabItem = this.tabHorizontal;
			// 
			// tabHorizontal
			// 
			this.tabHorizontal.AttachedControl = this.tabContrHorizontal;
			this.tabHorizontal.Name = "tabHorizontal";
			this.tabHorizontal.Text = "__Horizontal";
			// 
			// BeamLoadForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(506, 352);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "BeamLoadForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_Load values";
			this.Load += new System.EventHandler(this.BeamLoadForm_Load);
			this.gbHDistLoads.ResumeLayout(false);
			this.gbHDistLoads.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.gbHPointLoads.ResumeLayout(false);
			this.gbHPointLoads.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.gbVDistLoads.ResumeLayout(false);
			this.gbVDistLoads.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.gbVPointLoads.ResumeLayout(false);
			this.gbVPointLoads.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabContrVertical.ResumeLayout(false);
			this.tabContrHorizontal.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
