/*
 * A dialog for entering four wall percentages (left, right, front, rear) in numeric text boxes.
 * The caller can seed the boxes with the Set methods and read them back with the Get methods. On
 * load, an optional translator replaces the placeholder captions, labels, button texts and error
 * messages, keeping each current text as the fallback. Leaving any box runs one shared check that
 * warns on text that does not parse or lies outside 0 to 100, and puts focus back on the box. OK
 * and Cancel only set the dialog result and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace WindLoad
{
	internal class DLG_CpiAutomatic : Form
	{


		private Panel ccsPanelV21;

		private GroupBox ccsGroupBoxV2SideWalls;

		private Label ccsLabel3;

		private MelneRen.CcsNumericTextBox CcsNumericTextBoxRightSide;

		private Label ccsLabelRightSide;

		private Label ccsLabel2;

		private MelneRen.CcsNumericTextBox CcsNumericTextBoxLeftSide;

		private Label ccsLabelLeftSide;

		private GroupBox ccsGroupBoxV2RearFrontSides;

		private Label ccsLabel5;

		private MelneRen.CcsNumericTextBox CcsNumericTextBoxRearSide;

		private Label ccsLabelRearSide;

		private Label ccsLabel7;

		private MelneRen.CcsNumericTextBox CcsNumericTextBoxFrontSide;

		private Label ccsLabelFrontSide;

		private Button ccsButtonOK;

		private Button ccsButtonCancel;



		private System.ComponentModel.Container components = null;

		/// <summary>
		/// May be null; the placeholder texts set in InitializeComponent and the constructor then
		/// stay as shown.
		/// </summary>
		private HN_Translator m_pTranslator;
		/// <summary>
		/// The four message fields start as placeholders and are only replaced in the Load handler,
		/// so the validation messages come out translated only after the form has loaded.
		/// </summary>
		private string m_variable_error_msg;

		private string m_is_not_variable_msg;

		private string m_value_should_be_greather_than_zero_msg;

		private Panel panel1;
		private string m_value_should_be_less_than;


		/// <summary>
		/// If InitializeComponent throws, initialized stays false and the finally block disposes
		/// the half-built form before the exception propagates to the caller.
		/// </summary>
		public DLG_CpiAutomatic(HN_Translator translator)
		{
			bool initialized = false;

			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				this.m_pTranslator = translator;


				
				this.m_is_not_variable_msg = "__is not variable name";
				this.m_variable_error_msg = "__Variable Error";
				this.m_value_should_be_greather_than_zero_msg = "__Value should be greather than zero";
				this.m_value_should_be_less_than = "__Value should be less than ";
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Formats with the current culture, as the Get methods parse with it, so a value
		/// round-trips within one culture.
		/// </summary>
		public void SetLSidePrecent(double value)
		{
			double value2 = value;
			CcsNumericTextBoxLeftSide.Text = value2.ToString();
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Empty or unparseable text returns 0.0, so a bad entry cannot be told apart from a real
		/// zero; for example, "abc" reads as 0.0.
		/// </summary>
		public double GetLSidePrecent()
		{
			double result2;
			if (double.TryParse(CcsNumericTextBoxLeftSide.Text, out result2))
			{
				GC.KeepAlive(this);
				return result2;
			}
			return 0.0;
		}




		/// <summary>
		/// Right, front and rear use the same set/get pattern on their own boxes, with the same 0.0
		/// fallback.
		/// </summary>
		public void SetRSidePrecent(double value)
		{
			double value2 = value;
			CcsNumericTextBoxRightSide.Text = value2.ToString();
			GC.KeepAlive(this);
		}

		public double GetRSidePrecent()
		{
			double result2;
			if (double.TryParse(CcsNumericTextBoxRightSide.Text, out result2))
			{
				GC.KeepAlive(this);
				return result2;
			}
			return 0.0;
		}

		public void SetFrontPrecent(double value)
		{
			double value2 = value;
			CcsNumericTextBoxFrontSide.Text = value2.ToString();
			GC.KeepAlive(this);
		}
		public double GetFrontPrecent()
		{
			double result2;
			if (double.TryParse(CcsNumericTextBoxFrontSide.Text, out result2))
			{
				GC.KeepAlive(this);
				return result2;
			}
			return 0.0;
		}
		public void SetRearPrecent(double value)
		{
			double value2 = value;
			CcsNumericTextBoxRearSide.Text = value2.ToString();
			GC.KeepAlive(this);
		}
		public double GetRearPrecent()
		{
			double result2;
			if (double.TryParse(CcsNumericTextBoxRearSide.Text, out result2))
			{
				GC.KeepAlive(this);
				return result2;
			}
			return 0.0;
		}

		/// <summary>
		/// InitializeComponent never assigns components, so it stays null here and only the null
		/// check runs.
		/// </summary>
		private void DisposeComponents()
		{
			System.ComponentModel.Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Builds the control tree with layout suspended, so positions are computed once at
		/// ResumeLayout. Texts starting with "__" are placeholders for the Load handler to
		/// translate. The four numeric boxes start at "0", and each has a Leave handler wired to
		/// the shared check.
		/// </summary>
		private void InitializeComponent()
		{
			this.ccsPanelV21 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ccsButtonCancel = new System.Windows.Forms.Button();
			this.ccsButtonOK = new System.Windows.Forms.Button();
			this.ccsGroupBoxV2RearFrontSides = new System.Windows.Forms.GroupBox();
			this.ccsLabel5 = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxRearSide = new MelneRen.CcsNumericTextBox();
			this.ccsLabelRearSide = new System.Windows.Forms.Label();
			this.ccsLabel7 = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxFrontSide = new MelneRen.CcsNumericTextBox();
			this.ccsLabelFrontSide = new System.Windows.Forms.Label();
			this.ccsGroupBoxV2SideWalls = new System.Windows.Forms.GroupBox();
			this.ccsLabel3 = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxRightSide = new MelneRen.CcsNumericTextBox();
			this.ccsLabelRightSide = new System.Windows.Forms.Label();
			this.ccsLabel2 = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxLeftSide = new MelneRen.CcsNumericTextBox();
			this.ccsLabelLeftSide = new System.Windows.Forms.Label();
			this.ccsPanelV21.SuspendLayout();
			this.panel1.SuspendLayout();
			this.ccsGroupBoxV2RearFrontSides.SuspendLayout();
			this.ccsGroupBoxV2SideWalls.SuspendLayout();
			this.SuspendLayout();

			this.ccsPanelV21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ccsPanelV21.Controls.Add(this.panel1);
			this.ccsPanelV21.Controls.Add(this.ccsGroupBoxV2RearFrontSides);
			this.ccsPanelV21.Controls.Add(this.ccsGroupBoxV2SideWalls);
			this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelV21.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new System.Drawing.Size(281, 238);
			this.ccsPanelV21.TabIndex = 0;
			this.ccsPanelV21.Text = "ccsPanelV21";
		
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.ccsButtonCancel);
			this.panel1.Controls.Add(this.ccsButtonOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 203);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(281, 35);
			this.panel1.TabIndex = 6;
			this.ccsButtonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonCancel.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonCancel.Location = new System.Drawing.Point(203, 6);
			this.ccsButtonCancel.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonCancel.Name = "ccsButtonCancel";
			this.ccsButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonCancel.TabIndex = 4;
			this.ccsButtonCancel.Text = "__Cancel";
			this.ccsButtonCancel.UseVisualStyleBackColor = false;
			this.ccsButtonCancel.Click += new System.EventHandler(this.ccsButtonCancel_Click);
			this.ccsButtonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonOK.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonOK.Location = new System.Drawing.Point(122, 6);
			this.ccsButtonOK.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonOK.Name = "ccsButtonOK";
			this.ccsButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonOK.TabIndex = 5;
			this.ccsButtonOK.Text = "__OK";
			this.ccsButtonOK.UseVisualStyleBackColor = false;
			this.ccsButtonOK.Click += new System.EventHandler(this.ccsButtonOK_Click);

			this.ccsGroupBoxV2RearFrontSides.BackColor = System.Drawing.SystemColors.Window;
			this.ccsGroupBoxV2RearFrontSides.Controls.Add(this.ccsLabel5);
			this.ccsGroupBoxV2RearFrontSides.Controls.Add(this.CcsNumericTextBoxRearSide);
			this.ccsGroupBoxV2RearFrontSides.Controls.Add(this.ccsLabelRearSide);
			this.ccsGroupBoxV2RearFrontSides.Controls.Add(this.ccsLabel7);
			this.ccsGroupBoxV2RearFrontSides.Controls.Add(this.CcsNumericTextBoxFrontSide);
			this.ccsGroupBoxV2RearFrontSides.Controls.Add(this.ccsLabelFrontSide);
			this.ccsGroupBoxV2RearFrontSides.Location = new System.Drawing.Point(11, 107);
			this.ccsGroupBoxV2RearFrontSides.Name = "ccsGroupBoxV2RearFrontSides";
			this.ccsGroupBoxV2RearFrontSides.Size = new System.Drawing.Size(259, 90);
			this.ccsGroupBoxV2RearFrontSides.TabIndex = 1;
			this.ccsGroupBoxV2RearFrontSides.TabStop = false;
			this.ccsGroupBoxV2RearFrontSides.Text = "__Permeability of front and rear walls";
			this.ccsLabel5.AutoSize = true;
			this.ccsLabel5.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabel5.Location = new System.Drawing.Point(234, 57);
			this.ccsLabel5.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabel5.Name = "ccsLabel5";
			this.ccsLabel5.Size = new System.Drawing.Size(15, 15);
			this.ccsLabel5.TabIndex = 5;
			this.ccsLabel5.Text = "%";
			this.CcsNumericTextBoxRearSide.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxRearSide.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxRearSide.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxRearSide.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxRearSide.ForeColor = System.Drawing.SystemColors.WindowText;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRearSide).Location = new System.Drawing.Point(128, 55);
			this.CcsNumericTextBoxRearSide.Maximum = 0.0;
			this.CcsNumericTextBoxRearSide.Minimum = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRearSide).MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxRearSide.Multiple = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRearSide).Name = "CcsNumericTextBoxRearSide";
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRearSide).Size = new System.Drawing.Size(100, 20);
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRearSide).TabIndex = 4;
			this.CcsNumericTextBoxRearSide.Text = "0";
			this.CcsNumericTextBoxRearSide.WordWrap = false;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRearSide).Leave += new System.EventHandler(this.CcsNumericTextBoxRearSide_Leave);
			this.ccsLabelRearSide.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelRearSide.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelRearSide.Location = new System.Drawing.Point(12, 57);
			this.ccsLabelRearSide.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelRearSide.Name = "ccsLabelRearSide";
			this.ccsLabelRearSide.Size = new System.Drawing.Size(111, 15);
			this.ccsLabelRearSide.TabIndex = 3;
			this.ccsLabelRearSide.Text = "__Rear:";
			this.ccsLabel7.AutoSize = true;
			this.ccsLabel7.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabel7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabel7.Location = new System.Drawing.Point(234, 29);
			this.ccsLabel7.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabel7.Name = "ccsLabel7";
			this.ccsLabel7.Size = new System.Drawing.Size(15, 15);
			this.ccsLabel7.TabIndex = 2;
			this.ccsLabel7.Text = "%";
			this.CcsNumericTextBoxFrontSide.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxFrontSide.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxFrontSide.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxFrontSide.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxFrontSide.ForeColor = System.Drawing.SystemColors.WindowText;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxFrontSide).Location = new System.Drawing.Point(128, 27);
			this.CcsNumericTextBoxFrontSide.Maximum = 0.0;
			this.CcsNumericTextBoxFrontSide.Minimum = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxFrontSide).MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxFrontSide.Multiple = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxFrontSide).Name = "CcsNumericTextBoxFrontSide";
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxFrontSide).Size = new System.Drawing.Size(100, 20);
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxFrontSide).TabIndex = 1;
			this.CcsNumericTextBoxFrontSide.Text = "0";
			this.CcsNumericTextBoxFrontSide.WordWrap = false;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxFrontSide).Leave += new System.EventHandler(this.CcsNumericTextBoxFrontSide_Leave);
			this.ccsLabelFrontSide.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelFrontSide.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelFrontSide.Location = new System.Drawing.Point(12, 29);
			this.ccsLabelFrontSide.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelFrontSide.Name = "ccsLabelFrontSide";
			this.ccsLabelFrontSide.Size = new System.Drawing.Size(110, 15);
			this.ccsLabelFrontSide.TabIndex = 0;
			this.ccsLabelFrontSide.Text = "__Front:";
			this.ccsGroupBoxV2SideWalls.BackColor = System.Drawing.SystemColors.Window;
			this.ccsGroupBoxV2SideWalls.Controls.Add(this.ccsLabel3);
			this.ccsGroupBoxV2SideWalls.Controls.Add(this.CcsNumericTextBoxRightSide);
			this.ccsGroupBoxV2SideWalls.Controls.Add(this.ccsLabelRightSide);
			this.ccsGroupBoxV2SideWalls.Controls.Add(this.ccsLabel2);
			this.ccsGroupBoxV2SideWalls.Controls.Add(this.CcsNumericTextBoxLeftSide);
			this.ccsGroupBoxV2SideWalls.Controls.Add(this.ccsLabelLeftSide);
			this.ccsGroupBoxV2SideWalls.Location = new System.Drawing.Point(11, 8);
			this.ccsGroupBoxV2SideWalls.Name = "ccsGroupBoxV2SideWalls";
			this.ccsGroupBoxV2SideWalls.Size = new System.Drawing.Size(259, 90);
			this.ccsGroupBoxV2SideWalls.TabIndex = 0;
			this.ccsGroupBoxV2SideWalls.TabStop = false;
			this.ccsGroupBoxV2SideWalls.Text = "__Permeability of side walls";
			this.ccsLabel3.AutoSize = true;
			this.ccsLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabel3.Location = new System.Drawing.Point(234, 52);
			this.ccsLabel3.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabel3.Name = "ccsLabel3";
			this.ccsLabel3.Size = new System.Drawing.Size(15, 15);
			this.ccsLabel3.TabIndex = 5;
			this.ccsLabel3.Text = "%";
			this.CcsNumericTextBoxRightSide.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxRightSide.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxRightSide.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxRightSide.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxRightSide.ForeColor = System.Drawing.SystemColors.WindowText;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRightSide).Location = new System.Drawing.Point(128, 50);
			this.CcsNumericTextBoxRightSide.Maximum = 0.0;
			this.CcsNumericTextBoxRightSide.Minimum = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRightSide).MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxRightSide.Multiple = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRightSide).Name = "CcsNumericTextBoxRightSide";
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRightSide).Size = new System.Drawing.Size(100, 20);
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRightSide).TabIndex = 4;
			this.CcsNumericTextBoxRightSide.Text = "0";
			this.CcsNumericTextBoxRightSide.WordWrap = false;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxRightSide).Leave += new System.EventHandler(this.CcsNumericTextBoxRightSide_Leave);
			this.ccsLabelRightSide.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelRightSide.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelRightSide.Location = new System.Drawing.Point(12, 52);
			this.ccsLabelRightSide.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelRightSide.Name = "ccsLabelRightSide";
			this.ccsLabelRightSide.Size = new System.Drawing.Size(112, 15);
			this.ccsLabelRightSide.TabIndex = 3;
			this.ccsLabelRightSide.Text = "__Right side:";
			this.ccsLabel2.AutoSize = true;
			this.ccsLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabel2.Location = new System.Drawing.Point(234, 24);
			this.ccsLabel2.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabel2.Name = "ccsLabel2";
			this.ccsLabel2.Size = new System.Drawing.Size(15, 15);
			this.ccsLabel2.TabIndex = 2;
			this.ccsLabel2.Text = "%";
			this.CcsNumericTextBoxLeftSide.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxLeftSide.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxLeftSide.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxLeftSide.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxLeftSide.ForeColor = System.Drawing.SystemColors.WindowText;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxLeftSide).Location = new System.Drawing.Point(128, 22);
			this.CcsNumericTextBoxLeftSide.Maximum = 0.0;
			this.CcsNumericTextBoxLeftSide.Minimum = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxLeftSide).MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxLeftSide.Multiple = 0.0;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxLeftSide).Name = "CcsNumericTextBoxLeftSide";
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxLeftSide).Size = new System.Drawing.Size(100, 20);
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxLeftSide).TabIndex = 1;
			this.CcsNumericTextBoxLeftSide.Text = "0";
			this.CcsNumericTextBoxLeftSide.WordWrap = false;
			((MelneRen.CcsNumericTextBox)this.CcsNumericTextBoxLeftSide).Leave += new System.EventHandler(this.CcsNumericTextBoxLeftSide_Leave);
			this.ccsLabelLeftSide.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelLeftSide.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelLeftSide.Location = new System.Drawing.Point(12, 24);
			this.ccsLabelLeftSide.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelLeftSide.Name = "ccsLabelLeftSide";
			this.ccsLabelLeftSide.Size = new System.Drawing.Size(112, 15);
			this.ccsLabelLeftSide.TabIndex = 0;
			this.ccsLabelLeftSide.Text = "__Left side:";
		
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(281, 238);
			this.Controls.Add(this.ccsPanelV21);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLG_CpiAutomatic";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "__Automatically Cpi";
			this.Load += new System.EventHandler(DLG_CpiAutomatic_Load);
			this.ccsPanelV21.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ccsGroupBoxV2RearFrontSides.ResumeLayout(false);
			this.ccsGroupBoxV2RearFrontSides.PerformLayout();
			this.ccsGroupBoxV2SideWalls.ResumeLayout(false);
			this.ccsGroupBoxV2SideWalls.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Each GetTranslation call passes a key and the control's current text as the default, so
		/// a missing key leaves the placeholder in place.
		/// </summary>
		private void DLG_CpiAutomatic_Load(object sender, EventArgs e)
		{
			if (this.m_pTranslator != null)
			{
				this.ccsGroupBoxV2SideWalls.Text = this.m_pTranslator.GetTranslation("ccsGroupBoxV2SideWalls", this.ccsGroupBoxV2SideWalls.Text);
				this.ccsGroupBoxV2RearFrontSides.Text = this.m_pTranslator.GetTranslation("ccsGroupBoxV2RearFrontSides", this.ccsGroupBoxV2RearFrontSides.Text);
				this.ccsLabelLeftSide.Text = this.m_pTranslator.GetTranslation("ccsLabelLeftSide", this.ccsLabelLeftSide.Text);
				this.ccsLabelRightSide.Text = this.m_pTranslator.GetTranslation("ccsLabelRightSide", this.ccsLabelRightSide.Text);
				this.ccsLabelFrontSide.Text = this.m_pTranslator.GetTranslation("ccsLabelFrontSide", this.ccsLabelFrontSide.Text);
				this.ccsLabelRearSide.Text = this.m_pTranslator.GetTranslation("ccsLabelRearSide", this.ccsLabelRearSide.Text);
				this.Text = this.m_pTranslator.GetTranslation("DLG_CpiAutomatic", this.Text);
				this.ccsButtonCancel.Text = this.m_pTranslator.GetTranslation("ccsButtonCancel", this.ccsButtonCancel.Text);
				this.ccsButtonOK.Text = this.m_pTranslator.GetTranslation("ccsButtonOK", this.ccsButtonOK.Text);
				this.m_is_not_variable_msg = this.m_pTranslator.GetTranslation("IsNotAVariableBNameMsg", this.m_is_not_variable_msg);
				this.m_variable_error_msg = this.m_pTranslator.GetTranslation("VariableErrorMsg", this.m_variable_error_msg);
				this.m_value_should_be_greather_than_zero_msg = this.m_pTranslator.GetTranslation("ValueShouleBeGreatherThanZeroMsg", this.m_value_should_be_greather_than_zero_msg);
				this.m_value_should_be_less_than = this.m_pTranslator.GetTranslation("ValueShouleBeLessThanMsg", this.m_value_should_be_less_than);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Only sets the result and closes; the values are not checked again here.
		/// </summary>
		private void ccsButtonOK_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

        private void ccsButtonCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		/// <summary>
		/// All four Leave handlers pass the sender to the same check, so any range change applies
		/// to every box.
		/// </summary>
		private void CcsNumericTextBoxLeftSide_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void CcsNumericTextBoxRightSide_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void CcsNumericTextBoxFrontSide_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void CcsNumericTextBoxRearSide_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		
		/// <summary>
		/// The sender must be a CcsNumericTextBox, or the cast throws. The bad value is neither
		/// corrected nor cleared; only focus is returned to the box.
		/// </summary>
		private void ValidateTextBoxForNumeric(object sender)
		{
            MelneRen.CcsNumericTextBox ccsNumericTextBox = (MelneRen.CcsNumericTextBox)sender;
			// Empty text skips parsing and keeps 0.0, which passes both range tests, so an empty
			// box is accepted.
			double enteredValue = 0.0;
			if (ccsNumericTextBox.Text != "")
			{
				// A failed TryParse sets enteredValue to 0.0, so unparseable text shows only the
				// not-a-variable message and none of the range messages.
				if (!double.TryParse(ccsNumericTextBox.Text, out enteredValue))
				{
					MessageBox.Show(ccsNumericTextBox.Text + " " + this.m_is_not_variable_msg, this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					ccsNumericTextBox.Focus();
				}
			}
			// Zero itself is accepted; "-5" gives -5.0 and triggers this message.
			if (enteredValue < 0.0)
			{
				MessageBox.Show(this.m_value_should_be_greather_than_zero_msg, this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ccsNumericTextBox.Focus();
			}
			// 100 is accepted; "150" gives 150.0 and shows the less-than message with "100"
			// appended.
			if (enteredValue > 100)
			{
				MessageBox.Show(this.m_value_should_be_less_than + "100", this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ccsNumericTextBox.Focus();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The finally block makes sure base disposal runs even if disposing the components throws.
		/// </summary>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposeManaged)
		{
			if (disposeManaged)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
