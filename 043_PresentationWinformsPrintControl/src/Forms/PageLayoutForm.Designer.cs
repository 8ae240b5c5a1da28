using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms.PrintControl.Forms
{
	internal class PageLayoutForm : Form
	{
		internal PageLayoutForm(MainForm pMainForm)
		{
			InitializeComponent();

			LocalizeStrings(pMainForm);

			InitDataBinding();

			cbClientInfo.CheckedChanged += cbClientInfo_CheckedChanged;
			cbDesigner.CheckedChanged += cbDesigner_CheckedChanged;
			cbDrawingNo.CheckedChanged += cbDrawingNo_CheckedChanged;
			cbOverlapping.CheckedChanged += cbOverlapping_CheckedChanged;
			cbProjectName.CheckedChanged += cbProjectName_CheckedChanged;
			cbShowCuttingSigns.CheckedChanged += cbShowCuttingSigns_CheckedChanged;
			cbShowDrawingOverview.CheckedChanged += cbShowDrawingOverview_CheckedChanged;
			cbShowFrame.CheckedChanged += cbShowFrame_CheckedChanged;
			cbShowPageConn.CheckedChanged += cbShowPageConn_CheckedChanged;
			cbShowProjectInfo.CheckedChanged += cbShowProjectInfo_CheckedChanged;
			dltbOverlapping.MaxValue = 5.0;
			dltbOverlapping.MinValue = 0.0;
			dltbMargin.MaxValue = 40.0;
			dltbMargin.MinValue = 0.0;
		}

		private void cbShowProjectInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowProjectInfo = cbShowProjectInfo.Checked;

			cbProjectName.Enabled = cbShowProjectInfo.Checked;
			cbDrawingNo.Enabled = cbShowProjectInfo.Checked;
			cbClientInfo.Enabled = cbShowProjectInfo.Checked;
			cbDesigner.Enabled = cbShowProjectInfo.Checked;
		}

		private void cbShowPageConn_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowPageConnection = cbShowPageConn.Checked;
		}

		private void cbShowFrame_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowFrame = cbShowFrame.Checked;
		}

		private void cbShowDrawingOverview_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowDrawingOverview = cbShowDrawingOverview.Checked;
		}

		private void cbShowCuttingSigns_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowCuttingSigns = cbShowCuttingSigns.Checked;
		}

		private void cbProjectName_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowProjectName = cbProjectName.Checked;
		}

		private void cbOverlapping_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowOverlapping = cbOverlapping.Checked;
			dltbOverlapping.Enabled = cbOverlapping.Checked;
		}

		private void cbDrawingNo_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowDrawingNo = cbDrawingNo.Checked;
		}

		private void cbDesigner_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowDesigner = cbDesigner.Checked;
		}

		private void cbClientInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			mShowClientInfo = cbClientInfo.Checked;
		}

		bool mShowOverlapping = true;
		public bool ShowOverlapping
		{
			get { return mShowOverlapping; }
		}

		public double OverlapValue
		{
			get { return dltbOverlapping.DoubleValue; }
		}

		bool mShowPageConnection = true;
		public bool ShowPageConnection
		{
			get { return mShowPageConnection; }
		}

		bool mShowCuttingSigns = true;
		public bool ShowCuttingSigns
		{
			get { return mShowCuttingSigns; }
		}

		bool mShowFrame = true;
		public bool ShowFrame
		{
			get { return mShowFrame; }
		}

		bool mShowProjectInfo = true;
		public bool ShowProjectInfo
		{
			get { return mShowProjectInfo; }
		}

		bool mShowDrawingOverview = true;
		public bool ShowDrawingOverview
		{
			get { return mShowDrawingOverview; }
		}

		bool mShowProjectName = true;
		public bool ShowProjectName
		{
			get { return mShowProjectName; }
		}

		bool mShowDrawingNo = true;
		public bool ShowDrawingNo
		{
			get { return mShowDrawingNo; }
		}

		bool mShowClientInfo = true;
		public bool ShowClientInfo
		{
			get { return mShowClientInfo; }
		}

		bool mShowDesigner = true;
		public bool ShowDesigner
		{
			get { return mShowDesigner; }
		}

		public string PaperSize
		{
			set { lbPaperSizeValue.Text = value; }
		}

		public string DrawingSize
		{
			set { lbDrawingSizeValue.Text = value; }
		}

		/// <summary>
		/// Lokalizációs stringek hívása
		/// </summary>
		/// <param name="pMainForm"></param>
		void LocalizeStrings(MainForm pMainForm)
		{
			pMainForm.Localize(this, "PageLayout");

			//Képernyõn megjelenõ stringek átírása
			pMainForm.Localize(dltbOverlapping, "PageLayout");
			pMainForm.Localize(cbOverlapping, "Overlapping");
			pMainForm.Localize(cbShowPageConn, "ShowPageConnections");
			pMainForm.Localize(cbShowCuttingSigns, "ShowCuttingSigns");
			pMainForm.Localize(cbShowFrame, "ShowFrame");
			pMainForm.Localize(cbShowProjectInfo, "ShowProjectInfo");
			pMainForm.Localize(cbProjectName, "ProjectName");
			pMainForm.Localize(cbDrawingNo, "DrawingNo");
			pMainForm.Localize(cbClientInfo, "ClientInfo");
			pMainForm.Localize(cbDesigner, "Designer");
			pMainForm.Localize(cbShowDrawingOverview, "ShowDrawingOverview");
			pMainForm.Localize(lbPaperSize, "PaperSize");
			pMainForm.Localize(lbDrawingSize, "DrawingSize");
			pMainForm.Localize(lbMeasurementUnit, "MeasurementUnit");
			pMainForm.Localize(lbMargin, "Margin");
			pMainForm.Localize(btnOk, "btnOk");
			pMainForm.Localize(btnCancel, "btnCancel");

			DelayedLimitedTextBox.warningMsg = pMainForm.TryLocalize("Warning");
			DelayedLimitedTextBox.valueOutOfRangeMsg = pMainForm.TryLocalize("ValueOutOfRange");
			DelayedLimitedTextBox.rangeMsg = pMainForm.TryLocalize("Range");
		}

		void InitDataBinding()
		{
			BindHelper.Bind(dltbMargin, "DoubleValue", MainForm.PageManager.PageLayoutSetting, "Margin");
			BindHelper.Bind(dltbOverlapping, "DoubleValue", MainForm.PageManager.PageLayoutSetting, "OverlappingPercent");
			BindHelper.Bind(cbOverlapping, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedOverLapping");
			BindHelper.Bind(cbShowPageConn, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedPageConnection");
			BindHelper.Bind(cbShowCuttingSigns, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedCuttingSign");
			BindHelper.Bind(cbShowFrame, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedFrame");
			BindHelper.Bind(cbShowProjectInfo, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedProjectInfo");
			BindHelper.Bind(cbProjectName, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedProjectName");
			BindHelper.Bind(cbDrawingNo, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedDrawingNo");
			BindHelper.Bind(cbClientInfo, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedClientinfo");
			BindHelper.Bind(cbDesigner, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedDesigner");
			BindHelper.Bind(cbShowDrawingOverview, "Checked", MainForm.PageManager.PageLayoutSetting, "NeedDrawingOverview");
		}

		private void PageLayoutForm_Load(object sender, System.EventArgs e)
		{
			string l_sXPaperSize = (MainForm.PageManager.PaperWidth * 1000.0).ToString("0.00");
			string l_sYPaperSize = (MainForm.PageManager.PaperHeight * 1000.0).ToString("0.00");

			PaperSize = l_sXPaperSize + " x " + l_sYPaperSize + " mm";

			l_sXPaperSize = MainForm.PageManager.XDrawingSizeInMM.ToString("0.00");
			l_sYPaperSize = MainForm.PageManager.YDrawingSizeInMM.ToString("0.00");

			DrawingSize = l_sXPaperSize + " x " + l_sYPaperSize + " mm";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PageLayoutForm));
			this.pnlRight = new Panel();
			this.btnCancel = new Button();
			this.btnOk = new Button();
			this.groupBox1 = new GroupBox();
			this.lbMeasurementUnit = new Label();
			this.dltbMargin = new DelayedLimitedTextBox();
			this.lbMargin = new Label();
			this.dltbOverlapping = new DelayedLimitedTextBox();
			this.cbDesigner = new CheckBox();
			this.cbClientInfo = new CheckBox();
			this.cbDrawingNo = new CheckBox();
			this.cbProjectName = new CheckBox();
			this.cbShowDrawingOverview = new CheckBox();
			this.cbShowProjectInfo = new CheckBox();
			this.cbShowCuttingSigns = new CheckBox();
			this.cbShowFrame = new CheckBox();
			this.cbShowPageConn = new CheckBox();
			this.label3 = new Label();
			this.cbOverlapping = new CheckBox();
			this.pnlLeft = new Panel();
			this.lbPaperSizeValue = new Label();
			this.lbDrawingSizeValue = new Label();
			this.lbDrawingSize = new Label();
			this.lbPaperSize = new Label();
			this.pbSampleView = new PictureBox();
			this.pnlRight.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			((ISupportInitialize)(this.pbSampleView)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.btnCancel);
			this.pnlRight.Controls.Add(this.btnOk);
			this.pnlRight.Controls.Add(this.groupBox1);
			this.pnlRight.Dock = DockStyle.Right;
			this.pnlRight.Location = new System.Drawing.Point(256, 0);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(186, 354);
			this.pnlRight.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(97, 322);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(16, 322);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lbMeasurementUnit);
			this.groupBox1.Controls.Add(this.dltbMargin);
			this.groupBox1.Controls.Add(this.lbMargin);
			this.groupBox1.Controls.Add(this.dltbOverlapping);
			this.groupBox1.Controls.Add(this.cbDesigner);
			this.groupBox1.Controls.Add(this.cbClientInfo);
			this.groupBox1.Controls.Add(this.cbDrawingNo);
			this.groupBox1.Controls.Add(this.cbProjectName);
			this.groupBox1.Controls.Add(this.cbShowDrawingOverview);
			this.groupBox1.Controls.Add(this.cbShowProjectInfo);
			this.groupBox1.Controls.Add(this.cbShowCuttingSigns);
			this.groupBox1.Controls.Add(this.cbShowFrame);
			this.groupBox1.Controls.Add(this.cbShowPageConn);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cbOverlapping);
			this.groupBox1.Location = new System.Drawing.Point(15, 9);
			this.groupBox1.Margin = new Padding(0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(0);
			this.groupBox1.Size = new System.Drawing.Size(159, 285);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lbMeasurementUnit
			// 
			this.lbMeasurementUnit.AutoSize = true;
			this.lbMeasurementUnit.Location = new System.Drawing.Point(131, 254);
			this.lbMeasurementUnit.Name = "lbMeasurementUnit";
			this.lbMeasurementUnit.Size = new System.Drawing.Size(23, 13);
			this.lbMeasurementUnit.TabIndex = 24;
			this.lbMeasurementUnit.Text = "mm";
			// 
			// dltbMargin
			// 
			this.dltbMargin.DefaultValue = 0D;
			this.dltbMargin.DoubleValue = 0D;
			this.dltbMargin.IntValue = 0;
			this.dltbMargin.Location = new System.Drawing.Point(104, 251);
			this.dltbMargin.MaxValue = 40D;
			this.dltbMargin.MinValue = 0D;
			this.dltbMargin.Name = "dltbMargin";
			this.dltbMargin.OnlyInteger = false;
			this.dltbMargin.Size = new System.Drawing.Size(22, 20);
			this.dltbMargin.TabIndex = 23;
			this.dltbMargin.Text = "5";
			this.dltbMargin.TextAlign = HorizontalAlignment.Right;
			this.dltbMargin.Timeout = 1000;
			// 
			// lbMargin
			// 
			this.lbMargin.AutoSize = true;
			this.lbMargin.Location = new System.Drawing.Point(10, 254);
			this.lbMargin.Name = "lbMargin";
			this.lbMargin.Size = new System.Drawing.Size(39, 13);
			this.lbMargin.TabIndex = 22;
			this.lbMargin.Text = "Margin";
			// 
			// dltbOverlapping
			// 
			this.dltbOverlapping.DefaultValue = 0D;
			this.dltbOverlapping.DoubleValue = 0D;
			this.dltbOverlapping.IntValue = 0;
			this.dltbOverlapping.Location = new System.Drawing.Point(104, 14);
			this.dltbOverlapping.MaxValue = 100D;
			this.dltbOverlapping.MinValue = 0D;
			this.dltbOverlapping.Name = "dltbOverlapping";
			this.dltbOverlapping.OnlyInteger = false;
			this.dltbOverlapping.Size = new System.Drawing.Size(22, 20);
			this.dltbOverlapping.TabIndex = 21;
			this.dltbOverlapping.Text = "0";
			this.dltbOverlapping.TextAlign = HorizontalAlignment.Right;
			this.dltbOverlapping.Timeout = 1000;
			// 
			// cbDesigner
			// 
			this.cbDesigner.AutoSize = true;
			this.cbDesigner.Checked = true;
			this.cbDesigner.CheckState = CheckState.Checked;
			this.cbDesigner.Location = new System.Drawing.Point(34, 201);
			this.cbDesigner.Margin = new Padding(2, 1, 3, 1);
			this.cbDesigner.Name = "cbDesigner";
			this.cbDesigner.Size = new System.Drawing.Size(68, 17);
			this.cbDesigner.TabIndex = 20;
			this.cbDesigner.Text = "Designer";
			this.cbDesigner.UseVisualStyleBackColor = true;
			// 
			// cbClientInfo
			// 
			this.cbClientInfo.AutoSize = true;
			this.cbClientInfo.Checked = true;
			this.cbClientInfo.CheckState = CheckState.Checked;
			this.cbClientInfo.Location = new System.Drawing.Point(34, 182);
			this.cbClientInfo.Margin = new Padding(2, 1, 3, 1);
			this.cbClientInfo.Name = "cbClientInfo";
			this.cbClientInfo.Size = new System.Drawing.Size(73, 17);
			this.cbClientInfo.TabIndex = 19;
			this.cbClientInfo.Text = "Client Info";
			this.cbClientInfo.UseVisualStyleBackColor = true;
			// 
			// cbDrawingNo
			// 
			this.cbDrawingNo.AutoSize = true;
			this.cbDrawingNo.Checked = true;
			this.cbDrawingNo.CheckState = CheckState.Checked;
			this.cbDrawingNo.Location = new System.Drawing.Point(34, 163);
			this.cbDrawingNo.Margin = new Padding(2, 1, 3, 1);
			this.cbDrawingNo.Name = "cbDrawingNo";
			this.cbDrawingNo.Size = new System.Drawing.Size(85, 17);
			this.cbDrawingNo.TabIndex = 18;
			this.cbDrawingNo.Text = "Drawing No.";
			this.cbDrawingNo.UseVisualStyleBackColor = true;
			// 
			// cbProjectName
			// 
			this.cbProjectName.AutoSize = true;
			this.cbProjectName.Checked = true;
			this.cbProjectName.CheckState = CheckState.Checked;
			this.cbProjectName.Location = new System.Drawing.Point(34, 144);
			this.cbProjectName.Margin = new Padding(2, 1, 3, 1);
			this.cbProjectName.Name = "cbProjectName";
			this.cbProjectName.Size = new System.Drawing.Size(90, 17);
			this.cbProjectName.TabIndex = 17;
			this.cbProjectName.Text = "Project Name";
			this.cbProjectName.UseVisualStyleBackColor = true;
			// 
			// cbShowDrawingOverview
			// 
			this.cbShowDrawingOverview.AutoSize = true;
			this.cbShowDrawingOverview.Checked = true;
			this.cbShowDrawingOverview.CheckState = CheckState.Checked;
			this.cbShowDrawingOverview.Location = new System.Drawing.Point(13, 228);
			this.cbShowDrawingOverview.Name = "cbShowDrawingOverview";
			this.cbShowDrawingOverview.Size = new System.Drawing.Size(143, 17);
			this.cbShowDrawingOverview.TabIndex = 16;
			this.cbShowDrawingOverview.Text = "Show Drawing Overview";
			this.cbShowDrawingOverview.UseVisualStyleBackColor = true;
			// 
			// cbShowProjectInfo
			// 
			this.cbShowProjectInfo.AutoSize = true;
			this.cbShowProjectInfo.Checked = true;
			this.cbShowProjectInfo.CheckState = CheckState.Checked;
			this.cbShowProjectInfo.Location = new System.Drawing.Point(13, 123);
			this.cbShowProjectInfo.Name = "cbShowProjectInfo";
			this.cbShowProjectInfo.Size = new System.Drawing.Size(110, 17);
			this.cbShowProjectInfo.TabIndex = 15;
			this.cbShowProjectInfo.Text = "Show Project Info";
			this.cbShowProjectInfo.UseVisualStyleBackColor = true;
			// 
			// cbShowCuttingSigns
			// 
			this.cbShowCuttingSigns.AutoSize = true;
			this.cbShowCuttingSigns.Checked = true;
			this.cbShowCuttingSigns.CheckState = CheckState.Checked;
			this.cbShowCuttingSigns.Location = new System.Drawing.Point(13, 69);
			this.cbShowCuttingSigns.Name = "cbShowCuttingSigns";
			this.cbShowCuttingSigns.Size = new System.Drawing.Size(118, 17);
			this.cbShowCuttingSigns.TabIndex = 14;
			this.cbShowCuttingSigns.Text = "Show Cutting Signs";
			this.cbShowCuttingSigns.UseVisualStyleBackColor = true;
			// 
			// cbShowFrame
			// 
			this.cbShowFrame.AutoSize = true;
			this.cbShowFrame.Checked = true;
			this.cbShowFrame.CheckState = CheckState.Checked;
			this.cbShowFrame.Location = new System.Drawing.Point(13, 96);
			this.cbShowFrame.Name = "cbShowFrame";
			this.cbShowFrame.Size = new System.Drawing.Size(85, 17);
			this.cbShowFrame.TabIndex = 13;
			this.cbShowFrame.Text = "Show Frame";
			this.cbShowFrame.UseVisualStyleBackColor = true;
			// 
			// cbShowPageConn
			// 
			this.cbShowPageConn.AutoSize = true;
			this.cbShowPageConn.Checked = true;
			this.cbShowPageConn.CheckState = CheckState.Checked;
			this.cbShowPageConn.Location = new System.Drawing.Point(13, 42);
			this.cbShowPageConn.Name = "cbShowPageConn";
			this.cbShowPageConn.Size = new System.Drawing.Size(143, 17);
			this.cbShowPageConn.TabIndex = 12;
			this.cbShowPageConn.Text = "Show Page Connections";
			this.cbShowPageConn.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(131, 17);
			this.label3.Margin = new Padding(1, 0, 3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "%";
			// 
			// cbOverlapping
			// 
			this.cbOverlapping.AutoSize = true;
			this.cbOverlapping.Checked = true;
			this.cbOverlapping.CheckState = CheckState.Checked;
			this.cbOverlapping.Location = new System.Drawing.Point(13, 15);
			this.cbOverlapping.Name = "cbOverlapping";
			this.cbOverlapping.Size = new System.Drawing.Size(83, 17);
			this.cbOverlapping.TabIndex = 0;
			this.cbOverlapping.Text = "Overlapping";
			this.cbOverlapping.UseVisualStyleBackColor = true;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.lbPaperSizeValue);
			this.pnlLeft.Controls.Add(this.lbDrawingSizeValue);
			this.pnlLeft.Controls.Add(this.lbDrawingSize);
			this.pnlLeft.Controls.Add(this.lbPaperSize);
			this.pnlLeft.Controls.Add(this.pbSampleView);
			this.pnlLeft.Dock = DockStyle.Fill;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(256, 354);
			this.pnlLeft.TabIndex = 1;
			// 
			// lbPaperSizeValue
			// 
			this.lbPaperSizeValue.AutoSize = true;
			this.lbPaperSizeValue.Location = new System.Drawing.Point(130, 311);
			this.lbPaperSizeValue.Name = "lbPaperSizeValue";
			this.lbPaperSizeValue.Size = new System.Drawing.Size(13, 13);
			this.lbPaperSizeValue.TabIndex = 26;
			this.lbPaperSizeValue.Text = "0";
			// 
			// lbDrawingSizeValue
			// 
			this.lbDrawingSizeValue.AutoSize = true;
			this.lbDrawingSizeValue.Location = new System.Drawing.Point(130, 332);
			this.lbDrawingSizeValue.Name = "lbDrawingSizeValue";
			this.lbDrawingSizeValue.Size = new System.Drawing.Size(13, 13);
			this.lbDrawingSizeValue.TabIndex = 25;
			this.lbDrawingSizeValue.Text = "0";
			// 
			// lbDrawingSize
			// 
			this.lbDrawingSize.AutoSize = true;
			this.lbDrawingSize.Location = new System.Drawing.Point(21, 332);
			this.lbDrawingSize.Name = "lbDrawingSize";
			this.lbDrawingSize.Size = new System.Drawing.Size(72, 13);
			this.lbDrawingSize.TabIndex = 2;
			this.lbDrawingSize.Text = "Drawing Size:";
			// 
			// lbPaperSize
			// 
			this.lbPaperSize.AutoSize = true;
			this.lbPaperSize.Location = new System.Drawing.Point(21, 311);
			this.lbPaperSize.Name = "lbPaperSize";
			this.lbPaperSize.Size = new System.Drawing.Size(56, 13);
			this.lbPaperSize.TabIndex = 1;
			this.lbPaperSize.Text = "Paper size";
			// 
			// pbSampleView
			// 
			this.pbSampleView.Image = ((Image)(resources.GetObject("pbSampleView.Image")));
			this.pbSampleView.Location = new System.Drawing.Point(24, 15);
			this.pbSampleView.Name = "pbSampleView";
			this.pbSampleView.Size = new System.Drawing.Size(225, 290);
			this.pbSampleView.TabIndex = 0;
			this.pbSampleView.TabStop = false;
			// 
			// PageLayoutForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(442, 354);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.pnlRight);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageLayoutForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Page Layout";
			this.Load += new System.EventHandler(this.PageLayoutForm_Load);
			this.pnlRight.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlLeft.ResumeLayout(false);
			this.pnlLeft.PerformLayout();
			((ISupportInitialize)(this.pbSampleView)).EndInit();
			this.ResumeLayout(false);
		}

		private IContainer components;
		private Panel pnlRight;
		private GroupBox groupBox1;
		private Panel pnlLeft;
		private PictureBox pbSampleView;
		private Label lbDrawingSize;
		private Label lbPaperSize;
		private CheckBox cbOverlapping;
		private CheckBox cbShowPageConn;
		private Label label3;
		private CheckBox cbDesigner;
		private CheckBox cbClientInfo;
		private CheckBox cbDrawingNo;
		private CheckBox cbProjectName;
		private CheckBox cbShowDrawingOverview;
		private CheckBox cbShowProjectInfo;
		private CheckBox cbShowCuttingSigns;
		private CheckBox cbShowFrame;
		private Button btnCancel;
		private Button btnOk;
		private DelayedLimitedTextBox dltbOverlapping;
		private Label lbMargin;
		private DelayedLimitedTextBox dltbMargin;
		private Label lbMeasurementUnit;
		private Label lbPaperSizeValue;
		private Label lbDrawingSizeValue;
	}
}
