/*
 * Shows one job's price totals in the spread-and-enforcement dialog and lets the user type a
 * total, with or without VAT, that is enforced on the job and spread over its job items. The
 * constructor reads the job's VAT and discount state. The Load handler fills the boxes from the
 * job through InitControlsFromObject. The TextChanged and CheckedChanged handlers write entries
 * back through SaveControlsToObjects or TXT_TotalJobPrice_Leave_MultiVatRate, then call
 * InitControlsFromObject on the owning Dlg_WF_SpreadEnforcement. VAT amounts are summed from the
 * item nodes of the manager's tree view, and m_bNoEvent is raised around programmatic updates so
 * that filling a box does not re-enter these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelneRen;

namespace Ccs
{
    public partial class Dlg_WU_SpreadEnforcementJob : UserControl, IDlg_WU_SpreadEnforcementAncestor
    {
        /// <summary>
        /// Job whose totals are shown and written back; the constructor also stores this control in
        /// its SpreadEnforcementDlg.
        /// </summary>
        private HN_Job m_Job;
        /// <summary>
        /// VAT rate filled by GetVatValues in the constructor; it is read again only for the
        /// LBL_VAT text in Fill_LBx_VatList.
        /// </summary>
        private double m_dVAT;

        private double m_dDiscount;

        /// <summary>
        /// This flag, m_bDiscountExist and m_bMultiVatRate are filled by GetVatValues and together
        /// decide whether CheckSpreadingIfDiscountAndMultiVat checks the spread box.
        /// </summary>
        private bool m_bVATExist;

        private bool m_bDiscountExist;

        /// <summary>
        /// Prefix of each VAT list line, and the text that replaces @(2) in LBL_VAT.
        /// </summary>
        private string m_sVATLabel;

        private HN_Manager m_Manager;

        /// <summary>
        /// Decimal places for the numeric boxes and for Module1.round; TXT_VATPrice alone keeps 2
        /// digits.
        /// </summary>
        private int m_iNbrDecimal;

        /// <summary>
        /// Owning dialog, whose InitControlsFromObject is called after each spread so that it shows
        /// the new values.
        /// </summary>
        private Dlg_WF_SpreadEnforcement m_MainSpreadEnforcementDlg;

        /// <summary>
        /// While true, the handlers of CBX_AdjustmentSpread, TXT_TotalJobPrice and
        /// TXT_TotalDiscounted return without doing anything.
        /// </summary>
        private bool m_bNoEvent;

        private bool m_bMultiVatRate;

        private ListBox LBx_VatList;

        private Label LBL_GapSpreading;

        private CcsNumericTextBox TXT_GapSpreading;

        private TextBox TXT_FreeText;

        private Panel PNL_EstimateFooter;

        /// <summary>
        /// Used only by CheckPriceValue to paint TXT_TotalDiscounted red or clear it.
        /// </summary>
        private DevComponents.DotNetBar.Validator.Highlighter HL_WarningPrice;

        private Label LBL_TotalPriceWT;

        private Label LBL_TotalSalePrice;

        private Label LBL_Discount;

        private GroupBox GBX_SpreadingDiscount;

        private Label LBL_DiscountedPriceWT;

        private Label LBL_Enforcement;

        private Label LBL_DiscountPrice;

        private Label LBL_TotalJobPrice;

        private Label LBL_VAT;

        private Panel PNL_Main;

        private TextBox TXT_Description;

        private CcsNumericTextBox TXT_TotalPrice;

        private CcsNumericTextBox TXT_TotalEnforcement;

        private CcsNumericTextBox TXT_FinalTotalPrice;

        private CheckBox CBX_AdjustmentSpread;

        private CcsNumericTextBox TXT_DiscountAmount;

        private CcsNumericTextBox TXT_AdjustmentAmount;

        private CcsNumericTextBox TXT_TotalDiscounted;

        private CcsNumericTextBox TXT_VATPrice;

        private CcsNumericTextBox TXT_TotalJobPrice;

        private System.ComponentModel.IContainer components;

        public unsafe Dlg_WU_SpreadEnforcementJob(HN_Manager aManager, HN_Job aJob, int aNbrDecimal, Dlg_WF_SpreadEnforcement aMainDlg)
        {
            // Stays false if any step below throws, so the finally block disposes the base control
            // instead of leaving a half-built one.
            bool constructed = false;
            double dDiscountAmount = 0.0;
            double dVATAmount = 0.0;
            try
            {
                HN_Translation hN_Translation = new HN_Translation("SPREADENFO");
                this.m_Manager = aManager;
                this.m_iNbrDecimal = aNbrDecimal;
                this.m_MainSpreadEnforcementDlg = aMainDlg;
                // InitializeComponent must run before Translate and PrepareControls, because both
                // set properties on the controls it creates.
                this.InitializeComponent();
                this.Translate();
                Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);
                this.m_Job = aJob;
                this.m_dVAT = 0.0;
                this.m_dDiscount = 0.0;
                this.m_bVATExist = false;
                this.m_bDiscountExist = false;
                this.m_sVATLabel = "";
                this.m_bMultiVatRate = false;
                H_CalculationSelection* ptr = Module1.nru(aJob.GetJob());
                // The VAT and discount values are read only when Module1.nrt on the pointer from
                // Module1.nru does not return -1. Otherwise the fields keep the defaults set
                // above: no VAT, no discount, a single rate and an empty label.
                if (Module1.nrt(ptr, 0, Module1.NoError()) != -1)
                {
                    // GetVatValues is bracketed by Module1.nrs with 1 before and 0 after, followed
                    // by Module1.nrq with true.
                    Module1.nrs(ptr, 1);
                    // Receives the job's final total and fills the rate, discount and label fields
                    // by reference; the two amounts land in locals and are dropped.
                    this.m_Job.GetVatValues(this.m_Job.GetTotalFinalPrice(), ref this.m_dDiscount, ref dDiscountAmount, ref this.m_bDiscountExist, ref this.m_dVAT, ref dVATAmount, ref this.m_bMultiVatRate, ref this.m_sVATLabel, ref this.m_bVATExist, false);
                    Module1.nrs(ptr, 0);
                    Module1.nrq(ptr, true);
                }
                // The VAT list is shown only for jobs with several VAT rates, and it stays
                // read-only.
                this.LBx_VatList.Visible = this.m_bMultiVatRate;
                this.LBx_VatList.Enabled = false;
                // Held true while PrepareControls reformats the boxes, so any TextChanged raised
                // then is ignored.
                this.m_bNoEvent = true;
                this.PrepareControls();
                aJob.SpreadEnforcementDlg = this;
                this.m_bNoEvent = false;
                var disposable = hN_Translation as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                // Keeps the control reachable up to this point; the same call ends most methods
                // here.
                GC.KeepAlive(this);
                constructed = true;
            }
            finally
            {
                // Runs only when construction failed before the flag was set.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds and places the controls and wires the checkbox's CheckedChanged, both editable
        /// totals' TextChanged and the control's Load. The texts given here are replaced by
        /// Translate or at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNL_Main = new Panel();
            this.LBx_VatList = new ListBox();
            this.LBL_GapSpreading = new Label();
            this.TXT_GapSpreading = new CcsNumericTextBox();
            this.PNL_EstimateFooter = new Panel();
            this.TXT_FreeText = new TextBox();
            this.CBX_AdjustmentSpread = new CheckBox();
            this.GBX_SpreadingDiscount = new GroupBox();
            this.TXT_AdjustmentAmount = new CcsNumericTextBox();
            this.TXT_DiscountAmount = new CcsNumericTextBox();
            this.LBL_DiscountPrice = new Label();
            this.LBL_Discount = new Label();
            this.LBL_TotalJobPrice = new Label();
            this.TXT_TotalJobPrice = new CcsNumericTextBox();
            this.LBL_VAT = new Label();
            this.TXT_VATPrice = new CcsNumericTextBox();
            this.LBL_DiscountedPriceWT = new Label();
            this.LBL_Enforcement = new Label();
            this.TXT_TotalDiscounted = new CcsNumericTextBox();
            this.TXT_TotalEnforcement = new CcsNumericTextBox();
            this.LBL_TotalPriceWT = new Label();
            this.LBL_TotalSalePrice = new Label();
            this.TXT_FinalTotalPrice = new CcsNumericTextBox();
            this.TXT_TotalPrice = new CcsNumericTextBox();
            this.TXT_Description = new TextBox();
            this.HL_WarningPrice = new DevComponents.DotNetBar.Validator.Highlighter();
            this.PNL_Main.SuspendLayout();
            this.GBX_SpreadingDiscount.SuspendLayout();
            base.SuspendLayout();
            this.PNL_Main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PNL_Main.BackColor = SystemColors.Window;
            this.PNL_Main.Controls.Add(this.LBx_VatList);
            this.PNL_Main.Controls.Add(this.LBL_GapSpreading);
            this.PNL_Main.Controls.Add(this.TXT_GapSpreading);
            this.PNL_Main.Controls.Add(this.PNL_EstimateFooter);
            this.PNL_Main.Controls.Add(this.TXT_FreeText);
            this.PNL_Main.Controls.Add(this.CBX_AdjustmentSpread);
            this.PNL_Main.Controls.Add(this.GBX_SpreadingDiscount);
            this.PNL_Main.Controls.Add(this.LBL_TotalJobPrice);
            this.PNL_Main.Controls.Add(this.TXT_TotalJobPrice);
            this.PNL_Main.Controls.Add(this.LBL_VAT);
            this.PNL_Main.Controls.Add(this.TXT_VATPrice);
            this.PNL_Main.Controls.Add(this.LBL_DiscountedPriceWT);
            this.PNL_Main.Controls.Add(this.LBL_Enforcement);
            this.PNL_Main.Controls.Add(this.TXT_TotalDiscounted);
            this.PNL_Main.Controls.Add(this.TXT_TotalEnforcement);
            this.PNL_Main.Controls.Add(this.LBL_TotalPriceWT);
            this.PNL_Main.Controls.Add(this.LBL_TotalSalePrice);
            this.PNL_Main.Controls.Add(this.TXT_FinalTotalPrice);
            this.PNL_Main.Controls.Add(this.TXT_TotalPrice);
            this.PNL_Main.Controls.Add(this.TXT_Description);
            this.PNL_Main.Dock = DockStyle.Fill;
            this.PNL_Main.ForeColor = SystemColors.WindowText;
            this.PNL_Main.Location = new System.Drawing.Point(0, 0);
            this.PNL_Main.Name = "PNL_Main";
            this.PNL_Main.Size = new System.Drawing.Size(1019, 230);
            this.PNL_Main.TabIndex = 2;
            this.LBx_VatList.FormattingEnabled = true;
            this.LBx_VatList.Items.AddRange(new object[]
            {
                "VAT list"
            });
            this.LBx_VatList.Location = new System.Drawing.Point(402, 102);
            this.LBx_VatList.Name = "LBx_VatList";
            this.LBx_VatList.Size = new System.Drawing.Size(326, 121);
            this.LBx_VatList.TabIndex = 34;
            this.LBL_GapSpreading.BackColor = SystemColors.Window;
            this.LBL_GapSpreading.ForeColor = SystemColors.WindowText;
            this.LBL_GapSpreading.Location = new System.Drawing.Point(263, 55);
            this.LBL_GapSpreading.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_GapSpreading.Name = "LBL_GapSpreading";
            this.LBL_GapSpreading.RightToLeft = RightToLeft.No;
            this.LBL_GapSpreading.Size = new System.Drawing.Size(133, 15);
            this.LBL_GapSpreading.TabIndex = 32;
            this.LBL_GapSpreading.Text = "Gap from spreading:";
            this.TXT_GapSpreading.AlwaysPositive = false;
            this.TXT_GapSpreading.BackColor = SystemColors.Window;
            this.TXT_GapSpreading.Border.BackColor = SystemColors.Window;
            this.TXT_GapSpreading.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_GapSpreading.Border.Class = "TextBoxBorder";
            this.TXT_GapSpreading.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_GapSpreading.Enabled = false;
            this.TXT_GapSpreading.ForeColor = SystemColors.WindowText;
            this.TXT_GapSpreading.Location = new System.Drawing.Point(398, 53);
            this.TXT_GapSpreading.Maximum = 0.0;
            this.TXT_GapSpreading.Minimum = 0.0;
            this.TXT_GapSpreading.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_GapSpreading.Multiple = 0.0;
            this.TXT_GapSpreading.Name = "TXT_GapSpreading";
            this.TXT_GapSpreading.NumberDigit = 2;
            this.TXT_GapSpreading.RightToLeft = RightToLeft.No;
            this.TXT_GapSpreading.Size = new System.Drawing.Size(89, 20);
            this.TXT_GapSpreading.TabIndex = 33;
            this.TXT_GapSpreading.TextAlign = HorizontalAlignment.Right;
            this.TXT_GapSpreading.TextEmptyIfZero = true;
            this.TXT_GapSpreading.WordWrap = false;
            this.PNL_EstimateFooter.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.PNL_EstimateFooter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PNL_EstimateFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.PNL_EstimateFooter.Location = new System.Drawing.Point(0, 0);
            this.PNL_EstimateFooter.Name = "PNL_EstimateFooter";
            this.PNL_EstimateFooter.Size = new System.Drawing.Size(1019, 19);
            this.PNL_EstimateFooter.TabIndex = 31;
            this.PNL_EstimateFooter.Text = "Offer cumulated prices";
            this.TXT_FreeText.BackColor = SystemColors.Window;
            this.TXT_FreeText.Enabled = false;
            this.TXT_FreeText.ForeColor = SystemColors.WindowText;
            this.TXT_FreeText.Location = new System.Drawing.Point(8, 102);
            this.TXT_FreeText.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_FreeText.Multiline = true;
            this.TXT_FreeText.Name = "TXT_FreeText";
            this.TXT_FreeText.Size = new System.Drawing.Size(388, 121);
            this.TXT_FreeText.TabIndex = 29;
            this.TXT_FreeText.Text = "Important notice: \r\nMake spreading before enforcement.\r\nEnforcement cannot be made on both job items and job levels at the same time.";
            this.TXT_FreeText.WordWrap = false;
            this.CBX_AdjustmentSpread.AutoSize = true;
            this.CBX_AdjustmentSpread.BackColor = Color.Transparent;
            this.CBX_AdjustmentSpread.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CBX_AdjustmentSpread.Location = new System.Drawing.Point(743, 53);
            this.CBX_AdjustmentSpread.MaximumSize = new System.Drawing.Size(0, 20);
            this.CBX_AdjustmentSpread.MinimumSize = new System.Drawing.Size(0, 20);
            this.CBX_AdjustmentSpread.Name = "CBX_AdjustmentSpread";
            this.CBX_AdjustmentSpread.Size = new System.Drawing.Size(213, 20);
            this.CBX_AdjustmentSpread.TabIndex = 7;
            this.CBX_AdjustmentSpread.Text = "Discount spread (not printed out)";
            this.CBX_AdjustmentSpread.UseVisualStyleBackColor = false;
            this.CBX_AdjustmentSpread.CheckedChanged += new EventHandler(CBX_AdjustmentSpread_CheckedChanged);
            this.GBX_SpreadingDiscount.Controls.Add(this.TXT_AdjustmentAmount);
            this.GBX_SpreadingDiscount.Controls.Add(this.TXT_DiscountAmount);
            this.GBX_SpreadingDiscount.Controls.Add(this.LBL_DiscountPrice);
            this.GBX_SpreadingDiscount.Controls.Add(this.LBL_Discount);
            this.GBX_SpreadingDiscount.Location = new System.Drawing.Point(734, 61);
            this.GBX_SpreadingDiscount.Name = "GBX_SpreadingDiscount";
            this.GBX_SpreadingDiscount.Size = new System.Drawing.Size(284, 72);
            this.GBX_SpreadingDiscount.TabIndex = 28;
            this.GBX_SpreadingDiscount.TabStop = false;
            this.TXT_AdjustmentAmount.AlwaysPositive = false;
            this.TXT_AdjustmentAmount.BackColor = SystemColors.Window;
            this.TXT_AdjustmentAmount.Border.BackColor = SystemColors.Window;
            this.TXT_AdjustmentAmount.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_AdjustmentAmount.Border.Class = "TextBoxBorder";
            this.TXT_AdjustmentAmount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_AdjustmentAmount.Enabled = false;
            this.TXT_AdjustmentAmount.ForeColor = SystemColors.WindowText;
            this.TXT_AdjustmentAmount.Location = new System.Drawing.Point(188, 41);
            this.TXT_AdjustmentAmount.Maximum = 0.0;
            this.TXT_AdjustmentAmount.Minimum = 0.0;
            this.TXT_AdjustmentAmount.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_AdjustmentAmount.Multiple = 0.0;
            this.TXT_AdjustmentAmount.Name = "TXT_AdjustmentAmount";
            this.TXT_AdjustmentAmount.NumberDigit = 2;
            this.TXT_AdjustmentAmount.RightToLeft = RightToLeft.No;
            this.TXT_AdjustmentAmount.Size = new System.Drawing.Size(89, 20);
            this.TXT_AdjustmentAmount.TabIndex = 3;
            this.TXT_AdjustmentAmount.TextAlign = HorizontalAlignment.Right;
            this.TXT_AdjustmentAmount.TextEmptyIfZero = true;
            this.TXT_AdjustmentAmount.WordWrap = false;
            this.TXT_DiscountAmount.AlwaysPositive = false;
            this.TXT_DiscountAmount.BackColor = SystemColors.Window;
            this.TXT_DiscountAmount.Border.BackColor = SystemColors.Window;
            this.TXT_DiscountAmount.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_DiscountAmount.Border.Class = "TextBoxBorder";
            this.TXT_DiscountAmount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_DiscountAmount.Enabled = false;
            this.TXT_DiscountAmount.ForeColor = SystemColors.WindowText;
            this.TXT_DiscountAmount.Location = new System.Drawing.Point(188, 15);
            this.TXT_DiscountAmount.Maximum = 0.0;
            this.TXT_DiscountAmount.Minimum = 0.0;
            this.TXT_DiscountAmount.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_DiscountAmount.Multiple = 0.0;
            this.TXT_DiscountAmount.Name = "TXT_DiscountAmount";
            this.TXT_DiscountAmount.NumberDigit = 2;
            this.TXT_DiscountAmount.RightToLeft = RightToLeft.No;
            this.TXT_DiscountAmount.Size = new System.Drawing.Size(89, 20);
            this.TXT_DiscountAmount.TabIndex = 1;
            this.TXT_DiscountAmount.Text = "0.00";
            this.TXT_DiscountAmount.TextAlign = HorizontalAlignment.Right;
            this.TXT_DiscountAmount.WordWrap = false;
            this.LBL_DiscountPrice.BackColor = Color.Transparent;
            this.LBL_DiscountPrice.ForeColor = SystemColors.WindowText;
            this.LBL_DiscountPrice.Location = new System.Drawing.Point(8, 44);
            this.LBL_DiscountPrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_DiscountPrice.Name = "LBL_DiscountPrice";
            this.LBL_DiscountPrice.RightToLeft = RightToLeft.No;
            this.LBL_DiscountPrice.Size = new System.Drawing.Size(177, 15);
            this.LBL_DiscountPrice.TabIndex = 2;
            this.LBL_DiscountPrice.Text = "Adjustment @(1) %";
            this.LBL_Discount.BackColor = Color.Transparent;
            this.LBL_Discount.ForeColor = SystemColors.WindowText;
            this.LBL_Discount.Location = new System.Drawing.Point(8, 18);
            this.LBL_Discount.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Discount.Name = "LBL_Discount";
            this.LBL_Discount.RightToLeft = RightToLeft.No;
            this.LBL_Discount.Size = new System.Drawing.Size(177, 15);
            this.LBL_Discount.TabIndex = 0;
            this.LBL_Discount.Text = "Discount @(1) %";
            this.LBL_TotalJobPrice.BackColor = SystemColors.Window;
            this.LBL_TotalJobPrice.ForeColor = SystemColors.WindowText;
            this.LBL_TotalJobPrice.Location = new System.Drawing.Point(744, 201);
            this.LBL_TotalJobPrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_TotalJobPrice.Name = "LBL_TotalJobPrice";
            this.LBL_TotalJobPrice.Size = new System.Drawing.Size(177, 15);
            this.LBL_TotalJobPrice.TabIndex = 12;
            this.LBL_TotalJobPrice.Text = "Total offer price incl. tax:";
            this.TXT_TotalJobPrice.AlwaysPositive = false;
            this.TXT_TotalJobPrice.BackColor = SystemColors.Window;
            this.TXT_TotalJobPrice.Border.BackColor = SystemColors.Window;
            this.TXT_TotalJobPrice.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_TotalJobPrice.Border.Class = "TextBoxBorder";
            this.TXT_TotalJobPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalJobPrice.ForeColor = SystemColors.WindowText;
            this.TXT_TotalJobPrice.Location = new System.Drawing.Point(923, 199);
            this.TXT_TotalJobPrice.Maximum = 0.0;
            this.TXT_TotalJobPrice.Minimum = 0.0;
            this.TXT_TotalJobPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalJobPrice.Multiple = 0.0;
            this.TXT_TotalJobPrice.Name = "TXT_TotalJobPrice";
            this.TXT_TotalJobPrice.NumberDigit = 2;
            this.TXT_TotalJobPrice.RightToLeft = RightToLeft.No;
            this.TXT_TotalJobPrice.Size = new System.Drawing.Size(89, 20);
            this.TXT_TotalJobPrice.TabIndex = 13;
            this.TXT_TotalJobPrice.Text = "0.00";
            this.TXT_TotalJobPrice.TextAlign = HorizontalAlignment.Right;
            this.TXT_TotalJobPrice.WordWrap = false;
            this.TXT_TotalJobPrice.TextChanged += new EventHandler(TXT_TotalJobPrice_Leave);
            this.LBL_VAT.BackColor = SystemColors.Window;
            this.LBL_VAT.ForeColor = SystemColors.WindowText;
            this.LBL_VAT.Location = new System.Drawing.Point(744, 175);
            this.LBL_VAT.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_VAT.Name = "LBL_VAT";
            this.LBL_VAT.RightToLeft = RightToLeft.No;
            this.LBL_VAT.Size = new System.Drawing.Size(177, 15);
            this.LBL_VAT.TabIndex = 10;
            this.LBL_VAT.Text = "@(2) @(1) %";
            this.TXT_VATPrice.AlwaysPositive = false;
            this.TXT_VATPrice.BackColor = SystemColors.Window;
            this.TXT_VATPrice.Border.BackColor = SystemColors.Window;
            this.TXT_VATPrice.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_VATPrice.Border.Class = "TextBoxBorder";
            this.TXT_VATPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_VATPrice.Enabled = false;
            this.TXT_VATPrice.ForeColor = SystemColors.WindowText;
            this.TXT_VATPrice.Location = new System.Drawing.Point(923, 173);
            this.TXT_VATPrice.Maximum = 0.0;
            this.TXT_VATPrice.Minimum = 0.0;
            this.TXT_VATPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_VATPrice.Multiple = 0.0;
            this.TXT_VATPrice.Name = "TXT_VATPrice";
            this.TXT_VATPrice.NumberDigit = 2;
            this.TXT_VATPrice.RightToLeft = RightToLeft.No;
            this.TXT_VATPrice.Size = new System.Drawing.Size(89, 20);
            this.TXT_VATPrice.TabIndex = 11;
            this.TXT_VATPrice.Text = "0.00";
            this.TXT_VATPrice.TextAlign = HorizontalAlignment.Right;
            this.TXT_VATPrice.WordWrap = false;
            this.LBL_DiscountedPriceWT.BackColor = SystemColors.Window;
            this.LBL_DiscountedPriceWT.ForeColor = SystemColors.WindowText;
            this.LBL_DiscountedPriceWT.Location = new System.Drawing.Point(744, 149);
            this.LBL_DiscountedPriceWT.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_DiscountedPriceWT.Name = "LBL_DiscountedPriceWT";
            this.LBL_DiscountedPriceWT.RightToLeft = RightToLeft.No;
            this.LBL_DiscountedPriceWT.Size = new System.Drawing.Size(177, 15);
            this.LBL_DiscountedPriceWT.TabIndex = 8;
            this.LBL_DiscountedPriceWT.Text = "Total offer price incl. disc. excl. tax:";
            this.LBL_Enforcement.BackColor = SystemColors.Window;
            this.LBL_Enforcement.ForeColor = SystemColors.WindowText;
            this.LBL_Enforcement.Location = new System.Drawing.Point(619, 29);
            this.LBL_Enforcement.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Enforcement.Name = "LBL_Enforcement";
            this.LBL_Enforcement.RightToLeft = RightToLeft.No;
            this.LBL_Enforcement.Size = new System.Drawing.Size(112, 15);
            this.LBL_Enforcement.TabIndex = 3;
            this.LBL_Enforcement.Text = "Enforcement:";
            this.TXT_TotalDiscounted.AlwaysPositive = false;
            this.TXT_TotalDiscounted.BackColor = SystemColors.Window;
            this.TXT_TotalDiscounted.Border.BackColor = SystemColors.Window;
            this.TXT_TotalDiscounted.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_TotalDiscounted.Border.Class = "TextBoxBorder";
            this.TXT_TotalDiscounted.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalDiscounted.ForeColor = SystemColors.WindowText;
            this.TXT_TotalDiscounted.Location = new System.Drawing.Point(923, 147);
            this.TXT_TotalDiscounted.Maximum = 0.0;
            this.TXT_TotalDiscounted.Minimum = 0.0;
            this.TXT_TotalDiscounted.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalDiscounted.Multiple = 0.0;
            this.TXT_TotalDiscounted.Name = "TXT_TotalDiscounted";
            this.TXT_TotalDiscounted.NumberDigit = 2;
            this.TXT_TotalDiscounted.RightToLeft = RightToLeft.No;
            this.TXT_TotalDiscounted.Size = new System.Drawing.Size(89, 20);
            this.TXT_TotalDiscounted.TabIndex = 9;
            this.TXT_TotalDiscounted.Text = "0.00";
            this.TXT_TotalDiscounted.TextAlign = HorizontalAlignment.Right;
            this.TXT_TotalDiscounted.WordWrap = false;
            this.TXT_TotalDiscounted.TextChanged += new EventHandler(TXT_TotalDiscounted_Leave);
            this.TXT_TotalEnforcement.AlwaysPositive = false;
            this.TXT_TotalEnforcement.BackColor = SystemColors.Window;
            this.TXT_TotalEnforcement.Border.BackColor = SystemColors.Window;
            this.TXT_TotalEnforcement.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_TotalEnforcement.Border.Class = "TextBoxBorder";
            this.TXT_TotalEnforcement.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalEnforcement.Enabled = false;
            this.TXT_TotalEnforcement.ForeColor = SystemColors.WindowText;
            this.TXT_TotalEnforcement.Location = new System.Drawing.Point(733, 27);
            this.TXT_TotalEnforcement.Maximum = 0.0;
            this.TXT_TotalEnforcement.Minimum = 0.0;
            this.TXT_TotalEnforcement.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalEnforcement.Multiple = 0.0;
            this.TXT_TotalEnforcement.Name = "TXT_TotalEnforcement";
            this.TXT_TotalEnforcement.NumberDigit = 2;
            this.TXT_TotalEnforcement.RightToLeft = RightToLeft.No;
            this.TXT_TotalEnforcement.Size = new System.Drawing.Size(89, 20);
            this.TXT_TotalEnforcement.TabIndex = 4;
            this.TXT_TotalEnforcement.TextAlign = HorizontalAlignment.Right;
            this.TXT_TotalEnforcement.TextEmptyIfZero = true;
            this.TXT_TotalEnforcement.WordWrap = false;
            this.LBL_TotalPriceWT.BackColor = SystemColors.Window;
            this.LBL_TotalPriceWT.ForeColor = SystemColors.WindowText;
            this.LBL_TotalPriceWT.Location = new System.Drawing.Point(828, 29);
            this.LBL_TotalPriceWT.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_TotalPriceWT.Name = "LBL_TotalPriceWT";
            this.LBL_TotalPriceWT.RightToLeft = RightToLeft.No;
            this.LBL_TotalPriceWT.Size = new System.Drawing.Size(93, 15);
            this.LBL_TotalPriceWT.TabIndex = 5;
            this.LBL_TotalPriceWT.Text = "Total excl. taxe:";
            this.LBL_TotalSalePrice.BackColor = SystemColors.Window;
            this.LBL_TotalSalePrice.ForeColor = SystemColors.WindowText;
            this.LBL_TotalSalePrice.Location = new System.Drawing.Point(263, 29);
            this.LBL_TotalSalePrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_TotalSalePrice.Name = "LBL_TotalSalePrice";
            this.LBL_TotalSalePrice.RightToLeft = RightToLeft.No;
            this.LBL_TotalSalePrice.Size = new System.Drawing.Size(133, 15);
            this.LBL_TotalSalePrice.TabIndex = 1;
            this.LBL_TotalSalePrice.Text = "Total calculated price:";
            this.TXT_FinalTotalPrice.AlwaysPositive = false;
            this.TXT_FinalTotalPrice.BackColor = SystemColors.Window;
            this.TXT_FinalTotalPrice.Border.BackColor = SystemColors.Window;
            this.TXT_FinalTotalPrice.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_FinalTotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_FinalTotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_FinalTotalPrice.Enabled = false;
            this.TXT_FinalTotalPrice.ForeColor = SystemColors.WindowText;
            this.TXT_FinalTotalPrice.Location = new System.Drawing.Point(923, 27);
            this.TXT_FinalTotalPrice.Maximum = 0.0;
            this.TXT_FinalTotalPrice.Minimum = 0.0;
            this.TXT_FinalTotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_FinalTotalPrice.Multiple = 0.0;
            this.TXT_FinalTotalPrice.Name = "TXT_FinalTotalPrice";
            this.TXT_FinalTotalPrice.NumberDigit = 2;
            this.TXT_FinalTotalPrice.RightToLeft = RightToLeft.No;
            this.TXT_FinalTotalPrice.Size = new System.Drawing.Size(89, 20);
            this.TXT_FinalTotalPrice.TabIndex = 6;
            this.TXT_FinalTotalPrice.Text = "0.00";
            this.TXT_FinalTotalPrice.TextAlign = HorizontalAlignment.Right;
            this.TXT_FinalTotalPrice.WordWrap = false;
            this.TXT_TotalPrice.AlwaysPositive = false;
            this.TXT_TotalPrice.BackColor = SystemColors.Window;
            this.TXT_TotalPrice.Border.BackColor = SystemColors.Window;
            this.TXT_TotalPrice.Border.BorderColor = SystemColors.ButtonShadow;
            this.TXT_TotalPrice.Border.Class = "TextBoxBorder";
            this.TXT_TotalPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_TotalPrice.Enabled = false;
            this.TXT_TotalPrice.ForeColor = SystemColors.WindowText;
            this.TXT_TotalPrice.Location = new System.Drawing.Point(398, 27);
            this.TXT_TotalPrice.Maximum = 0.0;
            this.TXT_TotalPrice.Minimum = 0.0;
            this.TXT_TotalPrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_TotalPrice.Multiple = 0.0;
            this.TXT_TotalPrice.Name = "TXT_TotalPrice";
            this.TXT_TotalPrice.NumberDigit = 2;
            this.TXT_TotalPrice.RightToLeft = RightToLeft.No;
            this.TXT_TotalPrice.Size = new System.Drawing.Size(89, 20);
            this.TXT_TotalPrice.TabIndex = 2;
            this.TXT_TotalPrice.Text = "0.00";
            this.TXT_TotalPrice.TextAlign = HorizontalAlignment.Right;
            this.TXT_TotalPrice.WordWrap = false;
            this.TXT_Description.BackColor = SystemColors.Window;
            this.TXT_Description.Enabled = false;
            this.TXT_Description.ForeColor = SystemColors.WindowText;
            this.TXT_Description.Location = new System.Drawing.Point(8, 27);
            this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(224, 20);
            this.TXT_Description.TabIndex = 0;
            this.TXT_Description.Text = "Job description";
            this.TXT_Description.WordWrap = false;
            this.HL_WarningPrice.ContainerControl = this;
            this.HL_WarningPrice.FocusHighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.HL_WarningPrice.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.Controls.Add(this.PNL_Main);
            this.ForeColor = SystemColors.WindowText;
            this.MinimumSize = new System.Drawing.Size(1019, 34);
            base.Name = "Dlg_WU_SpreadEnforcementJob";
            base.Size = new System.Drawing.Size(1019, 230);
            base.Load += new EventHandler(this.Dlg_WU_SpreadEnforcementJob_Load);
            this.PNL_Main.ResumeLayout(false);
            this.PNL_Main.PerformLayout();
            this.GBX_SpreadingDiscount.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// With disposing true, managed cleanup runs before the base dispose; from a finalizer only
        /// the unmanaged part runs. The finally blocks make the base dispose happen even if the
        /// cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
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
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Disposes the components container when one is set, then runs the unmanaged cleanup, so
        /// both dispose paths share DisposeUnmanaged.
        /// </summary>
        private void DisposeManaged()
        {
            System.ComponentModel.IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public virtual unsafe void InitControlsFromObject()
        {
            // The job's totals as stored; m_bNoEvent keeps the Leave handlers of the totals from
            // recalculating while they are filled.
            this.m_bNoEvent = true;
            this.TXT_Description.Text = this.m_Job.Description;
            this.CBX_AdjustmentSpread.Checked = this.m_Job.IsDiscountSpread;
            this.TXT_TotalPrice.SetNumericValue(this.m_Job.TotalCalculatedIncludingVat());
            this.TXT_TotalEnforcement.SetNumericValue(this.m_Job.TotalEnforcement());
            this.TXT_AdjustmentAmount.SetNumericValue(this.m_Job.GetAdjustmentAmount());
            this.TXT_FinalTotalPrice.SetNumericValue(this.m_Job.GetTotalFinalPrice());
            // The two editable totals take the job's stored values through Module1.ldi, while the
            // VAT box is recomputed from the tree.
            this.TXT_TotalDiscounted.SetNumericValue(Module1.ldi(this.m_Job.TotalPriceWithoutVAT));
            this.TXT_TotalJobPrice.SetNumericValue(Module1.ldi(this.m_Job.TotalPriceIncludingVAT));
            // The VAT sum is rounded to m_iNbrDecimal places, but the box displays it with the 2
            // digits PrepareControls gives it.
            this.TXT_VATPrice.SetNumericValue(Module1.round(this.GetVatAmount(), this.m_iNbrDecimal));
            // Enable state and highlight are set while events are still silenced, so neither can
            // trigger a recalculation.
            this.SetEnableControlOnEnforcementLevel();
            this.CheckPriceValue();
            this.m_bNoEvent = false;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The job's totals are typed in unless the price is enforced on phases or job items.
        /// </summary>
        public virtual void SetEnableControlOnEnforcementLevel()
        {
            ENFORCEMENT_LEVEL level = this.m_Job.EnforcementLevel;
            // Any other level, ENFORCEMENT_LEVEL_NONE and ENFORCEMENT_LEVEL_JOB included, leaves
            // the three boxes editable.
            bool enable = level != ENFORCEMENT_LEVEL.EL_PHASE_LEVEL && level != ENFORCEMENT_LEVEL.EL_ITEM_LEVEL;
            this.TXT_TotalDiscounted.Enabled = enable;
            this.TXT_TotalJobPrice.Enabled = enable;
            this.TXT_DiscountAmount.Enabled = enable;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the spread flag and both totals to the job. It is called by the checkbox handler
        /// before spreading, and by TXT_TotalJobPrice_Leave_MultiVatRate when nothing is enforced.
        /// </summary>
        public virtual unsafe void SaveControlsToObjects()
        {
            this.m_Job.IsDiscountSpread = this.CBX_AdjustmentSpread.Checked;
            Module1.mhb(this.m_Job.TotalPriceWithoutVAT, this.TXT_TotalDiscounted.GetNumericValue());
            Module1.mhb(this.m_Job.TotalPriceIncludingVAT, this.TXT_TotalJobPrice.GetNumericValue());
            // Runs last so that it sees the totals just written through Module1.mhb.
            this.m_Job.EvalEnforcementJobProperty();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Pins the control to 1019 by 34 by setting its maximum, minimum and size alike, a strip
        /// far shorter than the 230 pixels InitializeComponent gives it.
        /// </summary>
        public virtual void SetFormSize()
        {
            Size maximumSize = new Size(1019, 34);
            this.MaximumSize = maximumSize;
            Size minimumSize = new Size(1019, 34);
            this.MinimumSize = minimumSize;
            Size size = new Size(1019, 34);
            base.Size = size;
            GC.KeepAlive(this);
        }

        public virtual void set_m_Manager(HN_Manager m_Manager_s)
        {
            this.m_Manager = m_Manager_s;
        }

        public virtual void set_m_iNbrDecimal(int m_iNbrDecimal_s)
        {
            this.m_iNbrDecimal = m_iNbrDecimal_s;
        }

        public virtual void set_m_MainSpreadEnforcementDlg(Dlg_WF_SpreadEnforcement m_MainSpreadEnforcementDlg_s)
        {
            this.m_MainSpreadEnforcementDlg = m_MainSpreadEnforcementDlg_s;
        }

        /// <summary>
        /// Lets outside code raise or clear the flag that silences this control's handlers.
        /// </summary>
        public virtual void set_m_bNoEvent(bool m_bNoEvent_s)
        {
            this.m_bNoEvent = m_bNoEvent_s;
        }

        public virtual HN_Manager get_m_Manager()
        {
            return this.m_Manager;
        }

        public virtual int get_m_iNbrDecimal()
        {
            return this.m_iNbrDecimal;
        }

        public virtual Dlg_WF_SpreadEnforcement get_m_MainSpreadEnforcementDlg()
        {
            return this.m_MainSpreadEnforcementDlg;
        }

        public virtual bool get_m_bNoEvent()
        {
            return this.m_bNoEvent;
        }

        /// <summary>
        /// Checks the spread box only when VAT exists at several rates, a discount exists, the
        /// discount is not yet spread and neither an enforced price nor an enforcement level is
        /// set. Checking it raises CheckedChanged, which saves and spreads unless m_bNoEvent is
        /// set.
        /// </summary>
        public void CheckSpreadingIfDiscountAndMultiVat()
        {
            if (this.m_bVATExist && this.m_bMultiVatRate && this.m_bDiscountExist && !this.m_Job.IsDiscountSpread && this.m_Job.EnforcedPrice == JOB_ENFORCED_PRICE.JOB_ENFORCED_PRICE_NONE && this.m_Job.EnforcementLevel == ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_NONE)
            {
                this.CBX_AdjustmentSpread.Checked = true;
            }
            GC.KeepAlive(this);
        }

        private void CBX_AdjustmentSpread_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made by code while the flag is up, such as in InitControlsFromObject, must
            // not save and spread again.
            if (this.m_bNoEvent)
            {
                return;
            }
            // The controls are saved first so that the spread works from the current flag and
            // totals. The discount line and highlight are redone after the owning dialog reads the
            // job back.
            this.SaveControlsToObjects();
            this.m_Job.Spread_EnforcedAmount_OnJobItems();
            this.m_MainSpreadEnforcementDlg.InitControlsFromObject();
            this.SetAdjustmentPercentage();
            this.CheckPriceValue();
        }

        /// <summary>
        /// Filling is deferred to Load, after construction, so the constructor's VAT state and
        /// decimal settings are already in place.
        /// </summary>
        private void Dlg_WU_SpreadEnforcementJob_Load(object sender, EventArgs e)
        {
            this.InitControlsFromObject();
        }

        /// <summary>
        /// Each number is a text id in the SPREADENFO translation set; the second argument of Get
        /// is the fallback text.
        /// </summary>
        private void Translate()
        {
            HN_Translation hN_Translation = new HN_Translation("SPREADENFO");
            hN_Translation.Translate(this.LBL_TotalPriceWT, 10);
            hN_Translation.Translate(this.LBL_TotalSalePrice, 12);
            hN_Translation.Translate(this.LBL_Discount, 13);
            hN_Translation.Translate(this.LBL_DiscountedPriceWT, 14);
            hN_Translation.Translate(this.LBL_Enforcement, 15);
            hN_Translation.Translate(this.CBX_AdjustmentSpread, 16);
            hN_Translation.Translate(this.LBL_DiscountPrice, 17);
            hN_Translation.Translate(this.LBL_TotalJobPrice, 18);
            this.TXT_FreeText.WordWrap = true;
            string text = hN_Translation.Get(1000, "__Important notice: |Make spreading before enforcement. |Enforcement cannot be made on both job items and job levels at the same time.");
            // A "|" in the translated text marks a line break, so "A|B" shows as two lines.
            text = text.Replace("|", "\r\n");
            this.TXT_FreeText.Text = text;
            // The notice box is hidden when the translation is empty.
            this.TXT_FreeText.Visible = (this.TXT_FreeText.Text != "");
            hN_Translation.Translate(this.PNL_EstimateFooter, 21);
            hN_Translation.Translate(this.LBL_GapSpreading, 31);
            var disposable = hN_Translation as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// All money boxes show m_iNbrDecimal digits except the VAT box, which keeps 2.
        /// </summary>
        private void PrepareControls()
        {
            this.TXT_TotalPrice.NumberDigit = this.m_iNbrDecimal;
            this.TXT_TotalEnforcement.NumberDigit = this.m_iNbrDecimal;
            this.TXT_FinalTotalPrice.NumberDigit = this.m_iNbrDecimal;
            this.TXT_DiscountAmount.NumberDigit = this.m_iNbrDecimal;
            this.TXT_AdjustmentAmount.NumberDigit = this.m_iNbrDecimal;
            this.TXT_TotalDiscounted.NumberDigit = this.m_iNbrDecimal;
            this.TXT_GapSpreading.NumberDigit = this.m_iNbrDecimal;
            this.TXT_VATPrice.NumberDigit = 2;
            this.TXT_TotalJobPrice.NumberDigit = this.m_iNbrDecimal;
            GC.KeepAlive(this);
        }

        private unsafe void CheckPriceValue()
        {
            // Both sides are rounded to m_iNbrDecimal places before comparing. With 2 places, an
            // entry of 99.994 becomes 99.99 and is flagged red against a Module1.ofp value of
            // 100.00.
            double dTotalDiscounted = Module1.round(this.TXT_TotalDiscounted.GetNumericValue(), this.m_iNbrDecimal);
            if (dTotalDiscounted < Module1.round(Module1.ofp(this.m_Job.GetJob()), this.m_iNbrDecimal))
            {
                this.HL_WarningPrice.SetHighlightColor(this.TXT_TotalDiscounted, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
            }
            else
            {
                this.HL_WarningPrice.SetHighlightColor(this.TXT_TotalDiscounted, global::DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds each item node's VAT to dVATAmount: quantity from Module1.oct, times unit final
        /// price, times Module1.ofj over 100. For a unit price of 10, quantity 3 and 20, that is 30
        /// × 20 / 100 = 6. Phases and other nodes with children are walked recursively, and
        /// children of item nodes are not visited.
        /// </summary>
        private unsafe void CumulMultiVATratesOnCurrentSelection(DevComponents.AdvTree.NodeCollection aCurrentCollection, ref double dVATAmount)
        {
            // Walks from the last node to the first; an empty collection adds nothing.
            int nodeIndex = aCurrentCollection.Count - 1;
            if (nodeIndex >= 0)
            {
                do
                {
                    HN_TreeNode hN_TreeNode = (HN_TreeNode)aCurrentCollection[nodeIndex];
                    if (hN_TreeNode.TypeObject == CCS_pt_type.CCS_PT_ITEM)
                    {
                        HN_Item hN_Item = (HN_Item)hN_TreeNode.ItemData;
                        double dQuantity = Module1.oct(hN_Item.JobItem);
                        double dItemPrice = hN_Item.GetUnitFinalPrice() * dQuantity;
                        double dItemVAT = Module1.ofj(hN_Item.JobItem) * dItemPrice / 100.0;
                        dVATAmount += dItemVAT;
                    }
                    else if (hN_TreeNode.TypeObject == CCS_pt_type.CCS_PT_PHASE)
                    {
                        HN_Phase hN_Phase = (HN_Phase)hN_TreeNode.ItemData;
                        this.CumulMultiVATratesOnCurrentSelection(hN_TreeNode.Nodes, ref dVATAmount);
                    }
                    else if (hN_TreeNode.Nodes.Count > 0)
                    {
                        this.CumulMultiVATratesOnCurrentSelection(hN_TreeNode.Nodes, ref dVATAmount);
                    }
                    nodeIndex--;
                }
                while (nodeIndex >= 0);
            }
            GC.KeepAlive(this);
        }

        private double GetVatAmount()
        {
            double result = 0.0;
            // Starts at zero and sums over every node of m_Manager.TreeViewGroup, not over a
            // single branch.
            this.CumulMultiVATratesOnCurrentSelection(this.m_Manager.TreeViewGroup.Nodes, ref result);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Wired to TextChanged: an entered total with VAT is enforced on the job and spread.</summary>
        private void TXT_TotalJobPrice_Leave(object sender, EventArgs e)
        {
            if (!this.m_bNoEvent)
            {
                this.TXT_TotalJobPrice_Leave_MultiVatRate();
            }
        }

        /// <summary>
        /// Wired to TextChanged: an entered total without VAT becomes the total with the VAT of the
        /// job items added at the rate they have now, which is then enforced as an entered total with
        /// VAT is.
        /// </summary>
        private unsafe void TXT_TotalDiscounted_Leave(object sender, EventArgs e)
        {
            if (this.m_bNoEvent)
            {
                return;
            }
            // The VAT ratio comes from the stored total without VAT. With a stored 200 and 40 of
            // VAT the ratio is 0.2, so a typed 150 becomes 180 with VAT. A stored zero gives a
            // ratio of 0 and copies the typed value unchanged.
            double withoutVat = Module1.ldi(this.m_Job.TotalPriceWithoutVAT);
            double vatRate = withoutVat != 0 ? this.GetVatAmount() / withoutVat : 0;
            // Silenced so that setting TXT_TotalJobPrice does not enter its handler; the
            // enforcement is then run explicitly, once.
            this.m_bNoEvent = true;
            this.TXT_TotalJobPrice.SetNumericValue(this.TXT_TotalDiscounted.GetNumericValue() * (1 + vatRate));
            this.m_bNoEvent = false;
            this.TXT_TotalJobPrice_Leave_MultiVatRate();
        }

        /// <summary>
        /// The discount line gives the gap between the job items' final total and the job's total
        /// without VAT, as an amount and in percent of that final total.
        /// </summary>
        private unsafe void SetAdjustmentPercentage()
        {
            double total = this.m_Job.GetTotalFinalPrice();
            // With a final total of 1000 and a stored total without VAT of 950, the gap is 50 and
            // the label shows 5.
            double gap = total - Module1.ldi(this.m_Job.TotalPriceWithoutVAT);
            // The previous flag is restored rather than cleared, because this runs both from
            // silenced code and from the live checkbox handler.
            bool noEvent = this.m_bNoEvent;
            this.m_bNoEvent = true;
            this.TXT_DiscountAmount.SetNumericValue(gap);
            this.m_bNoEvent = noEvent;
            using (HN_Translation translation = new HN_Translation("SPREADENFO"))
            {
                // The percentage is rounded to 2 decimals, and a zero final total gives 0 instead
                // of dividing by zero.
                this.LBL_Discount.Text = translation.Get(13, "__Discount @(1) %", new string[] { Module1.round(total != 0 ? gap * 100.0 / total : 0, 2).ToString() });
            }
            GC.KeepAlive(this);
        }

        /// <summary>The VAT of the job items, one line a rate: the rate and the VAT amount at that rate.</summary>
        private unsafe void Fill_LBx_VatList()
        {
            // The sorted dictionary lists the lines in ascending rate order.
            SortedDictionary<double, double> amounts = new SortedDictionary<double, double>();
            this.CumulVatByRate(this.m_Manager.TreeViewGroup.Nodes, amounts);
            this.LBx_VatList.Items.Clear();
            foreach (KeyValuePair<double, double> rate in amounts)
            {
                // With label VAT, rate 20, amount 6.004 and 2 decimals, the line reads "VAT 20 % :
                // 6.00".
                this.LBx_VatList.Items.Add(this.m_sVATLabel + " " + rate.Key + " % : " + Module1.round(rate.Value, this.m_iNbrDecimal).ToString("F" + this.m_iNbrDecimal));
            }
            // LBL_VAT shows the single rate from the constructor, using the same placeholders as
            // its initial text.
            this.LBL_VAT.Text = "@(2) @(1) %".Replace("@(2)", this.m_sVATLabel).Replace("@(1)", this.m_dVAT.ToString());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Walks the same item nodes as CumulMultiVATratesOnCurrentSelection, but front to back,
        /// and keeps one sum for each rate instead of a single total.
        /// </summary>
        private unsafe void CumulVatByRate(DevComponents.AdvTree.NodeCollection aCurrentCollection, SortedDictionary<double, double> amounts)
        {
            foreach (DevComponents.AdvTree.Node node in aCurrentCollection)
            {
                HN_TreeNode hN_TreeNode = (HN_TreeNode)node;
                if (hN_TreeNode.TypeObject == CCS_pt_type.CCS_PT_ITEM)
                {
                    HN_Item hN_Item = (HN_Item)hN_TreeNode.ItemData;
                    double rate = Module1.ofj(hN_Item.JobItem);
                    double amount = rate * hN_Item.GetUnitFinalPrice() * Module1.oct(hN_Item.JobItem) / 100.0;
                    // A repeated rate adds to its existing sum, so two items at 20 with VAT of 6
                    // and 4 give one entry of 10.
                    amounts[rate] = (amounts.TryGetValue(rate, out double sum) ? sum : 0) + amount;
                }
                else if (hN_TreeNode.Nodes.Count > 0)
                {
                    this.CumulVatByRate(hN_TreeNode.Nodes, amounts);
                }
            }
        }

        private unsafe void TXT_TotalJobPrice_Leave_MultiVatRate()
        {
            // The caret position is saved and restored at the end, because rewriting the text
            // moves it.
            int selectionStart = this.TXT_TotalJobPrice.SelectionStart;
            double num = this.TXT_TotalJobPrice.GetNumericValue();
            // The entry is rounded and written back, so 123.456 with 2 decimals becomes 123.46
            // before anything is compared.
            num = Module1.round(num, this.m_iNbrDecimal);
            this.TXT_TotalJobPrice.SetNumericValue(num);
            // From here on, num is the entered total with VAT minus the job's calculated total
            // with VAT.
            num = this.TXT_TotalJobPrice.GetNumericValue() - this.m_Job.TotalCalculatedIncludingVat();
            // With no discount shown and no difference, enforcement is cleared and the values are
            // saved plainly. Since m_bNoEvent is false here, unchecking the box runs its
            // CheckedChanged handler if Checked actually changes.
            if (this.TXT_DiscountAmount.GetNumericValue() == 0.0 && num == 0.0)
            {
                this.CBX_AdjustmentSpread.Checked = false;
                this.m_Job.EnforcedPrice = JOB_ENFORCED_PRICE.JOB_ENFORCED_PRICE_NONE;
                this.m_Job.EnforcementLevel = ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_NONE;
                this.SaveControlsToObjects();
            }
            else
            {
                // Otherwise the job gets a job-level enforced price. The box is forced on and
                // disabled while silenced, so its handler does not save and spread on its own.
                this.m_bNoEvent = true;
                this.CBX_AdjustmentSpread.Checked = true;
                this.CBX_AdjustmentSpread.Enabled = false;
                this.m_bNoEvent = false;
                this.m_Job.EnforcedPrice = JOB_ENFORCED_PRICE.JOB_ENFORCED_PRICE_JOB;
                this.m_Job.EnforcementLevel = ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_JOB;
                this.m_Job.IsDiscountSpread = this.CBX_AdjustmentSpread.Checked;
            }
            // Both branches spread from the entered total with VAT.
            this.m_Job.Spread_EnforcedAmount_OnJobItemsCalculatedOnTotalIncludingVat(this.TXT_TotalJobPrice.GetNumericValue());
            // Silenced while the derived boxes are rewritten; setting TXT_TotalDiscounted would
            // otherwise re-enter its handler and repeat the enforcement.
            this.m_bNoEvent = true;
            this.Fill_LBx_VatList();
            this.TXT_VATPrice.SetNumericValue(Module1.round(this.GetVatAmount(), this.m_iNbrDecimal));
            // The total without VAT is the entered total minus the VAT recomputed after the
            // spread, for example 120 − 20 = 100.
            this.TXT_TotalDiscounted.SetNumericValue(this.TXT_TotalJobPrice.GetNumericValue() - this.TXT_VATPrice.GetNumericValue());
            this.SetAdjustmentPercentage();
            this.SetEnableControlOnEnforcementLevel();
            this.CheckPriceValue();
            this.m_Job.IsDiscountSpread = this.CBX_AdjustmentSpread.Checked;
            // The final box values are stored back on the job before the owning dialog reads it.
            Module1.mhb(this.m_Job.TotalPriceWithoutVAT, this.TXT_TotalDiscounted.GetNumericValue());
            Module1.mhb(this.m_Job.TotalPriceIncludingVAT, this.TXT_TotalJobPrice.GetNumericValue());
            // The flag is cleared before the owning dialog refreshes. The discount line and
            // highlight are then computed again from the job as it stands afterwards.
            this.m_bNoEvent = false;
            this.m_MainSpreadEnforcementDlg.InitControlsFromObject();
            this.SetAdjustmentPercentage();
            this.CheckPriceValue();
            this.TXT_TotalJobPrice.SelectionStart = selectionStart;
            GC.KeepAlive(this);
        }
    }
}
