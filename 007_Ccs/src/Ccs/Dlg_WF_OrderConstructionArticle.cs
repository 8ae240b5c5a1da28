/*
 * A dialog that shows one construction article of an order; every field is read-only except the
 * quantity to order. The constructor stores the article, and the load handler translates captions
 * and fills the fields through UpdCtrls. Each edit of the quantity box runs
 * TXT_QuantToOrder_TextChanged, which passes the number to Module1.ptg together with the article's
 * Item, then refreshes the other fields. The article's IsModifiedQuantToOrder flag is set by that
 * handler and read by UpdCtrls to show or hide the marker picture. Dispose runs DisposeManaged or
 * upt() and then the base class, on either path.
 */
using Presentation.StaticConstruction;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;

namespace Ccs
{
    public partial class Dlg_WF_OrderConstructionArticle : Form
    {
        private HN_OrderConstructionArticle m_pOrderConstructionArticle;
        private HN_OrderArticleList m_pOrderArticleList;
        private int m_bIsOrderAlreadyProcessed;
        /// <summary>
        /// Holds 1 for a new article and 0 otherwise; the load handler reads it to decide whether
        /// to focus the quantity box.
        /// </summary>
        private int m_bNewArticle;
        private unsafe H_OrderConstructionArticle* m_pOriginalArticleCopy;

