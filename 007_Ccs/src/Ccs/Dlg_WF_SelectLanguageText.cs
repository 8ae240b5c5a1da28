/*
 * A modal dialog for entering a data code, up to 50 characters, together with a library choice
 * from CB_Library, plus an optional completion row that the expand/collapse button shows or hides.
 * The OK and Cancel buttons, and Enter and Escape in the code field, the completion box or the
 * form, set DialogResult. FormClosing then runs ValidateResult only for OK, and keeps the dialog
 * open when it fails. The picker buttons post their real work through BeginInvoke. LibrairieList
 * fills its item list lazily from m_CurrentObjectType, and Dispose releases that list and the
 * completion data.
 */
using HNApplicationLayer;
using HNApplicationLayerCSharp;
using HNDefinitionCpp;
using System;
using System.ComponentModel;

using System.Windows.Forms;
using Presentation.Winforms.Translation;
using HNDefinitionCppCLI;
using System.Drawing;
using Presentation.Winforms;
using MelneRen;
using Presentation.Winforms.CustomControls;


namespace Ccs
{
    /// <summary>
    /// Summary description for Dlg_WF_SelectLanguageText.
    /// </summary>
    public partial class Dlg_WF_SelectLanguageText : System.Windows.Forms.Form
    {
        private HN_Manager m_pManager = null;
        /// <summary>
        /// Built on first read of LibrairieList; Dispose frees it and resets it to null, so a later
        /// read would build a fresh list.
        /// </summary>
        private HN_SelectItemList m_pLibrairieList = null;
        /// <summary>
        /// Object type passed to PopulatePrefixForPermanentData when the library list is first
        /// built.
        /// </summary>
        private CCS_pt_type m_CurrentObjectType;
        private HN_CompletionList m_pCompletionData = null;
        unsafe
        H_WinFormInputDataCode *m_aDataCodeParameter = null;
        /// <summary>
        /// False means collapsed, which is the designer layout where the From row is placed but not
        /// yet hidden by the toggle.
        /// </summary>
        private bool m_JobItemExpanded = false;

        private MelneRen.CcsComboBox CB_Library;
        private System.Windows.Forms.Panel PNL_ToolBarTop;
        private System.Windows.Forms.Panel panelEx6;
        private System.Windows.Forms.TextBox TXT_DataCode;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Button BTN_SelectPickerCompletion;
        private System.Windows.Forms.Button BTN_SelectPicker;
        private CcsAutoCompleteCombobox CBX_CompletionData;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LBL_Code;
        private System.Windows.Forms.Label LBL_From;
        private System.Windows.Forms.Button BTN_ExpandCollapse;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;



        void BTN_SelectPickerCompletion_Click(object sender, System.EventArgs e)
        {
            // BeginInvoke queues the real work on the form's message loop, so it runs after this
            // click handler has returned instead of inside it.
            this.BeginInvoke(new MFCallBack(BTN_SelectPickerCompletion_DoClick));
        }

        void BTN_SelectPicker_Click(object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MFCallBack(BTN_SelectPicker_DoClick));
        }

