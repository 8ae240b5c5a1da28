/*
 * Builds the order editor's controls, nests them in panels and wires their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ccs
{
    #region Dlg_WU_Order
    public partial class Dlg_WU_Order : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {

      /// <summary>
      /// Layout stays suspended while properties are set and resumes only at the end.
      /// </summary>
      public void InitializeComponent( )
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_Order));
          this.LBL_SupplierAddress = new System.Windows.Forms.Label();
          this.TXT_SupplierAddressDesc = new System.Windows.Forms.TextBox();
          this.BTN_SelectSupplierAddress = new System.Windows.Forms.Button();
          this.BTN_EditSupplierAddress = new System.Windows.Forms.Button();
          this.LBL_DeliveryAddress = new System.Windows.Forms.Label();
          this.TXT_DeliveryAddressDesc = new System.Windows.Forms.TextBox();
          this.BTN_SelectDeliveryAddress = new System.Windows.Forms.Button();
          this.BTN_EditObjectInfo = new System.Windows.Forms.Button();
          this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
          this.flowLayoutPanelMain = new MelneRen.PanelAutoScrollControl();
          this.PNL_ExternalPainting = new MelneRen.ExpandablePanel();
          this.pnlArticlesReceptor1 = new System.Windows.Forms.Panel();
          this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
          this.LBL_Header_SF_Order = new Presentation.Winforms.CustomControls.EditableLabel();
          this.CBX_Supplier = new MelneRen.CcsComboBox();
          this.LBL_SupplierName = new System.Windows.Forms.Label();
          this.expPanelJobRelatedData = new MelneRen.ExpandablePanel();
          this.pB_JRD = new System.Windows.Forms.PictureBox();
          this.LBL_JobRelatedData = new System.Windows.Forms.Label();
          this.expPanelDeliveryRemarks = new MelneRen.ExpandablePanel();
          this.ccsTabComments = new System.Windows.Forms.TabControl();
          this.tabItem_delivery = new System.Windows.Forms.TabPage();
          this.PNL_delivery = new System.Windows.Forms.Panel();
          this.tabItem_Remarks = new System.Windows.Forms.TabPage();
          this.PNL_Remarks = new System.Windows.Forms.Panel();
          this.pB_Comments = new System.Windows.Forms.PictureBox();
          this.LBL_DeliveryRemarks = new System.Windows.Forms.Label();
          this.expandablePanel1 = new MelneRen.ExpandablePanel();
          this.LBL_ArticlesList = new System.Windows.Forms.Label();
          this.pictureBox2 = new System.Windows.Forms.PictureBox();
          this.expandableAdditionalInformation = new MelneRen.ExpandablePanel();
          this.lSetupCostPriceCurrency = new System.Windows.Forms.Label();
          this.btnSetupCostDetail = new System.Windows.Forms.Button();
          this.lSetupCostPriceValue = new System.Windows.Forms.Label();
          this.lSetupCostPrice = new System.Windows.Forms.Label();
          this.TXT_OrderOrigin = new System.Windows.Forms.TextBox();
          this.dtpExpectedDepartureDate = new MelneRen.CcsCustomDateTimePicker();
          this.LBL_TotalKG = new System.Windows.Forms.Label();
          this.LBL_LastOrderDate = new System.Windows.Forms.Label();
          this.LBL_OrderOrigin = new System.Windows.Forms.Label();
          this.GRP_CalculationTable = new System.Windows.Forms.GroupBox();
          this.BTN_ListOfExchangeRates = new System.Windows.Forms.Button();
          this.BTN_EditCalcTable = new System.Windows.Forms.Button();
          this.LBL_ExchangeRateList = new System.Windows.Forms.Label();
          this.BTN_PriceForWeight = new System.Windows.Forms.Button();
          this.rbCalcTableFromDb = new System.Windows.Forms.RadioButton();
          this.BTN_EditCalcTableFromDB = new System.Windows.Forms.Button();
          this.LBL_PriceForWeight = new System.Windows.Forms.Label();
          this.cbPrefixCalcTableFromDB = new MelneRen.CcsComboBox();
          this.BTN_DeleteCalcTableInOrder = new System.Windows.Forms.Button();
          this.rbCalcTableSavedInOrder = new System.Windows.Forms.RadioButton();
          this.TXT_CodeCalcTableFromDb = new System.Windows.Forms.TextBox();
          this.TXT_CodeCalcTableSavedInOrder = new System.Windows.Forms.TextBox();
          this.BTN_PickerCalcTable = new System.Windows.Forms.Button();
          this.LBL_ProfileKG = new System.Windows.Forms.Label();
          this.LBL_LinesNumberInOrder = new System.Windows.Forms.Label();
          this.LBL_TotalWeight = new System.Windows.Forms.Label();
          this.dtpLastOrderDate = new MelneRen.CcsCustomDateTimePicker();
          this.LBL_TotalWeightDescr = new System.Windows.Forms.Label();
          this.LBL_TotalPriceWithDiscounts = new System.Windows.Forms.Label();
          this.LBL_TotalBarsQuantityAndWeight = new System.Windows.Forms.Label();
          this.LBL_BarsNumberInOrder = new System.Windows.Forms.Label();
          this.LBL_GrossPrice = new System.Windows.Forms.Label();
          this.LBL_NetPrice = new System.Windows.Forms.Label();
          this.LBL_ExpectedDepartureDate = new System.Windows.Forms.Label();
          this.LBL_ProfileWeight = new System.Windows.Forms.Label();
          this.LBL_TotalPriceWithoutAndWithDiscounts = new System.Windows.Forms.Label();
          this.LBL_ProfileWeightKg = new System.Windows.Forms.Label();
          this.LBL_TotalNbLines = new System.Windows.Forms.Label();
          this.LBL_CurrencyNetPrice = new System.Windows.Forms.Label();
          this.LBL_CurrencyGrossPrice = new System.Windows.Forms.Label();
          this.pictureBox1 = new System.Windows.Forms.PictureBox();
          this.LBL_AdditionanInformation = new System.Windows.Forms.Label();
          this.pAddresses = new System.Windows.Forms.Panel();
          this.BTN_DeleteDeliveryAddress = new System.Windows.Forms.Button();
          this.BTN_EditDeliveryAddress = new System.Windows.Forms.Button();
          this.TXT_CustomNum = new System.Windows.Forms.TextBox();
          this.LBL_Delivery_Modified_Date = new System.Windows.Forms.Label();
          this.TXT_Description = new Presentation.Winforms.CustomControls.EditableLabel();
          this.buttonPrintExternalPainting = new System.Windows.Forms.Button();
          this.BTN_SplitOrder = new System.Windows.Forms.Button();
          this.buttonOutputPrint = new System.Windows.Forms.Button();
          this.buttonOutputSendEMail = new System.Windows.Forms.Button();
          this.buttonOutputSendEMailAlvetec = new System.Windows.Forms.Button();
          this.btnAvailability = new System.Windows.Forms.Button();
          this.BTN_JobRelateddata = new System.Windows.Forms.Button();
          this.BTN_Remarks = new System.Windows.Forms.Button();
          this.img24x24 = new System.Windows.Forms.ImageList(this.components);
          this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
          this.pHeader = new System.Windows.Forms.Panel();
          this.buttonXMLImport = new System.Windows.Forms.Button();
          this.buttonXMLExport = new System.Windows.Forms.Button();
          this.evContent = new Presentation.Winforms.ErrorViewer.ErrorViewer();
          this.LBL_SurchargesProfile = new System.Windows.Forms.Label();
          this.lSurchargesProfilePriceCurrency = new System.Windows.Forms.Label();
          this.lSurchargeProfileCostPriceValue = new System.Windows.Forms.Label();
          this.flowLayoutPanelMain.SuspendLayout();
          this.PNL_ExternalPainting.Content.SuspendLayout();
          this.PNL_ExternalPainting.Header.SuspendLayout();
          this.PNL_ExternalPainting.SuspendLayout();
          this.flowLayoutPanel1.SuspendLayout();
          this.expPanelJobRelatedData.Header.SuspendLayout();
          this.expPanelJobRelatedData.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pB_JRD)).BeginInit();
          this.expPanelDeliveryRemarks.Content.SuspendLayout();
          this.expPanelDeliveryRemarks.Header.SuspendLayout();
          this.expPanelDeliveryRemarks.SuspendLayout();
          this.ccsTabComments.SuspendLayout();
          this.tabItem_delivery.SuspendLayout();
          this.tabItem_Remarks.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pB_Comments)).BeginInit();
          this.expandablePanel1.Header.SuspendLayout();
          this.expandablePanel1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
          this.expandableAdditionalInformation.Content.SuspendLayout();
          this.expandableAdditionalInformation.Header.SuspendLayout();
          this.expandableAdditionalInformation.SuspendLayout();
          this.GRP_CalculationTable.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
          this.pAddresses.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
          this.pHeader.SuspendLayout();
          this.SuspendLayout();
          // 
          // LBL_SupplierAddress
          // 
          this.LBL_SupplierAddress.BackColor = System.Drawing.Color.Transparent;
          this.LBL_SupplierAddress.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_SupplierAddress.Location = new System.Drawing.Point(1, 0);
          this.LBL_SupplierAddress.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
          this.LBL_SupplierAddress.Name = "LBL_SupplierAddress";
          this.LBL_SupplierAddress.Size = new System.Drawing.Size(270, 13);
          this.LBL_SupplierAddress.TabIndex = 0;
          this.LBL_SupplierAddress.Text = "__Supplier:";
          // 
          // TXT_SupplierAddressDesc
          // 
          this.TXT_SupplierAddressDesc.AcceptsReturn = true;
          this.TXT_SupplierAddressDesc.BackColor = System.Drawing.SystemColors.Window;
          this.TXT_SupplierAddressDesc.Enabled = false;
          this.TXT_SupplierAddressDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.TXT_SupplierAddressDesc.ForeColor = System.Drawing.SystemColors.WindowText;
          this.TXT_SupplierAddressDesc.Location = new System.Drawing.Point(0, 19);
          this.TXT_SupplierAddressDesc.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
          this.TXT_SupplierAddressDesc.MinimumSize = new System.Drawing.Size(4, 20);
          this.TXT_SupplierAddressDesc.Multiline = true;
          this.TXT_SupplierAddressDesc.Name = "TXT_SupplierAddressDesc";
          this.TXT_SupplierAddressDesc.Size = new System.Drawing.Size(271, 81);
          this.TXT_SupplierAddressDesc.TabIndex = 1;
          this.TXT_SupplierAddressDesc.WordWrap = false;
          // 
          // BTN_SelectSupplierAddress
          // 
          this.BTN_SelectSupplierAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_SelectSupplierAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
          this.BTN_SelectSupplierAddress.FlatAppearance.BorderSize = 0;
          this.BTN_SelectSupplierAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_SelectSupplierAddress.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SelectSupplierAddress.Image")));
          this.BTN_SelectSupplierAddress.Location = new System.Drawing.Point(277, 19);
          this.BTN_SelectSupplierAddress.MaximumSize = new System.Drawing.Size(20, 24);
          this.BTN_SelectSupplierAddress.Name = "BTN_SelectSupplierAddress";
          this.BTN_SelectSupplierAddress.Size = new System.Drawing.Size(20, 24);
          this.BTN_SelectSupplierAddress.TabIndex = 3;
          this.BTN_SelectSupplierAddress.TabStop = false;
          this.BTN_SelectSupplierAddress.Click += new System.EventHandler(this.SelectSupplierAddress_Click);
          // 
          // BTN_EditSupplierAddress
          // 
          this.BTN_EditSupplierAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_EditSupplierAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
          this.BTN_EditSupplierAddress.FlatAppearance.BorderSize = 0;
          this.BTN_EditSupplierAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_EditSupplierAddress.Image = ((System.Drawing.Image)(resources.GetObject("BTN_EditSupplierAddress.Image")));
          this.BTN_EditSupplierAddress.Location = new System.Drawing.Point(277, 49);
          this.BTN_EditSupplierAddress.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_EditSupplierAddress.Name = "BTN_EditSupplierAddress";
          this.BTN_EditSupplierAddress.Size = new System.Drawing.Size(20, 20);
          this.BTN_EditSupplierAddress.TabIndex = 4;
          this.BTN_EditSupplierAddress.TabStop = false;
          this.BTN_EditSupplierAddress.Click += new System.EventHandler(this.EditSupplierAddress_Click);
          // 
          // LBL_DeliveryAddress
          // 
          this.LBL_DeliveryAddress.BackColor = System.Drawing.Color.Transparent;
          this.LBL_DeliveryAddress.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_DeliveryAddress.Location = new System.Drawing.Point(303, 0);
          this.LBL_DeliveryAddress.Name = "LBL_DeliveryAddress";
          this.LBL_DeliveryAddress.Size = new System.Drawing.Size(270, 13);
          this.LBL_DeliveryAddress.TabIndex = 5;
          this.LBL_DeliveryAddress.Text = "__Delivery address:";
          // 
          // TXT_DeliveryAddressDesc
          // 
          this.TXT_DeliveryAddressDesc.AcceptsReturn = true;
          this.TXT_DeliveryAddressDesc.BackColor = System.Drawing.SystemColors.Window;
          this.TXT_DeliveryAddressDesc.Enabled = false;
          this.TXT_DeliveryAddressDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.TXT_DeliveryAddressDesc.ForeColor = System.Drawing.SystemColors.WindowText;
          this.TXT_DeliveryAddressDesc.Location = new System.Drawing.Point(303, 19);
          this.TXT_DeliveryAddressDesc.MinimumSize = new System.Drawing.Size(20, 20);
          this.TXT_DeliveryAddressDesc.Multiline = true;
          this.TXT_DeliveryAddressDesc.Name = "TXT_DeliveryAddressDesc";
          this.TXT_DeliveryAddressDesc.Size = new System.Drawing.Size(270, 81);
          this.TXT_DeliveryAddressDesc.TabIndex = 6;
          this.TXT_DeliveryAddressDesc.WordWrap = false;
          // 
          // BTN_SelectDeliveryAddress
          // 
          this.BTN_SelectDeliveryAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_SelectDeliveryAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
          this.BTN_SelectDeliveryAddress.FlatAppearance.BorderSize = 0;
          this.BTN_SelectDeliveryAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_SelectDeliveryAddress.ForeColor = System.Drawing.SystemColors.WindowText;
          this.BTN_SelectDeliveryAddress.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SelectDeliveryAddress.Image")));
          this.BTN_SelectDeliveryAddress.Location = new System.Drawing.Point(579, 19);
          this.BTN_SelectDeliveryAddress.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_SelectDeliveryAddress.Name = "BTN_SelectDeliveryAddress";
          this.BTN_SelectDeliveryAddress.Size = new System.Drawing.Size(20, 20);
          this.BTN_SelectDeliveryAddress.TabIndex = 0;
          this.BTN_SelectDeliveryAddress.TabStop = false;
          this.BTN_SelectDeliveryAddress.Click += new System.EventHandler(this.SelectDeliveryAddress_Click);
          // 
          // BTN_EditObjectInfo
          // 
          this.BTN_EditObjectInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_EditObjectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.BTN_EditObjectInfo.ForeColor = System.Drawing.SystemColors.WindowText;
          this.BTN_EditObjectInfo.Image = ((System.Drawing.Image)(resources.GetObject("BTN_EditObjectInfo.Image")));
          this.BTN_EditObjectInfo.Location = new System.Drawing.Point(823, 42);
          this.BTN_EditObjectInfo.Margin = new System.Windows.Forms.Padding(0);
          this.BTN_EditObjectInfo.MaximumSize = new System.Drawing.Size(24, 24);
          this.BTN_EditObjectInfo.Name = "BTN_EditObjectInfo";
          this.BTN_EditObjectInfo.Size = new System.Drawing.Size(24, 24);
          this.BTN_EditObjectInfo.TabIndex = 2;
          this.BTN_EditObjectInfo.TabStop = false;
          this.BTN_EditObjectInfo.Click += new System.EventHandler(this.BTN_EditObjectInfo_Click);
          // 
          // flowLayoutPanelMain
          // 
          this.flowLayoutPanelMain.AutoScroll = true;
          this.flowLayoutPanelMain.Controls.Add(this.PNL_ExternalPainting);
          this.flowLayoutPanelMain.Controls.Add(this.expPanelJobRelatedData);
          this.flowLayoutPanelMain.Controls.Add(this.expPanelDeliveryRemarks);
          this.flowLayoutPanelMain.Controls.Add(this.expandablePanel1);
          this.flowLayoutPanelMain.Controls.Add(this.expandableAdditionalInformation);
          this.flowLayoutPanelMain.Controls.Add(this.pAddresses);
          this.flowLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
          this.flowLayoutPanelMain.Location = new System.Drawing.Point(0, 67);
          this.flowLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
          this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
          this.flowLayoutPanelMain.Size = new System.Drawing.Size(853, 913);
          this.flowLayoutPanelMain.TabIndex = 1;
          // 
          // PNL_ExternalPainting
          // 
          this.PNL_ExternalPainting.AutoSize = true;
          // 
          // PNL_ExternalPainting.Content
          // 
          this.PNL_ExternalPainting.Content.AutoScroll = true;
          this.PNL_ExternalPainting.Content.AutoSize = true;
          this.PNL_ExternalPainting.Content.Controls.Add(this.pnlArticlesReceptor1);
          this.PNL_ExternalPainting.Content.Dock = System.Windows.Forms.DockStyle.Fill;
          this.PNL_ExternalPainting.Content.Location = new System.Drawing.Point(0, 24);
          this.PNL_ExternalPainting.Content.MinimumSize = new System.Drawing.Size(0, 80);
          this.PNL_ExternalPainting.Content.Name = "Content";
          this.PNL_ExternalPainting.Content.Size = new System.Drawing.Size(853, 216);
          this.PNL_ExternalPainting.Content.TabIndex = 1;
          this.PNL_ExternalPainting.Dock = System.Windows.Forms.DockStyle.Fill;
          // 
          // PNL_ExternalPainting.Header
          // 
          this.PNL_ExternalPainting.Header.AutoSize = true;
          this.PNL_ExternalPainting.Header.Controls.Add(this.flowLayoutPanel1);
          this.PNL_ExternalPainting.Header.Dock = System.Windows.Forms.DockStyle.Top;
          this.PNL_ExternalPainting.Header.Location = new System.Drawing.Point(0, 0);
          this.PNL_ExternalPainting.Header.Name = "Header";
          this.PNL_ExternalPainting.Header.Size = new System.Drawing.Size(853, 24);
          this.PNL_ExternalPainting.Header.TabIndex = 0;
          this.PNL_ExternalPainting.HighLightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
          this.PNL_ExternalPainting.Location = new System.Drawing.Point(0, 673);
          this.PNL_ExternalPainting.Margin = new System.Windows.Forms.Padding(6);
          this.PNL_ExternalPainting.Name = "PNL_ExternalPainting";
          this.PNL_ExternalPainting.Size = new System.Drawing.Size(853, 240);
          this.PNL_ExternalPainting.TabIndex = 3;
          this.PNL_ExternalPainting.ToggleEnabled = true;
          // 
          // pnlArticlesReceptor1
          // 
          this.pnlArticlesReceptor1.AutoSize = true;
          this.pnlArticlesReceptor1.BackColor = System.Drawing.SystemColors.Window;
          this.pnlArticlesReceptor1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.pnlArticlesReceptor1.Location = new System.Drawing.Point(0, 0);
          this.pnlArticlesReceptor1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
          this.pnlArticlesReceptor1.Name = "pnlArticlesReceptor1";
          this.pnlArticlesReceptor1.Size = new System.Drawing.Size(853, 216);
          this.pnlArticlesReceptor1.TabIndex = 1;
          this.pnlArticlesReceptor1.Text = "Receptor for order articles";
          // 
          // flowLayoutPanel1
          // 
          this.flowLayoutPanel1.AutoSize = true;
          this.flowLayoutPanel1.Controls.Add(this.LBL_Header_SF_Order);
          this.flowLayoutPanel1.Controls.Add(this.CBX_Supplier);
          this.flowLayoutPanel1.Controls.Add(this.LBL_SupplierName);
          this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
          this.flowLayoutPanel1.Name = "flowLayoutPanel1";
          this.flowLayoutPanel1.Size = new System.Drawing.Size(853, 24);
          this.flowLayoutPanel1.TabIndex = 0;
          // 
          // LBL_Header_SF_Order
          // 
          this.LBL_Header_SF_Order.AutoSize = true;
          this.LBL_Header_SF_Order.Dock = System.Windows.Forms.DockStyle.Fill;
          this.LBL_Header_SF_Order.Editable = false;
          this.LBL_Header_SF_Order.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LBL_Header_SF_Order.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
          this.LBL_Header_SF_Order.Location = new System.Drawing.Point(3, 0);
          this.LBL_Header_SF_Order.MaximumSize = new System.Drawing.Size(280, 24);
          this.LBL_Header_SF_Order.Name = "LBL_Header_SF_Order";
          this.LBL_Header_SF_Order.Size = new System.Drawing.Size(277, 24);
          this.LBL_Header_SF_Order.TabIndex = 2;
          this.LBL_Header_SF_Order.Text = "__Surface Finish supplier order list";
          this.LBL_Header_SF_Order.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.LBL_Header_SF_Order.TriggerOnDoubleClick = false;
          this.LBL_Header_SF_Order.TriggerOnRightClick = false;
          // 
          // CBX_Supplier
          // 
          this.CBX_Supplier.AutoSizeDropDown = true;
          this.CBX_Supplier.DisabledBackColor = System.Drawing.SystemColors.Window;
          this.CBX_Supplier.DisabledForeColor = System.Drawing.SystemColors.WindowText;
          this.CBX_Supplier.DisplayMember = "Text";
          this.CBX_Supplier.Dock = System.Windows.Forms.DockStyle.Fill;
          this.CBX_Supplier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
          this.CBX_Supplier.DropDownHeight = 200;
          this.CBX_Supplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.CBX_Supplier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
          this.CBX_Supplier.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
          this.CBX_Supplier.ForeColor = System.Drawing.Color.Black;
          this.CBX_Supplier.FormattingEnabled = true;
          this.CBX_Supplier.IntegralHeight = false;
          this.CBX_Supplier.IsStandalone = false;
          this.CBX_Supplier.ItemHeight = 15;
          this.CBX_Supplier.Location = new System.Drawing.Point(286, 3);
          this.CBX_Supplier.MaxDropDownItems = 60;
          this.CBX_Supplier.Name = "CBX_Supplier";
          this.CBX_Supplier.Size = new System.Drawing.Size(196, 21);
          this.CBX_Supplier.TabIndex = 0;
          // 
          // LBL_SupplierName
          // 
          this.LBL_SupplierName.AutoSize = true;
          this.LBL_SupplierName.BackColor = System.Drawing.SystemColors.Window;
          this.LBL_SupplierName.Dock = System.Windows.Forms.DockStyle.Fill;
          this.LBL_SupplierName.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_SupplierName.Location = new System.Drawing.Point(488, 0);
          this.LBL_SupplierName.MinimumSize = new System.Drawing.Size(0, 15);
          this.LBL_SupplierName.Name = "LBL_SupplierName";
          this.LBL_SupplierName.Size = new System.Drawing.Size(127, 24);
          this.LBL_SupplierName.TabIndex = 1;
          this.LBL_SupplierName.Text = "__Set here supplier name";
          this.LBL_SupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // expPanelJobRelatedData
          // 
          this.expPanelJobRelatedData.AutoSize = true;
          // 
          // expPanelJobRelatedData.Content
          // 
          this.expPanelJobRelatedData.Content.AutoSize = true;
          this.expPanelJobRelatedData.Content.Dock = System.Windows.Forms.DockStyle.Fill;
          this.expPanelJobRelatedData.Content.Location = new System.Drawing.Point(0, 30);
          this.expPanelJobRelatedData.Content.MinimumSize = new System.Drawing.Size(0, 60);
          this.expPanelJobRelatedData.Content.Name = "Content";
          this.expPanelJobRelatedData.Content.Size = new System.Drawing.Size(853, 210);
          this.expPanelJobRelatedData.Content.TabIndex = 1;
          this.expPanelJobRelatedData.Dock = System.Windows.Forms.DockStyle.Fill;
          // 
          // expPanelJobRelatedData.Header
          // 
          this.expPanelJobRelatedData.Header.AutoSize = true;
          this.expPanelJobRelatedData.Header.Controls.Add(this.pB_JRD);
          this.expPanelJobRelatedData.Header.Controls.Add(this.LBL_JobRelatedData);
          this.expPanelJobRelatedData.Header.Dock = System.Windows.Forms.DockStyle.Top;
          this.expPanelJobRelatedData.Header.Location = new System.Drawing.Point(0, 0);
          this.expPanelJobRelatedData.Header.Name = "Header";
          this.expPanelJobRelatedData.Header.Size = new System.Drawing.Size(853, 30);
          this.expPanelJobRelatedData.Header.TabIndex = 0;
          this.expPanelJobRelatedData.HighLightBackColor = System.Drawing.Color.LightBlue;
          this.expPanelJobRelatedData.Location = new System.Drawing.Point(0, 673);
          this.expPanelJobRelatedData.Margin = new System.Windows.Forms.Padding(6);
          this.expPanelJobRelatedData.Name = "expPanelJobRelatedData";
          this.expPanelJobRelatedData.Size = new System.Drawing.Size(853, 240);
          this.expPanelJobRelatedData.TabIndex = 5;
          this.expPanelJobRelatedData.ToggleEnabled = true;
          // 
          // pB_JRD
          // 
          this.pB_JRD.Image = ((System.Drawing.Image)(resources.GetObject("pB_JRD.Image")));
          this.pB_JRD.Location = new System.Drawing.Point(5, 3);
          this.pB_JRD.Name = "pB_JRD";
          this.pB_JRD.Size = new System.Drawing.Size(24, 24);
          this.pB_JRD.TabIndex = 45;
          this.pB_JRD.TabStop = false;
          // 
          // LBL_JobRelatedData
          // 
          this.LBL_JobRelatedData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.LBL_JobRelatedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LBL_JobRelatedData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
          this.LBL_JobRelatedData.Location = new System.Drawing.Point(36, 3);
          this.LBL_JobRelatedData.Name = "LBL_JobRelatedData";
          this.LBL_JobRelatedData.Size = new System.Drawing.Size(781, 24);
          this.LBL_JobRelatedData.TabIndex = 0;
          this.LBL_JobRelatedData.Text = "__Job Related Data";
          // 
          // expPanelDeliveryRemarks
          // 
          this.expPanelDeliveryRemarks.AutoSize = true;
          this.expPanelDeliveryRemarks.BackColor = System.Drawing.SystemColors.Window;
          // 
          // expPanelDeliveryRemarks.Content
          // 
          this.expPanelDeliveryRemarks.Content.AutoSize = true;
          this.expPanelDeliveryRemarks.Content.Controls.Add(this.ccsTabComments);
          this.expPanelDeliveryRemarks.Content.Dock = System.Windows.Forms.DockStyle.Fill;
          this.expPanelDeliveryRemarks.Content.Location = new System.Drawing.Point(0, 30);
          this.expPanelDeliveryRemarks.Content.MinimumSize = new System.Drawing.Size(0, 140);
          this.expPanelDeliveryRemarks.Content.Name = "Content";
          this.expPanelDeliveryRemarks.Content.Size = new System.Drawing.Size(853, 140);
          this.expPanelDeliveryRemarks.Content.TabIndex = 1;
          this.expPanelDeliveryRemarks.Dock = System.Windows.Forms.DockStyle.Top;
          // 
          // expPanelDeliveryRemarks.Header
          // 
          this.expPanelDeliveryRemarks.Header.AutoSize = true;
          this.expPanelDeliveryRemarks.Header.BackColor = System.Drawing.SystemColors.Window;
          this.expPanelDeliveryRemarks.Header.Controls.Add(this.pB_Comments);
          this.expPanelDeliveryRemarks.Header.Controls.Add(this.LBL_DeliveryRemarks);
          this.expPanelDeliveryRemarks.Header.Dock = System.Windows.Forms.DockStyle.Top;
          this.expPanelDeliveryRemarks.Header.Location = new System.Drawing.Point(0, 0);
          this.expPanelDeliveryRemarks.Header.Name = "Header";
          this.expPanelDeliveryRemarks.Header.Size = new System.Drawing.Size(853, 30);
          this.expPanelDeliveryRemarks.Header.TabIndex = 0;
          this.expPanelDeliveryRemarks.HighLightBackColor = System.Drawing.Color.LightBlue;
          this.expPanelDeliveryRemarks.Location = new System.Drawing.Point(0, 503);
          this.expPanelDeliveryRemarks.Margin = new System.Windows.Forms.Padding(6);
          this.expPanelDeliveryRemarks.Name = "expPanelDeliveryRemarks";
          this.expPanelDeliveryRemarks.Size = new System.Drawing.Size(853, 170);
          this.expPanelDeliveryRemarks.TabIndex = 4;
          this.expPanelDeliveryRemarks.ToggleEnabled = true;
          // 
          // ccsTabComments
          // 
          this.ccsTabComments.Controls.Add(this.tabItem_delivery);
          this.ccsTabComments.Controls.Add(this.tabItem_Remarks);
          this.ccsTabComments.Dock = System.Windows.Forms.DockStyle.Fill;
          this.ccsTabComments.Location = new System.Drawing.Point(0, 0);
          this.ccsTabComments.Margin = new System.Windows.Forms.Padding(0);
          this.ccsTabComments.Name = "ccsTabComments";
          this.ccsTabComments.SelectedIndex = 0;
          this.ccsTabComments.Size = new System.Drawing.Size(853, 140);
          this.ccsTabComments.TabIndex = 0;
          // 
          // tabItem_delivery
          // 
          this.tabItem_delivery.Controls.Add(this.PNL_delivery);
          this.tabItem_delivery.Location = new System.Drawing.Point(4, 22);
          this.tabItem_delivery.Margin = new System.Windows.Forms.Padding(0);
          this.tabItem_delivery.Name = "tabItem_delivery";
          this.tabItem_delivery.Size = new System.Drawing.Size(845, 114);
          this.tabItem_delivery.TabIndex = 0;
          this.tabItem_delivery.Text = "Delivery";
          this.tabItem_delivery.UseVisualStyleBackColor = true;
          // 
          // PNL_delivery
          // 
          this.PNL_delivery.AutoSize = true;
          this.PNL_delivery.Dock = System.Windows.Forms.DockStyle.Fill;
          this.PNL_delivery.Location = new System.Drawing.Point(0, 0);
          this.PNL_delivery.Margin = new System.Windows.Forms.Padding(0);
          this.PNL_delivery.Name = "PNL_delivery";
          this.PNL_delivery.Size = new System.Drawing.Size(845, 114);
          this.PNL_delivery.TabIndex = 0;
          this.PNL_delivery.Text = "receptor for richtext editor";
          this.PNL_delivery.Leave += new System.EventHandler(this.PNL_Delivery_Leave);
          // 
          // tabItem_Remarks
          // 
          this.tabItem_Remarks.Controls.Add(this.PNL_Remarks);
          this.tabItem_Remarks.Location = new System.Drawing.Point(4, 22);
          this.tabItem_Remarks.Margin = new System.Windows.Forms.Padding(0);
          this.tabItem_Remarks.Name = "tabItem_Remarks";
          this.tabItem_Remarks.Size = new System.Drawing.Size(845, 114);
          this.tabItem_Remarks.TabIndex = 1;
          this.tabItem_Remarks.Text = "Remarks";
          this.tabItem_Remarks.UseVisualStyleBackColor = true;
          // 
          // PNL_Remarks
          // 
          this.PNL_Remarks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
          this.PNL_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
          this.PNL_Remarks.Location = new System.Drawing.Point(0, 0);
          this.PNL_Remarks.Margin = new System.Windows.Forms.Padding(0);
          this.PNL_Remarks.Name = "PNL_Remarks";
          this.PNL_Remarks.Size = new System.Drawing.Size(845, 114);
          this.PNL_Remarks.TabIndex = 0;
          this.PNL_Remarks.Text = "receptor for richtext editor";
          this.PNL_Remarks.Leave += new System.EventHandler(this.PNL_Remarks_Leave);
          // 
          // pB_Comments
          // 
          this.pB_Comments.Image = ((System.Drawing.Image)(resources.GetObject("pB_Comments.Image")));
          this.pB_Comments.Location = new System.Drawing.Point(5, 3);
          this.pB_Comments.Name = "pB_Comments";
          this.pB_Comments.Size = new System.Drawing.Size(24, 24);
          this.pB_Comments.TabIndex = 46;
          this.pB_Comments.TabStop = false;
          // 
          // LBL_DeliveryRemarks
          // 
          this.LBL_DeliveryRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.LBL_DeliveryRemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LBL_DeliveryRemarks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
          this.LBL_DeliveryRemarks.Location = new System.Drawing.Point(36, 3);
          this.LBL_DeliveryRemarks.Name = "LBL_DeliveryRemarks";
          this.LBL_DeliveryRemarks.Size = new System.Drawing.Size(781, 24);
          this.LBL_DeliveryRemarks.TabIndex = 0;
          this.LBL_DeliveryRemarks.Text = "__Delivery and remarks comments";
          // 
          // expandablePanel1
          // 
          this.expandablePanel1.AutoSize = true;
          // 
          // expandablePanel1.Content
          // 
          this.expandablePanel1.Content.AutoSize = true;
          this.expandablePanel1.Content.BackColor = System.Drawing.SystemColors.Window;
          this.expandablePanel1.Content.Dock = System.Windows.Forms.DockStyle.Fill;
          this.expandablePanel1.Content.Location = new System.Drawing.Point(0, 27);
          this.expandablePanel1.Content.Name = "Content";
          this.expandablePanel1.Content.Size = new System.Drawing.Size(853, 0);
          this.expandablePanel1.Content.TabIndex = 1;
          this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
          // 
          // expandablePanel1.Header
          // 
          this.expandablePanel1.Header.Controls.Add(this.LBL_ArticlesList);
          this.expandablePanel1.Header.Controls.Add(this.pictureBox2);
          this.expandablePanel1.Header.Dock = System.Windows.Forms.DockStyle.Top;
          this.expandablePanel1.Header.Location = new System.Drawing.Point(0, 0);
          this.expandablePanel1.Header.MinimumSize = new System.Drawing.Size(0, 17);
          this.expandablePanel1.Header.Name = "Header";
          this.expandablePanel1.Header.Size = new System.Drawing.Size(853, 27);
          this.expandablePanel1.Header.TabIndex = 0;
          this.expandablePanel1.HighLightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
          this.expandablePanel1.Location = new System.Drawing.Point(0, 476);
          this.expandablePanel1.Margin = new System.Windows.Forms.Padding(6);
          this.expandablePanel1.Name = "expandablePanel1";
          this.expandablePanel1.Size = new System.Drawing.Size(853, 27);
          this.expandablePanel1.TabIndex = 2;
          this.expandablePanel1.ToggleEnabled = true;
          // 
          // LBL_ArticlesList
          // 
          this.LBL_ArticlesList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.LBL_ArticlesList.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LBL_ArticlesList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
          this.LBL_ArticlesList.Location = new System.Drawing.Point(36, 0);
          this.LBL_ArticlesList.Name = "LBL_ArticlesList";
          this.LBL_ArticlesList.Size = new System.Drawing.Size(781, 24);
          this.LBL_ArticlesList.TabIndex = 0;
          this.LBL_ArticlesList.Text = "__Articles list";
          // 
          // pictureBox2
          // 
          this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
          this.pictureBox2.Location = new System.Drawing.Point(3, 0);
          this.pictureBox2.MaximumSize = new System.Drawing.Size(24, 24);
          this.pictureBox2.MinimumSize = new System.Drawing.Size(24, 24);
          this.pictureBox2.Name = "pictureBox2";
          this.pictureBox2.Size = new System.Drawing.Size(24, 24);
          this.pictureBox2.TabIndex = 54;
          this.pictureBox2.TabStop = false;
          // 
          // expandableAdditionalInformation
          // 
          this.expandableAdditionalInformation.AutoSize = true;
          // 
          // expandableAdditionalInformation.Content
          // 
          this.expandableAdditionalInformation.Content.AutoSize = true;
          this.expandableAdditionalInformation.Content.Controls.Add(this.lSurchargesProfilePriceCurrency);
          this.expandableAdditionalInformation.Content.Controls.Add(this.lSurchargeProfileCostPriceValue);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_SurchargesProfile);
          this.expandableAdditionalInformation.Content.Controls.Add(this.lSetupCostPriceCurrency);
          this.expandableAdditionalInformation.Content.Controls.Add(this.btnSetupCostDetail);
          this.expandableAdditionalInformation.Content.Controls.Add(this.lSetupCostPriceValue);
          this.expandableAdditionalInformation.Content.Controls.Add(this.lSetupCostPrice);
          this.expandableAdditionalInformation.Content.Controls.Add(this.TXT_OrderOrigin);
          this.expandableAdditionalInformation.Content.Controls.Add(this.dtpExpectedDepartureDate);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalKG);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_LastOrderDate);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_OrderOrigin);
          this.expandableAdditionalInformation.Content.Controls.Add(this.GRP_CalculationTable);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_ProfileKG);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_LinesNumberInOrder);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalWeight);
          this.expandableAdditionalInformation.Content.Controls.Add(this.dtpLastOrderDate);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalWeightDescr);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalPriceWithDiscounts);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalBarsQuantityAndWeight);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_BarsNumberInOrder);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_GrossPrice);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_NetPrice);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_ExpectedDepartureDate);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_ProfileWeight);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalPriceWithoutAndWithDiscounts);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_ProfileWeightKg);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_TotalNbLines);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_CurrencyNetPrice);
          this.expandableAdditionalInformation.Content.Controls.Add(this.LBL_CurrencyGrossPrice);
          this.expandableAdditionalInformation.Content.Dock = System.Windows.Forms.DockStyle.Fill;
          this.expandableAdditionalInformation.Content.Location = new System.Drawing.Point(0, 30);
          this.expandableAdditionalInformation.Content.Name = "Content";
          this.expandableAdditionalInformation.Content.Size = new System.Drawing.Size(853, 343);
          this.expandableAdditionalInformation.Content.TabIndex = 1;
          this.expandableAdditionalInformation.Dock = System.Windows.Forms.DockStyle.Top;
          // 
          // expandableAdditionalInformation.Header
          // 
          this.expandableAdditionalInformation.Header.AutoSize = true;
          this.expandableAdditionalInformation.Header.Controls.Add(this.pictureBox1);
          this.expandableAdditionalInformation.Header.Controls.Add(this.LBL_AdditionanInformation);
          this.expandableAdditionalInformation.Header.Dock = System.Windows.Forms.DockStyle.Top;
          this.expandableAdditionalInformation.Header.Location = new System.Drawing.Point(0, 0);
          this.expandableAdditionalInformation.Header.Name = "Header";
          this.expandableAdditionalInformation.Header.Size = new System.Drawing.Size(853, 30);
          this.expandableAdditionalInformation.Header.TabIndex = 0;
          this.expandableAdditionalInformation.HighLightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
          this.expandableAdditionalInformation.Location = new System.Drawing.Point(0, 103);
          this.expandableAdditionalInformation.Margin = new System.Windows.Forms.Padding(6);
          this.expandableAdditionalInformation.Name = "expandableAdditionalInformation";
          this.expandableAdditionalInformation.Size = new System.Drawing.Size(853, 373);
          this.expandableAdditionalInformation.TabIndex = 1;
          this.expandableAdditionalInformation.ToggleEnabled = true;
          // 
          // lSetupCostPriceCurrency
          // 
          this.lSetupCostPriceCurrency.BackColor = System.Drawing.Color.Transparent;
          this.lSetupCostPriceCurrency.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lSetupCostPriceCurrency.Location = new System.Drawing.Point(295, 89);
          this.lSetupCostPriceCurrency.Name = "lSetupCostPriceCurrency";
          this.lSetupCostPriceCurrency.Size = new System.Drawing.Size(50, 20);
          this.lSetupCostPriceCurrency.TabIndex = 26;
          this.lSetupCostPriceCurrency.Text = "CURR";
          this.lSetupCostPriceCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // btnSetupCostDetail
          // 
          this.btnSetupCostDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.btnSetupCostDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnSetupCostDetail.Image")));
          this.btnSetupCostDetail.Location = new System.Drawing.Point(351, 89);
          this.btnSetupCostDetail.MaximumSize = new System.Drawing.Size(20, 20);
          this.btnSetupCostDetail.Name = "btnSetupCostDetail";
          this.btnSetupCostDetail.Size = new System.Drawing.Size(20, 20);
          this.btnSetupCostDetail.TabIndex = 25;
          this.btnSetupCostDetail.TabStop = false;
          this.btnSetupCostDetail.Click += new System.EventHandler(this.btnSetupCostDetail_Click);
          // 
          // lSetupCostPriceValue
          // 
          this.lSetupCostPriceValue.BackColor = System.Drawing.Color.Transparent;
          this.lSetupCostPriceValue.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lSetupCostPriceValue.Location = new System.Drawing.Point(208, 89);
          this.lSetupCostPriceValue.Name = "lSetupCostPriceValue";
          this.lSetupCostPriceValue.Size = new System.Drawing.Size(89, 20);
          this.lSetupCostPriceValue.TabIndex = 24;
          this.lSetupCostPriceValue.Text = "999.999.999.99";
          this.lSetupCostPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // lSetupCostPrice
          // 
          this.lSetupCostPrice.BackColor = System.Drawing.Color.Transparent;
          this.lSetupCostPrice.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lSetupCostPrice.Location = new System.Drawing.Point(1, 89);
          this.lSetupCostPrice.Name = "lSetupCostPrice";
          this.lSetupCostPrice.Size = new System.Drawing.Size(201, 20);
          this.lSetupCostPrice.TabIndex = 23;
          this.lSetupCostPrice.Text = "__Setup cost price";
          this.lSetupCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // TXT_OrderOrigin
          // 
          this.TXT_OrderOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.TXT_OrderOrigin.BackColor = System.Drawing.SystemColors.Window;
          this.TXT_OrderOrigin.ForeColor = System.Drawing.SystemColors.WindowText;
          this.TXT_OrderOrigin.Location = new System.Drawing.Point(3, 265);
          this.TXT_OrderOrigin.Multiline = true;
          this.TXT_OrderOrigin.Name = "TXT_OrderOrigin";
          this.TXT_OrderOrigin.ReadOnly = true;
          this.TXT_OrderOrigin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
          this.TXT_OrderOrigin.Size = new System.Drawing.Size(846, 75);
          this.TXT_OrderOrigin.TabIndex = 22;
          this.TXT_OrderOrigin.WordWrap = false;
          // 
          // dtpExpectedDepartureDate
          // 
          this.dtpExpectedDepartureDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
          this.dtpExpectedDepartureDate.ForeColor = System.Drawing.SystemColors.WindowText;
          this.dtpExpectedDepartureDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
          this.dtpExpectedDepartureDate.Location = new System.Drawing.Point(546, 6);
          this.dtpExpectedDepartureDate.Name = "dtpExpectedDepartureDate";
          this.dtpExpectedDepartureDate.Size = new System.Drawing.Size(128, 20);
          this.dtpExpectedDepartureDate.TabIndex = 3;
          this.dtpExpectedDepartureDate.Value = new System.DateTime(2009, 2, 4, 0, 0, 0, 0);
          this.dtpExpectedDepartureDate.Validated += new System.EventHandler(this.dtpExpectedDepartureDate_Validated);
          // 
          // LBL_TotalKG
          // 
          this.LBL_TotalKG.Location = new System.Drawing.Point(680, 69);
          this.LBL_TotalKG.Name = "LBL_TotalKG";
          this.LBL_TotalKG.Size = new System.Drawing.Size(120, 20);
          this.LBL_TotalKG.TabIndex = 19;
          this.LBL_TotalKG.Text = "Kg";
          this.LBL_TotalKG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_LastOrderDate
          // 
          this.LBL_LastOrderDate.BackColor = System.Drawing.Color.Transparent;
          this.LBL_LastOrderDate.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_LastOrderDate.Location = new System.Drawing.Point(1, 6);
          this.LBL_LastOrderDate.Name = "LBL_LastOrderDate";
          this.LBL_LastOrderDate.Size = new System.Drawing.Size(163, 20);
          this.LBL_LastOrderDate.TabIndex = 0;
          this.LBL_LastOrderDate.Text = "__Last Order";
          this.LBL_LastOrderDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_OrderOrigin
          // 
          this.LBL_OrderOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.LBL_OrderOrigin.Location = new System.Drawing.Point(3, 246);
          this.LBL_OrderOrigin.Name = "LBL_OrderOrigin";
          this.LBL_OrderOrigin.Size = new System.Drawing.Size(847, 16);
          this.LBL_OrderOrigin.TabIndex = 21;
          this.LBL_OrderOrigin.Text = "__Origin Order";
          this.LBL_OrderOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // GRP_CalculationTable
          // 
          this.GRP_CalculationTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.GRP_CalculationTable.BackColor = System.Drawing.Color.Transparent;
          this.GRP_CalculationTable.Controls.Add(this.BTN_ListOfExchangeRates);
          this.GRP_CalculationTable.Controls.Add(this.BTN_EditCalcTable);
          this.GRP_CalculationTable.Controls.Add(this.LBL_ExchangeRateList);
          this.GRP_CalculationTable.Controls.Add(this.BTN_PriceForWeight);
          this.GRP_CalculationTable.Controls.Add(this.rbCalcTableFromDb);
          this.GRP_CalculationTable.Controls.Add(this.BTN_EditCalcTableFromDB);
          this.GRP_CalculationTable.Controls.Add(this.LBL_PriceForWeight);
          this.GRP_CalculationTable.Controls.Add(this.cbPrefixCalcTableFromDB);
          this.GRP_CalculationTable.Controls.Add(this.BTN_DeleteCalcTableInOrder);
          this.GRP_CalculationTable.Controls.Add(this.rbCalcTableSavedInOrder);
          this.GRP_CalculationTable.Controls.Add(this.TXT_CodeCalcTableFromDb);
          this.GRP_CalculationTable.Controls.Add(this.TXT_CodeCalcTableSavedInOrder);
          this.GRP_CalculationTable.Controls.Add(this.BTN_PickerCalcTable);
          this.GRP_CalculationTable.Location = new System.Drawing.Point(6, 135);
          this.GRP_CalculationTable.Name = "GRP_CalculationTable";
          this.GRP_CalculationTable.Size = new System.Drawing.Size(847, 108);
          this.GRP_CalculationTable.TabIndex = 20;
          this.GRP_CalculationTable.TabStop = false;
          this.GRP_CalculationTable.Text = "__Calculation table";
          // 
          // BTN_ListOfExchangeRates
          // 
          this.BTN_ListOfExchangeRates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_ListOfExchangeRates.Image = ((System.Drawing.Image)(resources.GetObject("BTN_ListOfExchangeRates.Image")));
          this.BTN_ListOfExchangeRates.Location = new System.Drawing.Point(517, 74);
          this.BTN_ListOfExchangeRates.Margin = new System.Windows.Forms.Padding(4);
          this.BTN_ListOfExchangeRates.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_ListOfExchangeRates.Name = "BTN_ListOfExchangeRates";
          this.BTN_ListOfExchangeRates.Size = new System.Drawing.Size(20, 20);
          this.BTN_ListOfExchangeRates.TabIndex = 10;
          this.BTN_ListOfExchangeRates.TabStop = false;
          this.BTN_ListOfExchangeRates.Click += new System.EventHandler(this.BTN_ListOfExchangeRates_Click);
          // 
          // BTN_EditCalcTable
          // 
          this.BTN_EditCalcTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_EditCalcTable.Image = ((System.Drawing.Image)(resources.GetObject("BTN_EditCalcTable.Image")));
          this.BTN_EditCalcTable.Location = new System.Drawing.Point(518, 47);
          this.BTN_EditCalcTable.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_EditCalcTable.Name = "BTN_EditCalcTable";
          this.BTN_EditCalcTable.Size = new System.Drawing.Size(20, 20);
          this.BTN_EditCalcTable.TabIndex = 8;
          this.BTN_EditCalcTable.TabStop = false;
          this.BTN_EditCalcTable.Click += new System.EventHandler(this.BTN_EditCalcTable_Click);
          // 
          // LBL_ExchangeRateList
          // 
          this.LBL_ExchangeRateList.BackColor = System.Drawing.Color.Transparent;
          this.LBL_ExchangeRateList.Cursor = System.Windows.Forms.Cursors.Default;
          this.LBL_ExchangeRateList.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_ExchangeRateList.Location = new System.Drawing.Point(311, 74);
          this.LBL_ExchangeRateList.Margin = new System.Windows.Forms.Padding(4);
          this.LBL_ExchangeRateList.Name = "LBL_ExchangeRateList";
          this.LBL_ExchangeRateList.Size = new System.Drawing.Size(200, 20);
          this.LBL_ExchangeRateList.TabIndex = 9;
          this.LBL_ExchangeRateList.Text = "__Saved exchange rates:";
          this.LBL_ExchangeRateList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // BTN_PriceForWeight
          // 
          this.BTN_PriceForWeight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_PriceForWeight.Image = ((System.Drawing.Image)(resources.GetObject("BTN_PriceForWeight.Image")));
          this.BTN_PriceForWeight.Location = new System.Drawing.Point(283, 74);
          this.BTN_PriceForWeight.Margin = new System.Windows.Forms.Padding(4);
          this.BTN_PriceForWeight.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_PriceForWeight.Name = "BTN_PriceForWeight";
          this.BTN_PriceForWeight.Size = new System.Drawing.Size(20, 20);
          this.BTN_PriceForWeight.TabIndex = 12;
          this.BTN_PriceForWeight.TabStop = false;
          this.BTN_PriceForWeight.Click += new System.EventHandler(this.BTN_PriceForWeight_Click);
          // 
          // rbCalcTableFromDb
          // 
          this.rbCalcTableFromDb.BackColor = System.Drawing.Color.Transparent;
          this.rbCalcTableFromDb.Checked = true;
          this.rbCalcTableFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
          this.rbCalcTableFromDb.Location = new System.Drawing.Point(6, 19);
          this.rbCalcTableFromDb.MinimumSize = new System.Drawing.Size(0, 20);
          this.rbCalcTableFromDb.Name = "rbCalcTableFromDb";
          this.rbCalcTableFromDb.Size = new System.Drawing.Size(213, 21);
          this.rbCalcTableFromDb.TabIndex = 0;
          this.rbCalcTableFromDb.TabStop = true;
          this.rbCalcTableFromDb.Text = "__From Database";
          this.rbCalcTableFromDb.UseVisualStyleBackColor = false;
          this.rbCalcTableFromDb.CheckedChanged += new System.EventHandler(this.rbCalcTableFromDb_CheckedChanged);
          // 
          // BTN_EditCalcTableFromDB
          // 
          this.BTN_EditCalcTableFromDB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_EditCalcTableFromDB.Image = ((System.Drawing.Image)(resources.GetObject("BTN_EditCalcTableFromDB.Image")));
          this.BTN_EditCalcTableFromDB.Location = new System.Drawing.Point(518, 20);
          this.BTN_EditCalcTableFromDB.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_EditCalcTableFromDB.Name = "BTN_EditCalcTableFromDB";
          this.BTN_EditCalcTableFromDB.Size = new System.Drawing.Size(20, 20);
          this.BTN_EditCalcTableFromDB.TabIndex = 4;
          this.BTN_EditCalcTableFromDB.TabStop = false;
          this.BTN_EditCalcTableFromDB.Click += new System.EventHandler(this.BTN_EditCalcTable_Click);
          // 
          // LBL_PriceForWeight
          // 
          this.LBL_PriceForWeight.BackColor = System.Drawing.Color.Transparent;
          this.LBL_PriceForWeight.Cursor = System.Windows.Forms.Cursors.Arrow;
          this.LBL_PriceForWeight.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_PriceForWeight.Location = new System.Drawing.Point(1, 74);
          this.LBL_PriceForWeight.Margin = new System.Windows.Forms.Padding(4);
          this.LBL_PriceForWeight.Name = "LBL_PriceForWeight";
          this.LBL_PriceForWeight.Size = new System.Drawing.Size(277, 20);
          this.LBL_PriceForWeight.TabIndex = 11;
          this.LBL_PriceForWeight.Text = "__Price for weight:";
          this.LBL_PriceForWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // cbPrefixCalcTableFromDB
          // 
          this.cbPrefixCalcTableFromDB.AutoCompleteCustomSource.AddRange(new string[] {
            "W",
            "T",
            "S",
            "D",
            "K",
            "WB",
            "P1",
            "P2",
            "P3",
            "P4",
            "P5",
            "P6",
            "P7",
            "P8",
            "P9",
            "P10",
            "P11",
            "P12",
            "P13",
            "P14",
            "TUK",
            "P16"});
          this.cbPrefixCalcTableFromDB.AutoSizeDropDown = true;
          this.cbPrefixCalcTableFromDB.DisabledBackColor = System.Drawing.SystemColors.Window;
          this.cbPrefixCalcTableFromDB.DisabledForeColor = System.Drawing.SystemColors.WindowText;
          this.cbPrefixCalcTableFromDB.DisplayMember = "Text";
          this.cbPrefixCalcTableFromDB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
          this.cbPrefixCalcTableFromDB.DropDownHeight = 200;
          this.cbPrefixCalcTableFromDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPrefixCalcTableFromDB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
          this.cbPrefixCalcTableFromDB.FocusHighlightColor = System.Drawing.SystemColors.Window;
          this.cbPrefixCalcTableFromDB.ForeColor = System.Drawing.Color.Black;
          this.cbPrefixCalcTableFromDB.FormattingEnabled = true;
          this.cbPrefixCalcTableFromDB.IntegralHeight = false;
          this.cbPrefixCalcTableFromDB.IsStandalone = false;
          this.cbPrefixCalcTableFromDB.ItemHeight = 15;
          this.cbPrefixCalcTableFromDB.Location = new System.Drawing.Point(225, 19);
          this.cbPrefixCalcTableFromDB.MaxDropDownItems = 60;
          this.cbPrefixCalcTableFromDB.Name = "cbPrefixCalcTableFromDB";
          this.cbPrefixCalcTableFromDB.Size = new System.Drawing.Size(53, 21);
          this.cbPrefixCalcTableFromDB.TabIndex = 1;
          this.cbPrefixCalcTableFromDB.Tag = "";
          this.cbPrefixCalcTableFromDB.Validated += new System.EventHandler(this.cbPrefixCalcTableFromDB_Validated);
          // 
          // BTN_DeleteCalcTableInOrder
          // 
          this.BTN_DeleteCalcTableInOrder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_DeleteCalcTableInOrder.Image = ((System.Drawing.Image)(resources.GetObject("BTN_DeleteCalcTableInOrder.Image")));
          this.BTN_DeleteCalcTableInOrder.Location = new System.Drawing.Point(492, 47);
          this.BTN_DeleteCalcTableInOrder.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_DeleteCalcTableInOrder.Name = "BTN_DeleteCalcTableInOrder";
          this.BTN_DeleteCalcTableInOrder.Size = new System.Drawing.Size(20, 20);
          this.BTN_DeleteCalcTableInOrder.TabIndex = 7;
          this.BTN_DeleteCalcTableInOrder.TabStop = false;
          this.BTN_DeleteCalcTableInOrder.Click += new System.EventHandler(this.BTN_DeleteCalcTableInOrder_Click);
          // 
          // rbCalcTableSavedInOrder
          // 
          this.rbCalcTableSavedInOrder.BackColor = System.Drawing.Color.Transparent;
          this.rbCalcTableSavedInOrder.ForeColor = System.Drawing.SystemColors.WindowText;
          this.rbCalcTableSavedInOrder.Location = new System.Drawing.Point(6, 47);
          this.rbCalcTableSavedInOrder.MinimumSize = new System.Drawing.Size(0, 20);
          this.rbCalcTableSavedInOrder.Name = "rbCalcTableSavedInOrder";
          this.rbCalcTableSavedInOrder.Size = new System.Drawing.Size(213, 20);
          this.rbCalcTableSavedInOrder.TabIndex = 5;
          this.rbCalcTableSavedInOrder.Text = "__Saved in the Order";
          this.rbCalcTableSavedInOrder.UseVisualStyleBackColor = false;
          this.rbCalcTableSavedInOrder.CheckedChanged += new System.EventHandler(this.rbCalcTableSavedInOrder_CheckedChanged);
          // 
          // TXT_CodeCalcTableFromDb
          // 
          this.TXT_CodeCalcTableFromDb.BackColor = System.Drawing.SystemColors.Window;
          this.TXT_CodeCalcTableFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
          this.TXT_CodeCalcTableFromDb.Location = new System.Drawing.Point(284, 20);
          this.TXT_CodeCalcTableFromDb.MaxLength = 50;
          this.TXT_CodeCalcTableFromDb.MinimumSize = new System.Drawing.Size(4, 20);
          this.TXT_CodeCalcTableFromDb.Name = "TXT_CodeCalcTableFromDb";
          this.TXT_CodeCalcTableFromDb.Size = new System.Drawing.Size(202, 20);
          this.TXT_CodeCalcTableFromDb.TabIndex = 2;
          this.TXT_CodeCalcTableFromDb.WordWrap = false;
          this.TXT_CodeCalcTableFromDb.Validated += new System.EventHandler(this.TXT_CodeCalcTableFromDb_Validated);
          // 
          // TXT_CodeCalcTableSavedInOrder
          // 
          this.TXT_CodeCalcTableSavedInOrder.BackColor = System.Drawing.SystemColors.Window;
          this.TXT_CodeCalcTableSavedInOrder.ForeColor = System.Drawing.SystemColors.WindowText;
          this.TXT_CodeCalcTableSavedInOrder.Location = new System.Drawing.Point(284, 47);
          this.TXT_CodeCalcTableSavedInOrder.MaxLength = 55;
          this.TXT_CodeCalcTableSavedInOrder.MinimumSize = new System.Drawing.Size(4, 20);
          this.TXT_CodeCalcTableSavedInOrder.Name = "TXT_CodeCalcTableSavedInOrder";
          this.TXT_CodeCalcTableSavedInOrder.Size = new System.Drawing.Size(202, 20);
          this.TXT_CodeCalcTableSavedInOrder.TabIndex = 6;
          this.TXT_CodeCalcTableSavedInOrder.WordWrap = false;
          this.TXT_CodeCalcTableSavedInOrder.Validated += new System.EventHandler(this.TXT_CodeCalcTableSavedInOrder_Validated);
          // 
          // BTN_PickerCalcTable
          // 
          this.BTN_PickerCalcTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_PickerCalcTable.Image = ((System.Drawing.Image)(resources.GetObject("BTN_PickerCalcTable.Image")));
          this.BTN_PickerCalcTable.Location = new System.Drawing.Point(492, 20);
          this.BTN_PickerCalcTable.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_PickerCalcTable.Name = "BTN_PickerCalcTable";
          this.BTN_PickerCalcTable.Size = new System.Drawing.Size(20, 20);
          this.BTN_PickerCalcTable.TabIndex = 3;
          this.BTN_PickerCalcTable.TabStop = false;
          this.BTN_PickerCalcTable.Click += new System.EventHandler(this.BTN_PickerCalcTable_Click);
          // 
          // LBL_ProfileKG
          // 
          this.LBL_ProfileKG.Location = new System.Drawing.Point(680, 49);
          this.LBL_ProfileKG.Name = "LBL_ProfileKG";
          this.LBL_ProfileKG.Size = new System.Drawing.Size(120, 20);
          this.LBL_ProfileKG.TabIndex = 18;
          this.LBL_ProfileKG.Text = "Kg";
          this.LBL_ProfileKG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_LinesNumberInOrder
          // 
          this.LBL_LinesNumberInOrder.Location = new System.Drawing.Point(1, 29);
          this.LBL_LinesNumberInOrder.Name = "LBL_LinesNumberInOrder";
          this.LBL_LinesNumberInOrder.Size = new System.Drawing.Size(201, 20);
          this.LBL_LinesNumberInOrder.TabIndex = 4;
          this.LBL_LinesNumberInOrder.Text = "__Line(s) number in order";
          this.LBL_LinesNumberInOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_TotalWeight
          // 
          this.LBL_TotalWeight.BackColor = System.Drawing.Color.Transparent;
          this.LBL_TotalWeight.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_TotalWeight.Location = new System.Drawing.Point(595, 69);
          this.LBL_TotalWeight.Name = "LBL_TotalWeight";
          this.LBL_TotalWeight.Size = new System.Drawing.Size(79, 20);
          this.LBL_TotalWeight.TabIndex = 17;
          this.LBL_TotalWeight.Text = "999";
          this.LBL_TotalWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // dtpLastOrderDate
          // 
          this.dtpLastOrderDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
          this.dtpLastOrderDate.ForeColor = System.Drawing.SystemColors.WindowText;
          this.dtpLastOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
          this.dtpLastOrderDate.Location = new System.Drawing.Point(169, 6);
          this.dtpLastOrderDate.Name = "dtpLastOrderDate";
          this.dtpLastOrderDate.Size = new System.Drawing.Size(128, 20);
          this.dtpLastOrderDate.TabIndex = 1;
          this.dtpLastOrderDate.Value = new System.DateTime(2009, 2, 4, 0, 0, 0, 0);
          this.dtpLastOrderDate.Validated += new System.EventHandler(this.dtpLastOrderDate_Validated);
          // 
          // LBL_TotalWeightDescr
          // 
          this.LBL_TotalWeightDescr.Location = new System.Drawing.Point(377, 69);
          this.LBL_TotalWeightDescr.Name = "LBL_TotalWeightDescr";
          this.LBL_TotalWeightDescr.Size = new System.Drawing.Size(212, 20);
          this.LBL_TotalWeightDescr.TabIndex = 14;
          this.LBL_TotalWeightDescr.Text = "__Total weight";
          // 
          // LBL_TotalPriceWithDiscounts
          // 
          this.LBL_TotalPriceWithDiscounts.BackColor = System.Drawing.Color.Transparent;
          this.LBL_TotalPriceWithDiscounts.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_TotalPriceWithDiscounts.Location = new System.Drawing.Point(208, 69);
          this.LBL_TotalPriceWithDiscounts.Name = "LBL_TotalPriceWithDiscounts";
          this.LBL_TotalPriceWithDiscounts.Size = new System.Drawing.Size(89, 20);
          this.LBL_TotalPriceWithDiscounts.TabIndex = 9;
          this.LBL_TotalPriceWithDiscounts.Text = "999.999.999.99";
          this.LBL_TotalPriceWithDiscounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // LBL_TotalBarsQuantityAndWeight
          // 
          this.LBL_TotalBarsQuantityAndWeight.BackColor = System.Drawing.Color.Transparent;
          this.LBL_TotalBarsQuantityAndWeight.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_TotalBarsQuantityAndWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.LBL_TotalBarsQuantityAndWeight.Location = new System.Drawing.Point(595, 29);
          this.LBL_TotalBarsQuantityAndWeight.Name = "LBL_TotalBarsQuantityAndWeight";
          this.LBL_TotalBarsQuantityAndWeight.Size = new System.Drawing.Size(79, 20);
          this.LBL_TotalBarsQuantityAndWeight.TabIndex = 15;
          this.LBL_TotalBarsQuantityAndWeight.Text = "999";
          this.LBL_TotalBarsQuantityAndWeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
          // 
          // LBL_BarsNumberInOrder
          // 
          this.LBL_BarsNumberInOrder.Location = new System.Drawing.Point(377, 29);
          this.LBL_BarsNumberInOrder.Name = "LBL_BarsNumberInOrder";
          this.LBL_BarsNumberInOrder.Size = new System.Drawing.Size(212, 20);
          this.LBL_BarsNumberInOrder.TabIndex = 12;
          this.LBL_BarsNumberInOrder.Text = "__Bar(s) number in order";
          // 
          // LBL_GrossPrice
          // 
          this.LBL_GrossPrice.BackColor = System.Drawing.Color.Transparent;
          this.LBL_GrossPrice.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_GrossPrice.Location = new System.Drawing.Point(1, 49);
          this.LBL_GrossPrice.Name = "LBL_GrossPrice";
          this.LBL_GrossPrice.Size = new System.Drawing.Size(201, 20);
          this.LBL_GrossPrice.TabIndex = 5;
          this.LBL_GrossPrice.Text = "__Gross price";
          this.LBL_GrossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_NetPrice
          // 
          this.LBL_NetPrice.BackColor = System.Drawing.Color.Transparent;
          this.LBL_NetPrice.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_NetPrice.Location = new System.Drawing.Point(1, 69);
          this.LBL_NetPrice.Name = "LBL_NetPrice";
          this.LBL_NetPrice.Size = new System.Drawing.Size(201, 20);
          this.LBL_NetPrice.TabIndex = 6;
          this.LBL_NetPrice.Text = "__Net price";
          this.LBL_NetPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_ExpectedDepartureDate
          // 
          this.LBL_ExpectedDepartureDate.BackColor = System.Drawing.Color.Transparent;
          this.LBL_ExpectedDepartureDate.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_ExpectedDepartureDate.Location = new System.Drawing.Point(377, 6);
          this.LBL_ExpectedDepartureDate.Name = "LBL_ExpectedDepartureDate";
          this.LBL_ExpectedDepartureDate.Size = new System.Drawing.Size(163, 20);
          this.LBL_ExpectedDepartureDate.TabIndex = 2;
          this.LBL_ExpectedDepartureDate.Text = "__Expected departure";
          // 
          // LBL_ProfileWeight
          // 
          this.LBL_ProfileWeight.BackColor = System.Drawing.Color.Transparent;
          this.LBL_ProfileWeight.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_ProfileWeight.Location = new System.Drawing.Point(377, 49);
          this.LBL_ProfileWeight.Name = "LBL_ProfileWeight";
          this.LBL_ProfileWeight.Size = new System.Drawing.Size(212, 20);
          this.LBL_ProfileWeight.TabIndex = 13;
          this.LBL_ProfileWeight.Text = "__Profile weight";
          // 
          // LBL_TotalPriceWithoutAndWithDiscounts
          // 
          this.LBL_TotalPriceWithoutAndWithDiscounts.BackColor = System.Drawing.Color.Transparent;
          this.LBL_TotalPriceWithoutAndWithDiscounts.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_TotalPriceWithoutAndWithDiscounts.Location = new System.Drawing.Point(208, 49);
          this.LBL_TotalPriceWithoutAndWithDiscounts.Name = "LBL_TotalPriceWithoutAndWithDiscounts";
          this.LBL_TotalPriceWithoutAndWithDiscounts.Size = new System.Drawing.Size(89, 20);
          this.LBL_TotalPriceWithoutAndWithDiscounts.TabIndex = 8;
          this.LBL_TotalPriceWithoutAndWithDiscounts.Text = "999";
          this.LBL_TotalPriceWithoutAndWithDiscounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // LBL_ProfileWeightKg
          // 
          this.LBL_ProfileWeightKg.BackColor = System.Drawing.Color.Transparent;
          this.LBL_ProfileWeightKg.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_ProfileWeightKg.Location = new System.Drawing.Point(595, 49);
          this.LBL_ProfileWeightKg.Name = "LBL_ProfileWeightKg";
          this.LBL_ProfileWeightKg.Size = new System.Drawing.Size(79, 20);
          this.LBL_ProfileWeightKg.TabIndex = 16;
          this.LBL_ProfileWeightKg.Text = "999";
          this.LBL_ProfileWeightKg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // LBL_TotalNbLines
          // 
          this.LBL_TotalNbLines.BackColor = System.Drawing.Color.Transparent;
          this.LBL_TotalNbLines.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_TotalNbLines.Location = new System.Drawing.Point(208, 29);
          this.LBL_TotalNbLines.Name = "LBL_TotalNbLines";
          this.LBL_TotalNbLines.Size = new System.Drawing.Size(89, 20);
          this.LBL_TotalNbLines.TabIndex = 7;
          this.LBL_TotalNbLines.Text = "999";
          this.LBL_TotalNbLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // LBL_CurrencyNetPrice
          // 
          this.LBL_CurrencyNetPrice.BackColor = System.Drawing.Color.Transparent;
          this.LBL_CurrencyNetPrice.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_CurrencyNetPrice.Location = new System.Drawing.Point(295, 69);
          this.LBL_CurrencyNetPrice.Name = "LBL_CurrencyNetPrice";
          this.LBL_CurrencyNetPrice.Size = new System.Drawing.Size(50, 20);
          this.LBL_CurrencyNetPrice.TabIndex = 11;
          this.LBL_CurrencyNetPrice.Text = "CURR";
          this.LBL_CurrencyNetPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LBL_CurrencyGrossPrice
          // 
          this.LBL_CurrencyGrossPrice.BackColor = System.Drawing.Color.Transparent;
          this.LBL_CurrencyGrossPrice.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_CurrencyGrossPrice.Location = new System.Drawing.Point(295, 49);
          this.LBL_CurrencyGrossPrice.Name = "LBL_CurrencyGrossPrice";
          this.LBL_CurrencyGrossPrice.Size = new System.Drawing.Size(50, 20);
          this.LBL_CurrencyGrossPrice.TabIndex = 10;
          this.LBL_CurrencyGrossPrice.Text = "CURR";
          this.LBL_CurrencyGrossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // pictureBox1
          // 
          this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
          this.pictureBox1.Location = new System.Drawing.Point(5, 3);
          this.pictureBox1.Name = "pictureBox1";
          this.pictureBox1.Size = new System.Drawing.Size(24, 24);
          this.pictureBox1.TabIndex = 47;
          this.pictureBox1.TabStop = false;
          // 
          // LBL_AdditionanInformation
          // 
          this.LBL_AdditionanInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.LBL_AdditionanInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LBL_AdditionanInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
          this.LBL_AdditionanInformation.Location = new System.Drawing.Point(36, 3);
          this.LBL_AdditionanInformation.Name = "LBL_AdditionanInformation";
          this.LBL_AdditionanInformation.Size = new System.Drawing.Size(784, 24);
          this.LBL_AdditionanInformation.TabIndex = 0;
          this.LBL_AdditionanInformation.Text = "__Additional information";
          // 
          // pAddresses
          // 
          this.pAddresses.AutoSize = true;
          this.pAddresses.Controls.Add(this.LBL_SupplierAddress);
          this.pAddresses.Controls.Add(this.BTN_DeleteDeliveryAddress);
          this.pAddresses.Controls.Add(this.LBL_DeliveryAddress);
          this.pAddresses.Controls.Add(this.TXT_DeliveryAddressDesc);
          this.pAddresses.Controls.Add(this.BTN_EditSupplierAddress);
          this.pAddresses.Controls.Add(this.TXT_SupplierAddressDesc);
          this.pAddresses.Controls.Add(this.BTN_EditDeliveryAddress);
          this.pAddresses.Controls.Add(this.BTN_SelectSupplierAddress);
          this.pAddresses.Controls.Add(this.BTN_SelectDeliveryAddress);
          this.pAddresses.Dock = System.Windows.Forms.DockStyle.Top;
          this.pAddresses.Location = new System.Drawing.Point(0, 0);
          this.pAddresses.Name = "pAddresses";
          this.pAddresses.Size = new System.Drawing.Size(853, 103);
          this.pAddresses.TabIndex = 8;
          // 
          // BTN_DeleteDeliveryAddress
          // 
          this.BTN_DeleteDeliveryAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_DeleteDeliveryAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
          this.BTN_DeleteDeliveryAddress.FlatAppearance.BorderSize = 0;
          this.BTN_DeleteDeliveryAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_DeleteDeliveryAddress.Image = ((System.Drawing.Image)(resources.GetObject("BTN_DeleteDeliveryAddress.Image")));
          this.BTN_DeleteDeliveryAddress.Location = new System.Drawing.Point(579, 71);
          this.BTN_DeleteDeliveryAddress.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_DeleteDeliveryAddress.Name = "BTN_DeleteDeliveryAddress";
          this.BTN_DeleteDeliveryAddress.Size = new System.Drawing.Size(20, 20);
          this.BTN_DeleteDeliveryAddress.TabIndex = 3;
          this.BTN_DeleteDeliveryAddress.TabStop = false;
          this.BTN_DeleteDeliveryAddress.Click += new System.EventHandler(this.DeleteDeliveryAddress_Click);
          // 
          // BTN_EditDeliveryAddress
          // 
          this.BTN_EditDeliveryAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_EditDeliveryAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
          this.BTN_EditDeliveryAddress.FlatAppearance.BorderSize = 0;
          this.BTN_EditDeliveryAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_EditDeliveryAddress.Image = ((System.Drawing.Image)(resources.GetObject("BTN_EditDeliveryAddress.Image")));
          this.BTN_EditDeliveryAddress.Location = new System.Drawing.Point(579, 45);
          this.BTN_EditDeliveryAddress.MaximumSize = new System.Drawing.Size(20, 20);
          this.BTN_EditDeliveryAddress.Name = "BTN_EditDeliveryAddress";
          this.BTN_EditDeliveryAddress.Size = new System.Drawing.Size(20, 20);
          this.BTN_EditDeliveryAddress.TabIndex = 7;
          this.BTN_EditDeliveryAddress.TabStop = false;
          this.BTN_EditDeliveryAddress.Click += new System.EventHandler(this.EditDeliveryAddress_Click);
          // 
          // TXT_CustomNum
          // 
          this.TXT_CustomNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.TXT_CustomNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.TXT_CustomNum.Location = new System.Drawing.Point(712, 44);
          this.TXT_CustomNum.MaxLength = 20;
          this.TXT_CustomNum.MinimumSize = new System.Drawing.Size(40, 20);
          this.TXT_CustomNum.Name = "TXT_CustomNum";
          this.TXT_CustomNum.Size = new System.Drawing.Size(108, 20);
          this.TXT_CustomNum.TabIndex = 1;
          this.TXT_CustomNum.Validated += new System.EventHandler(this.TXT_CustomNum_Validated);
          // 
          // LBL_Delivery_Modified_Date
          // 
          this.LBL_Delivery_Modified_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.LBL_Delivery_Modified_Date.Location = new System.Drawing.Point(565, 40);
          this.LBL_Delivery_Modified_Date.Name = "LBL_Delivery_Modified_Date";
          this.LBL_Delivery_Modified_Date.Size = new System.Drawing.Size(141, 24);
          this.LBL_Delivery_Modified_Date.TabIndex = 0;
          this.LBL_Delivery_Modified_Date.Text = "Created: 23/11/2017";
          this.LBL_Delivery_Modified_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // TXT_Description
          // 
          this.TXT_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.TXT_Description.Editable = true;
          this.TXT_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.TXT_Description.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
          this.TXT_Description.Location = new System.Drawing.Point(0, 40);
          this.TXT_Description.Margin = new System.Windows.Forms.Padding(3);
          this.TXT_Description.Name = "TXT_Description";
          this.TXT_Description.Size = new System.Drawing.Size(559, 24);
          this.TXT_Description.TabIndex = 0;
          this.TXT_Description.Text = "Order Description";
          this.TXT_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.TXT_Description.TriggerOnDoubleClick = false;
          this.TXT_Description.TriggerOnRightClick = false;
          this.TXT_Description.Validated += new System.EventHandler(this.TXT_Description_Validated);
          // 
          // buttonPrintExternalPainting
          // 
          this.buttonPrintExternalPainting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.buttonPrintExternalPainting.AutoSize = true;
          this.buttonPrintExternalPainting.BackColor = System.Drawing.Color.Transparent;
          this.buttonPrintExternalPainting.FlatAppearance.BorderSize = 0;
          this.buttonPrintExternalPainting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.buttonPrintExternalPainting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.buttonPrintExternalPainting.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrintExternalPainting.Image")));
          this.buttonPrintExternalPainting.Location = new System.Drawing.Point(252, 0);
          this.buttonPrintExternalPainting.Name = "buttonPrintExternalPainting";
          this.buttonPrintExternalPainting.Size = new System.Drawing.Size(30, 34);
          this.buttonPrintExternalPainting.TabIndex = 5;
          this.buttonPrintExternalPainting.TabStop = false;
          this.buttonPrintExternalPainting.UseVisualStyleBackColor = false;
          // 
          // BTN_SplitOrder
          // 
          this.BTN_SplitOrder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_SplitOrder.AutoSize = true;
          this.BTN_SplitOrder.BackColor = System.Drawing.Color.Transparent;
          this.BTN_SplitOrder.FlatAppearance.BorderSize = 0;
          this.BTN_SplitOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_SplitOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.BTN_SplitOrder.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SplitOrder.Image")));
          this.BTN_SplitOrder.Location = new System.Drawing.Point(144, 0);
          this.BTN_SplitOrder.Name = "BTN_SplitOrder";
          this.BTN_SplitOrder.Size = new System.Drawing.Size(30, 34);
          this.BTN_SplitOrder.TabIndex = 4;
          this.BTN_SplitOrder.TabStop = false;
          this.BTN_SplitOrder.UseVisualStyleBackColor = false;
          this.BTN_SplitOrder.Click += new System.EventHandler(this.BTN_SplitOrder_Click);
          // 
          // buttonOutputPrint
          // 
          this.buttonOutputPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.buttonOutputPrint.AutoSize = true;
          this.buttonOutputPrint.BackColor = System.Drawing.Color.Transparent;
          this.buttonOutputPrint.FlatAppearance.BorderSize = 0;
          this.buttonOutputPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.buttonOutputPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.buttonOutputPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonOutputPrint.Image")));
          this.buttonOutputPrint.Location = new System.Drawing.Point(108, 0);
          this.buttonOutputPrint.Name = "buttonOutputPrint";
          this.buttonOutputPrint.Size = new System.Drawing.Size(30, 34);
          this.buttonOutputPrint.TabIndex = 3;
          this.buttonOutputPrint.TabStop = false;
          this.buttonOutputPrint.UseVisualStyleBackColor = false;
          this.buttonOutputPrint.Click += new System.EventHandler(this.BTN_OutputSendPrint_Click);
          // 
          // buttonOutputSendEMail
          // 
          this.buttonOutputSendEMail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.buttonOutputSendEMail.AutoSize = true;
          this.buttonOutputSendEMail.BackColor = System.Drawing.Color.Transparent;
          this.buttonOutputSendEMail.FlatAppearance.BorderSize = 0;
          this.buttonOutputSendEMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.buttonOutputSendEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.buttonOutputSendEMail.Image = ((System.Drawing.Image)(resources.GetObject("buttonOutputSendEMail.Image")));
          this.buttonOutputSendEMail.Location = new System.Drawing.Point(72, 0);
          this.buttonOutputSendEMail.Name = "buttonOutputSendEMail";
          this.buttonOutputSendEMail.Size = new System.Drawing.Size(30, 34);
          this.buttonOutputSendEMail.TabIndex = 2;
          this.buttonOutputSendEMail.TabStop = false;
          this.buttonOutputSendEMail.UseVisualStyleBackColor = false;
          this.buttonOutputSendEMail.Click += new System.EventHandler(this.BTN_OutputSendEMail_Click);
          // 
          // buttonOutputSendEMailAlvetec
          // 
          this.buttonOutputSendEMailAlvetec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.buttonOutputSendEMailAlvetec.AutoSize = true;
          this.buttonOutputSendEMailAlvetec.BackColor = System.Drawing.Color.Transparent;
          this.buttonOutputSendEMailAlvetec.FlatAppearance.BorderSize = 0;
          this.buttonOutputSendEMailAlvetec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.buttonOutputSendEMailAlvetec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.buttonOutputSendEMailAlvetec.Image = ((System.Drawing.Image)(resources.GetObject("buttonOutputSendEMailAlvetec.Image")));
          this.buttonOutputSendEMailAlvetec.Location = new System.Drawing.Point(36, 0);
          this.buttonOutputSendEMailAlvetec.Name = "buttonOutputSendEMailAlvetec";
          this.buttonOutputSendEMailAlvetec.Size = new System.Drawing.Size(30, 34);
          this.buttonOutputSendEMailAlvetec.TabIndex = 1;
          this.buttonOutputSendEMailAlvetec.TabStop = false;
          this.buttonOutputSendEMailAlvetec.UseVisualStyleBackColor = false;
          this.buttonOutputSendEMailAlvetec.Click += new System.EventHandler(this.BTN_OutputSendEMailAlvetec_Click);
          // 
          // btnAvailability
          // 
          this.btnAvailability.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.btnAvailability.AutoSize = true;
          this.btnAvailability.BackColor = System.Drawing.Color.Transparent;
          this.btnAvailability.FlatAppearance.BorderSize = 0;
          this.btnAvailability.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnAvailability.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.btnAvailability.Image = ((System.Drawing.Image)(resources.GetObject("btnAvailability.Image")));
          this.btnAvailability.Location = new System.Drawing.Point(0, 0);
          this.btnAvailability.Name = "btnAvailability";
          this.btnAvailability.Size = new System.Drawing.Size(30, 34);
          this.btnAvailability.TabIndex = 0;
          this.btnAvailability.TabStop = false;
          this.btnAvailability.UseVisualStyleBackColor = false;
          this.btnAvailability.Click += new System.EventHandler(this.evCheckAvailabilities);
          // 
          // BTN_JobRelateddata
          // 
          this.BTN_JobRelateddata.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_JobRelateddata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.BTN_JobRelateddata.AutoSize = true;
          this.BTN_JobRelateddata.BackColor = System.Drawing.Color.Transparent;
          this.BTN_JobRelateddata.FlatAppearance.BorderSize = 0;
          this.BTN_JobRelateddata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_JobRelateddata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.BTN_JobRelateddata.Image = ((System.Drawing.Image)(resources.GetObject("BTN_JobRelateddata.Image")));
          this.BTN_JobRelateddata.Location = new System.Drawing.Point(817, 0);
          this.BTN_JobRelateddata.Name = "BTN_JobRelateddata";
          this.BTN_JobRelateddata.Size = new System.Drawing.Size(30, 34);
          this.BTN_JobRelateddata.TabIndex = 7;
          this.BTN_JobRelateddata.TabStop = false;
          this.BTN_JobRelateddata.UseVisualStyleBackColor = false;
          this.BTN_JobRelateddata.Click += new System.EventHandler(this.BTN_JobRelateddata_Click);
          // 
          // BTN_Remarks
          // 
          this.BTN_Remarks.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.BTN_Remarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.BTN_Remarks.AutoSize = true;
          this.BTN_Remarks.BackColor = System.Drawing.Color.Transparent;
          this.BTN_Remarks.FlatAppearance.BorderSize = 0;
          this.BTN_Remarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTN_Remarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.BTN_Remarks.ImageIndex = 12;
          this.BTN_Remarks.ImageList = this.img24x24;
          this.BTN_Remarks.Location = new System.Drawing.Point(781, 0);
          this.BTN_Remarks.Name = "BTN_Remarks";
          this.BTN_Remarks.Size = new System.Drawing.Size(30, 34);
          this.BTN_Remarks.TabIndex = 6;
          this.BTN_Remarks.TabStop = false;
          this.BTN_Remarks.Tag = "12";
          this.BTN_Remarks.UseVisualStyleBackColor = false;
          this.BTN_Remarks.Click += new System.EventHandler(this.BTN_Remarks_Click);
          // 
          // img24x24
          // 
          this.img24x24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img24x24.ImageStream")));
          this.img24x24.TransparentColor = System.Drawing.Color.Transparent;
          this.img24x24.Images.SetKeyName(0, "icons8-windsock-24.png");
          this.img24x24.Images.SetKeyName(1, "icons8-windsock-disabled-24.png");
          this.img24x24.Images.SetKeyName(2, "icons8-thermometer-24.png");
          this.img24x24.Images.SetKeyName(3, "icons8-thermometer-disabled-24.png");
          this.img24x24.Images.SetKeyName(4, "icons8-recycling-24.png");
          this.img24x24.Images.SetKeyName(5, "icons8-recycling-disabled-24.png");
          this.img24x24.Images.SetKeyName(6, "icons8-flag-of-europe-24.png");
          this.img24x24.Images.SetKeyName(7, "icons8-flag-of-europe-disabled-24.png");
          this.img24x24.Images.SetKeyName(8, "icons8-contact-24.png");
          this.img24x24.Images.SetKeyName(9, "icons8-contact-24.png");
          this.img24x24.Images.SetKeyName(10, "icons8-event-24.png");
          this.img24x24.Images.SetKeyName(11, "icons8-event-24.png");
          this.img24x24.Images.SetKeyName(12, "icons8-about-24.png");
          this.img24x24.Images.SetKeyName(13, "icons8-about-24.png");
          this.img24x24.Images.SetKeyName(14, "icons8-settings-24.png");
          this.img24x24.Images.SetKeyName(15, "icons8-settings-24.png");
          this.img24x24.Images.SetKeyName(16, "icons8-price-24.png");
          this.img24x24.Images.SetKeyName(17, "icons8-price-24.png");
          // 
          // fileSystemWatcher1
          // 
          this.fileSystemWatcher1.EnableRaisingEvents = true;
          this.fileSystemWatcher1.SynchronizingObject = this;
          // 
          // pHeader
          // 
          this.pHeader.AutoSize = true;
          this.pHeader.Controls.Add(this.buttonXMLImport);
          this.pHeader.Controls.Add(this.buttonXMLExport);
          this.pHeader.Controls.Add(this.btnAvailability);
          this.pHeader.Controls.Add(this.buttonOutputPrint);
          this.pHeader.Controls.Add(this.LBL_Delivery_Modified_Date);
          this.pHeader.Controls.Add(this.buttonOutputSendEMail);
          this.pHeader.Controls.Add(this.TXT_Description);
          this.pHeader.Controls.Add(this.buttonOutputSendEMailAlvetec);
          this.pHeader.Controls.Add(this.TXT_CustomNum);
          this.pHeader.Controls.Add(this.BTN_SplitOrder);
          this.pHeader.Controls.Add(this.BTN_JobRelateddata);
          this.pHeader.Controls.Add(this.buttonPrintExternalPainting);
          this.pHeader.Controls.Add(this.BTN_EditObjectInfo);
          this.pHeader.Controls.Add(this.BTN_Remarks);
          this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
          this.pHeader.Location = new System.Drawing.Point(0, 0);
          this.pHeader.Name = "pHeader";
          this.pHeader.Size = new System.Drawing.Size(853, 67);
          this.pHeader.TabIndex = 8;
          // 
          // buttonXMLImport
          // 
          this.buttonXMLImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.buttonXMLImport.AutoSize = true;
          this.buttonXMLImport.BackColor = System.Drawing.Color.Transparent;
          this.buttonXMLImport.FlatAppearance.BorderSize = 0;
          this.buttonXMLImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.buttonXMLImport.Image = ((System.Drawing.Image)(resources.GetObject("buttonXMLImport.Image")));
          this.buttonXMLImport.Location = new System.Drawing.Point(180, 0);
          this.buttonXMLImport.Name = "buttonXMLImport";
          this.buttonXMLImport.Size = new System.Drawing.Size(30, 34);
          this.buttonXMLImport.TabIndex = 9;
          this.buttonXMLImport.TabStop = false;
          this.buttonXMLImport.UseVisualStyleBackColor = false;
          this.buttonXMLImport.Click += new System.EventHandler(this.buttonXMLImport_Click);
          // 
          // buttonXMLExport
          // 
          this.buttonXMLExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.buttonXMLExport.AutoSize = true;
          this.buttonXMLExport.BackColor = System.Drawing.Color.Transparent;
          this.buttonXMLExport.FlatAppearance.BorderSize = 0;
          this.buttonXMLExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.buttonXMLExport.Image = ((System.Drawing.Image)(resources.GetObject("buttonXMLExport.Image")));
          this.buttonXMLExport.Location = new System.Drawing.Point(216, 0);
          this.buttonXMLExport.Name = "buttonXMLExport";
          this.buttonXMLExport.Size = new System.Drawing.Size(30, 34);
          this.buttonXMLExport.TabIndex = 8;
          this.buttonXMLExport.TabStop = false;
          this.buttonXMLExport.UseVisualStyleBackColor = false;
          this.buttonXMLExport.Click += new System.EventHandler(this.buttonXMLExport_Click);
          // 
          // evContent
          // 
          this.evContent.AutoSize = true;
          this.evContent.Dock = System.Windows.Forms.DockStyle.Top;
          this.evContent.Location = new System.Drawing.Point(0, 0);
          this.evContent.Name = "evContent";
          this.evContent.Size = new System.Drawing.Size(853, 0);
          this.evContent.TabIndex = 9;
          // 
          // LBL_SurchargesProfile
          // 
          this.LBL_SurchargesProfile.BackColor = System.Drawing.Color.Transparent;
          this.LBL_SurchargesProfile.ForeColor = System.Drawing.SystemColors.WindowText;
          this.LBL_SurchargesProfile.Location = new System.Drawing.Point(1, 109);
          this.LBL_SurchargesProfile.Name = "LBL_SurchargesProfile";
          this.LBL_SurchargesProfile.Size = new System.Drawing.Size(201, 20);
          this.LBL_SurchargesProfile.TabIndex = 27;
          this.LBL_SurchargesProfile.Text = "__Additional price weight";
          this.LBL_SurchargesProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // lSurchargesProfilePriceCurrency
          // 
          this.lSurchargesProfilePriceCurrency.BackColor = System.Drawing.Color.Transparent;
          this.lSurchargesProfilePriceCurrency.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lSurchargesProfilePriceCurrency.Location = new System.Drawing.Point(295, 109);
          this.lSurchargesProfilePriceCurrency.Name = "lSurchargesProfilePriceCurrency";
          this.lSurchargesProfilePriceCurrency.Size = new System.Drawing.Size(50, 20);
          this.lSurchargesProfilePriceCurrency.TabIndex = 29;
          this.lSurchargesProfilePriceCurrency.Text = "CURR";
          this.lSurchargesProfilePriceCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // lSurchargeProfileCostPriceValue
          // 
          this.lSurchargeProfileCostPriceValue.BackColor = System.Drawing.Color.Transparent;
          this.lSurchargeProfileCostPriceValue.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lSurchargeProfileCostPriceValue.Location = new System.Drawing.Point(208, 109);
          this.lSurchargeProfileCostPriceValue.Name = "lSurchargeProfileCostPriceValue";
          this.lSurchargeProfileCostPriceValue.Size = new System.Drawing.Size(89, 20);
          this.lSurchargeProfileCostPriceValue.TabIndex = 28;
          this.lSurchargeProfileCostPriceValue.Text = "999.999.999.99";
          this.lSurchargeProfileCostPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // Dlg_WU_Order
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.BackColor = System.Drawing.SystemColors.Window;
          this.Controls.Add(this.flowLayoutPanelMain);
          this.Controls.Add(this.pHeader);
          this.Controls.Add(this.evContent);
          this.Cursor = System.Windows.Forms.Cursors.Default;
          this.ForeColor = System.Drawing.SystemColors.WindowText;
          this.Margin = new System.Windows.Forms.Padding(0);
          this.MinimumSize = new System.Drawing.Size(686, 566);
          this.Name = "Dlg_WU_Order";
          this.Size = new System.Drawing.Size(853, 980);
          this.Load += new System.EventHandler(this.Dlg_WU_Order_Load);
          this.flowLayoutPanelMain.ResumeLayout(false);
          this.flowLayoutPanelMain.PerformLayout();
          this.PNL_ExternalPainting.Content.ResumeLayout(false);
          this.PNL_ExternalPainting.Content.PerformLayout();
          this.PNL_ExternalPainting.Header.ResumeLayout(false);
          this.PNL_ExternalPainting.Header.PerformLayout();
          this.PNL_ExternalPainting.ResumeLayout(false);
          this.PNL_ExternalPainting.PerformLayout();
          this.flowLayoutPanel1.ResumeLayout(false);
          this.flowLayoutPanel1.PerformLayout();
          this.expPanelJobRelatedData.Header.ResumeLayout(false);
          this.expPanelJobRelatedData.ResumeLayout(false);
          this.expPanelJobRelatedData.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pB_JRD)).EndInit();
          this.expPanelDeliveryRemarks.Content.ResumeLayout(false);
          this.expPanelDeliveryRemarks.Header.ResumeLayout(false);
          this.expPanelDeliveryRemarks.ResumeLayout(false);
          this.expPanelDeliveryRemarks.PerformLayout();
          this.ccsTabComments.ResumeLayout(false);
          this.tabItem_delivery.ResumeLayout(false);
          this.tabItem_delivery.PerformLayout();
          this.tabItem_Remarks.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.pB_Comments)).EndInit();
          this.expandablePanel1.Header.ResumeLayout(false);
          this.expandablePanel1.ResumeLayout(false);
          this.expandablePanel1.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
          this.expandableAdditionalInformation.Content.ResumeLayout(false);
          this.expandableAdditionalInformation.Content.PerformLayout();
          this.expandableAdditionalInformation.Header.ResumeLayout(false);
          this.expandableAdditionalInformation.ResumeLayout(false);
          this.expandableAdditionalInformation.PerformLayout();
          this.GRP_CalculationTable.ResumeLayout(false);
          this.GRP_CalculationTable.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
          this.pAddresses.ResumeLayout(false);
          this.pAddresses.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
          this.pHeader.ResumeLayout(false);
          this.pHeader.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();
      }
    }
  #endregion Dlg_WU_Order
}
