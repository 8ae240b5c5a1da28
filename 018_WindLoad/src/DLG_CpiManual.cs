/*
 * Shows a small form where the user edits two internal pressure coefficients, CpiS and CpiD, each
 * in a numeric text box that the designer limits to -100..100 with two digits and fills with -0.30
 * and 0.20. A caller creates the form with a translator, may seed the boxes with SetCpiS and
 * SetCpiD, and reads GetCpiS and GetCpiD afterwards. OK and Cancel set DialogResult so the caller
 * can tell which one was pressed. On Load, captions and message texts are replaced with translated
 * ones when a translator was given. Leaving either box runs a range check that reports an error
 * and puts focus back.
 */
using System;
using MelneRen;
using Kernel.dotnet.Strings;

namespace WindLoad
{
	internal class DLG_CpiManual : System.Windows.Forms.Form
	{
		#region FIELDS
		private System.Windows.Forms.Button ccsButtonOK;
		private System.Windows.Forms.Button ccsButtonCancel;
		private System.Windows.Forms.Panel ccsPanelV21;
		private System.Windows.Forms.GroupBox ccsGroupBoxV2InternalPressure;
		private MelneRen.CcsNumericTextBox CcsNumericTextBoxCpiD;
		private System.Windows.Forms.Label ccsLabelCpiD;
		private MelneRen.CcsNumericTextBox CcsNumericTextBoxCpiS;
		private System.Windows.Forms.Label ccsLabelCpiS;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Optional; when it is null, Load skips every lookup and the form keeps its built-in
		/// captions and messages.
		/// </summary>
		private HN_Translator m_pTranslator;
		/// <summary>
		/// Message texts used by the range check; the constructor sets placeholder strings and Load
		/// may replace them with translations.
		/// </summary>
		private string m_variable_error_msg;
		private string m_is_not_variable_msg;
		private string m_value_should_be_greather_than;
		private string m_value_should_be_less_than;
		#endregion