        void Dlg_WF_SelectLanguageText_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            unsafe
            {
                // Only an OK close is validated; Cancel, Escape or the title-bar close always go
                // through.
                if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // When ValidateResult returns false, the close is cancelled and the dialog
                    // stays open for correction.
                    e.Cancel = !ValidateResult();
                }
            }
            // Keeps the form reachable until the handler has finished.
            GC.KeepAlive(this);
        }

        private void TXT_DataCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.DialogResult l_DialogResult = System.Windows.Forms.DialogResult.None;

            // One handler serves the code box, the completion box and the form itself, so Enter
            // and Escape act the same from any of them; SuppressKeyPress stops the key from also
            // reaching the control.
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
                l_DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                e.SuppressKeyPress = true;
                l_DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            if (l_DialogResult != System.Windows.Forms.DialogResult.None)
            {
                // On a modal form, setting DialogResult starts the close and raises FormClosing,
                // where OK is validated.
                this.DialogResult = l_DialogResult;
            }
        }

        private void BTN_ExpandCollapse_Click(object sender, EventArgs e)
        {
            if (m_JobItemExpanded)
            {
                m_JobItemExpanded = false;
                BTN_ExpandCollapse.Image = imageList1.Images[0];
                // Collapsed height 130 against expanded 170: the 40 extra pixels uncover the From
                // row at y 57; image 0 is keyed ExpandPhase and image 1 CollapsePhase.
                this.Size = new Size(this.Size.Width, 130);
            }
            else
            {
                m_JobItemExpanded = true;
                BTN_ExpandCollapse.Image = imageList1.Images[1];
                this.Size = new Size(this.Size.Width, 170);
            }
            // Visibility and Enabled are switched together, so a collapsed row can't take focus or
            // input.
            LBL_From.Visible = m_JobItemExpanded;
            CBX_CompletionData.Visible = m_JobItemExpanded;
            BTN_SelectPickerCompletion.Visible = m_JobItemExpanded;

            LBL_From.Enabled = m_JobItemExpanded;
            CBX_CompletionData.Enabled = m_JobItemExpanded;
            BTN_SelectPickerCompletion.Enabled = m_JobItemExpanded;

            GC.KeepAlive(this);
        }

        private void TXT_DataCode_OnTextChanged(object sender, EventArgs e)
        {
            // MaxLength only limits what the user types, not Text set from code, so a 60-character
            // value assigned here is cut to its first 50.
            if (TXT_DataCode.Text.Length > TXT_DataCode.MaxLength)
            {
                TXT_DataCode.Text = TXT_DataCode.Text.Substring(0, TXT_DataCode.MaxLength);
            }
            GC.KeepAlive(this);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_SelectLanguageText));
            this.PNL_ToolBarTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.panelEx6 = new System.Windows.Forms.Panel();
            this.TXT_DataCode = new System.Windows.Forms.TextBox();
            this.BTN_SelectPickerCompletion = new System.Windows.Forms.Button();
            this.BTN_SelectPicker = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LBL_Code = new System.Windows.Forms.Label();
            this.LBL_From = new System.Windows.Forms.Label();
            this.BTN_ExpandCollapse = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.CB_Library = new MelneRen.CcsComboBox();
            this.CBX_CompletionData = new Presentation.Winforms.CustomControls.CcsAutoCompleteCombobox();
            this.PNL_ToolBarTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_ToolBarTop
            // 
            this.PNL_ToolBarTop.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_ToolBarTop.Controls.Add(this.label1);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Cancel);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Ok);
            this.PNL_ToolBarTop.Controls.Add(this.panelEx6);
            this.PNL_ToolBarTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_ToolBarTop.Location = new System.Drawing.Point(0, 97);
            this.PNL_ToolBarTop.Name = "PNL_ToolBarTop";
            this.PNL_ToolBarTop.Size = new System.Drawing.Size(711, 35);
            this.PNL_ToolBarTop.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 16);
            this.label1.TabIndex = 67;
            this.label1.Text = "WARNING: to developer, controls Size and location are managed in CPP file depnding" +
    " on CCS_pt_type";
            this.label1.Visible = false;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Cancel.Location = new System.Drawing.Point(628, 7);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 31;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BT_Ok.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Ok.Location = new System.Drawing.Point(547, 7);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 30;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // panelEx6
            // 
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(711, 2);
            this.panelEx6.TabIndex = 29;
            // 
            // TXT_DataCode
            // 
            this.TXT_DataCode.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_DataCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_DataCode.Location = new System.Drawing.Point(280, 20);
            this.TXT_DataCode.MaxLength = 50;
            this.TXT_DataCode.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_DataCode.Name = "TXT_DataCode";
            this.TXT_DataCode.Size = new System.Drawing.Size(369, 20);
            this.TXT_DataCode.TabIndex = 9;
            this.TXT_DataCode.TextChanged += new System.EventHandler(this.TXT_DataCode_OnTextChanged);
            this.TXT_DataCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TXT_DataCode_KeyDown);
            // 
            // BTN_SelectPickerCompletion
            // 
            this.BTN_SelectPickerCompletion.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_SelectPickerCompletion.BackColor = System.Drawing.Color.Transparent;
            this.BTN_SelectPickerCompletion.Location = new System.Drawing.Point(657, 59);
            this.BTN_SelectPickerCompletion.Name = "BTN_SelectPickerCompletion";
            this.BTN_SelectPickerCompletion.Size = new System.Drawing.Size(20, 20);
            this.BTN_SelectPickerCompletion.TabIndex = 64;
            this.BTN_SelectPickerCompletion.TabStop = false;
            this.BTN_SelectPickerCompletion.UseVisualStyleBackColor = false;
            this.BTN_SelectPickerCompletion.Click += new System.EventHandler(this.BTN_SelectPickerCompletion_Click);
            // 
            // BTN_SelectPicker
            // 
            this.BTN_SelectPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_SelectPicker.BackColor = System.Drawing.Color.Transparent;
            this.BTN_SelectPicker.Location = new System.Drawing.Point(657, 20);
            this.BTN_SelectPicker.Name = "BTN_SelectPicker";
            this.BTN_SelectPicker.Size = new System.Drawing.Size(20, 20);
            this.BTN_SelectPicker.TabIndex = 64;
            this.BTN_SelectPicker.TabStop = false;
            this.BTN_SelectPicker.UseVisualStyleBackColor = false;
            this.BTN_SelectPicker.Click += new System.EventHandler(this.BTN_SelectPicker_Click);
            // 
            // LBL_Code
            // 
            this.LBL_Code.Location = new System.Drawing.Point(12, 23);
            this.LBL_Code.Name = "LBL_Code";
            this.LBL_Code.Size = new System.Drawing.Size(83, 23);
            this.LBL_Code.TabIndex = 65;
            this.LBL_Code.Text = "__Code:";
            // 
            // LBL_From
            // 
            this.LBL_From.Location = new System.Drawing.Point(12, 63);
            this.LBL_From.Name = "LBL_From";
            this.LBL_From.Size = new System.Drawing.Size(83, 23);
            this.LBL_From.TabIndex = 66;
            this.LBL_From.Text = "__From:";
            // 
            // BTN_ExpandCollapse
            // 
            this.BTN_ExpandCollapse.Location = new System.Drawing.Point(683, 20);
            this.BTN_ExpandCollapse.Name = "BTN_ExpandCollapse";
            this.BTN_ExpandCollapse.Size = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.TabIndex = 67;
            this.BTN_ExpandCollapse.UseVisualStyleBackColor = true;
            this.BTN_ExpandCollapse.Click += new System.EventHandler(this.BTN_ExpandCollapse_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ExpandPhase.PNG");
            this.imageList1.Images.SetKeyName(1, "CollapsePhase.PNG");
            // 
            // CB_Library
            // 
            this.CB_Library.AutoSizeDropDown = true;
            this.CB_Library.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CB_Library.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CB_Library.DisplayMember = "Text";
            this.CB_Library.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_Library.DropDownHeight = 200;
            this.CB_Library.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Library.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Library.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CB_Library.ForeColor = System.Drawing.Color.Black;
            this.CB_Library.FormattingEnabled = true;
            this.CB_Library.IntegralHeight = false;
            this.CB_Library.IsStandalone = false;
            this.CB_Library.ItemHeight = 15;
            this.CB_Library.Location = new System.Drawing.Point(105, 20);
            this.CB_Library.MaxDropDownItems = 60;
            this.CB_Library.Name = "CB_Library";
            this.CB_Library.Size = new System.Drawing.Size(170, 21);
            this.CB_Library.TabIndex = 8;
            // 
            // CBX_CompletionData
            // 
            this.CBX_CompletionData.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CBX_CompletionData.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CBX_CompletionData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.CBX_CompletionData.FormattingEnabled = true;
            this.CBX_CompletionData.ImageCompletion = null;
            this.CBX_CompletionData.ImageItems = null;
            this.CBX_CompletionData.ItemHeight = 16;
            this.CBX_CompletionData.Location = new System.Drawing.Point(105, 57);
            this.CBX_CompletionData.MaxAutoCompleteListItems = -1;
            this.CBX_CompletionData.Name = "CBX_CompletionData";
            this.CBX_CompletionData.Size = new System.Drawing.Size(544, 22);
            this.CBX_CompletionData.TabIndex = 68;
            this.CBX_CompletionData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TXT_DataCode_KeyDown);
            // 
            // Dlg_WF_SelectLanguageText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(711, 132);
            this.Controls.Add(this.CBX_CompletionData);
            this.Controls.Add(this.BTN_ExpandCollapse);
            this.Controls.Add(this.LBL_From);
            this.Controls.Add(this.LBL_Code);
            this.Controls.Add(this.BTN_SelectPickerCompletion);
            this.Controls.Add(this.BTN_SelectPicker);
            this.Controls.Add(this.PNL_ToolBarTop);
            this.Controls.Add(this.TXT_DataCode);
            this.Controls.Add(this.CB_Library);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_SelectLanguageText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New permanent data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_SelectLanguageText_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_SelectLanguageText_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TXT_DataCode_KeyDown);
            this.PNL_ToolBarTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        public HN_SelectItemList LibrairieList
        {
            get
            {
                if (m_pLibrairieList == null)
                {
                    m_pLibrairieList = new HN_SelectItemList();
                    // The field is assigned before this call, so reading this.LibrairieList here
                    // returns the new list instead of recursing; populating before the assignment
                    // would recurse without end.
                    Module1.PopulatePrefixForPermanentData(m_CurrentObjectType, this.LibrairieList, false);
                }
                GC.KeepAlive(this);
                return m_pLibrairieList;
            }
        }

        #region dispose function

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {

                    if (m_pCompletionData != null)
                        m_pCompletionData.Dispose();

                    // Cleared after disposal so the property does not hand out a disposed list.
                    if (m_pLibrairieList != null)
                    {
                        m_pLibrairieList.Dispose();
                        m_pLibrairieList = null;
                    }

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                // Runs in finally so the form's own cleanup happens even if releasing a native
                // wrapper throws.
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}
