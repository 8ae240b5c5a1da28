/*
 * Shows one job item as a row of disabled numeric fields beside a spread check box and an
 * enforcement check box, all backed by an HN_Item. The constructor fills the row from the item
 * with InitControlsFromObject and registers itself as the item's SpreadEnforcementDlg. Each user
 * change takes the same path: SaveControlsToObjects writes the check boxes and enforced price back
 * to the item, then the job or phase recomputes its totals or spreading. After that, the parent
 * Dlg_WF_SpreadEnforcement reloads and CheckPriceValue refreshes the warning highlight. While
 * m_bNoEvent is true, every handler does nothing, so programmatic fills don't start a save and
 * reload cycle.
 */
namespace Ccs
{
	using MelneRen;
	using DevComponents.DotNetBar;
	using DevComponents.DotNetBar.Validator;
	using Presentation.Winforms.Translation;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public unsafe partial class Dlg_WU_SpreadEnforcementJobItem : UserControl, IDlg_WU_SpreadEnforcementAncestor
	{
		/// <summary>
		/// Null when the item is not shown under a phase; CHK_Spread_CheckedChanged then spreads
		/// over the job instead of the phase.
		/// </summary>
		private HN_Phase m_Phase;

		private HN_Item m_Item;

		private HN_Manager m_Manager;

		/// <summary>
		/// Decimal places used by every price field and by the rounding in CheckPriceValue and
		/// TXT_TotalEnforced_Leave.
		/// </summary>
		private int m_iNbrDecimal;

		private Dlg_WF_SpreadEnforcement m_MainSpreadEnforcementDlg;

		/// <summary>
		/// True while code fills the fields; every handler checks it first and returns, so setting
		/// values or Checked does not save or reload.
		/// </summary>
		private bool m_bNoEvent;

		private IContainer components;

		private Highlighter HL_WarningPrice;

		private Panel PNL_Main;

		private TextBox TXT_Description;

		private CcsNumericTextBox TXT_UnitPrice;

		private CcsNumericTextBox TXT_Quantity;

		private CheckBox CHK_Spread;

		private CcsNumericTextBox TXT_TotalPrice;

		private CcsNumericTextBox TXT_SpreadingValue;

		private CcsNumericTextBox TXT_FinalTotalPrice;

		private CcsNumericTextBox TXT_FinalUnitPrice;

		private CcsNumericTextBox TXT_TotalEnforced;

		private CcsNumericTextBox TXT_UnitEnforced;

		private CheckBox CHK_Enforcement;

		/// <summary>
		/// m_bNoEvent is raised before the fields are filled and lowered only at the end; if
		/// anything throws, the finally block disposes the partly built control.
		/// </summary>
		public Dlg_WU_SpreadEnforcementJobItem(HN_Manager aManager, HN_Phase aPhase, HN_Item aItem, [MarshalAs(UnmanagedType.U1)] bool bItemFromPhase, int aNbrDecimal, Dlg_WF_SpreadEnforcement aMainDlg)
		{
			bool constructed = false;
			try
			{
				HN_Translation aObject = new HN_Translation("SPREADENFO");
				this.m_Manager = aManager;
				this.m_iNbrDecimal = aNbrDecimal;
				this.m_MainSpreadEnforcementDlg = aMainDlg;
				this.InitializeComponent();
				this.Translate();
				TranslationControlEvents.AddMouseTranslationEvent(this);
				this.m_bNoEvent = true;
				// Items under a phase get the description moved 25 pixels right and narrowed by
				// 25, keeping its right edge fixed, so the row appears indented.
				if (bItemFromPhase)
				{
					Size size = this.TXT_Description.Size;
					this.TXT_Description.Size = new Size(size.Width - 25, size.Height);
					Point location = this.TXT_Description.Location;
					this.TXT_Description.Location = new Point(location.X + 25, location.Y);
				}
				this.m_Phase = aPhase;
				this.m_Item = aItem;
				this.PrepareControls();
				this.InitControlsFromObject();
				aItem.SpreadEnforcementDlg = this;
				this.m_bNoEvent = false;
				IDisposable disposable = aObject;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void CHK_Enforcement_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bNoEvent)
			{
				this.SaveControlsToObjects();
				this.m_Item.JobParent.UpdateTotalPrices();
				this.m_MainSpreadEnforcementDlg.InitControlsFromObject();
				this.CheckPriceValue();
			}
		}

		/// <summary>
		/// Saves, redoes the spreading, reloads the parent dialog and refreshes the highlight.
		/// </summary>
		private void CHK_Spread_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.m_bNoEvent)
			{
				// When spreading is turned off, the enforced price is reset to Module1.obo of the
				// job item, and the enforced fields show that unit and unit times Module1.oct; for
				// example 12.50 and 4 give 50.00.
				if (!this.CHK_Spread.Checked)
				{
					Module1.mhb(this.m_Item.EnforcedPrice, Module1.obo(this.m_Item.JobItem));
					this.TXT_UnitEnforced.SetNumericValue(Module1.obo(this.m_Item.JobItem));
					double quantityValue = Module1.oct(this.m_Item.JobItem);
					this.TXT_TotalEnforced.SetNumericValue(Module1.obo(this.m_Item.JobItem) * quantityValue);
				}
				this.SaveControlsToObjects();
				// With a phase, spreading is redone on the phase and the job totals are updated;
				// without one, spreading is redone on the job.
				if (this.m_Phase != null)
				{
					this.m_Phase.SpreadOnJobItems();
					this.m_Phase.JobParent.UpdateTotalPrices();
				}
				else
				{
					this.m_Item.JobParent.SpreadOnJobItems();
				}
				this.m_MainSpreadEnforcementDlg.InitControlsFromObject();
				this.CheckPriceValue();
			}
		}

		/// <summary>
		/// Highlights the enforced and final unit prices in blue when enforcement is checked and
		/// the value is below Module1.obo of the job item plus SpreadingAmount, both sides rounded
		/// to m_iNbrDecimal. Example with 2 decimals: base 10.00 and spreading 1.50 give 11.50, so
		/// 11.49 turns blue and 11.50 does not.
		/// </summary>
		private void CheckPriceValue()
		{
			if (this.CHK_Spread.Checked)
			{
				this.HL_WarningPrice.SetHighlightColor(this.TXT_UnitEnforced, eHighlightColor.None);
				this.HL_WarningPrice.SetHighlightColor(this.TXT_FinalUnitPrice, eHighlightColor.None);
			}
			double roundedPrice = Math.Round(this.TXT_UnitEnforced.GetNumericValue(), this.m_iNbrDecimal);
			if (this.CHK_Enforcement.Checked && roundedPrice < Math.Round(Module1.obo(this.m_Item.JobItem) + this.m_Item.SpreadingAmount, this.m_iNbrDecimal))
			{
				this.HL_WarningPrice.SetHighlightColor(this.TXT_UnitEnforced, eHighlightColor.Blue);
			}
			else
			{
				this.HL_WarningPrice.SetHighlightColor(this.TXT_UnitEnforced, eHighlightColor.None);
			}
			roundedPrice = Math.Round(this.TXT_FinalUnitPrice.GetNumericValue(), this.m_iNbrDecimal);
			if (this.CHK_Enforcement.Checked && roundedPrice < Math.Round(Module1.obo(this.m_Item.JobItem) + this.m_Item.SpreadingAmount, this.m_iNbrDecimal))
			{
				this.HL_WarningPrice.SetHighlightColor(this.TXT_FinalUnitPrice, eHighlightColor.Blue);
			}
			else
			{
				this.HL_WarningPrice.SetHighlightColor(this.TXT_FinalUnitPrice, eHighlightColor.None);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lays out every field in one row inside PNL_Main, with all numeric fields disabled.
		/// PrepareControls later replaces the NumberDigit values set here. TXT_TotalEnforced is
		/// handled on Leave, while TXT_UnitEnforced's handler is attached to TextChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.PNL_Main = new Panel();
			this.TXT_FinalTotalPrice = new CcsNumericTextBox();
			this.TXT_FinalUnitPrice = new CcsNumericTextBox();
			this.TXT_TotalEnforced = new CcsNumericTextBox();
			this.TXT_UnitEnforced = new CcsNumericTextBox();
			this.CHK_Enforcement = new CheckBox();
			this.TXT_SpreadingValue = new CcsNumericTextBox();
			this.CHK_Spread = new CheckBox();
			this.TXT_TotalPrice = new CcsNumericTextBox();
			this.TXT_Quantity = new CcsNumericTextBox();
			this.TXT_UnitPrice = new CcsNumericTextBox();
			this.TXT_Description = new TextBox();
			this.HL_WarningPrice = new Highlighter();
			this.PNL_Main.SuspendLayout();
			base.SuspendLayout();
			this.PNL_Main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.PNL_Main.Controls.Add(this.TXT_FinalTotalPrice);
			this.PNL_Main.Controls.Add(this.TXT_FinalUnitPrice);
			this.PNL_Main.Controls.Add(this.TXT_TotalEnforced);
			this.PNL_Main.Controls.Add(this.TXT_UnitEnforced);
			this.PNL_Main.Controls.Add(this.CHK_Enforcement);
			this.PNL_Main.Controls.Add(this.TXT_SpreadingValue);
			this.PNL_Main.Controls.Add(this.CHK_Spread);
			this.PNL_Main.Controls.Add(this.TXT_TotalPrice);
			this.PNL_Main.Controls.Add(this.TXT_Quantity);
			this.PNL_Main.Controls.Add(this.TXT_UnitPrice);
			this.PNL_Main.Controls.Add(this.TXT_Description);
			this.PNL_Main.Dock = DockStyle.Fill;
			this.PNL_Main.Location = new System.Drawing.Point(0, 0);
			this.PNL_Main.Name = "PNL_Main";
			this.PNL_Main.Size = new Size(1019, 0x22);
			this.PNL_Main.TabIndex = 2;
			this.TXT_FinalTotalPrice.AlwaysPositive = false;
			this.TXT_FinalTotalPrice.BackColor = SystemColors.Window;
			this.TXT_FinalTotalPrice.Border.BackColor = SystemColors.Window;
			this.TXT_FinalTotalPrice.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_FinalTotalPrice.Border.Class = "TextBoxBorder";
			this.TXT_FinalTotalPrice.Border.CornerType = eCornerType.Square;
			this.TXT_FinalTotalPrice.DisabledBackColor = Color.White;
			this.TXT_FinalTotalPrice.Enabled = false;
			this.TXT_FinalTotalPrice.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TXT_FinalTotalPrice.ForeColor = SystemColors.WindowText;
			this.TXT_FinalTotalPrice.Location = new System.Drawing.Point(0x39b, 2);
			this.TXT_FinalTotalPrice.Maximum = 0.0;
			this.TXT_FinalTotalPrice.Minimum = 0.0;
			this.TXT_FinalTotalPrice.MinimumSize = new Size(0, 20);
			this.TXT_FinalTotalPrice.Multiple = 0.0;
			this.TXT_FinalTotalPrice.Name = "TXT_FinalTotalPrice";
			this.TXT_FinalTotalPrice.NumberDigit = 2;
			this.TXT_FinalTotalPrice.Size = new Size(0x59, 20);
			this.TXT_FinalTotalPrice.TabIndex = 10;
			this.TXT_FinalTotalPrice.TextAlign = HorizontalAlignment.Right;
			this.TXT_FinalTotalPrice.TextEmptyIfZero = true;
			this.TXT_FinalTotalPrice.WordWrap = false;
			this.TXT_FinalUnitPrice.AlwaysPositive = false;
			this.TXT_FinalUnitPrice.BackColor = SystemColors.Window;
			this.TXT_FinalUnitPrice.Border.BackColor = SystemColors.Window;
			this.TXT_FinalUnitPrice.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_FinalUnitPrice.Border.Class = "TextBoxBorder";
			this.TXT_FinalUnitPrice.Border.CornerType = eCornerType.Square;
			this.TXT_FinalUnitPrice.DisabledBackColor = Color.White;
			this.TXT_FinalUnitPrice.Enabled = false;
			this.TXT_FinalUnitPrice.ForeColor = SystemColors.WindowText;
			this.TXT_FinalUnitPrice.Location = new System.Drawing.Point(0x33c, 2);
			this.TXT_FinalUnitPrice.Maximum = 0.0;
			this.TXT_FinalUnitPrice.Minimum = 0.0;
			this.TXT_FinalUnitPrice.MinimumSize = new Size(0, 20);
			this.TXT_FinalUnitPrice.Multiple = 0.0;
			this.TXT_FinalUnitPrice.Name = "TXT_FinalUnitPrice";
			this.TXT_FinalUnitPrice.NumberDigit = 2;
			this.TXT_FinalUnitPrice.Size = new Size(0x59, 20);
			this.TXT_FinalUnitPrice.TabIndex = 9;
			this.TXT_FinalUnitPrice.TextAlign = HorizontalAlignment.Right;
			this.TXT_FinalUnitPrice.TextEmptyIfZero = true;
			this.TXT_FinalUnitPrice.WordWrap = false;
			this.TXT_TotalEnforced.AlwaysPositive = false;
			this.TXT_TotalEnforced.BackColor = SystemColors.Window;
			this.TXT_TotalEnforced.Border.BackColor = SystemColors.Window;
			this.TXT_TotalEnforced.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_TotalEnforced.Border.Class = "TextBoxBorder";
			this.TXT_TotalEnforced.Border.CornerType = eCornerType.Square;
			this.TXT_TotalEnforced.DisabledBackColor = Color.White;
			this.TXT_TotalEnforced.Enabled = false;
			this.TXT_TotalEnforced.ForeColor = SystemColors.WindowText;
			this.TXT_TotalEnforced.Location = new System.Drawing.Point(0x2dd, 2);
			this.TXT_TotalEnforced.Maximum = 0.0;
			this.TXT_TotalEnforced.Minimum = 0.0;
			this.TXT_TotalEnforced.MinimumSize = new Size(0, 20);
			this.TXT_TotalEnforced.Multiple = 0.0;
			this.TXT_TotalEnforced.Name = "TXT_TotalEnforced";
			this.TXT_TotalEnforced.NumberDigit = 2;
			this.TXT_TotalEnforced.Size = new Size(0x59, 20);
			this.TXT_TotalEnforced.TabIndex = 8;
			this.TXT_TotalEnforced.TextAlign = HorizontalAlignment.Right;
			this.TXT_TotalEnforced.TextEmptyIfZero = true;
			this.TXT_TotalEnforced.WordWrap = false;
			this.TXT_TotalEnforced.Leave += new EventHandler(this.TXT_TotalEnforced_Leave);
			this.TXT_UnitEnforced.AlwaysPositive = false;
			this.TXT_UnitEnforced.BackColor = SystemColors.Window;
			this.TXT_UnitEnforced.Border.BackColor = SystemColors.Window;
			this.TXT_UnitEnforced.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_UnitEnforced.Border.Class = "TextBoxBorder";
			this.TXT_UnitEnforced.Border.CornerType = eCornerType.Square;
			this.TXT_UnitEnforced.DisabledBackColor = Color.White;
			this.TXT_UnitEnforced.Enabled = false;
			this.TXT_UnitEnforced.ForeColor = SystemColors.WindowText;
			this.TXT_UnitEnforced.Location = new System.Drawing.Point(0x27e, 2);
			this.TXT_UnitEnforced.Maximum = 0.0;
			this.TXT_UnitEnforced.Minimum = 0.0;
			this.TXT_UnitEnforced.MinimumSize = new Size(0, 20);
			this.TXT_UnitEnforced.Multiple = 0.0;
			this.TXT_UnitEnforced.Name = "TXT_UnitEnforced";
			this.TXT_UnitEnforced.NumberDigit = 2;
			this.TXT_UnitEnforced.Size = new Size(0x59, 20);
			this.TXT_UnitEnforced.TabIndex = 7;
			this.TXT_UnitEnforced.TextAlign = HorizontalAlignment.Right;
			this.TXT_UnitEnforced.TextEmptyIfZero = true;
			this.TXT_UnitEnforced.WordWrap = false;
			this.TXT_UnitEnforced.TextChanged += new EventHandler(this.TXT_UnitEnforced_Leave);
			this.CHK_Enforcement.AutoSize = true;
			this.CHK_Enforcement.BackColor = Color.Transparent;
			this.CHK_Enforcement.Location = new System.Drawing.Point(0x26a, 2);
			this.CHK_Enforcement.MaximumSize = new Size(0, 20);
			this.CHK_Enforcement.MinimumSize = new Size(0, 20);
			this.CHK_Enforcement.Name = "CHK_Enforcement";
			this.CHK_Enforcement.Size = new Size(15, 20);
			this.CHK_Enforcement.TabIndex = 6;
			this.CHK_Enforcement.UseVisualStyleBackColor = false;
			this.CHK_Enforcement.CheckedChanged += new EventHandler(this.CHK_Enforcement_CheckedChanged);
			this.TXT_SpreadingValue.AlwaysPositive = false;
			this.TXT_SpreadingValue.BackColor = SystemColors.Window;
			this.TXT_SpreadingValue.Border.BackColor = SystemColors.Window;
			this.TXT_SpreadingValue.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_SpreadingValue.Border.Class = "TextBoxBorder";
			this.TXT_SpreadingValue.Border.CornerType = eCornerType.Square;
			this.TXT_SpreadingValue.DisabledBackColor = Color.White;
			this.TXT_SpreadingValue.Enabled = false;
			this.TXT_SpreadingValue.ForeColor = SystemColors.WindowText;
			this.TXT_SpreadingValue.Location = new System.Drawing.Point(0x206, 2);
			this.TXT_SpreadingValue.Maximum = 0.0;
			this.TXT_SpreadingValue.Minimum = 0.0;
			this.TXT_SpreadingValue.MinimumSize = new Size(0, 20);
			this.TXT_SpreadingValue.Multiple = 0.0;
			this.TXT_SpreadingValue.Name = "TXT_SpreadingValue";
			this.TXT_SpreadingValue.NumberDigit = 2;
			this.TXT_SpreadingValue.Size = new Size(0x59, 20);
			this.TXT_SpreadingValue.TabIndex = 5;
			this.TXT_SpreadingValue.TextAlign = HorizontalAlignment.Right;
			this.TXT_SpreadingValue.TextEmptyIfZero = true;
			this.TXT_SpreadingValue.WordWrap = false;
			this.CHK_Spread.AutoSize = true;
			this.CHK_Spread.BackColor = Color.Transparent;
			this.CHK_Spread.Location = new System.Drawing.Point(0x1f2, 2);
			this.CHK_Spread.MaximumSize = new Size(0, 20);
			this.CHK_Spread.MinimumSize = new Size(0, 20);
			this.CHK_Spread.Name = "CHK_Spread";
			this.CHK_Spread.Size = new Size(15, 20);
			this.CHK_Spread.TabIndex = 4;
			this.CHK_Spread.UseVisualStyleBackColor = false;
			this.CHK_Spread.CheckedChanged += new EventHandler(this.CHK_Spread_CheckedChanged);
			this.TXT_TotalPrice.AlwaysPositive = false;
			this.TXT_TotalPrice.BackColor = SystemColors.Window;
			this.TXT_TotalPrice.Border.BackColor = SystemColors.Window;
			this.TXT_TotalPrice.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_TotalPrice.Border.Class = "TextBoxBorder";
			this.TXT_TotalPrice.Border.CornerType = eCornerType.Square;
			this.TXT_TotalPrice.DisabledBackColor = Color.White;
			this.TXT_TotalPrice.Enabled = false;
			this.TXT_TotalPrice.ForeColor = SystemColors.WindowText;
			this.TXT_TotalPrice.Location = new System.Drawing.Point(0x18e, 2);
			this.TXT_TotalPrice.Maximum = 0.0;
			this.TXT_TotalPrice.Minimum = 0.0;
			this.TXT_TotalPrice.MinimumSize = new Size(0, 20);
			this.TXT_TotalPrice.Multiple = 0.0;
			this.TXT_TotalPrice.Name = "TXT_TotalPrice";
			this.TXT_TotalPrice.NumberDigit = 2;
			this.TXT_TotalPrice.Size = new Size(0x59, 20);
			this.TXT_TotalPrice.TabIndex = 3;
			this.TXT_TotalPrice.Text = "0.00";
			this.TXT_TotalPrice.TextAlign = HorizontalAlignment.Right;
			this.TXT_TotalPrice.WordWrap = false;
			this.TXT_Quantity.AlwaysPositive = false;
			this.TXT_Quantity.BackColor = SystemColors.Window;
			this.TXT_Quantity.Border.BackColor = SystemColors.Window;
			this.TXT_Quantity.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_Quantity.Border.Class = "TextBoxBorder";
			this.TXT_Quantity.Border.CornerType = eCornerType.Square;
			this.TXT_Quantity.DisabledBackColor = Color.White;
			this.TXT_Quantity.Enabled = false;
			this.TXT_Quantity.ForeColor = SystemColors.WindowText;
			this.TXT_Quantity.Location = new System.Drawing.Point(0x167, 2);
			this.TXT_Quantity.Maximum = 0.0;
			this.TXT_Quantity.Minimum = 0.0;
			this.TXT_Quantity.MinimumSize = new Size(0, 20);
			this.TXT_Quantity.Multiple = 0.0;
			this.TXT_Quantity.Name = "TXT_Quantity";
			this.TXT_Quantity.Size = new Size(0x21, 20);
			this.TXT_Quantity.TabIndex = 2;
			this.TXT_Quantity.Text = "0";
			this.TXT_Quantity.TextAlign = HorizontalAlignment.Right;
			this.TXT_Quantity.WordWrap = false;
			this.TXT_UnitPrice.AlwaysPositive = false;
			this.TXT_UnitPrice.BackColor = SystemColors.Window;
			this.TXT_UnitPrice.Border.BackColor = SystemColors.Window;
			this.TXT_UnitPrice.Border.BorderColor = SystemColors.ButtonShadow;
			this.TXT_UnitPrice.Border.Class = "TextBoxBorder";
			this.TXT_UnitPrice.Border.CornerType = eCornerType.Square;
			this.TXT_UnitPrice.DisabledBackColor = Color.White;
			this.TXT_UnitPrice.Enabled = false;
			this.TXT_UnitPrice.ForeColor = SystemColors.WindowText;
			this.TXT_UnitPrice.Location = new System.Drawing.Point(0x108, 2);
			this.TXT_UnitPrice.Maximum = 0.0;
			this.TXT_UnitPrice.Minimum = 0.0;
			this.TXT_UnitPrice.MinimumSize = new Size(0, 20);
			this.TXT_UnitPrice.Multiple = 0.0;
			this.TXT_UnitPrice.Name = "TXT_UnitPrice";
			this.TXT_UnitPrice.NumberDigit = 2;
			this.TXT_UnitPrice.Size = new Size(0x59, 20);
			this.TXT_UnitPrice.TabIndex = 1;
			this.TXT_UnitPrice.Text = "0.00";
			this.TXT_UnitPrice.TextAlign = HorizontalAlignment.Right;
			this.TXT_UnitPrice.WordWrap = false;
			this.TXT_Description.BackColor = SystemColors.Window;
			this.TXT_Description.Enabled = false;
			this.TXT_Description.ForeColor = SystemColors.WindowText;
			this.TXT_Description.Location = new System.Drawing.Point(8, 2);
			this.TXT_Description.MinimumSize = new Size(4, 20);
			this.TXT_Description.Name = "TXT_Description";
			this.TXT_Description.Size = new Size(0xe0, 20);
			this.TXT_Description.TabIndex = 0;
			this.TXT_Description.Text = "Job item description";
			this.TXT_Description.WordWrap = false;
			this.HL_WarningPrice.ContainerControl = this;
			this.HL_WarningPrice.FocusHighlightColor = eHighlightColor.Blue;
			this.HL_WarningPrice.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.Controls.Add(this.PNL_Main);
			this.ForeColor = SystemColors.WindowText;
			this.MinimumSize = new Size(0x3fb, 0x18);
			base.Name = "Dlg_WU_SpreadEnforcementJobItem";
			base.Size = new Size(0x3fb, 0x22);
			this.PNL_Main.ResumeLayout(false);
			this.PNL_Main.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Unit and total columns use the unit value times Module1.oct of the job item; for example
		/// 2.50 and 4 give 10.00. The quantity field shows Module1.oct cut to an int. Unless
		/// m_bNoEvent is set, giving a check box a new Checked value runs its handler.
		/// </summary>
		public virtual void InitControlsFromObject()
		{
			this.TXT_Description.Text = this.m_Item.ShortText();
			this.TXT_UnitPrice.SetNumericValue(Module1.obo(this.m_Item.JobItem));
			this.TXT_Quantity.SetNumericValue((int) Module1.oct(this.m_Item.JobItem));
			this.TXT_TotalPrice.SetNumericValue(Module1.obo(this.m_Item.JobItem) * Module1.oct(this.m_Item.JobItem));
			this.CHK_Spread.Checked = this.m_Item.IsSpread;
			if (this.CHK_Spread.Checked)
			{
				this.TXT_SpreadingValue.SetNumericValue(this.m_Item.SpreadingAmount);
			}
			else
			{
				this.TXT_SpreadingValue.SetNumericValue(0);
			}
			this.TXT_SpreadingValue.SetNumericValue(this.m_Item.SpreadingAmount);
			this.CHK_Enforcement.Checked = this.m_Item.IsForced;
			// Enforced columns come from Module1.ldi on the item's EnforcedPrice, and final
			// columns come from GetUnitFinalPrice.
			this.TXT_UnitEnforced.SetNumericValue(Module1.ldi(this.m_Item.EnforcedPrice));
			double quantityValue = Module1.oct(this.m_Item.JobItem);
			this.TXT_TotalEnforced.SetNumericValue(Module1.ldi(this.m_Item.EnforcedPrice) * quantityValue);
			this.TXT_FinalUnitPrice.SetNumericValue(this.m_Item.GetUnitFinalPrice());
			double finalQuantity = Module1.oct(this.m_Item.JobItem);
			this.TXT_FinalTotalPrice.SetNumericValue(this.m_Item.GetUnitFinalPrice() * finalQuantity);
			// The enable state and the highlight both depend on the values just loaded, so they
			// run last.
			this.SetEnableControlOnEnforcementLevel();
			this.CheckPriceValue();
		}

		/// <summary>
		/// Quantity gets no decimals and every price field gets m_iNbrDecimal; the constructor runs
		/// this before any value is set.
		/// </summary>
		private void PrepareControls()
		{
			this.TXT_UnitPrice.NumberDigit = this.m_iNbrDecimal;
			this.TXT_Quantity.NumberDigit = 0;
			this.TXT_TotalPrice.NumberDigit = this.m_iNbrDecimal;
			this.TXT_SpreadingValue.NumberDigit = this.m_iNbrDecimal;
			this.TXT_UnitEnforced.NumberDigit = this.m_iNbrDecimal;
			this.TXT_TotalEnforced.NumberDigit = this.m_iNbrDecimal;
			this.TXT_FinalUnitPrice.NumberDigit = this.m_iNbrDecimal;
			this.TXT_FinalTotalPrice.NumberDigit = this.m_iNbrDecimal;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A job item's price is enforced here unless the job or its phases carry the
		/// enforcement; the enforced price is typed in only while enforcement is checked.
		/// </summary>
		public virtual void SetEnableControlOnEnforcementLevel()
		{
			// A missing manager or no current job counts as level none, which leaves the check box
			// enabled.
			HN_Job job = this.m_Manager?.CurrentEditedJob;
			ENFORCEMENT_LEVEL level = job != null ? job.EnforcementLevel : ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_NONE;
			bool enable = level != ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_JOB && level != ENFORCEMENT_LEVEL.EL_PHASE_LEVEL;
			this.CHK_Enforcement.Enabled = enable;
			// The enforced fields follow CHK_Enforcement's current state, so this must run after
			// Checked is set.
			this.TXT_UnitEnforced.Enabled = enable && this.CHK_Enforcement.Checked;
			this.TXT_TotalEnforced.Enabled = enable && this.CHK_Enforcement.Checked;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The enforced price is written only while enforcement is checked; otherwise EnforcedPrice
		/// keeps its stored value.
		/// </summary>
		public virtual void SaveControlsToObjects()
		{
			this.m_Item.IsSpread = this.CHK_Spread.Checked;
			this.m_Item.IsForced = this.CHK_Enforcement.Checked;
			if (this.CHK_Enforcement.Checked)
			{
				Module1.mhb(this.m_Item.EnforcedPrice, this.TXT_UnitEnforced.GetNumericValue());
			}
			GC.KeepAlive(this);
		}

		public virtual void set_m_bNoEvent([MarshalAs(UnmanagedType.U1)] bool m_bNoEvent_s)
		{
			this.m_bNoEvent = m_bNoEvent_s;
		}

		public virtual void set_m_iNbrDecimal(int m_iNbrDecimal_s)
		{
			this.m_iNbrDecimal = m_iNbrDecimal_s;
		}

		public virtual void set_m_Manager(HN_Manager m_Manager_s)
		{
			this.m_Manager = m_Manager_s;
		}

		public virtual void set_m_MainSpreadEnforcementDlg(Dlg_WF_SpreadEnforcement m_MainSpreadEnforcementDlg_s)
		{
			this.m_MainSpreadEnforcementDlg = m_MainSpreadEnforcementDlg_s;
		}

		/// <summary>
		/// Fixes the control at one size by giving minimum, maximum and current size the same
		/// value.
		/// </summary>
		public virtual void SetFormSize()
		{
			Size size = new Size(0x3fb, 0x22);
			base.MaximumSize = size;
			size = new Size(0x3fb, 0x22);
			base.MinimumSize = size;
			size = new Size(0x3fb, 0x22);
			base.Size = size;
			GC.KeepAlive(this);
		}

		private void TXT_TotalEnforced_Leave(object sender, EventArgs e)
		{
			if (!this.m_bNoEvent)
			{
				double numericValue;
				// The caret position is saved here and restored after both fields are rewritten.
				int selectionStart = this.TXT_TotalEnforced.SelectionStart;
				double quantityValue = Module1.oct(this.m_Item.JobItem);
				// The total is split back into a unit price, rounded to the configured decimals
				// and multiplied again, so the two fields always agree. Example: total 100,
				// quantity 3, 2 decimals gives 33.33 per unit and 99.99 as total. A quantity of
				// zero keeps the current enforced unit price.
				numericValue = (quantityValue != 0.0) ? (this.TXT_TotalEnforced.GetNumericValue() / quantityValue) : this.TXT_UnitEnforced.GetNumericValue();
				numericValue = Math.Round(numericValue, this.m_iNbrDecimal);
				this.TXT_UnitEnforced.SetNumericValue(numericValue);
				this.TXT_TotalEnforced.SetNumericValue(Module1.oct(this.m_Item.JobItem) * numericValue);
				// This stores the rounded unit price from TXT_UnitEnforced, not the typed total,
				// into EnforcedPrice.
				this.SaveControlsToObjects();
				this.m_Item.JobParent.UpdateTotalPrices();
				this.m_MainSpreadEnforcementDlg.InitControlsFromObject();
				this.CheckPriceValue();
				this.TXT_TotalEnforced.SelectionStart = selectionStart;
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Because it is attached to TextChanged, it runs after each edit of the enforced unit
		/// price. The final total becomes unit times Module1.oct, for example 12.00 and 3 give
		/// 36.00, and then the handler saves and reloads like the others.
		/// </summary>
		private void TXT_UnitEnforced_Leave(object sender, EventArgs e)
		{
			if (!this.m_bNoEvent)
			{
				int selectionStart = this.TXT_UnitEnforced.SelectionStart;
				double quantityValue = Module1.oct(this.m_Item.JobItem);
				this.TXT_FinalTotalPrice.SetNumericValue(this.TXT_UnitEnforced.GetNumericValue() * quantityValue);
				this.SaveControlsToObjects();
				this.m_Item.JobParent.UpdateTotalPrices();
				this.m_MainSpreadEnforcementDlg.InitControlsFromObject();
				this.CheckPriceValue();
				this.TXT_UnitEnforced.SelectionStart = selectionStart;
				GC.KeepAlive(this);
			}
		}

		private void Translate()
		{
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

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool get_m_bNoEvent()
		{
			return this.m_bNoEvent;
		}

		/// <summary>
		/// Each branch puts the base Dispose call in a finally block, so it runs even if releasing
		/// resources throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeManagedResources();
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
					this.ReleaseUnmanagedResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Disposes the designer components container when one exists, then calls
		/// ReleaseUnmanagedResources, which has no body.
		/// </summary>
		private void DisposeManagedResources()
		{
			IContainer components = this.components;
			if (components != null)
			{
				components.Dispose();
			}
			this.ReleaseUnmanagedResources();
		}

		private void ReleaseUnmanagedResources()
		{
		}
	}
}
