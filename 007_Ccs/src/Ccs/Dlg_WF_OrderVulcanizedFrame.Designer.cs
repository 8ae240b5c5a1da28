using Presentation.StaticConstruction;
using System;

namespace Ccs
{
    public partial class Dlg_WF_OrderVulcanizedFrame : System.Windows.Forms.Form
    {
        /// <summary>
        /// Releases resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_Managed();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Dispose_Unmanaged();
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Risorse necessarie per il designer.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Dispose risorse di sistema
        /// </summary>
        private void Dispose_Managed()
        {
            if (components != null)
            {
                components.Dispose();
            }
            Dispose_Unmanaged(); 
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_OrderVulcanizedFrame));
            this.PNL_Receptor = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.GRP_General = new System.Windows.Forms.GroupBox();
            this.PB_MODIF_QUANT_TO_ORDER = new System.Windows.Forms.PictureBox();
            this.LBL_Lettering = new System.Windows.Forms.Label();
            this.TXT_Lettering = new System.Windows.Forms.TextBox();
            this.LBL_Height = new System.Windows.Forms.Label();
            this.TXT_Height = new System.Windows.Forms.TextBox();
            this.LBL_Width = new System.Windows.Forms.Label();
            this.TXT_Width = new System.Windows.Forms.TextBox();
            this.LBL_FormSheet = new System.Windows.Forms.Label();
            this.TXT_FormSheet = new System.Windows.Forms.TextBox();
            this.TXT_PricePerUnit = new System.Windows.Forms.TextBox();
            this.LBL_PricePerUnit = new System.Windows.Forms.Label();
            this.TXT_QuantToOrder = new MelneRen.CcsNumericTextBox();
            this.LBL_QuantToOrder = new System.Windows.Forms.Label();
            this.TXT_PriceTotalDiscount = new System.Windows.Forms.TextBox();
            this.LBL_PriceTotalDiscount = new System.Windows.Forms.Label();
            this.TXT_PriceTotal = new System.Windows.Forms.TextBox();
            this.LBL_PriceTotal = new System.Windows.Forms.Label();
            this.TXT_QuantCalc = new System.Windows.Forms.TextBox();
            this.LBL_QuantCalc = new System.Windows.Forms.Label();
            this.CBX_PrefixVfList = new MelneRen.CcsComboBox();
            this.LBL_VfList = new System.Windows.Forms.Label();
            this.BTN_ShowVf = new System.Windows.Forms.Button();
            this.TXT_Description = new System.Windows.Forms.TextBox();
            this.BTN_PickerVf = new System.Windows.Forms.Button();
            this.TXT_CodeVfListFromDb = new System.Windows.Forms.TextBox();
            this.PNL_Receptor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GRP_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).BeginInit();
            this.SuspendLayout();
            // 
            // PNL_Receptor
            // 
            this.PNL_Receptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Receptor.Controls.Add(this.panel1);
            this.PNL_Receptor.Controls.Add(this.GRP_General);
            this.PNL_Receptor.Controls.Add(this.CBX_PrefixVfList);
            this.PNL_Receptor.Controls.Add(this.LBL_VfList);
            this.PNL_Receptor.Controls.Add(this.BTN_ShowVf);
            this.PNL_Receptor.Controls.Add(this.TXT_Description);
            this.PNL_Receptor.Controls.Add(this.BTN_PickerVf);
            this.PNL_Receptor.Controls.Add(this.TXT_CodeVfListFromDb);
            this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
            this.PNL_Receptor.Name = "PNL_Receptor";
            this.PNL_Receptor.Size = new System.Drawing.Size(524, 437);
            this.PNL_Receptor.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BT_Ok);
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 398);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 39);
            this.panel1.TabIndex = 7;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(362, 9);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(443, 9);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // GRP_General
            // 
            this.GRP_General.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GRP_General.Controls.Add(this.PB_MODIF_QUANT_TO_ORDER);
            this.GRP_General.Controls.Add(this.LBL_Lettering);
            this.GRP_General.Controls.Add(this.TXT_Lettering);
            this.GRP_General.Controls.Add(this.LBL_Height);
            this.GRP_General.Controls.Add(this.TXT_Height);
            this.GRP_General.Controls.Add(this.LBL_Width);
            this.GRP_General.Controls.Add(this.TXT_Width);
            this.GRP_General.Controls.Add(this.LBL_FormSheet);
            this.GRP_General.Controls.Add(this.TXT_FormSheet);
            this.GRP_General.Controls.Add(this.TXT_PricePerUnit);
            this.GRP_General.Controls.Add(this.LBL_PricePerUnit);
            this.GRP_General.Controls.Add(this.TXT_QuantToOrder);
            this.GRP_General.Controls.Add(this.LBL_QuantToOrder);
            this.GRP_General.Controls.Add(this.TXT_PriceTotalDiscount);
            this.GRP_General.Controls.Add(this.LBL_PriceTotalDiscount);
            this.GRP_General.Controls.Add(this.TXT_PriceTotal);
            this.GRP_General.Controls.Add(this.LBL_PriceTotal);
            this.GRP_General.Controls.Add(this.TXT_QuantCalc);
            this.GRP_General.Controls.Add(this.LBL_QuantCalc);
            this.GRP_General.Location = new System.Drawing.Point(9, 75);
            this.GRP_General.Name = "GRP_General";
            this.GRP_General.Size = new System.Drawing.Size(503, 315);
            this.GRP_General.TabIndex = 6;
            this.GRP_General.TabStop = false;
            this.GRP_General.Text = "__Vulcanized Frame";
            // 
            // PB_MODIF_QUANT_TO_ORDER
            // 
            this.PB_MODIF_QUANT_TO_ORDER.BackColor = System.Drawing.Color.Transparent;
            this.PB_MODIF_QUANT_TO_ORDER.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_QUANT_TO_ORDER.Image")));
            this.PB_MODIF_QUANT_TO_ORDER.Location = new System.Drawing.Point(334, 179);
            this.PB_MODIF_QUANT_TO_ORDER.Name = "PB_MODIF_QUANT_TO_ORDER";
            this.PB_MODIF_QUANT_TO_ORDER.Size = new System.Drawing.Size(22, 20);
            this.PB_MODIF_QUANT_TO_ORDER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_MODIF_QUANT_TO_ORDER.TabIndex = 125;
            this.PB_MODIF_QUANT_TO_ORDER.TabStop = false;
            this.PB_MODIF_QUANT_TO_ORDER.Visible = false;
            // 
            // LBL_Lettering
            // 
            this.LBL_Lettering.AutoSize = true;
            this.LBL_Lettering.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Lettering.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Lettering.Location = new System.Drawing.Point(14, 103);
            this.LBL_Lettering.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Lettering.Name = "LBL_Lettering";
            this.LBL_Lettering.Size = new System.Drawing.Size(63, 15);
            this.LBL_Lettering.TabIndex = 3;
            this.LBL_Lettering.Text = "__Lettering:";
            // 
            // TXT_Lettering
            // 
            this.TXT_Lettering.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Lettering.Enabled = false;
            this.TXT_Lettering.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Lettering.Location = new System.Drawing.Point(192, 100);
            this.TXT_Lettering.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Lettering.Name = "TXT_Lettering";
            this.TXT_Lettering.Size = new System.Drawing.Size(136, 20);
            this.TXT_Lettering.TabIndex = 7;
            this.TXT_Lettering.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Lettering.WordWrap = false;
            // 
            // LBL_Height
            // 
            this.LBL_Height.AutoSize = true;
            this.LBL_Height.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Height.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Height.Location = new System.Drawing.Point(14, 77);
            this.LBL_Height.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Height.Name = "LBL_Height";
            this.LBL_Height.Size = new System.Drawing.Size(53, 15);
            this.LBL_Height.TabIndex = 2;
            this.LBL_Height.Text = "__Height:";
            // 
            // TXT_Height
            // 
            this.TXT_Height.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Height.Enabled = false;
            this.TXT_Height.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Height.Location = new System.Drawing.Point(192, 74);
            this.TXT_Height.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Height.Name = "TXT_Height";
            this.TXT_Height.Size = new System.Drawing.Size(136, 20);
            this.TXT_Height.TabIndex = 6;
            this.TXT_Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Height.WordWrap = false;
            // 
            // LBL_Width
            // 
            this.LBL_Width.AutoSize = true;
            this.LBL_Width.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Width.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Width.Location = new System.Drawing.Point(14, 51);
            this.LBL_Width.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Width.Name = "LBL_Width";
            this.LBL_Width.Size = new System.Drawing.Size(50, 15);
            this.LBL_Width.TabIndex = 1;
            this.LBL_Width.Text = "__Width:";
            // 
            // TXT_Width
            // 
            this.TXT_Width.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Width.Enabled = false;
            this.TXT_Width.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Width.Location = new System.Drawing.Point(192, 48);
            this.TXT_Width.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Width.Name = "TXT_Width";
            this.TXT_Width.Size = new System.Drawing.Size(136, 20);
            this.TXT_Width.TabIndex = 5;
            this.TXT_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Width.WordWrap = false;
            // 
            // LBL_FormSheet
            // 
            this.LBL_FormSheet.AutoSize = true;
            this.LBL_FormSheet.BackColor = System.Drawing.Color.Transparent;
            this.LBL_FormSheet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_FormSheet.Location = new System.Drawing.Point(14, 25);
            this.LBL_FormSheet.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_FormSheet.Name = "LBL_FormSheet";
            this.LBL_FormSheet.Size = new System.Drawing.Size(76, 15);
            this.LBL_FormSheet.TabIndex = 0;
            this.LBL_FormSheet.Text = "__Form Sheet:";
            // 
            // TXT_FormSheet
            // 
            this.TXT_FormSheet.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_FormSheet.Enabled = false;
            this.TXT_FormSheet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_FormSheet.Location = new System.Drawing.Point(192, 22);
            this.TXT_FormSheet.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_FormSheet.Name = "TXT_FormSheet";
            this.TXT_FormSheet.Size = new System.Drawing.Size(136, 20);
            this.TXT_FormSheet.TabIndex = 4;
            this.TXT_FormSheet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_FormSheet.WordWrap = false;
            // 
            // TXT_PricePerUnit
            // 
            this.TXT_PricePerUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PricePerUnit.Enabled = false;
            this.TXT_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PricePerUnit.Location = new System.Drawing.Point(192, 223);
            this.TXT_PricePerUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PricePerUnit.Name = "TXT_PricePerUnit";
            this.TXT_PricePerUnit.Size = new System.Drawing.Size(136, 20);
            this.TXT_PricePerUnit.TabIndex = 15;
            this.TXT_PricePerUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PricePerUnit.WordWrap = false;
            // 
            // LBL_PricePerUnit
            // 
            this.LBL_PricePerUnit.AutoSize = true;
            this.LBL_PricePerUnit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PricePerUnit.Location = new System.Drawing.Point(14, 226);
            this.LBL_PricePerUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PricePerUnit.Name = "LBL_PricePerUnit";
            this.LBL_PricePerUnit.Size = new System.Drawing.Size(84, 15);
            this.LBL_PricePerUnit.TabIndex = 12;
            this.LBL_PricePerUnit.Text = "__Per Unit Price";
            // 
            // TXT_QuantToOrder
            // 
            this.TXT_QuantToOrder.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_QuantToOrder.Border.Class = "TextBoxBorder";
            this.TXT_QuantToOrder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_QuantToOrder.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantToOrder.Location = new System.Drawing.Point(192, 179);
            this.TXT_QuantToOrder.Maximum = 0D;
            this.TXT_QuantToOrder.Minimum = 0D;
            this.TXT_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_QuantToOrder.Multiple = 0D;
            this.TXT_QuantToOrder.Name = "TXT_QuantToOrder";
            this.TXT_QuantToOrder.Size = new System.Drawing.Size(136, 20);
            this.TXT_QuantToOrder.TabIndex = 11;
            this.TXT_QuantToOrder.Text = "1";
            this.TXT_QuantToOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_QuantToOrder.WordWrap = false;
            this.TXT_QuantToOrder.TextChanged += new System.EventHandler(this.TXT_QuantToOrder_TextChanged);
            // 
            // LBL_QuantToOrder
            // 
            this.LBL_QuantToOrder.AutoSize = true;
            this.LBL_QuantToOrder.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantToOrder.Location = new System.Drawing.Point(14, 181);
            this.LBL_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantToOrder.Name = "LBL_QuantToOrder";
            this.LBL_QuantToOrder.Size = new System.Drawing.Size(106, 15);
            this.LBL_QuantToOrder.TabIndex = 9;
            this.LBL_QuantToOrder.Text = "__Quantity To Order:";
            // 
            // TXT_PriceTotalDiscount
            // 
            this.TXT_PriceTotalDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotalDiscount.Enabled = false;
            this.TXT_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotalDiscount.Location = new System.Drawing.Point(192, 275);
            this.TXT_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotalDiscount.Name = "TXT_PriceTotalDiscount";
            this.TXT_PriceTotalDiscount.Size = new System.Drawing.Size(136, 20);
            this.TXT_PriceTotalDiscount.TabIndex = 17;
            this.TXT_PriceTotalDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PriceTotalDiscount.WordWrap = false;
            // 
            // LBL_PriceTotalDiscount
            // 
            this.LBL_PriceTotalDiscount.AutoSize = true;
            this.LBL_PriceTotalDiscount.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotalDiscount.Location = new System.Drawing.Point(14, 278);
            this.LBL_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotalDiscount.Name = "LBL_PriceTotalDiscount";
            this.LBL_PriceTotalDiscount.Size = new System.Drawing.Size(127, 15);
            this.LBL_PriceTotalDiscount.TabIndex = 14;
            this.LBL_PriceTotalDiscount.Text = "__Total Discounted Price";
            // 
            // TXT_PriceTotal
            // 
            this.TXT_PriceTotal.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotal.Enabled = false;
            this.TXT_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotal.Location = new System.Drawing.Point(192, 249);
            this.TXT_PriceTotal.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotal.Name = "TXT_PriceTotal";
            this.TXT_PriceTotal.Size = new System.Drawing.Size(136, 20);
            this.TXT_PriceTotal.TabIndex = 16;
            this.TXT_PriceTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PriceTotal.WordWrap = false;
            // 
            // LBL_PriceTotal
            // 
            this.LBL_PriceTotal.AutoSize = true;
            this.LBL_PriceTotal.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotal.Location = new System.Drawing.Point(14, 252);
            this.LBL_PriceTotal.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotal.Name = "LBL_PriceTotal";
            this.LBL_PriceTotal.Size = new System.Drawing.Size(70, 15);
            this.LBL_PriceTotal.TabIndex = 13;
            this.LBL_PriceTotal.Text = "__Total Price";
            // 
            // TXT_QuantCalc
            // 
            this.TXT_QuantCalc.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantCalc.Enabled = false;
            this.TXT_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantCalc.Location = new System.Drawing.Point(192, 153);
            this.TXT_QuantCalc.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_QuantCalc.Name = "TXT_QuantCalc";
            this.TXT_QuantCalc.Size = new System.Drawing.Size(136, 20);
            this.TXT_QuantCalc.TabIndex = 10;
            this.TXT_QuantCalc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_QuantCalc.WordWrap = false;
            // 
            // LBL_QuantCalc
            // 
            this.LBL_QuantCalc.AutoSize = true;
            this.LBL_QuantCalc.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantCalc.Location = new System.Drawing.Point(14, 156);
            this.LBL_QuantCalc.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantCalc.Name = "LBL_QuantCalc";
            this.LBL_QuantCalc.Size = new System.Drawing.Size(114, 15);
            this.LBL_QuantCalc.TabIndex = 8;
            this.LBL_QuantCalc.Text = "__Calculated Quantity:";
            // 
            // CBX_PrefixVfList
            // 
            this.CBX_PrefixVfList.AutoSizeDropDown = true;
            this.CBX_PrefixVfList.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CBX_PrefixVfList.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CBX_PrefixVfList.DisplayMember = "Text";
            this.CBX_PrefixVfList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBX_PrefixVfList.DropDownHeight = 200;
            this.CBX_PrefixVfList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_PrefixVfList.Enabled = false;
            this.CBX_PrefixVfList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CBX_PrefixVfList.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            this.CBX_PrefixVfList.ForeColor = System.Drawing.Color.Black;
            this.CBX_PrefixVfList.FormattingEnabled = true;
            this.CBX_PrefixVfList.IntegralHeight = false;
            this.CBX_PrefixVfList.IsStandalone = false;
            this.CBX_PrefixVfList.ItemHeight = 15;
            this.CBX_PrefixVfList.Location = new System.Drawing.Point(140, 14);
            this.CBX_PrefixVfList.MaxDropDownItems = 60;
            this.CBX_PrefixVfList.Name = "CBX_PrefixVfList";
            this.CBX_PrefixVfList.Size = new System.Drawing.Size(56, 21);
            this.CBX_PrefixVfList.TabIndex = 1;
            // 
            // LBL_VfList
            // 
            this.LBL_VfList.AutoSize = true;
            this.LBL_VfList.BackColor = System.Drawing.Color.Transparent;
            this.LBL_VfList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_VfList.Location = new System.Drawing.Point(9, 17);
            this.LBL_VfList.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_VfList.Name = "LBL_VfList";
            this.LBL_VfList.Size = new System.Drawing.Size(125, 15);
            this.LBL_VfList.TabIndex = 0;
            this.LBL_VfList.Text = "__Vulcanized Frame List:";
            // 
            // BTN_ShowVf
            // 
            this.BTN_ShowVf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_ShowVf.BackColor = System.Drawing.Color.Transparent;
            this.BTN_ShowVf.Location = new System.Drawing.Point(19, 38);
            this.BTN_ShowVf.Name = "BTN_ShowVf";
            this.BTN_ShowVf.Size = new System.Drawing.Size(177, 23);
            this.BTN_ShowVf.TabIndex = 4;
            this.BTN_ShowVf.Text = "__Show Vulcanized Frame";
            this.BTN_ShowVf.UseVisualStyleBackColor = false;
            this.BTN_ShowVf.Visible = false;
            this.BTN_ShowVf.Click += new System.EventHandler(this.BTN_ShowVf_Click);
            // 
            // TXT_Description
            // 
            this.TXT_Description.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Description.Enabled = false;
            this.TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Description.Location = new System.Drawing.Point(202, 40);
            this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(312, 20);
            this.TXT_Description.TabIndex = 5;
            this.TXT_Description.WordWrap = false;
            // 
            // BTN_PickerVf
            // 
            this.BTN_PickerVf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_PickerVf.BackColor = System.Drawing.Color.Transparent;
            this.BTN_PickerVf.Enabled = false;
            this.BTN_PickerVf.Location = new System.Drawing.Point(493, 13);
            this.BTN_PickerVf.Name = "BTN_PickerVf";
            this.BTN_PickerVf.Size = new System.Drawing.Size(21, 21);
            this.BTN_PickerVf.TabIndex = 3;
            this.BTN_PickerVf.UseVisualStyleBackColor = false;
            // 
            // TXT_CodeVfListFromDb
            // 
            this.TXT_CodeVfListFromDb.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CodeVfListFromDb.Enabled = false;
            this.TXT_CodeVfListFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CodeVfListFromDb.Location = new System.Drawing.Point(202, 14);
            this.TXT_CodeVfListFromDb.MaxLength = 50;
            this.TXT_CodeVfListFromDb.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CodeVfListFromDb.Name = "TXT_CodeVfListFromDb";
            this.TXT_CodeVfListFromDb.Size = new System.Drawing.Size(285, 20);
            this.TXT_CodeVfListFromDb.TabIndex = 2;
            this.TXT_CodeVfListFromDb.WordWrap = false;
            // 
            // Dlg_WF_OrderVulcanizedFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(524, 437);
            this.Controls.Add(this.PNL_Receptor);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_OrderVulcanizedFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Order Vulcanized Frame";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_OrderVulcanizedFrame_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_OrderVulcanizedFrame_Load);
            this.PNL_Receptor.ResumeLayout(false);
            this.PNL_Receptor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.GRP_General.ResumeLayout(false);
            this.GRP_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion

        private void AllowShowProperties()
        {
            BTN_ShowVf.Enabled = IsInputtedVfInDb();
            GC.KeepAlive(this);
        }

        private bool IsInputtedVfInDb()
        {
            return true;
        }

        private void UpdCtrls(Int32 a_bUpdQuantToOrder)
        {
            TXT_FormSheet.Text = m_pOrderVulcanizedFrame.FormSheet;
            TXT_Width.Text = m_pOrderVulcanizedFrame.Width;
            TXT_Height.Text = m_pOrderVulcanizedFrame.Height;
            TXT_Lettering.Text = m_pOrderVulcanizedFrame.Lettering;
            TXT_QuantCalc.Text = m_pOrderVulcanizedFrame.QuantCalc;
            if (a_bUpdQuantToOrder != 0)
            {
                TXT_QuantToOrder.Text = m_pOrderVulcanizedFrame.QuantToOrder;
            }
            Boolean l_bFlag =
            m_pOrderVulcanizedFrame.IsModifiedQuantToOrder != 0;
            PB_MODIF_QUANT_TO_ORDER.Visible = l_bFlag;
            TXT_PricePerUnit.Text = m_pOrderVulcanizedFrame.PricePerUnit;
            TXT_PriceTotal.Text = m_pOrderVulcanizedFrame.PriceTotal;
            TXT_PriceTotalDiscount.Text = m_pOrderVulcanizedFrame.PriceTotalDiscount;
            GC.KeepAlive(this);
        }

        private unsafe void TXT_QuantToOrder_TextChanged(object sender, EventArgs e)
        {
            //
            // Converto il testo che devo salvare nell'opera in memoria in un double 
            // e lo memorizzo.
            //
            Double l_dTextValueChanged;
            l_dTextValueChanged = TXT_QuantToOrder.GetNumericValue();
            Double l_dTempDouble = ((H_OrderVulcanizedFrame*)m_pOrderVulcanizedFrame.Item)->dQuantToOrder;
            if (l_dTextValueChanged == l_dTempDouble)
            {
                GC.KeepAlive(this);
                return;
            }
            Double l_dOriginalValue = m_pOriginalArticleCopy->dQuantToOrder;
            Boolean l_bFlag =
            l_dTextValueChanged != l_dOriginalValue;
            m_pOrderVulcanizedFrame.IsModifiedQuantToOrder = l_bFlag == true ? 1 : 0;
            ((H_OrderVulcanizedFrame*)m_pOrderVulcanizedFrame.Item)->dQuantToOrder = l_dTextValueChanged;
            UpdCtrls(0);
        }

        private void BTN_ShowVf_Click(object sender, EventArgs e)
        {
            MFCallBack l_DelegateclickhandlerPtr = BTN_ShowVfDoClick;
            this.BeginInvoke(l_DelegateclickhandlerPtr);
        }

        private HN_OrderVulcanizedFrame m_pOrderVulcanizedFrame;
        private HN_OrderArticleList m_pOrderArticleList;
        private int m_bIsOrderAlreadyProcessed;
        private int m_bNewArticle;
        private unsafe H_OrderVulcanizedFrame* m_pOriginalArticleCopy;

        /// <summary>The order's vulcanized frame (a new one when aNewArticle) in the order's article list.</summary>
        public Dlg_WF_OrderVulcanizedFrame(HN_Manager aManager, HN_OrderVulcanizedFrame aArticle, HN_OrderArticleList aArticleList, bool aNewArticle)
        {
            m_pOrderVulcanizedFrame = aArticle;
            m_pOrderArticleList = aArticleList;
            m_bNewArticle = aNewArticle ? 1 : 0;
            InitializeComponent();
        }
        private MelneRen.CcsComboBox CBX_PrefixVfList;
        private MelneRen.CcsNumericTextBox TXT_QuantToOrder;
        private System.Windows.Forms.PictureBox PB_MODIF_QUANT_TO_ORDER;
        private System.Windows.Forms.Panel PNL_Receptor;
        private System.Windows.Forms.Label LBL_VfList;
        private System.Windows.Forms.TextBox TXT_Description;
        private System.Windows.Forms.TextBox TXT_CodeVfListFromDb;
        private System.Windows.Forms.Button BTN_PickerVf;
        private System.Windows.Forms.Button BTN_ShowVf;
        private System.Windows.Forms.GroupBox GRP_General;
        private System.Windows.Forms.TextBox TXT_PriceTotalDiscount;
        private System.Windows.Forms.Label LBL_PriceTotalDiscount;
        private System.Windows.Forms.TextBox TXT_PriceTotal;
        private System.Windows.Forms.Label LBL_PriceTotal;
        private System.Windows.Forms.TextBox TXT_QuantCalc;
        private System.Windows.Forms.Label LBL_QuantCalc;
        private System.Windows.Forms.Label LBL_QuantToOrder;
        private System.Windows.Forms.TextBox TXT_PricePerUnit;
        private System.Windows.Forms.Label LBL_PricePerUnit;
        private System.Windows.Forms.Label LBL_Height;
        private System.Windows.Forms.TextBox TXT_Height;
        private System.Windows.Forms.Label LBL_Width;
        private System.Windows.Forms.TextBox TXT_Width;
        private System.Windows.Forms.Label LBL_Lettering;
        private System.Windows.Forms.TextBox TXT_Lettering;
        private System.Windows.Forms.Label LBL_FormSheet;
        private System.Windows.Forms.TextBox TXT_FormSheet;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Panel panel1;
    }
}
