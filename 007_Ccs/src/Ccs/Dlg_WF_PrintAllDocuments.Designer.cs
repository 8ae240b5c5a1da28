namespace Ccs {
	partial class Dlg_WF_PrintAllDocuments {

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox GBX_GeneralFrame;
		private System.Windows.Forms.GroupBox groupPanel1;
		private System.Windows.Forms.GroupBox GPB_OtherPrintOutput;
		private System.Windows.Forms.Panel ccsPanelV21;
		private System.Windows.Forms.Panel PNL_Button;
		private System.Windows.Forms.Button BTN_Ok;
		private System.Windows.Forms.Button BTN_Cancel;
		private System.Windows.Forms.CheckBox CBX_PreviewEstimate;
		private System.Windows.Forms.CheckBox CBX_PreviewText4;
		private System.Windows.Forms.CheckBox CBX_PreviewText3;
		private System.Windows.Forms.CheckBox CBX_PreviewText2;
		private System.Windows.Forms.CheckBox CBX_PreviewText1;
		private System.Windows.Forms.CheckBox CBX_PreviewCostListBySupplierByJob;
		private System.Windows.Forms.CheckBox CBX_PreviewCostListBySupplierByJobItem;
		private System.Windows.Forms.CheckBox CBX_PreviewSumList;
		private System.Windows.Forms.CheckBox CBX_PreviewCuttingList;
		private System.Windows.Forms.CheckBox CBX_PreviewGlassList;
		private System.Windows.Forms.CheckBox CBX_PreviewPartList;
		private System.Windows.Forms.CheckBox CBX_PrintText4;
		private System.Windows.Forms.CheckBox CBX_PrintText3;
		private System.Windows.Forms.CheckBox CBX_PrintText2;
		private System.Windows.Forms.CheckBox CBX_PrintText1;
		private System.Windows.Forms.CheckBox CBX_PrintCostListBySupplierByJob;
		private System.Windows.Forms.CheckBox CBX_PrintCostListBySupplierByJobItem;
		private System.Windows.Forms.CheckBox CBX_PrintSumList;
		private System.Windows.Forms.CheckBox CBX_PrintCuttingList;
		private System.Windows.Forms.CheckBox CBX_PrintGlassList;
		private System.Windows.Forms.CheckBox CBX_PrintPartList;
		private System.Windows.Forms.CheckBox CBX_PrintEstimate;
		private System.Windows.Forms.CheckBox CBX_PreviewAll;
		private System.Windows.Forms.CheckBox CBX_PrintAll;
		private System.Windows.Forms.TextBox TXT_OutputTextDescr4;
		private System.Windows.Forms.TextBox TXT_PrefixText4;
		private System.Windows.Forms.Button BTN_PrefixText4;
		private MelneRen.CcsComboBox CBX_PrefixText4;
		private System.Windows.Forms.TextBox TXT_OutputTextDescr3;
		private System.Windows.Forms.TextBox TXT_PrefixText3;
		private System.Windows.Forms.Button BTN_PrefixText3;
		private MelneRen.CcsComboBox CBX_PrefixText3;
		private System.Windows.Forms.TextBox TXT_OutputTextDescr2;
		private System.Windows.Forms.TextBox TXT_PrefixText2;
		private System.Windows.Forms.Button BTN_PrefixText2;
		private MelneRen.CcsComboBox CBX_PrefixText2;
		private System.Windows.Forms.TextBox TXT_OutputTextDescr1;
		private System.Windows.Forms.TextBox TXT_PrefixText1;
		private System.Windows.Forms.Button BTN_PrefixText1;
		private MelneRen.CcsComboBox CBX_PrefixText1;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_PrintAllDocuments));
			this.ccsPanelV21 = new System.Windows.Forms.Panel();
			this.GPB_OtherPrintOutput = new System.Windows.Forms.GroupBox();
			this.BTN_PrefixText1 = new System.Windows.Forms.Button();
			this.CBX_PrefixText1 = new MelneRen.CcsComboBox();
			this.TXT_PrefixText1 = new System.Windows.Forms.TextBox();
			this.CBX_PrintText4 = new System.Windows.Forms.CheckBox();
			this.TXT_OutputTextDescr1 = new System.Windows.Forms.TextBox();
			this.CBX_PrintText3 = new System.Windows.Forms.CheckBox();
			this.CBX_PrefixText2 = new MelneRen.CcsComboBox();
			this.CBX_PrintText2 = new System.Windows.Forms.CheckBox();
			this.BTN_PrefixText2 = new System.Windows.Forms.Button();
			this.CBX_PrintText1 = new System.Windows.Forms.CheckBox();
			this.TXT_PrefixText2 = new System.Windows.Forms.TextBox();
			this.TXT_OutputTextDescr2 = new System.Windows.Forms.TextBox();
			this.CBX_PrefixText3 = new MelneRen.CcsComboBox();
			this.BTN_PrefixText3 = new System.Windows.Forms.Button();
			this.TXT_PrefixText3 = new System.Windows.Forms.TextBox();
			this.TXT_OutputTextDescr3 = new System.Windows.Forms.TextBox();
			this.CBX_PrefixText4 = new MelneRen.CcsComboBox();
			this.BTN_PrefixText4 = new System.Windows.Forms.Button();
			this.CBX_PreviewText4 = new System.Windows.Forms.CheckBox();
			this.TXT_PrefixText4 = new System.Windows.Forms.TextBox();
			this.CBX_PreviewText3 = new System.Windows.Forms.CheckBox();
			this.TXT_OutputTextDescr4 = new System.Windows.Forms.TextBox();
			this.CBX_PreviewText2 = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewText1 = new System.Windows.Forms.CheckBox();
			this.PNL_Button = new System.Windows.Forms.Panel();
			this.BTN_Ok = new System.Windows.Forms.Button();
			this.BTN_Cancel = new System.Windows.Forms.Button();
			this.GBX_GeneralFrame = new System.Windows.Forms.GroupBox();
			this.CBX_PreviewSumList = new System.Windows.Forms.CheckBox();
			this.CBX_PrintEstimate = new System.Windows.Forms.CheckBox();
			this.CBX_PrintCostListBySupplierByJobItem = new System.Windows.Forms.CheckBox();
			this.CBX_PrintCostListBySupplierByJob = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewCuttingList = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewGlassList = new System.Windows.Forms.CheckBox();
			this.CBX_PrintPartList = new System.Windows.Forms.CheckBox();
			this.CBX_PrintGlassList = new System.Windows.Forms.CheckBox();
			this.CBX_PrintCuttingList = new System.Windows.Forms.CheckBox();
			this.CBX_PrintSumList = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewPartList = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewCostListBySupplierByJob = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewCostListBySupplierByJobItem = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewEstimate = new System.Windows.Forms.CheckBox();
			this.groupPanel1 = new System.Windows.Forms.GroupBox();
			this.CBX_PrintAll = new System.Windows.Forms.CheckBox();
			this.CBX_PreviewAll = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ccsPanelV21.SuspendLayout();
			this.GPB_OtherPrintOutput.SuspendLayout();
			this.PNL_Button.SuspendLayout();
			this.GBX_GeneralFrame.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ccsPanelV21
			// 
			this.ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV21.Controls.Add(this.GPB_OtherPrintOutput);
			this.ccsPanelV21.Controls.Add(this.PNL_Button);
			this.ccsPanelV21.Controls.Add(this.GBX_GeneralFrame);
			this.ccsPanelV21.Controls.Add(this.groupPanel1);
			this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelV21.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new System.Drawing.Size(674, 526);
			this.ccsPanelV21.TabIndex = 0;
			// 
			// GPB_OtherPrintOutput
			// 
			this.GPB_OtherPrintOutput.Controls.Add(this.BTN_PrefixText1);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrefixText1);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_PrefixText1);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrintText4);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_OutputTextDescr1);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrintText3);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrefixText2);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrintText2);
			this.GPB_OtherPrintOutput.Controls.Add(this.BTN_PrefixText2);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrintText1);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_PrefixText2);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_OutputTextDescr2);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrefixText3);
			this.GPB_OtherPrintOutput.Controls.Add(this.BTN_PrefixText3);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_PrefixText3);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_OutputTextDescr3);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PrefixText4);
			this.GPB_OtherPrintOutput.Controls.Add(this.BTN_PrefixText4);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PreviewText4);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_PrefixText4);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PreviewText3);
			this.GPB_OtherPrintOutput.Controls.Add(this.TXT_OutputTextDescr4);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PreviewText2);
			this.GPB_OtherPrintOutput.Controls.Add(this.CBX_PreviewText1);
			this.GPB_OtherPrintOutput.Location = new System.Drawing.Point(15, 301);
			this.GPB_OtherPrintOutput.Name = "GPB_OtherPrintOutput";
			this.GPB_OtherPrintOutput.Size = new System.Drawing.Size(646, 160);
			this.GPB_OtherPrintOutput.TabIndex = 42;
			this.GPB_OtherPrintOutput.TabStop = false;
			this.GPB_OtherPrintOutput.Text = "ASCII print out for job";
			// 
			// BTN_PrefixText1
			// 
			this.BTN_PrefixText1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_PrefixText1.BackColor = System.Drawing.Color.Transparent;
			this.BTN_PrefixText1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_PrefixText1.Image = ((System.Drawing.Image)(resources.GetObject("BTN_PrefixText1.Image")));
			this.BTN_PrefixText1.Location = new System.Drawing.Point(504, 25);
			this.BTN_PrefixText1.MaximumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText1.MinimumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText1.Name = "BTN_PrefixText1";
			this.BTN_PrefixText1.Size = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText1.TabIndex = 13;
			this.BTN_PrefixText1.TabStop = false;
			this.BTN_PrefixText1.UseVisualStyleBackColor = false;
			this.BTN_PrefixText1.Click += new System.EventHandler(this.BTN_PrefixText_Click);
			this.BTN_PrefixText1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrefixText1
			// 
			this.CBX_PrefixText1.AutoSizeDropDown = true;
			this.CBX_PrefixText1.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText1.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText1.DisplayMember = "Text";
			this.CBX_PrefixText1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_PrefixText1.DropDownHeight = 200;
			this.CBX_PrefixText1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_PrefixText1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CBX_PrefixText1.FocusHighlightColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText1.FormattingEnabled = true;
			this.CBX_PrefixText1.IntegralHeight = false;
			this.CBX_PrefixText1.IsStandalone = false;
			this.CBX_PrefixText1.ItemHeight = 15;
			this.CBX_PrefixText1.Location = new System.Drawing.Point(52, 27);
			this.CBX_PrefixText1.MaxDropDownItems = 60;
			this.CBX_PrefixText1.Name = "CBX_PrefixText1";
			this.CBX_PrefixText1.Size = new System.Drawing.Size(62, 21);
			this.CBX_PrefixText1.TabIndex = 11;
			this.CBX_PrefixText1.SelectedIndexChanged += new System.EventHandler(this.CBX_PrefixText_SelectedIndexChanged);
			this.CBX_PrefixText1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_PrefixText1
			// 
			this.TXT_PrefixText1.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_PrefixText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TXT_PrefixText1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_PrefixText1.Location = new System.Drawing.Point(120, 27);
			this.TXT_PrefixText1.MaxLength = 50;
			this.TXT_PrefixText1.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_PrefixText1.Name = "TXT_PrefixText1";
			this.TXT_PrefixText1.Size = new System.Drawing.Size(108, 20);
			this.TXT_PrefixText1.TabIndex = 12;
			this.TXT_PrefixText1.WordWrap = false;
			this.TXT_PrefixText1.TextChanged += new System.EventHandler(this.TXT_PrefixText_TextChanged);
			this.TXT_PrefixText1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintText4
			// 
			this.CBX_PrintText4.AutoSize = true;
			this.CBX_PrintText4.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintText4.Location = new System.Drawing.Point(17, 119);
			this.CBX_PrintText4.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText4.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText4.Name = "CBX_PrintText4";
			this.CBX_PrintText4.Size = new System.Drawing.Size(29, 20);
			this.CBX_PrintText4.TabIndex = 25;
			this.CBX_PrintText4.Text = " ";
			this.CBX_PrintText4.UseVisualStyleBackColor = false;
			this.CBX_PrintText4.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintText4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_OutputTextDescr1
			// 
			this.TXT_OutputTextDescr1.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_OutputTextDescr1.Enabled = false;
			this.TXT_OutputTextDescr1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_OutputTextDescr1.Location = new System.Drawing.Point(234, 27);
			this.TXT_OutputTextDescr1.MaxLength = 50;
			this.TXT_OutputTextDescr1.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_OutputTextDescr1.Name = "TXT_OutputTextDescr1";
			this.TXT_OutputTextDescr1.ReadOnly = true;
			this.TXT_OutputTextDescr1.Size = new System.Drawing.Size(264, 20);
			this.TXT_OutputTextDescr1.TabIndex = 14;
			this.TXT_OutputTextDescr1.WordWrap = false;
			this.TXT_OutputTextDescr1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintText3
			// 
			this.CBX_PrintText3.AutoSize = true;
			this.CBX_PrintText3.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintText3.Location = new System.Drawing.Point(17, 88);
			this.CBX_PrintText3.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText3.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText3.Name = "CBX_PrintText3";
			this.CBX_PrintText3.Size = new System.Drawing.Size(29, 20);
			this.CBX_PrintText3.TabIndex = 20;
			this.CBX_PrintText3.Text = " ";
			this.CBX_PrintText3.UseVisualStyleBackColor = false;
			this.CBX_PrintText3.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintText3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrefixText2
			// 
			this.CBX_PrefixText2.AutoSizeDropDown = true;
			this.CBX_PrefixText2.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText2.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText2.DisplayMember = "Text";
			this.CBX_PrefixText2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_PrefixText2.DropDownHeight = 200;
			this.CBX_PrefixText2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_PrefixText2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CBX_PrefixText2.FocusHighlightColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText2.FormattingEnabled = true;
			this.CBX_PrefixText2.IntegralHeight = false;
			this.CBX_PrefixText2.IsStandalone = false;
			this.CBX_PrefixText2.ItemHeight = 15;
			this.CBX_PrefixText2.Location = new System.Drawing.Point(52, 58);
			this.CBX_PrefixText2.MaxDropDownItems = 60;
			this.CBX_PrefixText2.Name = "CBX_PrefixText2";
			this.CBX_PrefixText2.Size = new System.Drawing.Size(62, 21);
			this.CBX_PrefixText2.TabIndex = 16;
			this.CBX_PrefixText2.SelectedIndexChanged += new System.EventHandler(this.CBX_PrefixText_SelectedIndexChanged);
			this.CBX_PrefixText2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintText2
			// 
			this.CBX_PrintText2.AutoSize = true;
			this.CBX_PrintText2.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintText2.Location = new System.Drawing.Point(17, 57);
			this.CBX_PrintText2.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText2.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText2.Name = "CBX_PrintText2";
			this.CBX_PrintText2.Size = new System.Drawing.Size(29, 20);
			this.CBX_PrintText2.TabIndex = 15;
			this.CBX_PrintText2.Text = " ";
			this.CBX_PrintText2.UseVisualStyleBackColor = false;
			this.CBX_PrintText2.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintText2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// BTN_PrefixText2
			// 
			this.BTN_PrefixText2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_PrefixText2.BackColor = System.Drawing.Color.Transparent;
			this.BTN_PrefixText2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_PrefixText2.Image = ((System.Drawing.Image)(resources.GetObject("BTN_PrefixText2.Image")));
			this.BTN_PrefixText2.Location = new System.Drawing.Point(504, 56);
			this.BTN_PrefixText2.MaximumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText2.MinimumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText2.Name = "BTN_PrefixText2";
			this.BTN_PrefixText2.Size = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText2.TabIndex = 18;
			this.BTN_PrefixText2.TabStop = false;
			this.BTN_PrefixText2.UseVisualStyleBackColor = false;
			this.BTN_PrefixText2.Click += new System.EventHandler(this.BTN_PrefixText_Click);
			this.BTN_PrefixText2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintText1
			// 
			this.CBX_PrintText1.AutoSize = true;
			this.CBX_PrintText1.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintText1.Location = new System.Drawing.Point(17, 26);
			this.CBX_PrintText1.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText1.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintText1.Name = "CBX_PrintText1";
			this.CBX_PrintText1.Size = new System.Drawing.Size(29, 20);
			this.CBX_PrintText1.TabIndex = 10;
			this.CBX_PrintText1.Text = " ";
			this.CBX_PrintText1.UseVisualStyleBackColor = false;
			this.CBX_PrintText1.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintText1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_PrefixText2
			// 
			this.TXT_PrefixText2.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_PrefixText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TXT_PrefixText2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_PrefixText2.Location = new System.Drawing.Point(120, 58);
			this.TXT_PrefixText2.MaxLength = 50;
			this.TXT_PrefixText2.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_PrefixText2.Name = "TXT_PrefixText2";
			this.TXT_PrefixText2.Size = new System.Drawing.Size(108, 20);
			this.TXT_PrefixText2.TabIndex = 17;
			this.TXT_PrefixText2.WordWrap = false;
			this.TXT_PrefixText2.TextChanged += new System.EventHandler(this.TXT_PrefixText_TextChanged);
			this.TXT_PrefixText2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_OutputTextDescr2
			// 
			this.TXT_OutputTextDescr2.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_OutputTextDescr2.Enabled = false;
			this.TXT_OutputTextDescr2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_OutputTextDescr2.Location = new System.Drawing.Point(234, 58);
			this.TXT_OutputTextDescr2.MaxLength = 50;
			this.TXT_OutputTextDescr2.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_OutputTextDescr2.Name = "TXT_OutputTextDescr2";
			this.TXT_OutputTextDescr2.ReadOnly = true;
			this.TXT_OutputTextDescr2.Size = new System.Drawing.Size(264, 20);
			this.TXT_OutputTextDescr2.TabIndex = 19;
			this.TXT_OutputTextDescr2.WordWrap = false;
			this.TXT_OutputTextDescr2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrefixText3
			// 
			this.CBX_PrefixText3.AutoSizeDropDown = true;
			this.CBX_PrefixText3.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText3.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText3.DisplayMember = "Text";
			this.CBX_PrefixText3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_PrefixText3.DropDownHeight = 200;
			this.CBX_PrefixText3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_PrefixText3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CBX_PrefixText3.FocusHighlightColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText3.FormattingEnabled = true;
			this.CBX_PrefixText3.IntegralHeight = false;
			this.CBX_PrefixText3.IsStandalone = false;
			this.CBX_PrefixText3.ItemHeight = 15;
			this.CBX_PrefixText3.Location = new System.Drawing.Point(52, 89);
			this.CBX_PrefixText3.MaxDropDownItems = 60;
			this.CBX_PrefixText3.Name = "CBX_PrefixText3";
			this.CBX_PrefixText3.Size = new System.Drawing.Size(62, 21);
			this.CBX_PrefixText3.TabIndex = 21;
			this.CBX_PrefixText3.SelectedIndexChanged += new System.EventHandler(this.CBX_PrefixText_SelectedIndexChanged);
			this.CBX_PrefixText3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// BTN_PrefixText3
			// 
			this.BTN_PrefixText3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_PrefixText3.BackColor = System.Drawing.Color.Transparent;
			this.BTN_PrefixText3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_PrefixText3.Image = ((System.Drawing.Image)(resources.GetObject("BTN_PrefixText3.Image")));
			this.BTN_PrefixText3.Location = new System.Drawing.Point(504, 87);
			this.BTN_PrefixText3.MaximumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText3.MinimumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText3.Name = "BTN_PrefixText3";
			this.BTN_PrefixText3.Size = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText3.TabIndex = 23;
			this.BTN_PrefixText3.TabStop = false;
			this.BTN_PrefixText3.UseVisualStyleBackColor = false;
			this.BTN_PrefixText3.Click += new System.EventHandler(this.BTN_PrefixText_Click);
			this.BTN_PrefixText3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_PrefixText3
			// 
			this.TXT_PrefixText3.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_PrefixText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TXT_PrefixText3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_PrefixText3.Location = new System.Drawing.Point(120, 89);
			this.TXT_PrefixText3.MaxLength = 50;
			this.TXT_PrefixText3.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_PrefixText3.Name = "TXT_PrefixText3";
			this.TXT_PrefixText3.Size = new System.Drawing.Size(108, 20);
			this.TXT_PrefixText3.TabIndex = 22;
			this.TXT_PrefixText3.WordWrap = false;
			this.TXT_PrefixText3.TextChanged += new System.EventHandler(this.TXT_PrefixText_TextChanged);
			this.TXT_PrefixText3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_OutputTextDescr3
			// 
			this.TXT_OutputTextDescr3.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_OutputTextDescr3.Enabled = false;
			this.TXT_OutputTextDescr3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_OutputTextDescr3.Location = new System.Drawing.Point(234, 89);
			this.TXT_OutputTextDescr3.MaxLength = 50;
			this.TXT_OutputTextDescr3.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_OutputTextDescr3.Name = "TXT_OutputTextDescr3";
			this.TXT_OutputTextDescr3.ReadOnly = true;
			this.TXT_OutputTextDescr3.Size = new System.Drawing.Size(264, 20);
			this.TXT_OutputTextDescr3.TabIndex = 24;
			this.TXT_OutputTextDescr3.WordWrap = false;
			this.TXT_OutputTextDescr3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrefixText4
			// 
			this.CBX_PrefixText4.AutoSizeDropDown = true;
			this.CBX_PrefixText4.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText4.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText4.DisplayMember = "Text";
			this.CBX_PrefixText4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_PrefixText4.DropDownHeight = 200;
			this.CBX_PrefixText4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_PrefixText4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CBX_PrefixText4.FocusHighlightColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixText4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixText4.FormattingEnabled = true;
			this.CBX_PrefixText4.IntegralHeight = false;
			this.CBX_PrefixText4.IsStandalone = false;
			this.CBX_PrefixText4.ItemHeight = 15;
			this.CBX_PrefixText4.Location = new System.Drawing.Point(52, 119);
			this.CBX_PrefixText4.MaxDropDownItems = 60;
			this.CBX_PrefixText4.Name = "CBX_PrefixText4";
			this.CBX_PrefixText4.Size = new System.Drawing.Size(62, 21);
			this.CBX_PrefixText4.TabIndex = 26;
			this.CBX_PrefixText4.SelectedIndexChanged += new System.EventHandler(this.CBX_PrefixText_SelectedIndexChanged);
			this.CBX_PrefixText4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// BTN_PrefixText4
			// 
			this.BTN_PrefixText4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_PrefixText4.BackColor = System.Drawing.Color.Transparent;
			this.BTN_PrefixText4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BTN_PrefixText4.Image = ((System.Drawing.Image)(resources.GetObject("BTN_PrefixText4.Image")));
			this.BTN_PrefixText4.Location = new System.Drawing.Point(504, 118);
			this.BTN_PrefixText4.MaximumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText4.MinimumSize = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText4.Name = "BTN_PrefixText4";
			this.BTN_PrefixText4.Size = new System.Drawing.Size(20, 20);
			this.BTN_PrefixText4.TabIndex = 28;
			this.BTN_PrefixText4.TabStop = false;
			this.BTN_PrefixText4.UseVisualStyleBackColor = false;
			this.BTN_PrefixText4.Click += new System.EventHandler(this.BTN_PrefixText_Click);
			this.BTN_PrefixText4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewText4
			// 
			this.CBX_PreviewText4.AutoSize = true;
			this.CBX_PreviewText4.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewText4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PreviewText4.Location = new System.Drawing.Point(530, 119);
			this.CBX_PreviewText4.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText4.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText4.Name = "CBX_PreviewText4";
			this.CBX_PreviewText4.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewText4.TabIndex = 41;
			this.CBX_PreviewText4.Text = "Preview";
			this.CBX_PreviewText4.UseVisualStyleBackColor = false;
			this.CBX_PreviewText4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_PrefixText4
			// 
			this.TXT_PrefixText4.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_PrefixText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TXT_PrefixText4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_PrefixText4.Location = new System.Drawing.Point(120, 120);
			this.TXT_PrefixText4.MaxLength = 50;
			this.TXT_PrefixText4.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_PrefixText4.Name = "TXT_PrefixText4";
			this.TXT_PrefixText4.Size = new System.Drawing.Size(108, 20);
			this.TXT_PrefixText4.TabIndex = 27;
			this.TXT_PrefixText4.WordWrap = false;
			this.TXT_PrefixText4.TextChanged += new System.EventHandler(this.TXT_PrefixText_TextChanged);
			this.TXT_PrefixText4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewText3
			// 
			this.CBX_PreviewText3.AutoSize = true;
			this.CBX_PreviewText3.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewText3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PreviewText3.Location = new System.Drawing.Point(530, 88);
			this.CBX_PreviewText3.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText3.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText3.Name = "CBX_PreviewText3";
			this.CBX_PreviewText3.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewText3.TabIndex = 40;
			this.CBX_PreviewText3.Text = "Preview";
			this.CBX_PreviewText3.UseVisualStyleBackColor = false;
			this.CBX_PreviewText3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// TXT_OutputTextDescr4
			// 
			this.TXT_OutputTextDescr4.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_OutputTextDescr4.Enabled = false;
			this.TXT_OutputTextDescr4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_OutputTextDescr4.Location = new System.Drawing.Point(234, 120);
			this.TXT_OutputTextDescr4.MaxLength = 50;
			this.TXT_OutputTextDescr4.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_OutputTextDescr4.Name = "TXT_OutputTextDescr4";
			this.TXT_OutputTextDescr4.ReadOnly = true;
			this.TXT_OutputTextDescr4.Size = new System.Drawing.Size(264, 20);
			this.TXT_OutputTextDescr4.TabIndex = 29;
			this.TXT_OutputTextDescr4.WordWrap = false;
			this.TXT_OutputTextDescr4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewText2
			// 
			this.CBX_PreviewText2.AutoSize = true;
			this.CBX_PreviewText2.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewText2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PreviewText2.Location = new System.Drawing.Point(530, 57);
			this.CBX_PreviewText2.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText2.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText2.Name = "CBX_PreviewText2";
			this.CBX_PreviewText2.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewText2.TabIndex = 39;
			this.CBX_PreviewText2.Text = "Preview";
			this.CBX_PreviewText2.UseVisualStyleBackColor = false;
			this.CBX_PreviewText2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewText1
			// 
			this.CBX_PreviewText1.AutoSize = true;
			this.CBX_PreviewText1.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewText1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PreviewText1.Location = new System.Drawing.Point(530, 26);
			this.CBX_PreviewText1.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText1.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewText1.Name = "CBX_PreviewText1";
			this.CBX_PreviewText1.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewText1.TabIndex = 38;
			this.CBX_PreviewText1.Text = "Preview";
			this.CBX_PreviewText1.UseVisualStyleBackColor = false;
			this.CBX_PreviewText1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// PNL_Button
			// 
			this.PNL_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PNL_Button.BackColor = System.Drawing.SystemColors.Control;
			this.PNL_Button.Controls.Add(this.BTN_Ok);
			this.PNL_Button.Controls.Add(this.BTN_Cancel);
			this.PNL_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PNL_Button.Location = new System.Drawing.Point(0, 491);
			this.PNL_Button.Name = "PNL_Button";
			this.PNL_Button.Size = new System.Drawing.Size(674, 35);
			this.PNL_Button.TabIndex = 0;
			// 
			// BTN_Ok
			// 
			this.BTN_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BTN_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BTN_Ok.Location = new System.Drawing.Point(511, 7);
			this.BTN_Ok.MinimumSize = new System.Drawing.Size(0, 20);
			this.BTN_Ok.Name = "BTN_Ok";
			this.BTN_Ok.Size = new System.Drawing.Size(76, 23);
			this.BTN_Ok.TabIndex = 0;
			this.BTN_Ok.Text = "Ok";
			this.BTN_Ok.UseVisualStyleBackColor = false;
			this.BTN_Ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// BTN_Cancel
			// 
			this.BTN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BTN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BTN_Cancel.Location = new System.Drawing.Point(592, 7);
			this.BTN_Cancel.MinimumSize = new System.Drawing.Size(0, 20);
			this.BTN_Cancel.Name = "BTN_Cancel";
			this.BTN_Cancel.Size = new System.Drawing.Size(76, 23);
			this.BTN_Cancel.TabIndex = 1;
			this.BTN_Cancel.Text = "Cancel";
			this.BTN_Cancel.UseVisualStyleBackColor = false;
			this.BTN_Cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// GBX_GeneralFrame
			// 
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewSumList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintEstimate);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintCostListBySupplierByJobItem);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintCostListBySupplierByJob);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewCuttingList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewGlassList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintPartList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintGlassList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintCuttingList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PrintSumList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewPartList);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewCostListBySupplierByJob);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewCostListBySupplierByJobItem);
			this.GBX_GeneralFrame.Controls.Add(this.CBX_PreviewEstimate);
			this.GBX_GeneralFrame.Location = new System.Drawing.Point(15, 66);
			this.GBX_GeneralFrame.Name = "GBX_GeneralFrame";
			this.GBX_GeneralFrame.Size = new System.Drawing.Size(646, 229);
			this.GBX_GeneralFrame.TabIndex = 53;
			this.GBX_GeneralFrame.TabStop = false;
			// 
			// CBX_PreviewSumList
			// 
			this.CBX_PreviewSumList.AutoSize = true;
			this.CBX_PreviewSumList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewSumList.Location = new System.Drawing.Point(530, 201);
			this.CBX_PreviewSumList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewSumList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewSumList.Name = "CBX_PreviewSumList";
			this.CBX_PreviewSumList.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewSumList.TabIndex = 37;
			this.CBX_PreviewSumList.Text = "Preview";
			this.CBX_PreviewSumList.UseVisualStyleBackColor = false;
			this.CBX_PreviewSumList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintEstimate
			// 
			this.CBX_PrintEstimate.AutoSize = true;
			this.CBX_PrintEstimate.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintEstimate.Location = new System.Drawing.Point(15, 15);
			this.CBX_PrintEstimate.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintEstimate.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintEstimate.Name = "CBX_PrintEstimate";
			this.CBX_PrintEstimate.Size = new System.Drawing.Size(66, 20);
			this.CBX_PrintEstimate.TabIndex = 2;
			this.CBX_PrintEstimate.Text = "Estimate";
			this.CBX_PrintEstimate.UseVisualStyleBackColor = false;
			this.CBX_PrintEstimate.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintEstimate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintCostListBySupplierByJobItem
			// 
			this.CBX_PrintCostListBySupplierByJobItem.AutoSize = true;
			this.CBX_PrintCostListBySupplierByJobItem.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintCostListBySupplierByJobItem.Location = new System.Drawing.Point(15, 46);
			this.CBX_PrintCostListBySupplierByJobItem.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintCostListBySupplierByJobItem.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintCostListBySupplierByJobItem.Name = "CBX_PrintCostListBySupplierByJobItem";
			this.CBX_PrintCostListBySupplierByJobItem.Size = new System.Drawing.Size(119, 20);
			this.CBX_PrintCostListBySupplierByJobItem.TabIndex = 3;
			this.CBX_PrintCostListBySupplierByJobItem.Text = "Cost list per job item";
			this.CBX_PrintCostListBySupplierByJobItem.UseVisualStyleBackColor = false;
			this.CBX_PrintCostListBySupplierByJobItem.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintCostListBySupplierByJobItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintCostListBySupplierByJob
			// 
			this.CBX_PrintCostListBySupplierByJob.AutoSize = true;
			this.CBX_PrintCostListBySupplierByJob.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintCostListBySupplierByJob.Location = new System.Drawing.Point(15, 77);
			this.CBX_PrintCostListBySupplierByJob.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintCostListBySupplierByJob.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintCostListBySupplierByJob.Name = "CBX_PrintCostListBySupplierByJob";
			this.CBX_PrintCostListBySupplierByJob.Size = new System.Drawing.Size(119, 20);
			this.CBX_PrintCostListBySupplierByJob.TabIndex = 4;
			this.CBX_PrintCostListBySupplierByJob.Text = "Cost list per supplier";
			this.CBX_PrintCostListBySupplierByJob.UseVisualStyleBackColor = false;
			this.CBX_PrintCostListBySupplierByJob.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintCostListBySupplierByJob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewCuttingList
			// 
			this.CBX_PreviewCuttingList.AutoSize = true;
			this.CBX_PreviewCuttingList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewCuttingList.Location = new System.Drawing.Point(530, 170);
			this.CBX_PreviewCuttingList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewCuttingList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewCuttingList.Name = "CBX_PreviewCuttingList";
			this.CBX_PreviewCuttingList.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewCuttingList.TabIndex = 36;
			this.CBX_PreviewCuttingList.Text = "Preview";
			this.CBX_PreviewCuttingList.UseVisualStyleBackColor = false;
			this.CBX_PreviewCuttingList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewGlassList
			// 
			this.CBX_PreviewGlassList.AutoSize = true;
			this.CBX_PreviewGlassList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewGlassList.Location = new System.Drawing.Point(530, 139);
			this.CBX_PreviewGlassList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewGlassList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewGlassList.Name = "CBX_PreviewGlassList";
			this.CBX_PreviewGlassList.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewGlassList.TabIndex = 35;
			this.CBX_PreviewGlassList.Text = "Preview";
			this.CBX_PreviewGlassList.UseVisualStyleBackColor = false;
			this.CBX_PreviewGlassList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintPartList
			// 
			this.CBX_PrintPartList.AutoSize = true;
			this.CBX_PrintPartList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintPartList.Location = new System.Drawing.Point(15, 108);
			this.CBX_PrintPartList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintPartList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintPartList.Name = "CBX_PrintPartList";
			this.CBX_PrintPartList.Size = new System.Drawing.Size(60, 20);
			this.CBX_PrintPartList.TabIndex = 5;
			this.CBX_PrintPartList.Text = "Part list";
			this.CBX_PrintPartList.UseVisualStyleBackColor = false;
			this.CBX_PrintPartList.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintPartList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintGlassList
			// 
			this.CBX_PrintGlassList.AutoSize = true;
			this.CBX_PrintGlassList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintGlassList.Location = new System.Drawing.Point(15, 139);
			this.CBX_PrintGlassList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintGlassList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintGlassList.Name = "CBX_PrintGlassList";
			this.CBX_PrintGlassList.Size = new System.Drawing.Size(67, 20);
			this.CBX_PrintGlassList.TabIndex = 6;
			this.CBX_PrintGlassList.Text = "Glass list";
			this.CBX_PrintGlassList.UseVisualStyleBackColor = false;
			this.CBX_PrintGlassList.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintGlassList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintCuttingList
			// 
			this.CBX_PrintCuttingList.AutoSize = true;
			this.CBX_PrintCuttingList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintCuttingList.Location = new System.Drawing.Point(15, 170);
			this.CBX_PrintCuttingList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintCuttingList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintCuttingList.Name = "CBX_PrintCuttingList";
			this.CBX_PrintCuttingList.Size = new System.Drawing.Size(74, 20);
			this.CBX_PrintCuttingList.TabIndex = 7;
			this.CBX_PrintCuttingList.Text = "Cutting list";
			this.CBX_PrintCuttingList.UseVisualStyleBackColor = false;
			this.CBX_PrintCuttingList.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintCuttingList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PrintSumList
			// 
			this.CBX_PrintSumList.AutoSize = true;
			this.CBX_PrintSumList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PrintSumList.Location = new System.Drawing.Point(15, 201);
			this.CBX_PrintSumList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintSumList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PrintSumList.Name = "CBX_PrintSumList";
			this.CBX_PrintSumList.Size = new System.Drawing.Size(62, 20);
			this.CBX_PrintSumList.TabIndex = 9;
			this.CBX_PrintSumList.Text = "Sum list";
			this.CBX_PrintSumList.UseVisualStyleBackColor = false;
			this.CBX_PrintSumList.CheckedChanged += new System.EventHandler(this.CBX_Print_CheckedChanged);
			this.CBX_PrintSumList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewPartList
			// 
			this.CBX_PreviewPartList.AutoSize = true;
			this.CBX_PreviewPartList.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewPartList.Location = new System.Drawing.Point(530, 108);
			this.CBX_PreviewPartList.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewPartList.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewPartList.Name = "CBX_PreviewPartList";
			this.CBX_PreviewPartList.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewPartList.TabIndex = 34;
			this.CBX_PreviewPartList.Text = "Preview";
			this.CBX_PreviewPartList.UseVisualStyleBackColor = false;
			this.CBX_PreviewPartList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewCostListBySupplierByJob
			// 
			this.CBX_PreviewCostListBySupplierByJob.AutoSize = true;
			this.CBX_PreviewCostListBySupplierByJob.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewCostListBySupplierByJob.Location = new System.Drawing.Point(530, 77);
			this.CBX_PreviewCostListBySupplierByJob.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewCostListBySupplierByJob.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewCostListBySupplierByJob.Name = "CBX_PreviewCostListBySupplierByJob";
			this.CBX_PreviewCostListBySupplierByJob.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewCostListBySupplierByJob.TabIndex = 33;
			this.CBX_PreviewCostListBySupplierByJob.Text = "Preview";
			this.CBX_PreviewCostListBySupplierByJob.UseVisualStyleBackColor = false;
			this.CBX_PreviewCostListBySupplierByJob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewCostListBySupplierByJobItem
			// 
			this.CBX_PreviewCostListBySupplierByJobItem.AutoSize = true;
			this.CBX_PreviewCostListBySupplierByJobItem.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewCostListBySupplierByJobItem.Location = new System.Drawing.Point(531, 46);
			this.CBX_PreviewCostListBySupplierByJobItem.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewCostListBySupplierByJobItem.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewCostListBySupplierByJobItem.Name = "CBX_PreviewCostListBySupplierByJobItem";
			this.CBX_PreviewCostListBySupplierByJobItem.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewCostListBySupplierByJobItem.TabIndex = 32;
			this.CBX_PreviewCostListBySupplierByJobItem.Text = "Preview";
			this.CBX_PreviewCostListBySupplierByJobItem.UseVisualStyleBackColor = false;
			this.CBX_PreviewCostListBySupplierByJobItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewEstimate
			// 
			this.CBX_PreviewEstimate.AutoSize = true;
			this.CBX_PreviewEstimate.BackColor = System.Drawing.Color.Transparent;
			this.CBX_PreviewEstimate.Location = new System.Drawing.Point(531, 15);
			this.CBX_PreviewEstimate.MaximumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewEstimate.MinimumSize = new System.Drawing.Size(0, 20);
			this.CBX_PreviewEstimate.Name = "CBX_PreviewEstimate";
			this.CBX_PreviewEstimate.Size = new System.Drawing.Size(64, 20);
			this.CBX_PreviewEstimate.TabIndex = 31;
			this.CBX_PreviewEstimate.Text = "Preview";
			this.CBX_PreviewEstimate.UseVisualStyleBackColor = false;
			this.CBX_PreviewEstimate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// groupPanel1
			// 
			this.groupPanel1.Controls.Add(this.CBX_PrintAll);
			this.groupPanel1.Controls.Add(this.CBX_PreviewAll);
			this.groupPanel1.Location = new System.Drawing.Point(15, 15);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(646, 39);
			this.groupPanel1.TabIndex = 54;
			this.groupPanel1.TabStop = false;
			// 
			// CBX_PrintAll
			// 
			this.CBX_PrintAll.AutoSize = true;
			this.CBX_PrintAll.Location = new System.Drawing.Point(15, 14);
			this.CBX_PrintAll.Name = "CBX_PrintAll";
			this.CBX_PrintAll.Size = new System.Drawing.Size(123, 17);
			this.CBX_PrintAll.TabIndex = 1;
			this.CBX_PrintAll.Text = "Check / uncheck all";
			this.CBX_PrintAll.CheckedChanged += new System.EventHandler(this.CBX_PrintAll_CheckedChanged);
			this.CBX_PrintAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// CBX_PreviewAll
			// 
			this.CBX_PreviewAll.AutoSize = true;
			this.CBX_PreviewAll.Location = new System.Drawing.Point(517, 14);
			this.CBX_PreviewAll.Name = "CBX_PreviewAll";
			this.CBX_PreviewAll.Size = new System.Drawing.Size(123, 17);
			this.CBX_PreviewAll.TabIndex = 30;
			this.CBX_PreviewAll.Text = "Check / uncheck all";
			this.CBX_PreviewAll.CheckedChanged += new System.EventHandler(this.CBX_PreviewAll_CheckedChanged);
			this.CBX_PreviewAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			// 
			// Dlg_WF_PrintAllDocuments
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(674, 526);
			this.Controls.Add(this.ccsPanelV21);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dlg_WF_PrintAllDocuments";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Print all documents";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_Wf_PrintAllDocuments_FormClosing);
			this.Load += new System.EventHandler(this.Dlg_Wf_PrintAllDocuments_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_PrintAllDocuments_KeyDown);
			this.ccsPanelV21.ResumeLayout(false);
			this.ccsPanelV21.PerformLayout();
			this.GPB_OtherPrintOutput.ResumeLayout(false);
			this.GPB_OtherPrintOutput.PerformLayout();
			this.PNL_Button.ResumeLayout(false);
			this.GBX_GeneralFrame.ResumeLayout(false);
			this.GBX_GeneralFrame.PerformLayout();
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
