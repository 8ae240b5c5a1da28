/*
 * Modal dialog for entering a new calculation variable's code and description, or editing the
 * description of an existing one. Pressing OK sets a flag, and because OK carries DialogResult.OK
 * the form starts closing at once. FormClosing then checks the code first and the description
 * second, and cancels the close on failure. AlphaCode and Description carry values in from the
 * caller and back out after OK. The create-mode flag decides whether the code is checked and
 * editable.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace Velranex
{
    public class Dlg_WF_CalcVarDef : System.Windows.Forms.Form
    {
        private HN_Manager m_pManager;
        private string m_AlphaCode;
        private string m_Description;
        private bool m_bCreateMode;
        private bool m_bOkClick;
        private HN_SelectItemList calcVarSelectItemList;
        private HN_SelectItemList calcVarSystemSelectItemList;
        /// <summary>
        /// Shared result of the validation chain: reset on Load, written by both validators and
        /// finally by FormClosing, which turns it into e.Cancel.
        /// </summary>
        private bool m_bValidationAccepted;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// In edit mode this accepts without any checks. In create mode it applies three checks in
        /// order and shows only the first failure's message: format, then user list, then system
        /// list. The code is copied into m_AlphaCode only when all three pass, so a rejected code
        /// never reaches the AlphaCode property.
        /// </summary>
        private bool tbCode_Validating()
        {
            HN_Translation pTranslation = new HN_Translation("WF_SELITEM");
            String tbCodeTXT = tbCode.Text;
            m_bValidationAccepted = false;

            if (m_bCreateMode)
            {
                if (!IsCostOrHours(tbCodeTXT))
                {
                    MessageBox.Show(pTranslation.Get(12, "Incorrect calculation variable name"), pTranslation.Get(13, "Incorrect name"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!IsNotInSelectList(tbCodeTXT, calcVarSelectItemList))
                {
                    MessageBox.Show(pTranslation.Get(14, "Calculation variable already exists in user calculation variables."), pTranslation.Get(15, "Non unique calculation variable"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!IsNotInSelectList(tbCodeTXT, calcVarSystemSelectItemList))
                {
                    MessageBox.Show(pTranslation.Get(16, "Calculation variable already exists in system calculation variables."), pTranslation.Get(15, "Non unique calculation variable"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    m_AlphaCode = tbCodeTXT;
                    m_bValidationAccepted = true;
                }
            }
            else
            {
                m_bValidationAccepted = true;
            }

            // The cast through object lets the IDisposable test compile whatever HN_Translation's
            // declared type is; disposal happens only if it implements the interface.
            IDisposable disposableTranslation = ((object)pTranslation) as IDisposable;
            if (disposableTranslation != null)
            {
                disposableTranslation.Dispose();
            }
            return m_bValidationAccepted;
        }


        /// <summary>
        /// Always returns true, so the description branch in FormClosing cannot fail; the text is
        /// stored in both modes, letting edit mode return a changed description.
        /// </summary>
        private bool tbDescription_Validating()
        {
            m_Description = tbDescription.Text;

            if (m_bCreateMode)
            {
                m_bValidationAccepted = true;
            }
            return true;
        }


        /// <summary>
        /// Labels and buttons are translated before the mode switch sets the title, which fields
        /// are editable and where focus starts.
        /// </summary>
        private void Dlg_WF_CalcVarDef_Load(object sender, EventArgs e)
        {
            HN_Translation pTranslation = new HN_Translation("WF_SELITEM"); // Calculation variable definition dialog
            m_bValidationAccepted = false;
            HN_Translation pTranslation_BUTT_TXT = new HN_Translation("BUTT_TXT");
            if (pTranslation_BUTT_TXT != null)
            {
                BT_Ok.Text = pTranslation_BUTT_TXT.Get(1, "__Ok");
                BT_Cancel.Text = pTranslation_BUTT_TXT.Get(2, "__Cancel");
            }

            IDisposable disposableButtonTranslation = ((object)pTranslation_BUTT_TXT) as IDisposable;
            if (disposableButtonTranslation != null)
            {
                disposableButtonTranslation.Dispose();
            }
            pTranslation.Translate(lblAlphaCode, 7);
            pTranslation.Translate(lblDescription, 8);
            if (m_bCreateMode)
            {
                tbCode.Enabled = true;
                tbDescription.Enabled = true;
                Text = pTranslation.Get(5, "New calculation variable"); ;
                tbCode.Focus();
            }
            else
            {
                Text = pTranslation.Get(6, "Edit calculation variable"); ;
                // Edit mode shows the caller-supplied code in a disabled box, so the code cannot
                // change and is never rechecked.
                tbCode.Text = m_AlphaCode;
                tbCode.Enabled = false;
                tbDescription.Enabled = true;
                tbDescription.Text = m_Description;
                tbDescription.Focus();
            }


            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

            IDisposable disposableTranslation = ((object)pTranslation) as IDisposable;
            if (disposableTranslation != null)
            {
                disposableTranslation.Dispose();
            }
        }

        /// <summary>
        /// Accepts exactly four characters beginning with "41" or "42": "4210" passes, "421" fails
        /// on length, "4310" fails on prefix. A null code throws on Length.
        /// </summary>
        public bool IsCostOrHours(String Code)
        {
            bool result = true;
            if (Code.Length != 4)
            {
                result = false;
            }
            else
            {
                if ((!Code.StartsWith("42")) && (!Code.StartsWith("41")))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Linear scan with ordinal, case-sensitive string equality; an empty list returns true.
        /// Every item is cast to HN_SelectCalcVar, so an item of another type throws
        /// InvalidCastException.
        /// </summary>
        public bool IsNotInSelectList(String Code, HN_SelectItemList selectItemList)
        {
            foreach (HN_SelectItem SI in selectItemList)
            {
                HN_SelectCalcVar selectCalcVar = (HN_SelectCalcVar)SI;
                if (selectCalcVar.AlphaCode == Code)
                {
                    return false;
                }
            }

            return true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// BT_Ok is the AcceptButton and BT_Cancel the CancelButton, so Enter and Escape act like
        /// the buttons. BT_Ok also has DialogResult.OK, so clicking it closes the form and runs the
        /// FormClosing check.
        /// </summary>
        protected void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_CalcVarDef));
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
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblDescription.Location = new System.Drawing.Point(12, 41);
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
            this.lblAlphaCode.Location = new System.Drawing.Point(12, 15);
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
            // Dlg_WF_CalcVarDef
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
            this.Name = "Dlg_WF_CalcVarDef";
            this.Text = "New Calculation Variable";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_CalcVarDef_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_CalcVarDef_Load);
            this.Enter += new System.EventHandler(this.Dlg_WF_CalcVarDef_Enter);
            this.velranexPanel1.ResumeLayout(false);
            this.velranexPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel velranexPanel1;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblAlphaCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.TextBox tbDescription;

        #endregion

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        protected System.ComponentModel.Container components = null;


        /// <summary>
        /// Set by the caller before showing in edit mode; after an accepted create it holds the
        /// validated code.
        /// </summary>
        public string AlphaCode
        {
            set { m_AlphaCode = value; }
            get { return m_AlphaCode; }
        }


        public string Description
        {
            set { m_Description = value; }
            get { return m_Description; }
        }

        /// <summary>
        /// Entering the form sets the same flag as the OK button, so the next close is validated as
        /// if OK had been pressed.
        /// </summary>
        private void Dlg_WF_CalcVarDef_Enter(object sender, EventArgs e)
        {
            BT_Ok_Click(sender, e);
        }


        private void BT_Ok_Click(object sender, EventArgs e)
        {
            m_bOkClick = true;
        }

        /// <summary>
        /// Only a close preceded by the OK flag is validated; Cancel, Escape or the window's close
        /// box skip the checks. The description is checked only after the code passes, and the
        /// failing field gets focus again.
        /// </summary>
        private void Dlg_WF_CalcVarDef_FormClosing(object sender, FormClosingEventArgs e)
        {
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

            // Clearing the flag ensures a later close without OK is not validated because of an
            // earlier rejected attempt.
            m_bOkClick = false;
            // A rejected validation cancels the close, keeping the dialog open for correction.
            e.Cancel = !m_bValidationAccepted;
        }
    }
}

#pragma warning restore 1591