		/// <summary>
		/// If building the controls or setting the strings throws, the partly built form is
		/// disposed before the exception is rethrown, so the controls already created are released.
		/// </summary>
		public DLG_CpiManual(HN_Translator translator)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				m_pTranslator = translator;
				m_is_not_variable_msg = "__is not variable name";
				m_variable_error_msg = "__Variable Error";
				m_value_should_be_greather_than = "__Value should be greather than ";
				m_value_should_be_less_than = "__Value should be less than ";
			}
			catch (System.Exception)
			{
				base.Dispose(true);
				throw;
			}
		}

		#region PUBLIC METHODS
		/// <summary>
		/// Returns the number the box currently holds, as the box itself parses it; GC.KeepAlive
		/// keeps this form reachable until the read has finished.
		/// </summary>
		public double GetCpiS()
		{
			double value = CcsNumericTextBoxCpiS.GetNumericValue();
			GC.KeepAlive(this);
			return value;
		}
		public void SetCpiS(double value)
		{
			CcsNumericTextBoxCpiS.SetNumericValue(value);
			GC.KeepAlive(this);
		}
		public double GetCpiD()
		{
			double value = CcsNumericTextBoxCpiD.GetNumericValue();
			GC.KeepAlive(this);
			return value;
		}
		public void SetCpiD(double value)
		{
			CcsNumericTextBoxCpiD.SetNumericValue(value);
			GC.KeepAlive(this);
		}
		#endregion

		#region INTERNAL METHODS
		/// <summary>
		/// Releases the designer container's components if any were created; only Dispose calls it,
		/// on the managed path.
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
				((IDisposable)components).Dispose();
			GC.KeepAlive(this);
		}
		#endregion

		#region CLASS PRIVATE METHODS
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ccsButtonOK = new System.Windows.Forms.Button();
			this.ccsButtonCancel = new System.Windows.Forms.Button();
			this.ccsPanelV21 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ccsGroupBoxV2InternalPressure = new System.Windows.Forms.GroupBox();
			this.CcsNumericTextBoxCpiD = new MelneRen.CcsNumericTextBox();
			this.ccsLabelCpiD = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxCpiS = new MelneRen.CcsNumericTextBox();
			this.ccsLabelCpiS = new System.Windows.Forms.Label();
			this.ccsPanelV21.SuspendLayout();
			this.panel1.SuspendLayout();
			this.ccsGroupBoxV2InternalPressure.SuspendLayout();
			this.SuspendLayout();
			// 
			// ccsButtonOK
			// 
			this.ccsButtonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonOK.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonOK.Location = new System.Drawing.Point(129, 6);
			this.ccsButtonOK.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonOK.Name = "ccsButtonOK";
			this.ccsButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonOK.TabIndex = 3;
			this.ccsButtonOK.Text = "OK";
			this.ccsButtonOK.UseVisualStyleBackColor = false;
			this.ccsButtonOK.Click += new System.EventHandler(this.ccsButtonOK_Click);
			// 
			// ccsButtonCancel
			// 
			this.ccsButtonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonCancel.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonCancel.Location = new System.Drawing.Point(210, 6);
			this.ccsButtonCancel.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonCancel.Name = "ccsButtonCancel";
			this.ccsButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonCancel.TabIndex = 2;
			this.ccsButtonCancel.Text = "Cancel";
			this.ccsButtonCancel.UseVisualStyleBackColor = false;
			this.ccsButtonCancel.Click += new System.EventHandler(this.ccsButtonCancel_Click);
			// 
			// ccsPanelV21
			// 
			this.ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV21.Controls.Add(this.panel1);
			this.ccsPanelV21.Controls.Add(this.ccsGroupBoxV2InternalPressure);
			this.ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelV21.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV21.Name = "ccsPanelV21";
			this.ccsPanelV21.Size = new System.Drawing.Size(288, 144);
			this.ccsPanelV21.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.ccsButtonCancel);
			this.panel1.Controls.Add(this.ccsButtonOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 109);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 35);
			this.panel1.TabIndex = 4;
			// 
			// ccsGroupBoxV2InternalPressure
			// 
			this.ccsGroupBoxV2InternalPressure.Controls.Add(this.CcsNumericTextBoxCpiD);
			this.ccsGroupBoxV2InternalPressure.Controls.Add(this.ccsLabelCpiD);
			this.ccsGroupBoxV2InternalPressure.Controls.Add(this.CcsNumericTextBoxCpiS);
			this.ccsGroupBoxV2InternalPressure.Controls.Add(this.ccsLabelCpiS);
			this.ccsGroupBoxV2InternalPressure.Location = new System.Drawing.Point(10, 7);
			this.ccsGroupBoxV2InternalPressure.Name = "ccsGroupBoxV2InternalPressure";
			this.ccsGroupBoxV2InternalPressure.Size = new System.Drawing.Size(268, 97);
			this.ccsGroupBoxV2InternalPressure.TabIndex = 0;
			this.ccsGroupBoxV2InternalPressure.TabStop = false;
			this.ccsGroupBoxV2InternalPressure.Text = "__Internal pressure coefficient Cpi";
			// 
			// CcsNumericTextBoxCpiD
			// 
			this.CcsNumericTextBoxCpiD.AlwaysPositive = false;
			this.CcsNumericTextBoxCpiD.BackColor = System.Drawing.SystemColors.Window;
			// 
			// 
			// 
			this.CcsNumericTextBoxCpiD.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxCpiD.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxCpiD.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxCpiD.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CcsNumericTextBoxCpiD.Location = new System.Drawing.Point(149, 57);
			this.CcsNumericTextBoxCpiD.Maximum = 100D;
			this.CcsNumericTextBoxCpiD.Minimum = -100D;
			this.CcsNumericTextBoxCpiD.MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxCpiD.Multiple = 0D;
			this.CcsNumericTextBoxCpiD.Name = "CcsNumericTextBoxCpiD";
			this.CcsNumericTextBoxCpiD.NumberDigit = 2;
			this.CcsNumericTextBoxCpiD.Size = new System.Drawing.Size(100, 20);
			this.CcsNumericTextBoxCpiD.TabIndex = 4;
			this.CcsNumericTextBoxCpiD.Text = "0.20";
			this.CcsNumericTextBoxCpiD.WordWrap = false;
			this.CcsNumericTextBoxCpiD.Leave += new System.EventHandler(this.CcsNumericTextBoxCpiD_Leave);
			// 
			// ccsLabelCpiD
			// 
			this.ccsLabelCpiD.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelCpiD.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelCpiD.Location = new System.Drawing.Point(12, 59);
			this.ccsLabelCpiD.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelCpiD.Name = "ccsLabelCpiD";
			this.ccsLabelCpiD.Size = new System.Drawing.Size(132, 15);
			this.ccsLabelCpiD.TabIndex = 3;
			this.ccsLabelCpiD.Text = "__Preassure (-) CpiD:";
			// 
			// CcsNumericTextBoxCpiS
			// 
			this.CcsNumericTextBoxCpiS.AlwaysPositive = false;
			this.CcsNumericTextBoxCpiS.BackColor = System.Drawing.SystemColors.Window;
			// 
			// 
			// 
			this.CcsNumericTextBoxCpiS.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxCpiS.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxCpiS.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxCpiS.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CcsNumericTextBoxCpiS.Location = new System.Drawing.Point(149, 29);
			this.CcsNumericTextBoxCpiS.Maximum = 100D;
			this.CcsNumericTextBoxCpiS.Minimum = -100D;
			this.CcsNumericTextBoxCpiS.MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxCpiS.Multiple = 0D;
			this.CcsNumericTextBoxCpiS.Name = "CcsNumericTextBoxCpiS";
			this.CcsNumericTextBoxCpiS.NumberDigit = 2;
			this.CcsNumericTextBoxCpiS.Size = new System.Drawing.Size(100, 20);
			this.CcsNumericTextBoxCpiS.TabIndex = 1;
			this.CcsNumericTextBoxCpiS.Text = "-0.30";
			this.CcsNumericTextBoxCpiS.WordWrap = false;
			this.CcsNumericTextBoxCpiS.Leave += new System.EventHandler(this.CcsNumericTextBoxCpiS_Leave);
			// 
			// ccsLabelCpiS
			// 
			this.ccsLabelCpiS.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelCpiS.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelCpiS.Location = new System.Drawing.Point(12, 32);
			this.ccsLabelCpiS.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelCpiS.Name = "ccsLabelCpiS";
			this.ccsLabelCpiS.Size = new System.Drawing.Size(132, 15);
			this.ccsLabelCpiS.TabIndex = 0;
			this.ccsLabelCpiS.Text = "__Preassure (+) CpiS:";
			// 
			// DLG_CpiManual
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(288, 144);
			this.Controls.Add(this.ccsPanelV21);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLG_CpiManual";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "__Manual Cpi";
			this.Load += new System.EventHandler(this.DLG_CpiManual_Load);
			this.ccsPanelV21.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ccsGroupBoxV2InternalPressure.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only when disposing is true, and the finally makes sure the
			// base form is disposed even if a component throws.
			if( disposing )
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}

		private void ccsButtonCancel_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before Close so the caller sees Cancel as the outcome.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void DLG_CpiManual_Load(object sender, System.EventArgs e)
		{
			// Each caption is looked up by its control's name and passes the current text as the
			// second argument, so the placeholder goes along with the key.
			if (m_pTranslator != null)
			{
				ccsGroupBoxV2InternalPressure.Text = m_pTranslator.GetTranslation("ccsGroupBoxV2InternalPressure", this.ccsGroupBoxV2InternalPressure.Text);
				ccsLabelCpiS.Text = m_pTranslator.GetTranslation("ccsLabelCpiS", this.ccsLabelCpiS.Text);
				ccsLabelCpiD.Text = m_pTranslator.GetTranslation("ccsLabelCpiD", this.ccsLabelCpiD.Text);
				this.Text = m_pTranslator.GetTranslation("DLG_CpiManual", this.Text);
				ccsButtonCancel.Text = m_pTranslator.GetTranslation("ccsButtonCancel", this.ccsButtonCancel.Text);
				ccsButtonOK.Text = m_pTranslator.GetTranslation("ccsButtonOK", this.ccsButtonOK.Text);
				
                // These keys do not match the field names; the texts are used later by
                // ValidateTextBoxForNumeric.
                m_is_not_variable_msg = m_pTranslator.GetTranslation("IsNotAVariableBNameMsg", m_is_not_variable_msg);
                m_variable_error_msg = m_pTranslator.GetTranslation("VariableErrorMsg", m_variable_error_msg);
                m_value_should_be_greather_than = m_pTranslator.GetTranslation("ValueShouleBeGreatherThanMsg", m_value_should_be_greather_than);
                m_value_should_be_less_than = m_pTranslator.GetTranslation("ValueShouleBeLessThanMsg", m_value_should_be_less_than);
			}
			GC.KeepAlive(this);
		}

		private void ccsButtonOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Both boxes share one validator, and sender identifies the box that lost focus.
		/// </summary>
		private void CcsNumericTextBoxCpiS_Leave(object sender, System.EventArgs e)
		{
			ValidateTextBoxForNumeric(sender);
		}

		private void CcsNumericTextBoxCpiD_Leave(object sender, System.EventArgs e)
		{
			ValidateTextBoxForNumeric(sender);
		}

		private void ValidateTextBoxForNumeric(object sender)
		{
			MelneRen.CcsNumericTextBox tb;

			// The cast relies on this handler being wired only to numeric boxes, as both Leave
			// subscriptions in InitializeComponent are.
			tb = (MelneRen.CcsNumericTextBox)sender;

			double value = tb.GetNumericValue();
			// For example, -1500 fails this check: an error box appears and focus returns to the
			// same box. Values from -1000 through 1000 pass both checks silently.
			if(value < -1000.0)
			{
				System.Windows.Forms.MessageBox.Show(m_value_should_be_greather_than + "-100", m_variable_error_msg, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				tb.Focus();
			}
			if(value > 1000.0)
			{
				System.Windows.Forms.MessageBox.Show(m_value_should_be_less_than + "100", m_variable_error_msg , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				tb.Focus();
			}
			GC.KeepAlive(this);
		}
		#endregion
	}
}