        /// <summary>The order's construction article (a new one when aNewArticle) in the order's article list.</summary>
        public Dlg_WF_OrderConstructionArticle(HN_Manager aManager, HN_OrderConstructionArticle aArticle, HN_OrderArticleList aArticleList, bool aNewArticle)
        {
            m_pOrderConstructionArticle = aArticle;
            m_pOrderArticleList = aArticleList;
            m_bNewArticle = aNewArticle ? 1 : 0;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the disposing path: it releases the designer components when present and then
        /// calls upt(), so upt() runs on both dispose paths.
        /// </summary>
        private void DisposeManaged()
        {
            if (components != null)
            {
                components.Dispose();
            }
            upt();
        }

        /// <summary>
        /// Copies the article's values into the fields and shows the marker only while
        /// IsModifiedQuantToOrder is nonzero.
        /// </summary>
        private void UpdCtrls(bool a_bUpdQuantToOrder)
        {
            TXT_Width.Text = m_pOrderConstructionArticle.Width;
            TXT_Height.Text = m_pOrderConstructionArticle.Height;
            TXT_QuantCalc.Text = m_pOrderConstructionArticle.QuantCalc;
            // The edit handler passes false so that the text being typed is not overwritten, and
            // so that setting Text does not raise TextChanged again.
            if (a_bUpdQuantToOrder)
            {
                TXT_QuantToOrder.Text = m_pOrderConstructionArticle.QuantToOrder;
            }
            bool bIsModified = m_pOrderConstructionArticle.IsModifiedQuantToOrder != 0;
            PB_MODIF_QUANT_TO_ORDER.Visible = bIsModified;
            TXT_PricePerUnit.Text = m_pOrderConstructionArticle.PricePerUnit;
            TXT_PriceTotal.Text = m_pOrderConstructionArticle.PriceTotal;
            TXT_PriceTotalDiscount.Text = m_pOrderConstructionArticle.PriceTotalDiscount;
            GC.KeepAlive(this);
        }

        private void Dlg_WF_OrderConstructionArticle_Load(object sender, System.EventArgs e)
        {
            HN_Translation pTranslatedMessages = new HN_Translation("WF_ORDCONS");
            HN_Translation pCommonMessages = new HN_Translation("BUTT_TXT");
            BT_Ok.Text = pCommonMessages.Get(1, BT_Ok.Text);
            BT_Cancel.Text = pCommonMessages.Get(2, BT_Cancel.Text);
            AutoScaleMode = AutoScaleMode.Font;
            pCommonMessages.Dispose();
            pCommonMessages = null;
            // With no AcceptButton, pressing Enter does not trigger Ok.
            AcceptButton = null;
            Text = pTranslatedMessages.Get(0, "__Order Construction Article");

            // __Construction Article
            pTranslatedMessages.Translate(GRP_General, 1, "__Construction Article");
            pTranslatedMessages.Translate(LBL_Description, 2, "__Description");
            pTranslatedMessages.Translate(LBL_Width, 3, "__Width");
            pTranslatedMessages.Translate(LBL_Height, 4, "__Height");
            pTranslatedMessages.Translate(LBL_QuantCalc, 5, "__Calculated Quantity");
            pTranslatedMessages.Translate(LBL_QuantToOrder, 6, "__Quantity To Order");
            pTranslatedMessages.Translate(LBL_PricePerUnit, 7, "__Per Unit Price");
            pTranslatedMessages.Translate(LBL_PriceTotal, 8, "__Total Price");
            pTranslatedMessages.Translate(LBL_PriceTotalDiscount, 9, "__Total Discounted Price");
            TranslationControlEvents.AddMouseTranslationEvent(this);

            // The description is set only here, while UpdCtrls refreshes the other fields on every
            // quantity edit.
            TXT_Description.Text = m_pOrderConstructionArticle.Description;
            RememberOpeningQuantToOrder();

            // Setting the quantity text here raises TextChanged whenever it differs from the
            // current text, so the edit handler can run during load.
            UpdCtrls(true);
            // An existing article gets focus in the quantity box, while a new one keeps the
            // default focus.
            if (m_bNewArticle == 0)
            {
                TXT_QuantToOrder.Focus();
            }
            pTranslatedMessages.Dispose();
            pTranslatedMessages = null;
            GC.KeepAlive(this);
        }

        private unsafe void TXT_QuantToOrder_TextChanged(object sender, System.EventArgs e)
        {
            // The value read here comes from the numeric box, not from the article.
            double val = TXT_QuantToOrder.GetNumericValue();
            // If the value equals what Module1.pti returns for the item, the handler changes
            // nothing and refreshes nothing.
            if (val == Module1.pti(m_pOrderConstructionArticle.Item))
            {
                GC.KeepAlive(this);
                return;
            }
            // The flag is cleared only when the value equals Module1.pth's result. For example, if
            // pth gives 10, typing 12 sets the flag to 1 and shows the marker, and typing 10 again
            // sets it back to 0.
            m_pOrderConstructionArticle.IsModifiedQuantToOrder = val == Module1.pth(m_pOrderConstructionArticle.Item) ? 0 : 1;
            Module1.ptg(m_pOrderConstructionArticle.Item, val, 1);
            // Passing false refreshes the prices and the calculated quantity but leaves the
            // quantity box as typed.
            UpdCtrls(false);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_OrderConstructionArticle));
            this.PNL_Receptor = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.GRP_General = new System.Windows.Forms.GroupBox();
            this.PB_MODIF_QUANT_TO_ORDER = new System.Windows.Forms.PictureBox();
            this.LBL_Height = new System.Windows.Forms.Label();
            this.TXT_Height = new System.Windows.Forms.TextBox();
            this.LBL_Width = new System.Windows.Forms.Label();
            this.TXT_Width = new System.Windows.Forms.TextBox();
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
            this.LBL_Description = new System.Windows.Forms.Label();
            this.TXT_Description = new System.Windows.Forms.TextBox();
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
            this.PNL_Receptor.Controls.Add(this.LBL_Description);
            this.PNL_Receptor.Controls.Add(this.TXT_Description);
            this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
            this.PNL_Receptor.Name = "PNL_Receptor";
            this.PNL_Receptor.Size = new System.Drawing.Size(571, 370);
            this.PNL_Receptor.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Controls.Add(this.BT_Ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 335);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(571, 35);
            this.panel1.TabIndex = 3;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(493, 6);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(412, 6);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // GRP_General
            // 
            this.GRP_General.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GRP_General.Controls.Add(this.PB_MODIF_QUANT_TO_ORDER);
            this.GRP_General.Controls.Add(this.LBL_Height);
            this.GRP_General.Controls.Add(this.TXT_Height);
            this.GRP_General.Controls.Add(this.LBL_Width);
            this.GRP_General.Controls.Add(this.TXT_Width);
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
            this.GRP_General.Location = new System.Drawing.Point(9, 54);
            this.GRP_General.Name = "GRP_General";
            this.GRP_General.Size = new System.Drawing.Size(552, 268);
            this.GRP_General.TabIndex = 2;
            this.GRP_General.TabStop = false;
            this.GRP_General.Text = "__Construction Article";
            // 
            // PB_MODIF_QUANT_TO_ORDER
            // 
            this.PB_MODIF_QUANT_TO_ORDER.BackColor = System.Drawing.SystemColors.Window;
            this.PB_MODIF_QUANT_TO_ORDER.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_QUANT_TO_ORDER.Image")));
            this.PB_MODIF_QUANT_TO_ORDER.Location = new System.Drawing.Point(334, 125);
            this.PB_MODIF_QUANT_TO_ORDER.Name = "PB_MODIF_QUANT_TO_ORDER";
            this.PB_MODIF_QUANT_TO_ORDER.Size = new System.Drawing.Size(22, 20);
            this.PB_MODIF_QUANT_TO_ORDER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_MODIF_QUANT_TO_ORDER.TabIndex = 124;
            this.PB_MODIF_QUANT_TO_ORDER.TabStop = false;
            this.PB_MODIF_QUANT_TO_ORDER.Visible = false;
            // 
            // LBL_Height
            // 
            this.LBL_Height.AutoSize = true;
            this.LBL_Height.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Height.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Height.Location = new System.Drawing.Point(14, 50);
            this.LBL_Height.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Height.Name = "LBL_Height";
            this.LBL_Height.Size = new System.Drawing.Size(53, 15);
            this.LBL_Height.TabIndex = 1;
            this.LBL_Height.Text = "__Height:";
            // 
            // TXT_Height
            // 
            this.TXT_Height.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Height.Enabled = false;
            this.TXT_Height.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Height.Location = new System.Drawing.Point(192, 47);
            this.TXT_Height.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Height.Name = "TXT_Height";
            this.TXT_Height.Size = new System.Drawing.Size(136, 20);
            this.TXT_Height.TabIndex = 8;
            this.TXT_Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Height.WordWrap = false;
            // 
            // LBL_Width
            // 
            this.LBL_Width.AutoSize = true;
            this.LBL_Width.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Width.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Width.Location = new System.Drawing.Point(14, 24);
            this.LBL_Width.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Width.Name = "LBL_Width";
            this.LBL_Width.Size = new System.Drawing.Size(50, 15);
            this.LBL_Width.TabIndex = 0;
            this.LBL_Width.Text = "__Width:";
            // 
            // TXT_Width
            // 
            this.TXT_Width.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Width.Enabled = false;
            this.TXT_Width.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Width.Location = new System.Drawing.Point(192, 21);
            this.TXT_Width.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Width.Name = "TXT_Width";
            this.TXT_Width.Size = new System.Drawing.Size(136, 20);
            this.TXT_Width.TabIndex = 7;
            this.TXT_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Width.WordWrap = false;
            // 
            // TXT_PricePerUnit
            // 
            this.TXT_PricePerUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PricePerUnit.Enabled = false;
            this.TXT_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PricePerUnit.Location = new System.Drawing.Point(192, 177);
            this.TXT_PricePerUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PricePerUnit.Name = "TXT_PricePerUnit";
            this.TXT_PricePerUnit.Size = new System.Drawing.Size(136, 20);
            this.TXT_PricePerUnit.TabIndex = 11;
            this.TXT_PricePerUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PricePerUnit.WordWrap = false;
            // 
            // LBL_PricePerUnit
            // 
            this.LBL_PricePerUnit.AutoSize = true;
            this.LBL_PricePerUnit.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PricePerUnit.Location = new System.Drawing.Point(14, 180);
            this.LBL_PricePerUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PricePerUnit.Name = "LBL_PricePerUnit";
            this.LBL_PricePerUnit.Size = new System.Drawing.Size(84, 15);
            this.LBL_PricePerUnit.TabIndex = 4;
            this.LBL_PricePerUnit.Text = "__Per Unit Price";
            // 
            // TXT_QuantToOrder
            // 
            this.TXT_QuantToOrder.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_QuantToOrder.Border.Class = "TextBoxBorder";
            this.TXT_QuantToOrder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantToOrder.Location = new System.Drawing.Point(192, 125);
            this.TXT_QuantToOrder.Maximum = 0D;
            this.TXT_QuantToOrder.Minimum = 0D;
            this.TXT_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_QuantToOrder.Multiple = 0D;
            this.TXT_QuantToOrder.Name = "TXT_QuantToOrder";
            this.TXT_QuantToOrder.Size = new System.Drawing.Size(136, 20);
            this.TXT_QuantToOrder.TabIndex = 10;
            this.TXT_QuantToOrder.Text = "1";
            this.TXT_QuantToOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_QuantToOrder.WordWrap = false;
            this.TXT_QuantToOrder.TextChanged += new System.EventHandler(this.TXT_QuantToOrder_TextChanged);
            // 
            // LBL_QuantToOrder
            // 
            this.LBL_QuantToOrder.AutoSize = true;
            this.LBL_QuantToOrder.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantToOrder.Location = new System.Drawing.Point(14, 127);
            this.LBL_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantToOrder.Name = "LBL_QuantToOrder";
            this.LBL_QuantToOrder.Size = new System.Drawing.Size(106, 15);
            this.LBL_QuantToOrder.TabIndex = 3;
            this.LBL_QuantToOrder.Text = "__Quantity To Order:";
            // 
            // TXT_PriceTotalDiscount
            // 
            this.TXT_PriceTotalDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotalDiscount.Enabled = false;
            this.TXT_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotalDiscount.Location = new System.Drawing.Point(192, 229);
            this.TXT_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotalDiscount.Name = "TXT_PriceTotalDiscount";
            this.TXT_PriceTotalDiscount.Size = new System.Drawing.Size(136, 20);
            this.TXT_PriceTotalDiscount.TabIndex = 13;
            this.TXT_PriceTotalDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PriceTotalDiscount.WordWrap = false;
            // 
            // LBL_PriceTotalDiscount
            // 
            this.LBL_PriceTotalDiscount.AutoSize = true;
            this.LBL_PriceTotalDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotalDiscount.Location = new System.Drawing.Point(14, 232);
            this.LBL_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotalDiscount.Name = "LBL_PriceTotalDiscount";
            this.LBL_PriceTotalDiscount.Size = new System.Drawing.Size(127, 15);
            this.LBL_PriceTotalDiscount.TabIndex = 6;
            this.LBL_PriceTotalDiscount.Text = "__Total Discounted Price";
            // 
            // TXT_PriceTotal
            // 
            this.TXT_PriceTotal.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotal.Enabled = false;
            this.TXT_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotal.Location = new System.Drawing.Point(192, 203);
            this.TXT_PriceTotal.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotal.Name = "TXT_PriceTotal";
            this.TXT_PriceTotal.Size = new System.Drawing.Size(136, 20);
            this.TXT_PriceTotal.TabIndex = 12;
            this.TXT_PriceTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PriceTotal.WordWrap = false;
            // 
            // LBL_PriceTotal
            // 
            this.LBL_PriceTotal.AutoSize = true;
            this.LBL_PriceTotal.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotal.Location = new System.Drawing.Point(14, 206);
            this.LBL_PriceTotal.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotal.Name = "LBL_PriceTotal";
            this.LBL_PriceTotal.Size = new System.Drawing.Size(70, 15);
            this.LBL_PriceTotal.TabIndex = 5;
            this.LBL_PriceTotal.Text = "__Total Price";
            // 
            // TXT_QuantCalc
            // 
            this.TXT_QuantCalc.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantCalc.Enabled = false;
            this.TXT_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantCalc.Location = new System.Drawing.Point(192, 99);
            this.TXT_QuantCalc.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_QuantCalc.Name = "TXT_QuantCalc";
            this.TXT_QuantCalc.Size = new System.Drawing.Size(136, 20);
            this.TXT_QuantCalc.TabIndex = 9;
            this.TXT_QuantCalc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_QuantCalc.WordWrap = false;
            // 
            // LBL_QuantCalc
            // 
            this.LBL_QuantCalc.AutoSize = true;
            this.LBL_QuantCalc.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantCalc.Location = new System.Drawing.Point(14, 102);
            this.LBL_QuantCalc.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantCalc.Name = "LBL_QuantCalc";
            this.LBL_QuantCalc.Size = new System.Drawing.Size(114, 15);
            this.LBL_QuantCalc.TabIndex = 2;
            this.LBL_QuantCalc.Text = "__Calculated Quantity:";
            // 
            // LBL_Description
            // 
            this.LBL_Description.AutoSize = true;
            this.LBL_Description.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Description.Location = new System.Drawing.Point(12, 23);
            this.LBL_Description.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Description.Name = "LBL_Description";
            this.LBL_Description.Size = new System.Drawing.Size(75, 15);
            this.LBL_Description.TabIndex = 0;
            this.LBL_Description.Text = "__Description:";
            // 
            // TXT_Description
            // 
            this.TXT_Description.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Description.Enabled = false;
            this.TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Description.Location = new System.Drawing.Point(202, 20);
            this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(349, 20);
            this.TXT_Description.TabIndex = 1;
            this.TXT_Description.WordWrap = false;
            // 
            // Dlg_WF_OrderConstructionArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(571, 370);
            this.Controls.Add(this.PNL_Receptor);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(577, 398);
            this.Name = "Dlg_WF_OrderConstructionArticle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Order Construction Article";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_OrderConstructionArticle_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_OrderConstructionArticle_Load);
            this.PNL_Receptor.ResumeLayout(false);
            this.PNL_Receptor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.GRP_General.ResumeLayout(false);
            this.GRP_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// On the finalizer path (disposing false), managed components are skipped and only upt() runs.
        /// In both paths the base Dispose runs even if cleanup throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The return inside try still runs the finally, so the base class is disposed
                    // even when DisposeManaged throws.
                    DisposeManaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                upt();
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// DisposeManaged disposes this only when it is non-null.
        /// </summary>
        private Container components;
        private MelneRen.CcsNumericTextBox TXT_QuantToOrder;
        private Label LBL_Description;
        private TextBox TXT_Description;
        private Panel PNL_Receptor;
        private GroupBox GRP_General;
        private TextBox TXT_PriceTotalDiscount;
        private Label LBL_PriceTotalDiscount;
        private TextBox TXT_PriceTotal;
        private Label LBL_PriceTotal;
        private TextBox TXT_QuantCalc;
        private Label LBL_QuantCalc;
        private Label LBL_QuantToOrder;
        private TextBox TXT_PricePerUnit;
        private Label LBL_PricePerUnit;
        private Label LBL_Height;
        private TextBox TXT_Height;
        private Label LBL_Width;
        private TextBox TXT_Width;
        private PictureBox PB_MODIF_QUANT_TO_ORDER;
        private Button BT_Cancel;
        private Button BT_Ok;
        private Panel panel1;

    }
}
