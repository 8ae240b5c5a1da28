/*
 * A modal dialog for entering a new calculation or discount code with a description, or for
 * editing the description of an existing one. Before showing it, callers set AlphaDiscount and
 * Description, and they read them back after it closes. Pressing OK, or the form's Enter event,
 * sets a flag. FormClosing then runs both validators and cancels the close if they reject. In
 * create mode the code must be 2 to 5 characters long, must not start with 3, 6 or 8, and must not
 * appear in either the user or the system list. Edit mode skips these checks.
 */
#pragma warning disable 1591
namespace Velranex
{

	public class Dlg_WF_CalcDiscDef : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		protected System.ComponentModel.Container components;
		private System.Windows.Forms.Panel velranexPanel1;
		///<summary>Managementobjekt / enthaelt die LS-Datenliste.</summary>
		private HN_Manager m_pManager;
		///<summary>Externer Code der einzelne Berechnung/Nachlass.</summary> 
		private string m_AlphaCode;
		///<summary>Beschreibung der einzelne Berechnung/Nachlass.</summary> 
		private string m_Description;
		///<summary>Flagge für Ändern- oder Neu-Erstellung-Modus</summary>
		private bool m_bCreateMode;
		///<summary>Flag wird durch OK-Taste gesetzt.</summary>
		private bool m_bOkClick;

		///<summary>Lister fuer vorhandene Berechnungen und Nachlaesse.</summary>
		private HN_SelectItemList CalcDiscSelectItemList;
		///<summary>Lister fuer vorhandene System.</summary>
		private HN_SelectItemList CalcDiscSystemSelectItemList;

		/// <summary>
		/// Outcome of the most recent validation; FormClosing turns it into e.Cancel, so false
		/// keeps the dialog open.
		/// </summary>
		private bool m_bValidationAccepted;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox tbCode;
		private System.Windows.Forms.Label lblAlphaCode;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button BT_Ok;
		private System.Windows.Forms.Button BT_Cancel;
		private System.Windows.Forms.TextBox tbDescription;

