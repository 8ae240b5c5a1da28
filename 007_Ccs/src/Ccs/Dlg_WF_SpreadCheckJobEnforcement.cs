/*
 * A read-only dialog that shows a job's price totals: the previous and calculated totals with VAT,
 * the enforcement, the discount, the adjustment, the final total and the total without VAT. It
 * also lets the user reset the job's spreading and enforcement. The constructor stores the manager
 * and job, builds the controls and translates their captions. The Load handler then reads each
 * figure from the job into disabled numeric boxes. The reset handler changes the job but does not
 * re-run the Load logic, so the figures on screen stay as loaded.
 */
using Kernel.dotnet.Translation;
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_SpreadCheckJobEnforcement : System.Windows.Forms.Form
    {
        #region Declarations

        private HN_Job m_CurrentJob;
        private HN_Manager m_Manager;
        /// <summary>
        /// Decimal count applied to every numeric box in Load, overriding the designer's
        /// NumberDigit.
        /// </summary>
        private int m_iNbDec;

        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Receives the discount from GetVatValues by reference in Load and is not read anywhere
        /// else in this class.
        /// </summary>
        private double m_dDiscount;
        private MelneRen.CcsNumericTextBox TXT_PrviousTotalPrice;
        private MelneRen.CcsNumericTextBox TXT_AdjustmentAmount;
        private MelneRen.CcsNumericTextBox TXT_DiscountAmount;
        private MelneRen.CcsNumericTextBox TXT_TotalPrice;
        private MelneRen.CcsNumericTextBox TXT_TotalEnforcement;
        private MelneRen.CcsNumericTextBox TXT_TotalDiscounted;
        private MelneRen.CcsNumericTextBox TXT_FinalTotalPrice;
        private System.Windows.Forms.Label LBL_PrviousTotalSalePrice;
        private System.Windows.Forms.TextBox TXT_FreeText;
        private System.Windows.Forms.Label LBL_DiscountPrice;
        private System.Windows.Forms.Label LBL_TotalSalePrice;
        private System.Windows.Forms.Label LBL_Enforcement;
        private System.Windows.Forms.Label LBL_Discount;
        private System.Windows.Forms.Label LBL_DiscountedPriceWT;
        private System.Windows.Forms.Label LBL_TotalPriceWT;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Panel PNL_Buttons;
        private System.Windows.Forms.Panel PNL_JobInfo;

        /// <summary>
        /// Boutton utilise pour la gestion des enforcements
        /// </summary>
        private System.Windows.Forms.Button BTN_Reset;
        private System.ComponentModel.IContainer components;
        #endregion

        public Dlg_WF_SpreadCheckJobEnforcement(HN_Manager aManager, HN_Job aJob)
        {
            m_Manager = aManager;
            m_CurrentJob = aJob;
            m_iNbDec = 2;
            // InitializeComponent must run before Translate, because Translate writes to controls
            // that only exist once it has created them.
            InitializeComponent();
            Translate();
        }

        /// <summary>
        /// Shows the job's totals: the total with VAT as it was enforced, the calculated totals, the
        /// enforcement, the discount and the total without VAT.
        /// </summary>
        private unsafe void Dlg_WF_SpreadCheckJobEnforcement_Load(object sender, EventArgs e)
        {
            double discountAmount = 0, vat = 0, vatAmount = 0;
            bool discountExist = false, multiVat = false, vatExist = false;
            string vatLabel = "";
            // The final total is read once, so GetVatValues and TXT_FinalTotalPrice both work from
            // the same value.
            double total = m_CurrentJob.GetTotalFinalPrice();
            // Only m_dDiscount and discountAmount are used after this call; the other reference
            // locals only satisfy the signature.
            m_CurrentJob.GetVatValues(total, ref m_dDiscount, ref discountAmount, ref discountExist, ref vat, ref vatAmount, ref multiVat, ref vatLabel, ref vatExist, false);
            // Applies m_iNbDec to all seven numeric boxes before any value is set.
            foreach (MelneRen.CcsNumericTextBox box in new[] { TXT_PrviousTotalPrice, TXT_AdjustmentAmount, TXT_DiscountAmount, TXT_TotalPrice, TXT_TotalEnforcement, TXT_TotalDiscounted, TXT_FinalTotalPrice })
                box.NumberDigit = m_iNbDec;
            // The stored VAT-inclusive total goes through Module1.ldi before display, as does the
            // total without VAT below.
            TXT_PrviousTotalPrice.SetNumericValue(Module1.ldi(m_CurrentJob.TotalPriceIncludingVAT));
            TXT_TotalPrice.SetNumericValue(m_CurrentJob.TotalCalculatedIncludingVat());
            TXT_TotalEnforcement.SetNumericValue(m_CurrentJob.TotalEnforcement());
            TXT_FinalTotalPrice.SetNumericValue(total);
            TXT_DiscountAmount.SetNumericValue(discountAmount);
            TXT_AdjustmentAmount.SetNumericValue(m_CurrentJob.GetAdjustmentAmount());
            TXT_TotalDiscounted.SetNumericValue(Module1.ldi(m_CurrentJob.TotalPriceWithoutVAT));
        }

        /// <summary>
        /// Reset les enforcements et le spreading du job
        /// </summary>
        private void BTN_Reset_Click(object sender, EventArgs e)
        {
            // The wait cursor covers both resets, and spreading is reset before enforcement; if
            // either reset throws, CursorDefault is not reached.
            m_Manager.CursorWait();
            m_CurrentJob.ResetSpreading();
            m_CurrentJob.ResetEnforcement();
            m_Manager.CursorDefault();
            // Runs after the cursor is restored and pushes the reset enforcement values out for
            // every object of the job.
            m_CurrentJob.WriteEnforcementPropertyToCCSObjectForAll();
            
            // Keeps the form reachable until the handler has finished.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Traduit les labels de la boite de dialogues
        /// </summary>
        private void Translate()
        {
            // Not wrapped in using, so Dispose further down is skipped if any call before it
            // throws.
            HN_Translation L_Trans = new HN_Translation("SPREADENFO");
            using (HN_Translation L_MyResource = new HN_Translation("BUTT_TXT"))
            {
                // The designer text is passed as the fallback when no translation exists.
                BT_Ok.Text = L_MyResource.Get((int)BUTT_TXT.CONST_BTN_OK, BT_Ok.Text);
            }

            L_Trans.Translate(LBL_PrviousTotalSalePrice, (int)SPREADENFO.CONST_LBL_PREVIOUS_TOTAL_PRICE);
            L_Trans.Translate(LBL_TotalSalePrice, (int)SPREADENFO.CONST_LBL_TOTAL_PRICE_1);
            L_Trans.Translate(LBL_Enforcement, (int)SPREADENFO.CONST_LBL_ENFORCEMENT);
            L_Trans.Translate(LBL_TotalPriceWT, (int)SPREADENFO.CONST_LBL_TOTAL_WITHOUT_TAXES);
            L_Trans.Translate(LBL_Discount, (int)SPREADENFO.CONST_LBL_DISCOUNT);
            L_Trans.Translate(LBL_DiscountedPriceWT, (int)SPREADENFO.CONST_LBL_DISCOUNTED_PRICE_WT);
            L_Trans.Translate(LBL_DiscountPrice, (int)SPREADENFO.CONST_LBL_DISCOUNT_PRICE);
            L_Trans.Translate(TXT_FreeText, (int)SPREADENFO.CONST_TXT_FREE_TEXT);
            TXT_FreeText.WordWrap = true;
            L_Trans.Translate(BTN_Reset, (int)SPREADENFO.CONST_LBL_BTN_RESET_NUMERO);
            // The literal string is the tooltip shown when the resource has no entry.
            toolTip1.SetToolTip(BTN_Reset, L_Trans.Get((int)SPREADENFO.CONST_LBL_BTN_RESET_TOOLTIP, "__Reset enforcement and spreading values"));
            // Requires the manager's icon list to hold at least 76 images.
            BTN_Reset.Image = m_Manager.IconList22x20[75];


            // The title falls back to the designer caption when no translation is found.
            Text = L_Trans.Get((int)SPREADENFO.CONST_DLG_SPREADING_AND_ENFORCEMENT, Text);
            L_Trans.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases the designer container, including the tooltip registered in it, then calls the
        /// finalize hook.
        /// </summary>
        private void Dlg_WF_SpreadCheckJobEnforcement_Dispose()
        {
            if (components != null)
            {
                components.Dispose();
            }
            Dlg_WF_SpreadCheckJobEnforcement_Finalize();
        }

        /// <summary>
        /// Empty hook, called from both the disposing and the finalizing paths.
        /// </summary>
        private void Dlg_WF_SpreadCheckJobEnforcement_Finalize()
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Dlg_WF_SpreadCheckJobEnforcement));
            this.PNL_Buttons = new System.Windows.Forms.Panel();
            this.BTN_Reset = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.PNL_JobInfo = new System.Windows.Forms.Panel();
            this.LBL_PrviousTotalSalePrice = new System.Windows.Forms.Label();
            this.TXT_PrviousTotalPrice = new MelneRen.CcsNumericTextBox();
            this.LBL_Enforcement = new System.Windows.Forms.Label();
            this.TXT_TotalEnforcement = new MelneRen.CcsNumericTextBox();
            this.LBL_TotalSalePrice = new System.Windows.Forms.Label();
            this.TXT_TotalPrice = new MelneRen.CcsNumericTextBox();
            this.TXT_AdjustmentAmount = new MelneRen.CcsNumericTextBox();
            this.TXT_DiscountAmount = new MelneRen.CcsNumericTextBox();
            this.LBL_DiscountPrice = new System.Windows.Forms.Label();
            this.LBL_Discount = new System.Windows.Forms.Label();
            this.LBL_DiscountedPriceWT = new System.Windows.Forms.Label();
            this.TXT_TotalDiscounted = new MelneRen.CcsNumericTextBox();
            this.LBL_TotalPriceWT = new System.Windows.Forms.Label();
            this.TXT_FinalTotalPrice = new MelneRen.CcsNumericTextBox();
            this.TXT_FreeText = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PNL_Buttons.SuspendLayout();
            this.PNL_JobInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Buttons
            // 
            this.PNL_Buttons.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_Buttons.Controls.Add(this.BTN_Reset);
            this.PNL_Buttons.Controls.Add(this.BT_Ok);
            this.PNL_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_Buttons.Location = new System.Drawing.Point(0, 221);
            this.PNL_Buttons.Name = "PNL_Buttons";
            this.PNL_Buttons.Size = new System.Drawing.Size(787, 35);
            this.PNL_Buttons.TabIndex = 1;
            // 
            // BTN_Reset
            // 
            this.BTN_Reset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_Reset.BackColor = System.Drawing.Color.Transparent;
            this.BTN_Reset.Location = new System.Drawing.Point(9, 6);
            this.BTN_Reset.MaximumSize = new System.Drawing.Size(20, 20);
            this.BTN_Reset.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_Reset.Name = "BTN_Reset";
            this.BTN_Reset.Size = new System.Drawing.Size(20, 20);
            this.BTN_Reset.TabIndex = 35;
            this.BTN_Reset.UseVisualStyleBackColor = false;
            this.BTN_Reset.Click += new System.EventHandler(this.BTN_Reset_Click);
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(709, 6);
            this.BT_Ok.MinimumSize = new System.Drawing.Size(0, 20);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // PNL_JobInfo
            // 
            this.PNL_JobInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_JobInfo.Controls.Add(this.LBL_PrviousTotalSalePrice);
            this.PNL_JobInfo.Controls.Add(this.TXT_PrviousTotalPrice);
            this.PNL_JobInfo.Controls.Add(this.LBL_Enforcement);
            this.PNL_JobInfo.Controls.Add(this.TXT_TotalEnforcement);
            this.PNL_JobInfo.Controls.Add(this.LBL_TotalSalePrice);
            this.PNL_JobInfo.Controls.Add(this.TXT_TotalPrice);
            this.PNL_JobInfo.Controls.Add(this.TXT_AdjustmentAmount);
            this.PNL_JobInfo.Controls.Add(this.TXT_DiscountAmount);
            this.PNL_JobInfo.Controls.Add(this.LBL_DiscountPrice);
            this.PNL_JobInfo.Controls.Add(this.LBL_Discount);
            this.PNL_JobInfo.Controls.Add(this.LBL_DiscountedPriceWT);
            this.PNL_JobInfo.Controls.Add(this.TXT_TotalDiscounted);
            this.PNL_JobInfo.Controls.Add(this.LBL_TotalPriceWT);
            this.PNL_JobInfo.Controls.Add(this.TXT_FinalTotalPrice);
            this.PNL_JobInfo.Controls.Add(this.TXT_FreeText);
            this.PNL_JobInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_JobInfo.Location = new System.Drawing.Point(0, 0);
            this.PNL_JobInfo.Name = "PNL_JobInfo";
            this.PNL_JobInfo.Size = new System.Drawing.Size(787, 221);
            this.PNL_JobInfo.TabIndex = 2;
            // 
            // LBL_PrviousTotalSalePrice
            // 
            this.LBL_PrviousTotalSalePrice.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_PrviousTotalSalePrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PrviousTotalSalePrice.Location = new System.Drawing.Point(9, 87);
            this.LBL_PrviousTotalSalePrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PrviousTotalSalePrice.Name = "LBL_PrviousTotalSalePrice";
            this.LBL_PrviousTotalSalePrice.Size = new System.Drawing.Size(163, 15);
            this.LBL_PrviousTotalSalePrice.TabIndex = 40;
            this.LBL_PrviousTotalSalePrice.Text = "Previous calculated price:";
            // 
            // TXT_PrviousTotalPrice
            // 
            this.TXT_PrviousTotalPrice.AlwaysPositive = false;
            this.TXT_PrviousTotalPrice.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_PrviousTotalPrice.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PrviousTotalPrice.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_PrviousTotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_PrviousTotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_PrviousTotalPrice.Enabled = false;
            this.TXT_PrviousTotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PrviousTotalPrice.Location = new System.Drawing.Point(178, 85);
            this.TXT_PrviousTotalPrice.Maximum = 0D;
            this.TXT_PrviousTotalPrice.Minimum = 0D;
            this.TXT_PrviousTotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_PrviousTotalPrice.Multiple = 0D;
            this.TXT_PrviousTotalPrice.Name = "TXT_PrviousTotalPrice";
            this.TXT_PrviousTotalPrice.NumberDigit = 2;
            this.TXT_PrviousTotalPrice.Size = new System.Drawing.Size(94, 20);
            this.TXT_PrviousTotalPrice.TabIndex = 39;
            this.TXT_PrviousTotalPrice.Text = "0.00";
            this.TXT_PrviousTotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_PrviousTotalPrice.WordWrap = false;
            // 
            // LBL_Enforcement
            // 
            this.LBL_Enforcement.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Enforcement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Enforcement.Location = new System.Drawing.Point(282, 112);
            this.LBL_Enforcement.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Enforcement.Name = "LBL_Enforcement";
            this.LBL_Enforcement.Size = new System.Drawing.Size(135, 15);
            this.LBL_Enforcement.TabIndex = 38;
            this.LBL_Enforcement.Text = "Enforcement:";
            this.LBL_Enforcement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXT_TotalEnforcement
            // 
            this.TXT_TotalEnforcement.AlwaysPositive = false;
            this.TXT_TotalEnforcement.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_TotalEnforcement.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalEnforcement.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_TotalEnforcement.Border.Class = "TextBoxBorder";
            this.TXT_TotalEnforcement.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalEnforcement.Enabled = false;
            this.TXT_TotalEnforcement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TotalEnforcement.Location = new System.Drawing.Point(423, 110);
            this.TXT_TotalEnforcement.Maximum = 0D;
            this.TXT_TotalEnforcement.Minimum = 0D;
            this.TXT_TotalEnforcement.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalEnforcement.Multiple = 0D;
            this.TXT_TotalEnforcement.Name = "TXT_TotalEnforcement";
            this.TXT_TotalEnforcement.NumberDigit = 2;
            this.TXT_TotalEnforcement.Size = new System.Drawing.Size(74, 20);
            this.TXT_TotalEnforcement.TabIndex = 37;
            this.TXT_TotalEnforcement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TotalEnforcement.TextEmptyIfZero = true;
            this.TXT_TotalEnforcement.WordWrap = false;
            // 
            // LBL_TotalSalePrice
            // 
            this.LBL_TotalSalePrice.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_TotalSalePrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_TotalSalePrice.Location = new System.Drawing.Point(9, 112);
            this.LBL_TotalSalePrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_TotalSalePrice.Name = "LBL_TotalSalePrice";
            this.LBL_TotalSalePrice.Size = new System.Drawing.Size(163, 15);
            this.LBL_TotalSalePrice.TabIndex = 36;
            this.LBL_TotalSalePrice.Text = "Total calculated price:";
            // 
            // TXT_TotalPrice
            // 
            this.TXT_TotalPrice.AlwaysPositive = false;
            this.TXT_TotalPrice.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_TotalPrice.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalPrice.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_TotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_TotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalPrice.Enabled = false;
            this.TXT_TotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TotalPrice.Location = new System.Drawing.Point(178, 110);
            this.TXT_TotalPrice.Maximum = 0D;
            this.TXT_TotalPrice.Minimum = 0D;
            this.TXT_TotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalPrice.Multiple = 0D;
            this.TXT_TotalPrice.Name = "TXT_TotalPrice";
            this.TXT_TotalPrice.NumberDigit = 2;
            this.TXT_TotalPrice.Size = new System.Drawing.Size(94, 20);
            this.TXT_TotalPrice.TabIndex = 35;
            this.TXT_TotalPrice.Text = "0.00";
            this.TXT_TotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TotalPrice.WordWrap = false;
            // 
            // TXT_AdjustmentAmount
            // 
            this.TXT_AdjustmentAmount.AlwaysPositive = false;
            this.TXT_AdjustmentAmount.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_AdjustmentAmount.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_AdjustmentAmount.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_AdjustmentAmount.Border.Class = "TextBoxBorder";
            this.TXT_AdjustmentAmount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_AdjustmentAmount.Enabled = false;
            this.TXT_AdjustmentAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_AdjustmentAmount.Location = new System.Drawing.Point(685, 162);
            this.TXT_AdjustmentAmount.Maximum = 0D;
            this.TXT_AdjustmentAmount.Minimum = 0D;
            this.TXT_AdjustmentAmount.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_AdjustmentAmount.Multiple = 0D;
            this.TXT_AdjustmentAmount.Name = "TXT_AdjustmentAmount";
            this.TXT_AdjustmentAmount.NumberDigit = 2;
            this.TXT_AdjustmentAmount.Size = new System.Drawing.Size(94, 20);
            this.TXT_AdjustmentAmount.TabIndex = 26;
            this.TXT_AdjustmentAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_AdjustmentAmount.TextEmptyIfZero = true;
            this.TXT_AdjustmentAmount.WordWrap = false;
            // 
            // TXT_DiscountAmount
            // 
            this.TXT_DiscountAmount.AlwaysPositive = false;
            this.TXT_DiscountAmount.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_DiscountAmount.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_DiscountAmount.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_DiscountAmount.Border.Class = "TextBoxBorder";
            this.TXT_DiscountAmount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_DiscountAmount.Enabled = false;
            this.TXT_DiscountAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_DiscountAmount.Location = new System.Drawing.Point(685, 136);
            this.TXT_DiscountAmount.Maximum = 0D;
            this.TXT_DiscountAmount.Minimum = 0D;
            this.TXT_DiscountAmount.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_DiscountAmount.Multiple = 0D;
            this.TXT_DiscountAmount.Name = "TXT_DiscountAmount";
            this.TXT_DiscountAmount.NumberDigit = 2;
            this.TXT_DiscountAmount.Size = new System.Drawing.Size(94, 20);
            this.TXT_DiscountAmount.TabIndex = 19;
            this.TXT_DiscountAmount.Text = "0.00";
            this.TXT_DiscountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_DiscountAmount.WordWrap = false;
            // 
            // LBL_DiscountPrice
            // 
            this.LBL_DiscountPrice.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_DiscountPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_DiscountPrice.Location = new System.Drawing.Point(460, 164);
            this.LBL_DiscountPrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_DiscountPrice.Name = "LBL_DiscountPrice";
            this.LBL_DiscountPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LBL_DiscountPrice.Size = new System.Drawing.Size(217, 15);
            this.LBL_DiscountPrice.TabIndex = 27;
            this.LBL_DiscountPrice.Text = "Adjustment @(1) %";
            this.LBL_DiscountPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_Discount
            // 
            this.LBL_Discount.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Discount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Discount.Location = new System.Drawing.Point(460, 138);
            this.LBL_Discount.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Discount.Name = "LBL_Discount";
            this.LBL_Discount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LBL_Discount.Size = new System.Drawing.Size(217, 18);
            this.LBL_Discount.TabIndex = 20;
            this.LBL_Discount.Text = "Discount @(1) %";
            this.LBL_Discount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_DiscountedPriceWT
            // 
            this.LBL_DiscountedPriceWT.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_DiscountedPriceWT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_DiscountedPriceWT.Location = new System.Drawing.Point(460, 190);
            this.LBL_DiscountedPriceWT.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_DiscountedPriceWT.Name = "LBL_DiscountedPriceWT";
            this.LBL_DiscountedPriceWT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LBL_DiscountedPriceWT.Size = new System.Drawing.Size(217, 15);
            this.LBL_DiscountedPriceWT.TabIndex = 34;
            this.LBL_DiscountedPriceWT.Text = "Total offer price excluding taxes:";
            this.LBL_DiscountedPriceWT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXT_TotalDiscounted
            // 
            this.TXT_TotalDiscounted.AlwaysPositive = false;
            this.TXT_TotalDiscounted.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_TotalDiscounted.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_TotalDiscounted.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_TotalDiscounted.Border.Class = "TextBoxBorder";
            this.TXT_TotalDiscounted.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalDiscounted.Enabled = false;
            this.TXT_TotalDiscounted.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_TotalDiscounted.Location = new System.Drawing.Point(685, 188);
            this.TXT_TotalDiscounted.Maximum = 0D;
            this.TXT_TotalDiscounted.Minimum = 0D;
            this.TXT_TotalDiscounted.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalDiscounted.Multiple = 0D;
            this.TXT_TotalDiscounted.Name = "TXT_TotalDiscounted";
            this.TXT_TotalDiscounted.NumberDigit = 2;
            this.TXT_TotalDiscounted.Size = new System.Drawing.Size(94, 20);
            this.TXT_TotalDiscounted.TabIndex = 33;
            this.TXT_TotalDiscounted.Text = "0.00";
            this.TXT_TotalDiscounted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_TotalDiscounted.WordWrap = false;
            // 
            // LBL_TotalPriceWT
            // 
            this.LBL_TotalPriceWT.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_TotalPriceWT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_TotalPriceWT.Location = new System.Drawing.Point(511, 112);
            this.LBL_TotalPriceWT.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_TotalPriceWT.Name = "LBL_TotalPriceWT";
            this.LBL_TotalPriceWT.Size = new System.Drawing.Size(166, 15);
            this.LBL_TotalPriceWT.TabIndex = 32;
            this.LBL_TotalPriceWT.Text = "Total excluded taxes:";
            this.LBL_TotalPriceWT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXT_FinalTotalPrice
            // 
            this.TXT_FinalTotalPrice.AlwaysPositive = false;
            this.TXT_FinalTotalPrice.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_FinalTotalPrice.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_FinalTotalPrice.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_FinalTotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_FinalTotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_FinalTotalPrice.Enabled = false;
            this.TXT_FinalTotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_FinalTotalPrice.Location = new System.Drawing.Point(685, 110);
            this.TXT_FinalTotalPrice.Maximum = 0D;
            this.TXT_FinalTotalPrice.Minimum = 0D;
            this.TXT_FinalTotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_FinalTotalPrice.Multiple = 0D;
            this.TXT_FinalTotalPrice.Name = "TXT_FinalTotalPrice";
            this.TXT_FinalTotalPrice.NumberDigit = 2;
            this.TXT_FinalTotalPrice.Size = new System.Drawing.Size(94, 20);
            this.TXT_FinalTotalPrice.TabIndex = 31;
            this.TXT_FinalTotalPrice.Text = "0.00";
            this.TXT_FinalTotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_FinalTotalPrice.WordWrap = false;
            // 
            // TXT_FreeText
            // 
            this.TXT_FreeText.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_FreeText.Dock = System.Windows.Forms.DockStyle.Top;
            this.TXT_FreeText.Enabled = false;
            this.TXT_FreeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_FreeText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_FreeText.Location = new System.Drawing.Point(0, 0);
            this.TXT_FreeText.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_FreeText.Multiline = true;
            this.TXT_FreeText.Name = "TXT_FreeText";
            this.TXT_FreeText.Size = new System.Drawing.Size(787, 75);
            this.TXT_FreeText.TabIndex = 30;
            this.TXT_FreeText.WordWrap = false;
            // 
            // Dlg_WF_SpreadCheckJobEnforcement
            // 
            this.AcceptButton = this.BT_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(787, 256);
            this.Controls.Add(this.PNL_JobInfo);
            this.Controls.Add(this.PNL_Buttons);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_SpreadCheckJobEnforcement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enforcement checking";
            this.Load += new System.EventHandler(this.Dlg_WF_SpreadCheckJobEnforcement_Load);
            this.PNL_Buttons.ResumeLayout(false);
            this.PNL_JobInfo.ResumeLayout(false);
            this.PNL_JobInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// When disposing, the finally block makes base.Dispose(true) run even if the helper
        /// throws; on the finalizer path only the empty hook runs and components is left untouched.
        /// </summary>
        protected override void Dispose(bool Arg_Bool_ObjectDisposing)
        {
            if (Arg_Bool_ObjectDisposing)
            {
                {
                    try
                    {
                        Dlg_WF_SpreadCheckJobEnforcement_Dispose();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }

                }

            }
            else
            {
                try
                {
                    Dlg_WF_SpreadCheckJobEnforcement_Finalize();
                }
                finally
                {
                    base.Dispose(false);
                }

            }
        }
    }
}
