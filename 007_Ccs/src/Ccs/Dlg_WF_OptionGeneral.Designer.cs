namespace Ccs
{
    public partial class Dlg_WF_OptionGeneral : System.Windows.Forms.Form
    {
        private HN_Manager m_pManager;
        private int m_iNumber;
        private int m_iHighestNumber;
        private unsafe HP_OrderNumberConfig* m_pOptionsGeneralConfig;
        private Dlg_WU_SplitOrderCriteria m_rDlg_WU_SplitOrderCriteria;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LBL_CurrentOrderNumber;
        private System.Windows.Forms.Button BTN_SetToHighest;
        private System.Windows.Forms.Button BTN_ResetToZero;
        private System.Windows.Forms.Label LBL_DeleteJobOlderThan_Unit;
        private System.Windows.Forms.Label LBL_MaximumBackupSize_Unit;
        private System.Windows.Forms.TextBox TXT_CurrentOrderNumber;
        private System.Windows.Forms.TextBox TXT_DeleteJobOlderThan_Explain;
        private System.Windows.Forms.TextBox TXT_MaximumBackupSize_Explain;
        private System.Windows.Forms.Label LBL_DeleteJobOlderThan_Desc;
        private System.Windows.Forms.Label LBL_MaximumBackupSize_Descr;
        private MelneRen.CcsNumericTextBox TXT_DeleteJobOlderThan;
        private MelneRen.CcsNumericTextBox TXT_MaximumBackupSize;

        private void CHK_ActivateAutomaticNumbering_CheckedChanged(object sender, System.EventArgs e) 
        {
            CheckAutomaticNumberingControl();
        }

        private void LBX_NumberingVariables_DoubleClick(object sender, System.EventArgs e)
        {
            if (LBX_NumberingVariables.SelectedItems.Count == 0)
                return;

            string text = LBX_NumberingVariables.SelectedItems[0].SubItems[1].Text;
            string sOrg = CBX_AutomaticNumberingFormat.Text;
            if (CBX_AutomaticNumberingFormat.SelectionStart >= sOrg.Length)
            {
                sOrg += text;
                CBX_AutomaticNumberingFormat.Text = sOrg;
                CBX_AutomaticNumberingFormat.SelectionStart = sOrg.Length;
            }
            else
            {
                int iPos = CBX_AutomaticNumberingFormat.SelectionStart + text.Length;
                sOrg = sOrg.Substring(0, CBX_AutomaticNumberingFormat.SelectionStart) + text + sOrg.Substring(CBX_AutomaticNumberingFormat.SelectionStart);
                CBX_AutomaticNumberingFormat.Text = sOrg;
                CBX_AutomaticNumberingFormat.SelectionStart = iPos;
            }
        }

        private void BTN_SetToHighestOrderNumber_Click(object sender, System.EventArgs e)
        {
            m_iNumber = m_iHighestNumber;
            ShowOrderNumber();
        }

        private void Dlg_WF_OptionGeneral_ResizeEnd(object sender, System.EventArgs e)
        {
            LBX_NumberingVariables.Columns[0].Width = -1;
            LBX_NumberingVariables.Columns[1].Width = -2;
        }

        private void CBX_AutomaticNumberingFormat_TextChanged(object sender, System.EventArgs e)
        {
            TXT_Example.Text = MakeExample(CBX_AutomaticNumberingFormat.Text);
        }



        unsafe private void ShowOrderNumber()
        {
            TXT_CurrentOrderNumber.Text = string.Format("{0}", m_iNumber);
            BTN_ResetToZero.Enabled = m_iNumber > 0;
            BTN_SetToHighest.Enabled = m_iHighestNumber != m_iNumber;
        }
        unsafe private void ShowBackupTab()
        {
            
            TXT_DeleteJobOlderThan.SetNumericValue((*m_pOptionsGeneralConfig).DeleteJobOlderThanDays);
            TXT_MaximumBackupSize.SetNumericValue((*m_pOptionsGeneralConfig).AutosaveMaximumSizeOnDiskInMegaByte);
        }

        unsafe private void CheckAutomaticNumberingControl()
        {
            CHK_ActivateAutomaticNumbering.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) == 0 ? false : true;
            LBL_NextJobNumber.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
            LBX_NumberingVariables.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
            LBL_FormatResult.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
            CBX_AutomaticNumberingFormat.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
            TXT_NextJobNumber.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
            LBL_Initialize.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
            CBX_Initialize.Enabled = CcsNative.GetAutomaticNumbering(CcsNative.GetConfig()) != 0 && CHK_ActivateAutomaticNumbering.Checked;
        }

        private void InitThermalStandaloneMod()
        {
            tabControl1.TabPages.Remove(TAB_Order);
            tabControl1.TabPages.Remove(TAB_Autosave_Cleanup);
            tabControl1.TabPages.Remove(TAB_Other);
            tabControl1.TabPages.Remove(TAB_WeightPrice);
        }

        private void btResetSettings_Click(object sender, System.EventArgs e)
        {
            SolraVio.MainForm.ResetSavedSettingsData();
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Telnetix\\Ccs") != null)
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Telnetix\\Ccs");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            	try{
                if (components != null)
                {
                    components.Dispose();
                }
            	}finally{
                base.Dispose(disposing);
            	}
            }
            else
                base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_OptionGeneral));
            this.PNL_Receptor = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TAB_Automatic_Numbering = new System.Windows.Forms.TabPage();
            this.TXT_Warning = new System.Windows.Forms.TextBox();
            this.CBX_Initialize = new System.Windows.Forms.ComboBox();
            this.LBL_Initialize = new System.Windows.Forms.Label();
            this.TXT_Example = new System.Windows.Forms.TextBox();
            this.LBL_Example = new System.Windows.Forms.Label();
            this.TXT_NextJobNumber = new MelneRen.CcsNumericTextBox();
            this.CBX_AutomaticNumberingFormat = new System.Windows.Forms.TextBox();
            this.LBL_FormatResult = new System.Windows.Forms.Label();
            this.LBX_NumberingVariables = new System.Windows.Forms.ListView();
            this.CHK_ActivateAutomaticNumbering = new System.Windows.Forms.CheckBox();
            this.LBL_NextJobNumber = new System.Windows.Forms.Label();
            this.TAB_Order = new System.Windows.Forms.TabPage();
            this.GBX_Criteria = new System.Windows.Forms.GroupBox();
            this.PNL_CriteriaReceptor = new System.Windows.Forms.Panel();
            this.GBX_OrderNumberign = new System.Windows.Forms.GroupBox();
            this.LBL_CurrentOrderNumber = new System.Windows.Forms.Label();
            this.BTN_SetToHighest = new System.Windows.Forms.Button();
            this.BTN_ResetToZero = new System.Windows.Forms.Button();
            this.TXT_CurrentOrderNumber = new System.Windows.Forms.TextBox();
            this.TAB_Autosave_Cleanup = new System.Windows.Forms.TabPage();
            this.TXT_MaximumBackupSize = new MelneRen.CcsNumericTextBox();
            this.TXT_MaximumBackupSize_Explain = new System.Windows.Forms.TextBox();
            this.LBL_DeleteJobOlderThan_Desc = new System.Windows.Forms.Label();
            this.LBL_MaximumBackupSize_Descr = new System.Windows.Forms.Label();
            this.TXT_DeleteJobOlderThan_Explain = new System.Windows.Forms.TextBox();
            this.LBL_DeleteJobOlderThan_Unit = new System.Windows.Forms.Label();
            this.LBL_MaximumBackupSize_Unit = new System.Windows.Forms.Label();
            this.TXT_DeleteJobOlderThan = new MelneRen.CcsNumericTextBox();
            this.TAB_Other = new System.Windows.Forms.TabPage();
            this.lbResetSettings = new System.Windows.Forms.Label();
            this.btResetSettings = new System.Windows.Forms.Button();
            this.GBX_LocalLabelDatabase = new System.Windows.Forms.GroupBox();
            this.TXT_LocalLabelDatabase = new System.Windows.Forms.TextBox();
            this.CHK_DisableRecycleBin = new System.Windows.Forms.CheckBox();
            this.TAB_WeightPrice = new System.Windows.Forms.TabPage();
            this.GBX_PricePerKg = new System.Windows.Forms.GroupBox();
            this.cbCurrency = new System.Windows.Forms.ComboBox();
            this.TXT_Price = new MelneRen.CcsNumericTextBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.TAB_defPathDocument = new System.Windows.Forms.TabPage();
            this.GRB_defPathDocument = new System.Windows.Forms.GroupBox();
            this.BTN_defPathDocument = new System.Windows.Forms.Button();
            this.TXT_defPathDocument = new System.Windows.Forms.TextBox();
            this.LBL_defPathDocument = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PNL_Receptor.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TAB_Automatic_Numbering.SuspendLayout();
            this.TAB_Order.SuspendLayout();
            this.GBX_Criteria.SuspendLayout();
            this.GBX_OrderNumberign.SuspendLayout();
            this.TAB_Autosave_Cleanup.SuspendLayout();
            this.TAB_Other.SuspendLayout();
            this.GBX_LocalLabelDatabase.SuspendLayout();
            this.TAB_WeightPrice.SuspendLayout();
            this.GBX_PricePerKg.SuspendLayout();
            this.TAB_defPathDocument.SuspendLayout();
            this.GRB_defPathDocument.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Receptor
            // 
            this.PNL_Receptor.Controls.Add(this.tabControl1);
            this.PNL_Receptor.Controls.Add(this.panel1);
            this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
            this.PNL_Receptor.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_Receptor.Name = "PNL_Receptor";
            this.PNL_Receptor.Size = new System.Drawing.Size(654, 462);
            this.PNL_Receptor.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TAB_Automatic_Numbering);
            this.tabControl1.Controls.Add(this.TAB_Order);
            this.tabControl1.Controls.Add(this.TAB_Autosave_Cleanup);
            this.tabControl1.Controls.Add(this.TAB_Other);
            this.tabControl1.Controls.Add(this.TAB_WeightPrice);
            this.tabControl1.Controls.Add(this.TAB_defPathDocument);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(654, 427);
            this.tabControl1.TabIndex = 1;
            // 
            // TAB_Automatic_Numbering
            // 
            this.TAB_Automatic_Numbering.Controls.Add(this.TXT_Warning);
            this.TAB_Automatic_Numbering.Controls.Add(this.CBX_Initialize);
            this.TAB_Automatic_Numbering.Controls.Add(this.LBL_Initialize);
            this.TAB_Automatic_Numbering.Controls.Add(this.TXT_Example);
            this.TAB_Automatic_Numbering.Controls.Add(this.LBL_Example);
            this.TAB_Automatic_Numbering.Controls.Add(this.TXT_NextJobNumber);
            this.TAB_Automatic_Numbering.Controls.Add(this.CBX_AutomaticNumberingFormat);
            this.TAB_Automatic_Numbering.Controls.Add(this.LBL_FormatResult);
            this.TAB_Automatic_Numbering.Controls.Add(this.LBX_NumberingVariables);
            this.TAB_Automatic_Numbering.Controls.Add(this.CHK_ActivateAutomaticNumbering);
            this.TAB_Automatic_Numbering.Controls.Add(this.LBL_NextJobNumber);
            this.TAB_Automatic_Numbering.Location = new System.Drawing.Point(4, 22);
            this.TAB_Automatic_Numbering.Name = "TAB_Automatic_Numbering";
            this.TAB_Automatic_Numbering.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Automatic_Numbering.Size = new System.Drawing.Size(646, 401);
            this.TAB_Automatic_Numbering.TabIndex = 2;
            this.TAB_Automatic_Numbering.Text = "__Automatic job numbering";
            this.TAB_Automatic_Numbering.UseVisualStyleBackColor = true;
            // 
            // TXT_Warning
            // 
            this.TXT_Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_Warning.Enabled = false;
            this.TXT_Warning.Location = new System.Drawing.Point(30, 293);
            this.TXT_Warning.Multiline = true;
            this.TXT_Warning.Name = "TXT_Warning";
            this.TXT_Warning.Size = new System.Drawing.Size(610, 102);
            this.TXT_Warning.TabIndex = 81;
            this.TXT_Warning.Text = "Except number of \'#\' character, please, do not change the syntax of the others pr" +
                "e-defined data area \'[ ]\'\r\nAt creation time, maximum length of code is (@1) charac" +
                "ters.";
            // 
            // CBX_Initialize
            // 
            this.CBX_Initialize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CBX_Initialize.FormattingEnabled = true;
            this.CBX_Initialize.Location = new System.Drawing.Point(438, 51);
            this.CBX_Initialize.Name = "CBX_Initialize";
            this.CBX_Initialize.Size = new System.Drawing.Size(202, 21);
            this.CBX_Initialize.TabIndex = 80;
            // 
            // LBL_Initialize
            // 
            this.LBL_Initialize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Initialize.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Initialize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Initialize.Location = new System.Drawing.Point(27, 54);
            this.LBL_Initialize.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Initialize.Name = "LBL_Initialize";
            this.LBL_Initialize.Size = new System.Drawing.Size(405, 20);
            this.LBL_Initialize.TabIndex = 79;
            this.LBL_Initialize.Text = "__Initialize every:";
            // 
            // TXT_Example
            // 
            this.TXT_Example.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_Example.Enabled = false;
            this.TXT_Example.Location = new System.Drawing.Point(30, 267);
            this.TXT_Example.Name = "TXT_Example";
            this.TXT_Example.Size = new System.Drawing.Size(610, 20);
            this.TXT_Example.TabIndex = 78;
            // 
            // LBL_Example
            // 
            this.LBL_Example.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Example.Location = new System.Drawing.Point(27, 251);
            this.LBL_Example.Name = "LBL_Example";
            this.LBL_Example.Size = new System.Drawing.Size(613, 13);
            this.LBL_Example.TabIndex = 77;
            this.LBL_Example.Text = "__Example:";
            // 
            // TXT_NextJobNumber
            // 
            this.TXT_NextJobNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_NextJobNumber.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.TXT_NextJobNumber.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_NextJobNumber.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_NextJobNumber.Border.Class = "TextBoxBorder";
            this.TXT_NextJobNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_NextJobNumber.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_NextJobNumber.ForeColor = System.Drawing.Color.Black;
            this.TXT_NextJobNumber.Location = new System.Drawing.Point(438, 25);
            this.TXT_NextJobNumber.Maximum = 0D;
            this.TXT_NextJobNumber.MaxLength = 0;
            this.TXT_NextJobNumber.Minimum = 0D;
            this.TXT_NextJobNumber.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_NextJobNumber.Multiple = 0D;
            this.TXT_NextJobNumber.Name = "TXT_NextJobNumber";
            this.TXT_NextJobNumber.Size = new System.Drawing.Size(202, 20);
            this.TXT_NextJobNumber.TabIndex = 76;
            this.TXT_NextJobNumber.Text = "0";
            this.TXT_NextJobNumber.WordWrap = false;
            // 
            // CBX_AutomaticNumberingFormat
            // 
            this.CBX_AutomaticNumberingFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CBX_AutomaticNumberingFormat.Location = new System.Drawing.Point(30, 228);
            this.CBX_AutomaticNumberingFormat.Name = "CBX_AutomaticNumberingFormat";
            this.CBX_AutomaticNumberingFormat.Size = new System.Drawing.Size(610, 20);
            this.CBX_AutomaticNumberingFormat.TabIndex = 75;
            this.CBX_AutomaticNumberingFormat.TextChanged += new System.EventHandler(this.CBX_AutomaticNumberingFormat_TextChanged);
            // 
            // LBL_FormatResult
            // 
            this.LBL_FormatResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_FormatResult.Location = new System.Drawing.Point(27, 210);
            this.LBL_FormatResult.Name = "LBL_FormatResult";
            this.LBL_FormatResult.Size = new System.Drawing.Size(613, 13);
            this.LBL_FormatResult.TabIndex = 74;
            this.LBL_FormatResult.Text = "__Numbering format result:";
            // 
            // LBX_NumberingVariables
            // 
            this.LBX_NumberingVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBX_NumberingVariables.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBX_NumberingVariables.FullRowSelect = true;
            this.LBX_NumberingVariables.HideSelection = false;
            this.LBX_NumberingVariables.Location = new System.Drawing.Point(30, 77);
            this.LBX_NumberingVariables.MultiSelect = false;
            this.LBX_NumberingVariables.Name = "LBX_NumberingVariables";
            this.LBX_NumberingVariables.Size = new System.Drawing.Size(610, 130);
            this.LBX_NumberingVariables.TabIndex = 72;
            this.LBX_NumberingVariables.UseCompatibleStateImageBehavior = false;
            this.LBX_NumberingVariables.View = System.Windows.Forms.View.Details;
            this.LBX_NumberingVariables.DoubleClick += new System.EventHandler(this.LBX_NumberingVariables_DoubleClick);
            // 
            // CHK_ActivateAutomaticNumbering
            // 
            this.CHK_ActivateAutomaticNumbering.Location = new System.Drawing.Point(8, 7);
            this.CHK_ActivateAutomaticNumbering.Name = "CHK_ActivateAutomaticNumbering";
            this.CHK_ActivateAutomaticNumbering.Size = new System.Drawing.Size(632, 17);
            this.CHK_ActivateAutomaticNumbering.TabIndex = 71;
            this.CHK_ActivateAutomaticNumbering.Text = "__Activate Automatic Job Numbering";
            this.CHK_ActivateAutomaticNumbering.UseVisualStyleBackColor = true;
            this.CHK_ActivateAutomaticNumbering.CheckedChanged += new System.EventHandler(this.CHK_ActivateAutomaticNumbering_CheckedChanged);
            // 
            // LBL_NextJobNumber
            // 
            this.LBL_NextJobNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_NextJobNumber.BackColor = System.Drawing.Color.Transparent;
            this.LBL_NextJobNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_NextJobNumber.Location = new System.Drawing.Point(27, 27);
            this.LBL_NextJobNumber.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_NextJobNumber.Name = "LBL_NextJobNumber";
            this.LBL_NextJobNumber.Size = new System.Drawing.Size(405, 20);
            this.LBL_NextJobNumber.TabIndex = 69;
            this.LBL_NextJobNumber.Text = "__Next job number";
            // 
            // TAB_Order
            // 
            this.TAB_Order.BackColor = System.Drawing.SystemColors.Window;
            this.TAB_Order.Controls.Add(this.GBX_Criteria);
            this.TAB_Order.Controls.Add(this.GBX_OrderNumberign);
            this.TAB_Order.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TAB_Order.Location = new System.Drawing.Point(4, 22);
            this.TAB_Order.Name = "TAB_Order";
            this.TAB_Order.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Order.Size = new System.Drawing.Size(646, 401);
            this.TAB_Order.TabIndex = 0;
            this.TAB_Order.Text = "__Order";
            // 
            // GBX_Criteria
            // 
            this.GBX_Criteria.Controls.Add(this.PNL_CriteriaReceptor);
            this.GBX_Criteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GBX_Criteria.Location = new System.Drawing.Point(3, 73);
            this.GBX_Criteria.Name = "GBX_Criteria";
            this.GBX_Criteria.Size = new System.Drawing.Size(640, 325);
            this.GBX_Criteria.TabIndex = 70;
            this.GBX_Criteria.TabStop = false;
            this.GBX_Criteria.Text = "__Order criteria";
            this.GBX_Criteria.UseCompatibleTextRendering = true;
            // 
            // PNL_CriteriaReceptor
            // 
            this.PNL_CriteriaReceptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_CriteriaReceptor.Location = new System.Drawing.Point(3, 16);
            this.PNL_CriteriaReceptor.Name = "PNL_CriteriaReceptor";
            this.PNL_CriteriaReceptor.Size = new System.Drawing.Size(634, 306);
            this.PNL_CriteriaReceptor.TabIndex = 0;
            // 
            // GBX_OrderNumberign
            // 
            this.GBX_OrderNumberign.Controls.Add(this.LBL_CurrentOrderNumber);
            this.GBX_OrderNumberign.Controls.Add(this.BTN_SetToHighest);
            this.GBX_OrderNumberign.Controls.Add(this.BTN_ResetToZero);
            this.GBX_OrderNumberign.Controls.Add(this.TXT_CurrentOrderNumber);
            this.GBX_OrderNumberign.Dock = System.Windows.Forms.DockStyle.Top;
            this.GBX_OrderNumberign.Location = new System.Drawing.Point(3, 3);
            this.GBX_OrderNumberign.Name = "GBX_OrderNumberign";
            this.GBX_OrderNumberign.Size = new System.Drawing.Size(640, 70);
            this.GBX_OrderNumberign.TabIndex = 69;
            this.GBX_OrderNumberign.TabStop = false;
            this.GBX_OrderNumberign.Text = "__Order numbering";
            // 
            // LBL_CurrentOrderNumber
            // 
            this.LBL_CurrentOrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.LBL_CurrentOrderNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_CurrentOrderNumber.Location = new System.Drawing.Point(25, 16);
            this.LBL_CurrentOrderNumber.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_CurrentOrderNumber.Name = "LBL_CurrentOrderNumber";
            this.LBL_CurrentOrderNumber.Size = new System.Drawing.Size(247, 15);
            this.LBL_CurrentOrderNumber.TabIndex = 66;
            this.LBL_CurrentOrderNumber.Text = "__Current order number";
            // 
            // BTN_SetToHighest
            // 
            this.BTN_SetToHighest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_SetToHighest.BackColor = System.Drawing.Color.Transparent;
            this.BTN_SetToHighest.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BTN_SetToHighest.Location = new System.Drawing.Point(178, 39);
            this.BTN_SetToHighest.MinimumSize = new System.Drawing.Size(0, 20);
            this.BTN_SetToHighest.Name = "BTN_SetToHighest";
            this.BTN_SetToHighest.Size = new System.Drawing.Size(148, 20);
            this.BTN_SetToHighest.TabIndex = 68;
            this.BTN_SetToHighest.Text = "__Set to highest";
            this.BTN_SetToHighest.UseVisualStyleBackColor = false;
            this.BTN_SetToHighest.Click += new System.EventHandler(this.BTN_SetToHighestOrderNumber_Click);
            // 
            // BTN_ResetToZero
            // 
            this.BTN_ResetToZero.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_ResetToZero.BackColor = System.Drawing.Color.Transparent;
            this.BTN_ResetToZero.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BTN_ResetToZero.Location = new System.Drawing.Point(24, 39);
            this.BTN_ResetToZero.MinimumSize = new System.Drawing.Size(0, 20);
            this.BTN_ResetToZero.Name = "BTN_ResetToZero";
            this.BTN_ResetToZero.Size = new System.Drawing.Size(148, 20);
            this.BTN_ResetToZero.TabIndex = 67;
            this.BTN_ResetToZero.Text = "__Reset to 0";
            this.BTN_ResetToZero.UseVisualStyleBackColor = false;
            this.BTN_ResetToZero.Click += new System.EventHandler(this.BTN_ResetToZeroOrderNumber_Click);
            // 
            // TXT_CurrentOrderNumber
            // 
            this.TXT_CurrentOrderNumber.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CurrentOrderNumber.Enabled = false;
            this.TXT_CurrentOrderNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CurrentOrderNumber.Location = new System.Drawing.Point(278, 13);
            this.TXT_CurrentOrderNumber.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CurrentOrderNumber.Name = "TXT_CurrentOrderNumber";
            this.TXT_CurrentOrderNumber.Size = new System.Drawing.Size(48, 20);
            this.TXT_CurrentOrderNumber.TabIndex = 65;
            this.TXT_CurrentOrderNumber.WordWrap = false;
            // 
            // TAB_Autosave_Cleanup
            // 
            this.TAB_Autosave_Cleanup.Controls.Add(this.TXT_MaximumBackupSize);
            this.TAB_Autosave_Cleanup.Controls.Add(this.TXT_MaximumBackupSize_Explain);
            this.TAB_Autosave_Cleanup.Controls.Add(this.LBL_DeleteJobOlderThan_Desc);
            this.TAB_Autosave_Cleanup.Controls.Add(this.LBL_MaximumBackupSize_Descr);
            this.TAB_Autosave_Cleanup.Controls.Add(this.TXT_DeleteJobOlderThan_Explain);
            this.TAB_Autosave_Cleanup.Controls.Add(this.LBL_DeleteJobOlderThan_Unit);
            this.TAB_Autosave_Cleanup.Controls.Add(this.LBL_MaximumBackupSize_Unit);
            this.TAB_Autosave_Cleanup.Controls.Add(this.TXT_DeleteJobOlderThan);
            this.TAB_Autosave_Cleanup.Location = new System.Drawing.Point(4, 22);
            this.TAB_Autosave_Cleanup.Name = "TAB_Autosave_Cleanup";
            this.TAB_Autosave_Cleanup.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Autosave_Cleanup.Size = new System.Drawing.Size(646, 401);
            this.TAB_Autosave_Cleanup.TabIndex = 1;
            this.TAB_Autosave_Cleanup.Text = "__Autosave Cleanup and Warning";
            this.TAB_Autosave_Cleanup.UseVisualStyleBackColor = true;
            // 
            // TXT_MaximumBackupSize
            // 
            this.TXT_MaximumBackupSize.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.TXT_MaximumBackupSize.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_MaximumBackupSize.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_MaximumBackupSize.Border.Class = "TextBoxBorder";
            this.TXT_MaximumBackupSize.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_MaximumBackupSize.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_MaximumBackupSize.ForeColor = System.Drawing.Color.Black;
            this.TXT_MaximumBackupSize.Location = new System.Drawing.Point(364, 142);
            this.TXT_MaximumBackupSize.Maximum = 5000D;
            this.TXT_MaximumBackupSize.Minimum = 1D;
            this.TXT_MaximumBackupSize.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_MaximumBackupSize.Multiple = 0D;
            this.TXT_MaximumBackupSize.Name = "TXT_MaximumBackupSize";
            this.TXT_MaximumBackupSize.Size = new System.Drawing.Size(48, 20);
            this.TXT_MaximumBackupSize.TabIndex = 68;
            this.TXT_MaximumBackupSize.Text = "1";
            this.TXT_MaximumBackupSize.WordWrap = false;
            // 
            // TXT_MaximumBackupSize_Explain
            // 
            this.TXT_MaximumBackupSize_Explain.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_MaximumBackupSize_Explain.Enabled = false;
            this.TXT_MaximumBackupSize_Explain.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_MaximumBackupSize_Explain.Location = new System.Drawing.Point(9, 168);
            this.TXT_MaximumBackupSize_Explain.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_MaximumBackupSize_Explain.Multiline = true;
            this.TXT_MaximumBackupSize_Explain.Name = "TXT_MaximumBackupSize_Explain";
            this.TXT_MaximumBackupSize_Explain.Size = new System.Drawing.Size(629, 144);
            this.TXT_MaximumBackupSize_Explain.TabIndex = 66;
            this.TXT_MaximumBackupSize_Explain.Text = resources.GetString("TXT_MaximumBackupSize_Explain.Text");
            // 
            // LBL_DeleteJobOlderThan_Desc
            // 
            this.LBL_DeleteJobOlderThan_Desc.BackColor = System.Drawing.Color.Transparent;
            this.LBL_DeleteJobOlderThan_Desc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_DeleteJobOlderThan_Desc.Location = new System.Drawing.Point(8, 10);
            this.LBL_DeleteJobOlderThan_Desc.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_DeleteJobOlderThan_Desc.Name = "LBL_DeleteJobOlderThan_Desc";
            this.LBL_DeleteJobOlderThan_Desc.Size = new System.Drawing.Size(349, 15);
            this.LBL_DeleteJobOlderThan_Desc.TabIndex = 58;
            this.LBL_DeleteJobOlderThan_Desc.Text = "__Autosave Cleanup and Warning:";
            // 
            // LBL_MaximumBackupSize_Descr
            // 
            this.LBL_MaximumBackupSize_Descr.BackColor = System.Drawing.Color.Transparent;
            this.LBL_MaximumBackupSize_Descr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_MaximumBackupSize_Descr.Location = new System.Drawing.Point(8, 144);
            this.LBL_MaximumBackupSize_Descr.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_MaximumBackupSize_Descr.Name = "LBL_MaximumBackupSize_Descr";
            this.LBL_MaximumBackupSize_Descr.Size = new System.Drawing.Size(350, 15);
            this.LBL_MaximumBackupSize_Descr.TabIndex = 60;
            this.LBL_MaximumBackupSize_Descr.Text = "__Warning when the size for Autosave data sets exceeds:";
            // 
            // TXT_DeleteJobOlderThan_Explain
            // 
            this.TXT_DeleteJobOlderThan_Explain.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_DeleteJobOlderThan_Explain.Enabled = false;
            this.TXT_DeleteJobOlderThan_Explain.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_DeleteJobOlderThan_Explain.Location = new System.Drawing.Point(8, 34);
            this.TXT_DeleteJobOlderThan_Explain.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_DeleteJobOlderThan_Explain.Multiline = true;
            this.TXT_DeleteJobOlderThan_Explain.Name = "TXT_DeleteJobOlderThan_Explain";
            this.TXT_DeleteJobOlderThan_Explain.Size = new System.Drawing.Size(630, 86);
            this.TXT_DeleteJobOlderThan_Explain.TabIndex = 65;
            this.TXT_DeleteJobOlderThan_Explain.Text = resources.GetString("TXT_DeleteJobOlderThan_Explain.Text");
            // 
            // LBL_DeleteJobOlderThan_Unit
            // 
            this.LBL_DeleteJobOlderThan_Unit.AutoSize = true;
            this.LBL_DeleteJobOlderThan_Unit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_DeleteJobOlderThan_Unit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_DeleteJobOlderThan_Unit.Location = new System.Drawing.Point(418, 10);
            this.LBL_DeleteJobOlderThan_Unit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_DeleteJobOlderThan_Unit.Name = "LBL_DeleteJobOlderThan_Unit";
            this.LBL_DeleteJobOlderThan_Unit.Size = new System.Drawing.Size(43, 15);
            this.LBL_DeleteJobOlderThan_Unit.TabIndex = 63;
            this.LBL_DeleteJobOlderThan_Unit.Text = "__Days";
            // 
            // LBL_MaximumBackupSize_Unit
            // 
            this.LBL_MaximumBackupSize_Unit.AutoSize = true;
            this.LBL_MaximumBackupSize_Unit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_MaximumBackupSize_Unit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_MaximumBackupSize_Unit.Location = new System.Drawing.Point(426, 144);
            this.LBL_MaximumBackupSize_Unit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_MaximumBackupSize_Unit.Name = "LBL_MaximumBackupSize_Unit";
            this.LBL_MaximumBackupSize_Unit.Size = new System.Drawing.Size(34, 15);
            this.LBL_MaximumBackupSize_Unit.TabIndex = 64;
            this.LBL_MaximumBackupSize_Unit.Text = "__Mo";
            // 
            // TXT_DeleteJobOlderThan
            // 
            this.TXT_DeleteJobOlderThan.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.TXT_DeleteJobOlderThan.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_DeleteJobOlderThan.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_DeleteJobOlderThan.Border.Class = "TextBoxBorder";
            this.TXT_DeleteJobOlderThan.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_DeleteJobOlderThan.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_DeleteJobOlderThan.ForeColor = System.Drawing.Color.Black;
            this.TXT_DeleteJobOlderThan.Location = new System.Drawing.Point(364, 8);
            this.TXT_DeleteJobOlderThan.Maximum = 365D;
            this.TXT_DeleteJobOlderThan.Minimum = 1D;
            this.TXT_DeleteJobOlderThan.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_DeleteJobOlderThan.Multiple = 0D;
            this.TXT_DeleteJobOlderThan.Name = "TXT_DeleteJobOlderThan";
            this.TXT_DeleteJobOlderThan.Size = new System.Drawing.Size(48, 20);
            this.TXT_DeleteJobOlderThan.TabIndex = 67;
            this.TXT_DeleteJobOlderThan.Text = "1";
            this.TXT_DeleteJobOlderThan.WordWrap = false;
            // 
            // TAB_Other
            // 
            this.TAB_Other.Controls.Add(this.lbResetSettings);
            this.TAB_Other.Controls.Add(this.btResetSettings);
            this.TAB_Other.Controls.Add(this.GBX_LocalLabelDatabase);
            this.TAB_Other.Controls.Add(this.CHK_DisableRecycleBin);
            this.TAB_Other.Location = new System.Drawing.Point(4, 22);
            this.TAB_Other.Name = "TAB_Other";
            this.TAB_Other.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Other.Size = new System.Drawing.Size(646, 401);
            this.TAB_Other.TabIndex = 3;
            this.TAB_Other.Text = "__Other";
            this.TAB_Other.UseVisualStyleBackColor = true;
            // 
            // lbResetSettings
            // 
            this.lbResetSettings.AutoSize = true;
            this.lbResetSettings.Location = new System.Drawing.Point(44, 109);
            this.lbResetSettings.Name = "lbResetSettings";
            this.lbResetSettings.Size = new System.Drawing.Size(115, 13);
            this.lbResetSettings.TabIndex = 83;
            this.lbResetSettings.Text = "__Reset_user_settings";
            // 
            // btResetSettings
            // 
            this.btResetSettings.Image = ((System.Drawing.Image)(resources.GetObject("btResetSettings.Image")));
            this.btResetSettings.Location = new System.Drawing.Point(15, 104);
            this.btResetSettings.Name = "btResetSettings";
            this.btResetSettings.Size = new System.Drawing.Size(23, 23);
            this.btResetSettings.TabIndex = 82;
            this.btResetSettings.UseVisualStyleBackColor = true;
            this.btResetSettings.Click += new System.EventHandler(this.btResetSettings_Click);
            // 
            // GBX_LocalLabelDatabase
            // 
            this.GBX_LocalLabelDatabase.Controls.Add(this.TXT_LocalLabelDatabase);
            this.GBX_LocalLabelDatabase.Location = new System.Drawing.Point(8, 6);
            this.GBX_LocalLabelDatabase.Name = "GBX_LocalLabelDatabase";
            this.GBX_LocalLabelDatabase.Size = new System.Drawing.Size(630, 56);
            this.GBX_LocalLabelDatabase.TabIndex = 81;
            this.GBX_LocalLabelDatabase.TabStop = false;
            this.GBX_LocalLabelDatabase.Text = "__Local Label Database";
            // 
            // TXT_LocalLabelDatabase
            // 
            this.TXT_LocalLabelDatabase.Enabled = false;
            this.TXT_LocalLabelDatabase.Location = new System.Drawing.Point(6, 19);
            this.TXT_LocalLabelDatabase.MaxLength = 40;
            this.TXT_LocalLabelDatabase.Name = "TXT_LocalLabelDatabase";
            this.TXT_LocalLabelDatabase.Size = new System.Drawing.Size(618, 20);
            this.TXT_LocalLabelDatabase.TabIndex = 80;
            // 
            // CHK_DisableRecycleBin
            // 
            this.CHK_DisableRecycleBin.Location = new System.Drawing.Point(16, 70);
            this.CHK_DisableRecycleBin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CHK_DisableRecycleBin.Name = "CHK_DisableRecycleBin";
            this.CHK_DisableRecycleBin.Size = new System.Drawing.Size(948, 26);
            this.CHK_DisableRecycleBin.TabIndex = 71;
            this.CHK_DisableRecycleBin.Text = "__Disable Recycle Bin";
            this.CHK_DisableRecycleBin.UseVisualStyleBackColor = true;
            // 
            // TAB_WeightPrice
            // 
            this.TAB_WeightPrice.Controls.Add(this.GBX_PricePerKg);
            this.TAB_WeightPrice.Location = new System.Drawing.Point(4, 22);
            this.TAB_WeightPrice.Name = "TAB_WeightPrice";
            this.TAB_WeightPrice.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_WeightPrice.Size = new System.Drawing.Size(646, 401);
            this.TAB_WeightPrice.TabIndex = 4;
            this.TAB_WeightPrice.Text = "__Weight Price";
            this.TAB_WeightPrice.UseVisualStyleBackColor = true;
            // 
            // GBX_PricePerKg
            // 
            this.GBX_PricePerKg.Controls.Add(this.cbCurrency);
            this.GBX_PricePerKg.Controls.Add(this.TXT_Price);
            this.GBX_PricePerKg.Controls.Add(this.lblCurrency);
            this.GBX_PricePerKg.Controls.Add(this.lblPrice);
            this.GBX_PricePerKg.Location = new System.Drawing.Point(6, 6);
            this.GBX_PricePerKg.Name = "GBX_PricePerKg";
            this.GBX_PricePerKg.Size = new System.Drawing.Size(301, 95);
            this.GBX_PricePerKg.TabIndex = 7;
            this.GBX_PricePerKg.TabStop = false;
            this.GBX_PricePerKg.Text = "__Price per Kg";
            // 
            // cbCurrency
            // 
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.Location = new System.Drawing.Point(147, 19);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(133, 21);
            this.cbCurrency.Sorted = true;
            this.cbCurrency.TabIndex = 4;
            this.cbCurrency.SelectedIndexChanged += new System.EventHandler(this.cbCurrency_SelectedIndexChanged);
            // 
            // TXT_Price
            // 
            this.TXT_Price.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            // 
            // 
            // 
            this.TXT_Price.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.TXT_Price.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_Price.Border.Class = "TextBoxBorder";
            this.TXT_Price.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_Price.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_Price.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.TXT_Price.Location = new System.Drawing.Point(147, 52);
            this.TXT_Price.Maximum = 0D;
            this.TXT_Price.Minimum = 0D;
            this.TXT_Price.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_Price.Multiple = 0D;
            this.TXT_Price.Name = "TXT_Price";
            this.TXT_Price.NumberDigit = 2;
            this.TXT_Price.PreventEnterBeep = true;
            this.TXT_Price.Size = new System.Drawing.Size(133, 20);
            this.TXT_Price.TabIndex = 6;
            this.TXT_Price.Text = "0.00";
            this.TXT_Price.WordWrap = false;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(13, 23);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(64, 13);
            this.lblCurrency.TabIndex = 3;
            this.lblCurrency.Text = "__Currency:";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(13, 54);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(43, 13);
            this.lblPrice.TabIndex = 5;
            this.lblPrice.Text = "__Price";
            // 
            // TAB_defPathDocument
            // 
            this.TAB_defPathDocument.Controls.Add(this.GRB_defPathDocument);
            this.TAB_defPathDocument.Location = new System.Drawing.Point(4, 22);
            this.TAB_defPathDocument.Name = "TAB_defPathDocument";
            this.TAB_defPathDocument.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_defPathDocument.Size = new System.Drawing.Size(646, 401);
            this.TAB_defPathDocument.TabIndex = 5;
            this.TAB_defPathDocument.Text = "__Document";
            this.TAB_defPathDocument.UseVisualStyleBackColor = true;
            // 
            // GRB_defPathDocument
            // 
            this.GRB_defPathDocument.Controls.Add(this.BTN_defPathDocument);
            this.GRB_defPathDocument.Controls.Add(this.TXT_defPathDocument);
            this.GRB_defPathDocument.Controls.Add(this.LBL_defPathDocument);
            this.GRB_defPathDocument.Location = new System.Drawing.Point(6, 6);
            this.GRB_defPathDocument.Name = "GRB_defPathDocument";
            this.GRB_defPathDocument.Size = new System.Drawing.Size(630, 223);
            this.GRB_defPathDocument.TabIndex = 0;
            this.GRB_defPathDocument.TabStop = false;
            // 
            // BTN_defPathDocument
            // 
            this.BTN_defPathDocument.Location = new System.Drawing.Point(563, 20);
            this.BTN_defPathDocument.Name = "BTN_defPathDocument";
            this.BTN_defPathDocument.Size = new System.Drawing.Size(34, 23);
            this.BTN_defPathDocument.TabIndex = 2;
            this.BTN_defPathDocument.Text = "...";
            this.BTN_defPathDocument.UseVisualStyleBackColor = true;
            this.BTN_defPathDocument.Click += new System.EventHandler(this.BTN_defPathDocument_Click);
            // 
            // TXT_defPathDocument
            // 
            this.TXT_defPathDocument.Enabled = false;
            this.TXT_defPathDocument.Location = new System.Drawing.Point(113, 20);
            this.TXT_defPathDocument.Name = "TXT_defPathDocument";
            this.TXT_defPathDocument.Size = new System.Drawing.Size(443, 20);
            this.TXT_defPathDocument.TabIndex = 1;
            // 
            // LBL_defPathDocument
            // 
            this.LBL_defPathDocument.AutoSize = true;
            this.LBL_defPathDocument.Location = new System.Drawing.Point(7, 25);
            this.LBL_defPathDocument.Name = "LBL_defPathDocument";
            this.LBL_defPathDocument.Size = new System.Drawing.Size(100, 13);
            this.LBL_defPathDocument.TabIndex = 0;
            this.LBL_defPathDocument.Text = "__Document Folder";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Controls.Add(this.BT_Ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 427);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(654, 35);
            this.panel1.TabIndex = 58;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Cancel.Location = new System.Drawing.Point(572, 6);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BT_Ok.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Ok.Location = new System.Drawing.Point(491, 6);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // Dlg_WF_OptionGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 462);
            this.Controls.Add(this.PNL_Receptor);
            this.MinimumSize = new System.Drawing.Size(670, 500);
            this.Name = "Dlg_WF_OptionGeneral";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__General options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_OptionGeneral_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.Dlg_WF_OptionGeneral_ResizeEnd);
            this.PNL_Receptor.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.TAB_Automatic_Numbering.ResumeLayout(false);
            this.TAB_Automatic_Numbering.PerformLayout();
            this.TAB_Order.ResumeLayout(false);
            this.GBX_Criteria.ResumeLayout(false);
            this.GBX_OrderNumberign.ResumeLayout(false);
            this.GBX_OrderNumberign.PerformLayout();
            this.TAB_Autosave_Cleanup.ResumeLayout(false);
            this.TAB_Autosave_Cleanup.PerformLayout();
            this.TAB_Other.ResumeLayout(false);
            this.TAB_Other.PerformLayout();
            this.GBX_LocalLabelDatabase.ResumeLayout(false);
            this.GBX_LocalLabelDatabase.PerformLayout();
            this.TAB_WeightPrice.ResumeLayout(false);
            this.GBX_PricePerKg.ResumeLayout(false);
            this.GBX_PricePerKg.PerformLayout();
            this.TAB_defPathDocument.ResumeLayout(false);
            this.GRB_defPathDocument.ResumeLayout(false);
            this.GRB_defPathDocument.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GBX_PricePerKg;
        private System.Windows.Forms.TabPage TAB_defPathDocument;
        private System.Windows.Forms.GroupBox GRB_defPathDocument;
        private System.Windows.Forms.Button BTN_defPathDocument;
        private System.Windows.Forms.TextBox TXT_defPathDocument;
        private System.Windows.Forms.Label lbResetSettings;
        private System.Windows.Forms.Button btResetSettings;
        private System.Windows.Forms.Label LBL_defPathDocument;
        private System.Windows.Forms.TabPage TAB_WeightPrice;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.ComboBox cbCurrency;
        private System.Windows.Forms.Label lblPrice;
        private MelneRen.CcsNumericTextBox TXT_Price;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel PNL_CriteriaReceptor;
        private System.Windows.Forms.TabPage TAB_Other;
        private System.Windows.Forms.GroupBox GBX_LocalLabelDatabase;
        private System.Windows.Forms.TextBox TXT_LocalLabelDatabase;
        private System.Windows.Forms.Label LBL_Initialize;
        private System.Windows.Forms.ComboBox CBX_Initialize;
        private System.Windows.Forms.TextBox TXT_Warning;
        private System.Windows.Forms.GroupBox GBX_OrderNumberign;
        private System.Windows.Forms.GroupBox GBX_Criteria;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Panel PNL_Receptor;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TAB_Order;
        private System.Windows.Forms.TabPage TAB_Autosave_Cleanup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox CHK_ActivateAutomaticNumbering;
        private System.Windows.Forms.TabPage TAB_Automatic_Numbering;
        private System.Windows.Forms.Label LBL_NextJobNumber;
        private System.Windows.Forms.ListView LBX_NumberingVariables;
        private System.Windows.Forms.Label LBL_FormatResult;
        private System.Windows.Forms.TextBox CBX_AutomaticNumberingFormat;
        private MelneRen.CcsNumericTextBox TXT_NextJobNumber;
        private System.Windows.Forms.TextBox TXT_Example;
        private System.Windows.Forms.Label LBL_Example;
        private System.Windows.Forms.CheckBox CHK_DisableRecycleBin;
    }
}