		/// <summary>
		/// Die Methode tbCode_Validating
		/// </summary>
		private bool tbCode_Validating()
		{
			// Despite its name this is not an event handler; FormClosing calls it. The checks run
			// in order and only the first failure shows a message. m_AlphaCode is overwritten only
			// when all checks pass, so a rejected code leaves AlphaDiscount unchanged.
			var resources = new HN_Translation("WF_SELITEM");
			string Code = tbCode.Text;

			m_bValidationAccepted = false;

			//Im Aendernmodus braucht sie nicht geprueft zu werden.
			if (!m_bCreateMode)
			{
				// In edit mode the code box is disabled and prefilled by Load, so it is accepted
				// as it stands.
				m_bValidationAccepted = true;
				(resources as System.IDisposable)?.Dispose();
				return m_bValidationAccepted;
			}

			if (!IsDiscountOrMargin(Code))
			{
				System.Windows.Forms.MessageBox.Show(resources.Get(23, "Incorrect calculation discount name"), resources.Get(13, "Incorrect name"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			else if (!IsNotInSelectList(Code, CalcDiscSelectItemList))
			{
				System.Windows.Forms.MessageBox.Show(resources.Get(14, "Calculation discount already exists in user calculation discounts."), resources.Get(15, "Non unique calculation discount"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			else if (!IsNotInSelectList(Code, CalcDiscSystemSelectItemList))
			{
				System.Windows.Forms.MessageBox.Show(resources.Get(16, "Calculation discount already exists in system calculation discounts."), resources.Get(15, "Non unique calculation discount"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			else
			{
				m_AlphaCode = Code;
				m_bValidationAccepted = true;
			}
			(resources as System.IDisposable)?.Dispose();
			return m_bValidationAccepted;
		}

		private bool tbDescription_Validating()
		{
			// The description is copied in both modes and always reported as accepted.
			m_Description = tbDescription.Text;
			if (m_bCreateMode)
			{
				m_bValidationAccepted = true;
			}
			return true;
		}

		private void Dlg_WF_CalcDiscDef_Load(System.Object sender, System.EventArgs e)
		{
			var resources = new HN_Translation("WF_SELITEM");
			// Button-Translation
			var resources2 = new HN_Translation("BUTT_TXT");

			if (resources2 != null)
			{
				BT_Ok.Text = resources2.Get(1, "__Ok");
				BT_Cancel.Text = resources2.Get(2, "__Cancel");
			}
			(resources2 as System.IDisposable)?.Dispose();

			// Cleared on every load so no earlier result can carry into this session.
			m_bValidationAccepted = false;

			resources.Translate(lblAlphaCode, 7);
			resources.Translate(lblDescription, 8);

			if (m_bCreateMode)
			{
				tbCode.Enabled = true;
				tbDescription.Enabled = true;
				this.Text = resources.Get(5, "New calculation discount");
				tbCode.Focus();
			}
			else
			{
				this.Text = resources.Get(6, "Edit calculation discount");
				// Edit mode shows the stored code read-only and keeps only the description
				// editable.
				tbCode.Text = m_AlphaCode;
				tbCode.Enabled = false;
				tbDescription.Enabled = true;
				tbDescription.Text = m_Description;
				tbDescription.Focus();
			}
			Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);
			(resources as System.IDisposable)?.Dispose();
		}

		/// <summary>
		/// Die Methode IsDiscountOrMargin
		///
		/// Pruefung ob Nachlass oder Berechnung ist.
		///  </summary>
		public bool IsDiscountOrMargin(string Code)
		{
			// Both rules must pass. For example, "AB" and "12345" pass, "A" and "" fail on length,
			// and "312" fails on its first character.
			bool Result = true;

			//Laenge des Codes pruefen.
			if (Code.Length < 2 || Code.Length > 5)
				Result = false;

			//Erstzeichen der Eingabe pruefen.
			if (Code.StartsWith("3") || Code.StartsWith("6") || Code.StartsWith("8"))
				Result = false;


			return Result;
		}

		public bool IsNotInSelectList(string Code, HN_SelectItemList selectItemList)
		{
			// Each item is cast to HN_SelectCalcVar and its AlphaCode is compared with exact,
			// case-sensitive string equality. The loop returns false at the first match; an empty
			// list gives true.
			foreach (HN_SelectCalcVar SelItem in selectItemList)
			{
				if (SelItem.AlphaCode == Code)
				{
					return false;
				}
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_CalcDiscDef));
			this.velranexPanel1 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.BT_Ok = new System.Windows.Forms.Button();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblAlphaCode = new System.Windows.Forms.Label();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tbCode = new System.Windows.Forms.TextBox();
			this.velranexPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// velranexPanel1
			//
			this.velranexPanel1.BackColor = System.Drawing.SystemColors.Window;
			this.velranexPanel1.Controls.Add(this.panel1);
			this.velranexPanel1.Controls.Add(this.lblDescription);
			this.velranexPanel1.Controls.Add(this.lblAlphaCode);
			this.velranexPanel1.Controls.Add(this.tbDescription);
			this.velranexPanel1.Controls.Add(this.tbCode);
			this.velranexPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.velranexPanel1.Location = new System.Drawing.Point(0, 0);
			this.velranexPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.velranexPanel1.Name = "velranexPanel1";
			this.velranexPanel1.Size = new System.Drawing.Size(413, 108);
			this.velranexPanel1.TabIndex = 5;
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.BT_Cancel);
			this.panel1.Controls.Add(this.BT_Ok);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 73);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(413, 35);
			this.panel1.TabIndex = 10;
			//
			// BT_Cancel
			//
			this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this.BT_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BT_Cancel.Location = new System.Drawing.Point(332, 6);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BT_Cancel.TabIndex = 1;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			//
			// BT_Ok
			//
			this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this.BT_Ok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BT_Ok.Location = new System.Drawing.Point(250, 6);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new System.Drawing.Size(75, 23);
			this.BT_Ok.TabIndex = 0;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.BT_Ok.Click += new System.EventHandler(this.BT_Ok_Click);
			//
			// lblDescription
			//
			this.lblDescription.AutoSize = true;
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblDescription.Location = new System.Drawing.Point(12, 42);
			this.lblDescription.MinimumSize = new System.Drawing.Size(0, 15);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 15);
			this.lblDescription.TabIndex = 9;
			this.lblDescription.Text = "Description";
			//
			// lblAlphaCode
			//
			this.lblAlphaCode.AutoSize = true;
			this.lblAlphaCode.BackColor = System.Drawing.Color.Transparent;
			this.lblAlphaCode.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblAlphaCode.Location = new System.Drawing.Point(12, 16);
			this.lblAlphaCode.MinimumSize = new System.Drawing.Size(0, 15);
			this.lblAlphaCode.Name = "lblAlphaCode";
			this.lblAlphaCode.Size = new System.Drawing.Size(32, 15);
			this.lblAlphaCode.TabIndex = 8;
			this.lblAlphaCode.Text = "Code";
			//
			// tbDescription
			//
			this.tbDescription.BackColor = System.Drawing.SystemColors.Window;
			this.tbDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tbDescription.Location = new System.Drawing.Point(162, 39);
			this.tbDescription.MinimumSize = new System.Drawing.Size(4, 20);
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.Size = new System.Drawing.Size(244, 20);
			this.tbDescription.TabIndex = 7;
			this.tbDescription.Text = "VelranexTextBox";
			this.tbDescription.WordWrap = false;
			//
			// tbCode
			//
			this.tbCode.BackColor = System.Drawing.SystemColors.Window;
			this.tbCode.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tbCode.Location = new System.Drawing.Point(162, 13);
			this.tbCode.MinimumSize = new System.Drawing.Size(4, 20);
			this.tbCode.Name = "tbCode";
			this.tbCode.Size = new System.Drawing.Size(50, 20);
			this.tbCode.TabIndex = 6;
			this.tbCode.Text = "VelranexTextBox";
			this.tbCode.WordWrap = false;
			//
			// Dlg_WF_CalcDiscDef
			//
			this.AcceptButton = this.BT_Ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.BT_Cancel;
			this.ClientSize = new System.Drawing.Size(413, 108);
			this.Controls.Add(this.velranexPanel1);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dlg_WF_CalcDiscDef";
			this.Text = "New Calculation Discount";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_CalcDiscDef_FormClosing);
			this.Load += new System.EventHandler(this.Dlg_WF_CalcDiscDef_Load);
			this.Enter += new System.EventHandler(this.Dlg_WF_CalcDiscDef_Enter);
			this.velranexPanel1.ResumeLayout(false);
			this.velranexPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		///<summary>Der externer Code der Berechnung/Nachlass.</summary>
		public string AlphaDiscount
		{
			get
			{
				return m_AlphaCode;
			}
			set
			{
				m_AlphaCode = value;
			}
		}
		///<summary>Der Beschreibung der Berechnung/Nachlass.</summary>
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}
		// Die Methode Dlg_WF_CalcDiscDef_Enter
		private void Dlg_WF_CalcDiscDef_Enter(object sender, System.EventArgs e)
		{
			// Sets the same flag as the OK button, so a later close is validated as if OK had been
			// pressed.
			BT_Ok_Click(sender, e);
		}
		/// <summary>
		/// Die Methode OK_Click
		/// </summary>
		private void BT_Ok_Click(System.Object sender, System.EventArgs e)
		{
			// Only records the intent; FormClosing reads and clears this flag, and the button's
			// DialogResult closes the form.
			m_bOkClick = true;
		}

		/// <summary>
		/// Die Methode Dlg_WF_CalcDiscDef_FormClosing
		/// </summary>
		private void Dlg_WF_CalcDiscDef_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closes not started by OK, such as Cancel, Escape or the window's close box, are
			// always allowed.
			if (m_bOkClick)
			{
				if (tbCode_Validating())
				{
					if (tbDescription_Validating())
					{
						m_bValidationAccepted = true;
					}
					else
					{
						tbDescription.Focus();
						m_bValidationAccepted = false;
					}
				}
				else
				{
					tbCode.Focus();
					m_bValidationAccepted = false;
				}
			}
			else
			{
				m_bValidationAccepted = true;
			}

			// Cleared so that a later close after a rejected OK, such as Cancel, is not validated
			// again.
			m_bOkClick = false;
			// A rejected close keeps the dialog open, with focus moved to the box that failed.
			e.Cancel = !m_bValidationAccepted;

		}
	}
}
#pragma warning restore 1591
