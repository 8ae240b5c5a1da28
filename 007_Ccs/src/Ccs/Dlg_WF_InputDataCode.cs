/*
 * A modal WinForms dialog for entering a data code: a library prefix picked from CB_Library, a
 * code typed into TXT_DataCode, and an optional "from" row with an auto-complete combo and its own
 * picker button. A native parameter block reached through m_aDataCodeParameter decides which
 * controls show and what the code label says. Enter, Escape and the Ok and Cancel buttons set
 * DialogResult. An OK result must pass ValidateResult before the form may close. Disposal releases
 * the completion data, the library list and the designer components before the base form is
 * disposed.
 */
namespace Ccs
{
    using Presentation.Winforms;
    using Presentation.Winforms.CustomControls;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public partial class Dlg_WF_InputDataCode : Form
    {
        private HN_Manager m_pManager;
        private HN_SelectItemList m_pLibrairieList;
        /// <summary>
        /// Object type passed to Module1.PopulatePrefixForPermanentData when the library list is
        /// first built.
        /// </summary>
        private CCS_pt_type m_CurrentObjectType;
        private HN_CompletionList m_pCompletionData;
        /// <summary>
        /// Native structure whose eIdUIType field chooses the layout in
        /// UpdateControlsOnTheUserInterface.
        /// </summary>
        private unsafe H_WinFormInputDataCode* m_aDataCodeParameter;
        /// <summary>
        /// Starts false, is flipped by BTN_ExpandCollapse_Click, and is exposed through
        /// JobItemExpended.
        /// </summary>
        private bool m_JobItemExpanded;
        private Panel PNL_ToolBarTop;
        private Panel panelEx6;
        private Button BT_Cancel;
        private Button BT_Ok;
        private ToolTip toolTip1;
        private ImageList imageList1;
        private FlowLayoutPanel flpContent;
        private Panel pContentCode;
        private Panel pSeparator0;
        private TextBox TXT_DataCode;
        private MelneRen.CcsComboBox CB_Library;
        private Label LBL_Code;
        private Panel pSeparator2;
        private Button BTN_SelectPicker;
        private Panel pSeparator3;
        private Button BTN_ExpandCollapse;
        private Panel pContentFrom;
        private Panel pSeparator5;
        private Panel pSeparator4;
        private CcsAutoCompleteCombobox CBX_CompletionData;
        private Label LBL_From;
        private Button BTN_SelectPickerCompletion;
        private Panel pSeparator1;
        private IContainer components;

        private void BTN_SelectPickerCompletion_Click(object sender, EventArgs e)
        {
            // BeginInvoke posts the picker work to the message queue, so it runs after this click
            // handler has returned.
            MFCallBack method = new MFCallBack(this.BTN_SelectPickerCompletion_DoClick);
            base.BeginInvoke(method);
        }

        private void BTN_SelectPicker_Click(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.BTN_SelectPicker_DoClick);
            base.BeginInvoke(method);
        }

        private void Dlg_WF_InputDataCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked: if ValidateResult returns false the close is cancelled
            // and the dialog stays open. Cancel closes without any check.
            if (base.DialogResult == DialogResult.OK)
            {
                e.Cancel = !this.ValidateResult();
            }
            GC.KeepAlive(this);
        }

        private void TXT_DataCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Also wired to CBX_CompletionData. Suppressing the key stops the control from
                // handling it, and setting DialogResult closes the modal form, with an OK close
                // still going through FormClosing validation.
                e.SuppressKeyPress = true;
                base.DialogResult = DialogResult.OK;
            }
            else if (e.KeyData == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                base.DialogResult = DialogResult.Cancel;
            }
        }

        private void BTN_ExpandCollapse_Click(object sender, EventArgs e)
        {
            this.m_JobItemExpanded = !this.m_JobItemExpanded;
            // Image 0 is keyed "ExpandPhase" and 1 "CollapsePhase", so an expanded row shows the
            // collapse image. Hiding pContentFrom lets the auto-sizing layout shrink the dialog.
            int index = this.m_JobItemExpanded ? 1 : 0;
            this.BTN_ExpandCollapse.Image = this.imageList1.Images[index];
            this.pContentFrom.Visible = this.m_JobItemExpanded;
            GC.KeepAlive(this);
        }

        private void TXT_DataCode_OnTextChanged(object sender, EventArgs e)
        {
            // MaxLength limits typing but not Text assigned in code. With MaxLength 50, a
            // 60-character string is cut to its first 50; the reassignment raises TextChanged
            // again, which then finds nothing to cut.
            if (this.TXT_DataCode.Text.Length > this.TXT_DataCode.MaxLength)
            {
                this.TXT_DataCode.Text = this.TXT_DataCode.Text.Substring(0, this.TXT_DataCode.MaxLength);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the widest item text measured in the combo's font plus 20 pixels. Items of 80
        /// and 120 pixels give 140, and an empty list gives 20.
        /// </summary>
        private int comboBoxWidth()
        {
            int width = 0;
            foreach (object obj2 in this.CB_Library.Items)
            {
                int itemWidth;
                Size size = TextRenderer.MeasureText(obj2.ToString(), this.CB_Library.Font);
                itemWidth = size.Width;
                int maxWidth = (itemWidth <= width) ? width : itemWidth;
                width = maxWidth;
            }
            GC.KeepAlive(this);
            return (width + 20);
        }

        private unsafe void UpdateControlsOnTheUserInterface()
        {
            HN_Translation translation = new HN_Translation("DBCOND");
            // Reads through the native pointer, so it must point to a valid structure before this
            // runs. UI types without a case leave the designer layout unchanged.
            switch ((*this.m_aDataCodeParameter).eIdUIType)
            {
                case E_INPUT_DATA_CODE_UI_TYPE.E_INPUT_DATA_CODE_UI_TYPE_COMPLETE_WITH_FROM:
                    this.pContentFrom.Visible = false;
                    this.CBX_CompletionData.Text = "";
                    this.BTN_ExpandCollapse.Visible = false;
                    this.LBL_Code.Visible = true;
                    break;

                case E_INPUT_DATA_CODE_UI_TYPE.E_INPUT_DATA_CODE_UI_TYPE_UPDATE_WITH_PICKER:
                    this.pContentFrom.Visible = false;
                    this.CBX_CompletionData.Text = "";
                    this.BTN_ExpandCollapse.Visible = false;
                    this.LBL_Code.Visible = true;
                    translation.Translate(this.LBL_Code, 7, "__Select Id:");
                    break;

                case E_INPUT_DATA_CODE_UI_TYPE.E_INPUT_DATA_CODE_UI_TYPE_UPDATE_WITH_LIST_DATA:
                    this.pContentFrom.Visible = false;
                    this.CBX_CompletionData.Text = "";
                    this.BTN_ExpandCollapse.Visible = false;
                    this.LBL_Code.Visible = true;
                    translation.Translate(this.LBL_Code, 8, "__Change Id to:");
                    break;

                // Unlike the other cases, the "from" row stays visible here, but its combo and
                // picker are disabled.
                case E_INPUT_DATA_CODE_UI_TYPE.E_INPUT_DATA_CODE_UI_NEW_AND_APPEND_IN_PROPERTIES_MANAGER:
                    this.BTN_ExpandCollapse.Visible = false;
                    this.BTN_ExpandCollapse.Enabled = false;
                    this.BTN_SelectPickerCompletion.Visible = false;
                    this.BTN_SelectPickerCompletion.Enabled = false;
                    this.CBX_CompletionData.Enabled = false;
                    break;

                case E_INPUT_DATA_CODE_UI_TYPE.E_INPUT_DATA_CODE_UI_REPLACE_WITH_EXISTING_DATA:
                    this.pContentFrom.Visible = false;
                    this.CBX_CompletionData.Text = "";
                    this.BTN_ExpandCollapse.Visible = false;
                    this.LBL_Code.Visible = false;
                    break;
            }
            // The translation object is disposed only if its type implements IDisposable.
            IDisposable disposableTranslation = (object)translation as IDisposable;
            if (disposableTranslation != null)
            {
                disposableTranslation.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void ReleaseManagedResources()
        {
            // Completion items are cleared before the completion data they came from is disposed.
            this.CBX_CompletionData.AutoCompleteListSource.Clear();
            this.m_pCompletionData?.Dispose();
            if (this.m_pLibrairieList != null)
            {
                this.m_pLibrairieList.Dispose();
                // Nulling the field means a later read of LibrairieList builds and fills a new
                // list.
                this.m_pLibrairieList = null;
            }
            if (this.components != null)
            {
                this.components.Dispose();
            }
            this.ReleaseUnmanagedResources();
        }

        private void ReleaseUnmanagedResources()
        {
        }

        public HN_SelectItemList LibrairieList
        {
            get
            {
                if (this.m_pLibrairieList == null)
                {
                    // The field is set before the populate call, so the call's own read of
                    // LibrairieList returns this new list instead of creating another.
                    this.m_pLibrairieList = new HN_SelectItemList();
                    Module1.PopulatePrefixForPermanentData(this.m_CurrentObjectType, this.LibrairieList, false);
                }
                GC.KeepAlive(this);
                return this.m_pLibrairieList;
            }
        }

        public bool JobItemExpended
        {
            get
            {
                return this.m_JobItemExpanded;
            }
        }

        /// <summary>
        /// Builds the layout: a top-down auto-sizing flow panel holds the code row and the "from"
        /// row, with the Ok and Cancel bar docked at the bottom. Fixed 7-pixel panels space the
        /// docked controls.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_InputDataCode));
            this.PNL_ToolBarTop = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.panelEx6 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.flpContent = new System.Windows.Forms.FlowLayoutPanel();
            this.pContentCode = new System.Windows.Forms.Panel();
            this.TXT_DataCode = new System.Windows.Forms.TextBox();
            this.pSeparator1 = new System.Windows.Forms.Panel();
            this.CB_Library = new MelneRen.CcsComboBox();
            this.pSeparator0 = new System.Windows.Forms.Panel();
            this.LBL_Code = new System.Windows.Forms.Label();
            this.pSeparator2 = new System.Windows.Forms.Panel();
            this.BTN_SelectPicker = new System.Windows.Forms.Button();
            this.pSeparator3 = new System.Windows.Forms.Panel();
            this.BTN_ExpandCollapse = new System.Windows.Forms.Button();
            this.pContentFrom = new System.Windows.Forms.Panel();
            this.CBX_CompletionData = new Presentation.Winforms.CustomControls.CcsAutoCompleteCombobox();
            this.pSeparator5 = new System.Windows.Forms.Panel();
            this.pSeparator4 = new System.Windows.Forms.Panel();
            this.LBL_From = new System.Windows.Forms.Label();
            this.BTN_SelectPickerCompletion = new System.Windows.Forms.Button();
            this.PNL_ToolBarTop.SuspendLayout();
            this.flpContent.SuspendLayout();
            this.pContentCode.SuspendLayout();
            this.pContentFrom.SuspendLayout();
            base.SuspendLayout();
            this.PNL_ToolBarTop.BackColor = SystemColors.Control;
            this.PNL_ToolBarTop.Controls.Add(this.BT_Cancel);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Ok);
            this.PNL_ToolBarTop.Controls.Add(this.panelEx6);
            this.PNL_ToolBarTop.Dock = DockStyle.Bottom;
            this.PNL_ToolBarTop.Location = new Point(0, 0x7a);
            this.PNL_ToolBarTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PNL_ToolBarTop.Name = "PNL_ToolBarTop";
            this.PNL_ToolBarTop.Size = new Size(0x2af, 0x2b);
            this.PNL_ToolBarTop.TabIndex = 0x1a;
            this.BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_Cancel.BackColor = Color.Transparent;
            this.BT_Cancel.DialogResult = DialogResult.Cancel;
            this.BT_Cancel.ForeColor = SystemColors.WindowText;
            this.BT_Cancel.Location = new Point(0x247, 7);
            this.BT_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new Size(100, 0x1c);
            this.BT_Cancel.TabIndex = 7;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Ok.AccessibleRole = AccessibleRole.PushButton;
            this.BT_Ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_Ok.BackColor = Color.Transparent;
            this.BT_Ok.DialogResult = DialogResult.OK;
            this.BT_Ok.ForeColor = SystemColors.WindowText;
            this.BT_Ok.Location = new Point(0x1db, 7);
            this.BT_Ok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new Size(100, 0x1c);
            this.BT_Ok.TabIndex = 6;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            this.panelEx6.Dock = DockStyle.Top;
            this.panelEx6.Location = new Point(0, 0);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(0x2af, 2);
            this.panelEx6.TabIndex = 0x1d;
            this.imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ExpandPhase.PNG");
            this.imageList1.Images.SetKeyName(1, "CollapsePhase.PNG");
            this.flpContent.AutoSize = true;
            this.flpContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpContent.Controls.Add(this.pContentCode);
            this.flpContent.Controls.Add(this.pContentFrom);
            this.flpContent.Dock = DockStyle.Fill;
            this.flpContent.FlowDirection = FlowDirection.TopDown;
            this.flpContent.Location = new Point(0, 0);
            this.flpContent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.flpContent.Name = "flpContent";
            this.flpContent.Size = new Size(0x2af, 0x7a);
            this.flpContent.TabIndex = 0;
            this.pContentCode.Controls.Add(this.TXT_DataCode);
            this.pContentCode.Controls.Add(this.pSeparator1);
            this.pContentCode.Controls.Add(this.CB_Library);
            this.pContentCode.Controls.Add(this.pSeparator0);
            this.pContentCode.Controls.Add(this.LBL_Code);
            this.pContentCode.Controls.Add(this.pSeparator2);
            this.pContentCode.Controls.Add(this.BTN_SelectPicker);
            this.pContentCode.Controls.Add(this.pSeparator3);
            this.pContentCode.Controls.Add(this.BTN_ExpandCollapse);
            this.pContentCode.Location = new Point(13, 12);
            this.pContentCode.Margin = new System.Windows.Forms.Padding(13, 12, 4, 4);
            this.pContentCode.Name = "pContentCode";
            this.pContentCode.Size = new Size(0x28b, 0x1b);
            this.pContentCode.TabIndex = 0;
            this.TXT_DataCode.BackColor = SystemColors.Window;
            this.TXT_DataCode.Dock = DockStyle.Fill;
            this.TXT_DataCode.ForeColor = SystemColors.WindowText;
            this.TXT_DataCode.Location = new Point(0xef, 0);
            this.TXT_DataCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TXT_DataCode.MaxLength = 50;
            this.TXT_DataCode.MinimumSize = new Size(4, 20);
            this.TXT_DataCode.Name = "TXT_DataCode";
            this.TXT_DataCode.Size = new Size(0x154, 0x16);
            this.TXT_DataCode.TabIndex = 1;
            this.TXT_DataCode.TextChanged += new EventHandler(this.TXT_DataCode_OnTextChanged);
            this.TXT_DataCode.KeyDown += new KeyEventHandler(this.TXT_DataCode_KeyDown);
            this.pSeparator1.Dock = DockStyle.Left;
            this.pSeparator1.Location = new Point(0xe8, 0);
            this.pSeparator1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pSeparator1.Name = "pSeparator1";
            this.pSeparator1.Size = new Size(7, 0x1b);
            this.pSeparator1.TabIndex = 0x4c;
            this.CB_Library.AutoSizeDropDown = true;
            this.CB_Library.DisabledBackColor = SystemColors.Window;
            this.CB_Library.DisabledForeColor = SystemColors.WindowText;
            this.CB_Library.DisplayMember = "Text";
            this.CB_Library.Dock = DockStyle.Left;
            this.CB_Library.DrawMode = DrawMode.OwnerDrawFixed;
            this.CB_Library.DropDownHeight = 200;
            this.CB_Library.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Library.FlatStyle = FlatStyle.Standard;
            this.CB_Library.FocusHighlightColor = Color.FromArgb(0xa3, 0xb0, 190);
            this.CB_Library.ForeColor = Color.Black;
            this.CB_Library.FormattingEnabled = true;
            this.CB_Library.IntegralHeight = false;
            this.CB_Library.IsStandalone = false;
            this.CB_Library.ItemHeight = 15;
            this.CB_Library.Location = new Point(140, 0);
            this.CB_Library.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CB_Library.MaxDropDownItems = 60;
            this.CB_Library.Name = "CB_Library";
            this.CB_Library.Size = new Size(0x5c, 0x15);
            this.CB_Library.TabIndex = 0;
            this.pSeparator0.Dock = DockStyle.Left;
            this.pSeparator0.Location = new Point(0x85, 0);
            this.pSeparator0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pSeparator0.Name = "pSeparator0";
            this.pSeparator0.Size = new Size(7, 0x1b);
            this.pSeparator0.TabIndex = 0x49;
            this.LBL_Code.Dock = DockStyle.Left;
            this.LBL_Code.Location = new Point(0, 0);
            this.LBL_Code.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LBL_Code.Name = "LBL_Code";
            this.LBL_Code.Size = new Size(0x85, 0x1b);
            this.LBL_Code.TabIndex = 0x47;
            this.LBL_Code.Text = "__Code:";
            this.LBL_Code.TextAlign = ContentAlignment.MiddleLeft;
            this.pSeparator2.Dock = DockStyle.Right;
            this.pSeparator2.Location = new Point(0x243, 0);
            this.pSeparator2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pSeparator2.Name = "pSeparator2";
            this.pSeparator2.Size = new Size(7, 0x1b);
            this.pSeparator2.TabIndex = 2;
            this.BTN_SelectPicker.AccessibleRole = AccessibleRole.PushButton;
            this.BTN_SelectPicker.BackColor = Color.Transparent;
            this.BTN_SelectPicker.Dock = DockStyle.Right;
            this.BTN_SelectPicker.Location = new Point(0x24a, 0);
            this.BTN_SelectPicker.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BTN_SelectPicker.Name = "BTN_SelectPicker";
            this.BTN_SelectPicker.Size = new Size(0x1d, 0x1b);
            this.BTN_SelectPicker.TabIndex = 2;
            this.BTN_SelectPicker.TabStop = false;
            this.BTN_SelectPicker.UseVisualStyleBackColor = false;
            this.BTN_SelectPicker.Click += new EventHandler(this.BTN_SelectPicker_Click);
            this.pSeparator3.Dock = DockStyle.Right;
            this.pSeparator3.Location = new Point(0x267, 0);
            this.pSeparator3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pSeparator3.Name = "pSeparator3";
            this.pSeparator3.Size = new Size(7, 0x1b);
            this.pSeparator3.TabIndex = 3;
            this.BTN_ExpandCollapse.Dock = DockStyle.Right;
            this.BTN_ExpandCollapse.Location = new Point(0x26e, 0);
            this.BTN_ExpandCollapse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BTN_ExpandCollapse.Name = "BTN_ExpandCollapse";
            this.BTN_ExpandCollapse.Size = new Size(0x1d, 0x1b);
            this.BTN_ExpandCollapse.TabIndex = 3;
            this.BTN_ExpandCollapse.UseVisualStyleBackColor = true;
            this.BTN_ExpandCollapse.Click += new EventHandler(this.BTN_ExpandCollapse_Click);
            this.pContentFrom.Controls.Add(this.CBX_CompletionData);
            this.pContentFrom.Controls.Add(this.pSeparator5);
            this.pContentFrom.Controls.Add(this.pSeparator4);
            this.pContentFrom.Controls.Add(this.LBL_From);
            this.pContentFrom.Controls.Add(this.BTN_SelectPickerCompletion);
            this.pContentFrom.Location = new Point(13, 0x3d);
            this.pContentFrom.Margin = new System.Windows.Forms.Padding(13, 0x12, 4, 12);
            this.pContentFrom.Name = "pContentFrom";
            this.pContentFrom.Size = new Size(0x28b, 0x1b);
            this.pContentFrom.TabIndex = 1;
            this.CBX_CompletionData.AlwaysSelectedFirst = false;
            this.CBX_CompletionData.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.CBX_CompletionData.Dock = DockStyle.Fill;
            this.CBX_CompletionData.DrawMode = DrawMode.OwnerDrawVariable;
            this.CBX_CompletionData.DropDownStyle = ComboBoxStyle.Simple;
            this.CBX_CompletionData.FormattingEnabled = true;
            this.CBX_CompletionData.ImageCompletion = null;
            this.CBX_CompletionData.ImageItems = null;
            this.CBX_CompletionData.ItemHeight = 0x10;
            this.CBX_CompletionData.Location = new Point(140, 0);
            this.CBX_CompletionData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CBX_CompletionData.MaxAutoCompleteListItems = -1;
            this.CBX_CompletionData.Name = "CBX_CompletionData";
            this.CBX_CompletionData.Size = new Size(0x1db, 0x1b);
            this.CBX_CompletionData.TabIndex = 4;
            this.CBX_CompletionData.KeyDown += new KeyEventHandler(this.TXT_DataCode_KeyDown);
            this.pSeparator5.Dock = DockStyle.Right;
            this.pSeparator5.Location = new Point(0x267, 0);
            this.pSeparator5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pSeparator5.Name = "pSeparator5";
            this.pSeparator5.Size = new Size(7, 0x1b);
            this.pSeparator5.TabIndex = 1;
            this.pSeparator4.Dock = DockStyle.Left;
            this.pSeparator4.Location = new Point(0x85, 0);
            this.pSeparator4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pSeparator4.Name = "pSeparator4";
            this.pSeparator4.Size = new Size(7, 0x1b);
            this.pSeparator4.TabIndex = 0x4a;
            this.LBL_From.Dock = DockStyle.Left;
            this.LBL_From.Location = new Point(0, 0);
            this.LBL_From.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LBL_From.Name = "LBL_From";
            this.LBL_From.Size = new Size(0x85, 0x1b);
            this.LBL_From.TabIndex = 70;
            this.LBL_From.Text = "__From:";
            this.BTN_SelectPickerCompletion.AccessibleRole = AccessibleRole.PushButton;
            this.BTN_SelectPickerCompletion.BackColor = Color.Transparent;
            this.BTN_SelectPickerCompletion.Dock = DockStyle.Right;
            this.BTN_SelectPickerCompletion.Location = new Point(0x26e, 0);
            this.BTN_SelectPickerCompletion.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BTN_SelectPickerCompletion.Name = "BTN_SelectPickerCompletion";
            this.BTN_SelectPickerCompletion.Size = new Size(0x1d, 0x1b);
            this.BTN_SelectPickerCompletion.TabIndex = 5;
            this.BTN_SelectPickerCompletion.UseVisualStyleBackColor = false;
            this.BTN_SelectPickerCompletion.Click += new EventHandler(this.BTN_SelectPickerCompletion_Click);
            base.AcceptButton = this.BT_Ok;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            base.CancelButton = this.BT_Cancel;
            base.ClientSize = new Size(0x2af, 0xa5);
            base.Controls.Add(this.flpContent);
            base.Controls.Add(this.PNL_ToolBarTop);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Dlg_WF_InputDataCode";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New permanent data";
            base.FormClosing += new FormClosingEventHandler(this.Dlg_WF_InputDataCode_FormClosing);
            base.Load += new EventHandler(this.Dlg_WF_InputDataCode_Load);
            this.PNL_ToolBarTop.ResumeLayout(false);
            this.flpContent.ResumeLayout(false);
            this.pContentCode.ResumeLayout(false);
            this.pContentCode.PerformLayout();
            this.pContentFrom.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManagedResources();
                }
                finally
                {
                    // In both paths the base dispose runs in a finally block, so it runs even if
                    // releasing this form's resources throws.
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
    }
}
