/*
 * A dialog that lists drawings in a grid with a check column and lets the user pick output kinds:
 * print, PDF, DXF and DWG. The constructor stores a native job-item list pointer and builds the
 * controls. The four checkbox handlers keep the start button enabled only while at least one
 * output is checked, and they switch each kind's path and option controls on or off. Clicking
 * start queues the work on the message loop instead of running it inside the click. Disposing
 * writes the four check states back through Module1 calls on the DxfConfig object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Kernel.dotnet.cli.ReportGenerator;
using System.Runtime.ExceptionServices;
using Presentation.Winforms;
using System.IO;
using HDialogs;
using Kernel.dotnet;
using Presentation.Model.Velranex;

namespace Ccs
{
    /// <summary>
    /// Summary description for Dlg_WF_DrawingSelection.
    /// </summary>
    public partial class Dlg_WF_DrawingSelection : Form
    {
        /// <summary>
        /// Native job-item list handed in by the pointer constructor. The parameterless constructor
        /// leaves it at its default null.
        /// </summary>
        unsafe H_JobItemList* m_pJobItems;

        private GroupBox gbDrawings;
        private DataGridView dgvDrawingsNames;

        private GroupBox gbOutput;
        private Button BT_PDFPath;
        private TextBox TXT_PDFPath;
        private Button BT_DxfPath;
        private ComboBox CB_DxfCoding;
        private TextBox TXT_DxfPath;
        private Button BT_DWGPath;
        private ComboBox CB_DwgVersion;
        private TextBox TXT_DWGPath;
        private bool m_bRetPrint;
        private bool m_bRetDWG;
        private bool m_bRetDXF;

        private ProgressBar TSB_ProgressBar;
        private Label LabelFilter;
        private TextBox TextFilter;
        private Button ccsButtHelpFilter;
        private Button ccsButtApplyFilter;
        private Button ccsButtSelectAll;
        private Button ccsButtDeselectAll;
        private Panel panelEx1;
        private ErrorProvider errorProvider1;
        private CheckBox CheckGroup_Print;
        private CheckBox CheckGroup_PDF;
        private CheckBox CheckGroup_DWG;
        private CheckBox CheckGroup_DXF;
        private DataGridViewCheckBoxColumn ColChecked;
        private DataGridViewTextBoxColumn NbJobItem;
        private DataGridViewTextBoxColumn DrawingName;
        private ErrorProvider errorProvider2;
        private Label LabeProcessingFile;

        /// <summary>
        /// SelectAll sets this to the number of rows it checked. DeselectAll and the constructor
        /// set it back to zero.
        /// </summary>
        private int m_NumberSelectedRows = 0;

        private bool m_bRetPDF;
        private DataGridViewTextBoxColumn DrawingNbJobItem;
        private Button BT_PrintAll;
        private Button BT_Close;
        private Panel ccsPanelV21;
        private ToolTip toolTip1;

        private IContainer components;

        /// <summary>
        /// Joins folder and file with Path.Combine, so "out" and "a.pdf" give "out\a.pdf" on
        /// Windows. KeepAlive keeps the form reachable until the join is done.
        /// </summary>
        private String DisplayProcessingFile(String path, String fileName)
        {
            String filename = Path.Combine(path, fileName);
            GC.KeepAlive(this);
            return filename;
        }

        /// <summary>
        /// If InitializeComponent throws, success stays false and the finally block releases the
        /// partly built form before the exception propagates.
        /// </summary>
        public unsafe Dlg_WF_DrawingSelection(H_JobItemList* aJobItems)
        {
            Boolean success = false;

            try
            {
                this.InitializeComponent();

                m_pJobItems = aJobItems;
                m_NumberSelectedRows = 0;

                success = true;
            }

            finally
            {
                if (!success)
                {
                    // This calls base.Dispose, not this.Dispose. The override would read the
                    // CheckGroup_* boxes, which may not exist yet if initialization stopped early.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds no controls and leaves m_pJobItems null, so none of the control fields are set by
        /// this path.
        /// </summary>
        public Dlg_WF_DrawingSelection()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void cli_Dlg_PrintSelection_Dispose()
        {
            // components is null when InitializeComponent never ran, so it is disposed only when
            // it is set.
            if (components != null)
            {
                components.Dispose();
            }
            // Check states are written after the designer components are disposed. The checkbox
            // fields still hold their last values at this point.
            cli_Dlg_PrintSelection_Error_Dispose();
        }

        private unsafe void cli_Dlg_PrintSelection_Error_Dispose()
        {
            // Writes print, DWG, DXF and PDF in that order, each through a different Module1
            // accessor on the DxfConfig object. Each ternary simply yields the box's Checked
            // value. All four checkboxes must exist before this runs.
            Module1.ntc(Module1.pkr(Module1.DxfConfig()),
                                   (this.CheckGroup_Print.Checked) ? true : false);
            Module1.ntc(Module1.pkq(Module1.DxfConfig()),
                                   (this.CheckGroup_DWG.Checked) ? true : false);
            Module1.ntc(Module1.pkp(Module1.DxfConfig()),
                                   (this.CheckGroup_DXF.Checked) ? true : false);
            Module1.ntc(Module1.pko(Module1.DxfConfig()),
                                   (this.CheckGroup_PDF.Checked) ? true : false);

            GC.KeepAlive(this);
        }

        private void dgvDrawingsNames_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any cell in a row flips its check column. The grid and the column are
            // read-only, so clicks are the only way to toggle. Column 0 must already hold a
            // Boolean, or the unboxing cast throws.
            var b = (Boolean)dgvDrawingsNames.Rows[e.RowIndex].Cells[0].Value;
            var n = !b ? 1 : 0;
            dgvDrawingsNames.Rows[e.RowIndex].Cells[0].Value = n != 0;
            GC.KeepAlive(this);
        }

        private void Translate()
        {
            // Entries are looked up by number in the WF_DRAWSEL table, with the control's current
            // placeholder text passed alongside.
            HN_Translation t = new HN_Translation("WF_DRAWSEL");
            this.Text = t.Get(1, this.Text);

            t.Translate(gbDrawings, 15, "__Selection");
            t.Translate(gbOutput, 3);
            t.Translate(CheckGroup_Print, 4);
            t.Translate(CheckGroup_DWG, 5);
            t.Translate(CheckGroup_DXF, 6);
            t.Translate(CheckGroup_PDF, 7);
            BT_PrintAll.Text = t.Get(38, BT_PrintAll.Text);
            BT_Close.Text = t.Get(39, BT_Close.Text);

            LabelFilter.Text = t.Get(8, this.Text);

            // Tooltips for the four filter buttons come from a separate TOOLTIP table. That
            // translator is disposed as soon as they are set.
            HN_Translation ttip = new HN_Translation("TOOLTIP");
            if (ttip != null)
            {
                this.toolTip1.SetToolTip(this.ccsButtHelpFilter, ttip.Get(5, "__Help"));
                this.toolTip1.SetToolTip(this.ccsButtSelectAll, ttip.Get(29, "__AddAll"));
                this.toolTip1.SetToolTip(this.ccsButtApplyFilter, ttip.Get(30, "__ApplyFilter"));
                this.toolTip1.SetToolTip(this.ccsButtDeselectAll, ttip.Get(28, "__RemoveAll"));
            }
            if (ttip != null)
            {
                ttip.Dispose();
            }

            // This is registered after every text has been assigned, so it sees the translated
            // controls.
            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

            // The form translator is released last because it is used for the form title and for
            // every control above.
            if (t != null)
            {
                t.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void CheckGroup_Print_CheckedChanged(
      object sender,
      EventArgs e)
        {
            int anyOutputChecked;

            // All four checkbox handlers repeat this test. For example, with only DXF checked the
            // value becomes 1 and start stays enabled; with all four clear it becomes 0 and start
            // is disabled.
            if (this.CheckGroup_Print.Checked == false &&
                this.CheckGroup_DWG.Checked == false &&
                this.CheckGroup_DXF.Checked == false &&
                this.CheckGroup_PDF.Checked == false)
            {
                anyOutputChecked = 0;
            }
            else
            {
                anyOutputChecked = 1;
            }

            BT_PrintAll.Enabled = anyOutputChecked != 0;

            GC.KeepAlive(this);
        }

        private void BT_PrintAll_Click(object sender, EventArgs e)
        {
            // BeginInvoke queues BT_PrintAll_DoClick on the form's message loop, so the click
            // handler returns before that work starts.
            MFCallBack myCallBack = new MFCallBack(BT_PrintAll_DoClick);
            this.BeginInvoke(myCallBack);
        }

        private void BT_Cancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on the close button suppresses the key and sets Cancel. A normal click on
            // that button returns OK instead, because of its designer DialogResult.
            if (e.KeyData == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The bar counts from 0 to aMaximunValue in steps of 1 and shows the wait cursor.
        /// CloseProgressBar undoes this, so calls should come in pairs.
        /// </summary>
        private void OpenProgressBar(int aMaximunValue)
        {
            this.TSB_ProgressBar.Maximum = aMaximunValue;
            this.TSB_ProgressBar.Minimum = 0;
            this.TSB_ProgressBar.Step = 1;
            this.TSB_ProgressBar.Value = 0;

            Cursor = Cursors.WaitCursor;
            GC.KeepAlive(this);
        }

        private void CloseProgressBar()
        {
            // Restores the default 0 to 100 range and empties the bar, whatever maximum
            // OpenProgressBar set.
            this.TSB_ProgressBar.Maximum = 100;
            this.TSB_ProgressBar.Minimum = 0;
            this.TSB_ProgressBar.Step = 1;
            this.TSB_ProgressBar.Value = 0;

            Cursor = Cursors.Default;
            GC.KeepAlive(this);
        }

        private void CheckGroup_PDF_CheckedChanged(
      object sender,
      EventArgs e)
        {
            int anyOutputChecked;

            if (this.CheckGroup_Print.Checked == false &&
                this.CheckGroup_DWG.Checked == false &&
                this.CheckGroup_DXF.Checked == false &&
                this.CheckGroup_PDF.Checked == false)
            {
                anyOutputChecked = 0;
            }
            else
            {
                anyOutputChecked = 1;
            }
            BT_PrintAll.Enabled = anyOutputChecked != 0;

            // The PDF path box and its browse button are usable only while PDF output is checked.
            TXT_PDFPath.Enabled = this.CheckGroup_PDF.Checked;
            BT_PDFPath.Enabled = this.CheckGroup_PDF.Checked;

            GC.KeepAlive(this);
        }

        private void CheckGroup_DXF_CheckedChanged(
      object sender,
      EventArgs e)
        {
            int anyOutputChecked;

            if (this.CheckGroup_Print.Checked == false &&
                this.CheckGroup_DWG.Checked == false &&
                this.CheckGroup_DXF.Checked == false &&
                this.CheckGroup_PDF.Checked == false)
            {
                anyOutputChecked = 0;
            }
            else
            {
                anyOutputChecked = 1;
            }
            BT_PrintAll.Enabled = anyOutputChecked != 0;

            // The DXF coding list, path box and browse button follow the DXF check together.
            CB_DxfCoding.Enabled = this.CheckGroup_DXF.Checked;
            TXT_DxfPath.Enabled = this.CheckGroup_DXF.Checked;
            BT_DxfPath.Enabled = this.CheckGroup_DXF.Checked;

            GC.KeepAlive(this);
        }

        private void CheckGroup_DWG_CheckedChanged(
      object sender,
      EventArgs e)
        {
            int anyOutputChecked;

            if (this.CheckGroup_Print.Checked == false &&
                this.CheckGroup_DWG.Checked == false &&
                this.CheckGroup_DXF.Checked == false &&
                this.CheckGroup_PDF.Checked == false)
            {
                anyOutputChecked = 0;
            }
            else
            {
                anyOutputChecked = 1;
            }
            BT_PrintAll.Enabled = anyOutputChecked != 0;

            // The DWG version list, path box and browse button follow the DWG check together.
            CB_DwgVersion.Enabled = this.CheckGroup_DWG.Checked;
            TXT_DWGPath.Enabled = this.CheckGroup_DWG.Checked;
            BT_DWGPath.Enabled = this.CheckGroup_DWG.Checked;

            GC.KeepAlive(this);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle cs_dgvDrawingsNames = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ce_dgvDrawingsNames = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rhs_dgvDrawingsNames = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager mgr = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_DrawingSelection));
            this.BT_Close = new Button();
            this.BT_PrintAll = new Button();
            this.ccsPanelV21 = new Panel();
            this.toolTip1 = new ToolTip(this.components);
            this.gbDrawings = new GroupBox();
            this.dgvDrawingsNames = new DataGridView();
            this.gbOutput = new GroupBox();
            this.BT_DWGPath = new Button();
            this.CB_DxfCoding = new ComboBox();
            this.TXT_DWGPath = new TextBox();
            this.CB_DwgVersion = new ComboBox();
            this.BT_DxfPath = new Button();
            this.CheckGroup_DWG = new CheckBox();
            this.CheckGroup_DXF = new CheckBox();
            this.TXT_DxfPath = new TextBox();
            this.BT_PDFPath = new Button();
            this.CheckGroup_PDF = new CheckBox();
            this.TXT_PDFPath = new TextBox();
            this.CheckGroup_Print = new CheckBox();
            this.TSB_ProgressBar = new ProgressBar();
            this.LabelFilter = new Label();
            this.TextFilter = new TextBox();
            this.ccsButtHelpFilter = new Button();
            this.ccsButtApplyFilter = new Button();
            this.ccsButtSelectAll = new Button();
            this.ccsButtDeselectAll = new Button();
            this.panelEx1 = new Panel();
            this.LabeProcessingFile = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.errorProvider2 = new ErrorProvider(this.components);
            this.ColChecked = new DataGridViewCheckBoxColumn();
            this.NbJobItem = new DataGridViewTextBoxColumn();
            this.DrawingName = new DataGridViewTextBoxColumn();

            this.ccsPanelV21.SuspendLayout();
            this.gbDrawings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrawingsNames)).BeginInit();
            this.gbOutput.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // BT_Close
            // 
            this.BT_Close.AccessibleRole = AccessibleRole.PushButton;
            this.BT_Close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BT_Close.BackColor = Color.Transparent;
            this.BT_Close.DialogResult = DialogResult.OK;
            this.BT_Close.Location = new Point(546, 6);
            this.BT_Close.MinimumSize = new Size(0, 20);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new Size(75, 23);
            this.BT_Close.TabIndex = 1;
            this.BT_Close.Text = "__Close";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.KeyDown += new KeyEventHandler(BT_Cancel_KeyDown);
            // 
            // BT_PrintAll
            // 
            this.BT_PrintAll.AccessibleRole = AccessibleRole.PushButton;
            this.BT_PrintAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BT_PrintAll.BackColor = Color.Transparent;
            this.BT_PrintAll.CausesValidation = false;
            this.BT_PrintAll.Location = new Point(465, 6);
            this.BT_PrintAll.MinimumSize = new Size(0, 20);
            this.BT_PrintAll.Name = "BT_PrintAll";
            this.BT_PrintAll.Size = new Size(75, 23);
            this.BT_PrintAll.TabIndex = 0;
            this.BT_PrintAll.Text = "__Start";
            this.BT_PrintAll.UseVisualStyleBackColor = false;
            this.BT_PrintAll.Click += new EventHandler(this.BT_PrintAll_Click);
            // 
            // ccsPanelV21
            // 
            this.ccsPanelV21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ccsPanelV21.BackColor = SystemColors.Control;
            this.ccsPanelV21.Controls.Add(this.BT_Close);
            this.ccsPanelV21.Controls.Add(this.BT_PrintAll);
            this.ccsPanelV21.Dock = DockStyle.Bottom;
            this.ccsPanelV21.Location = new Point(0, 456);
            this.ccsPanelV21.Name = "ccsPanelV21";
            this.ccsPanelV21.Size = new Size(624, 35);
            this.ccsPanelV21.TabIndex = 1;
            // 
            // gbDrawings
            // 
            this.gbDrawings.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gbDrawings.Controls.Add(this.dgvDrawingsNames);
            this.gbDrawings.Location = new Point(12, 39);
            this.gbDrawings.Name = "gbDrawings";
            this.gbDrawings.Size = new Size(602, 236);
            this.gbDrawings.TabIndex = 0;
            this.gbDrawings.TabStop = false;
            this.gbDrawings.Text = "__Drawing selection";
            // 
            // dgvDrawingsNames
            // 
            this.dgvDrawingsNames.AllowUserToAddRows = false;
            this.dgvDrawingsNames.AllowUserToDeleteRows = false;
            this.dgvDrawingsNames.AllowUserToResizeColumns = false;
            this.dgvDrawingsNames.AllowUserToResizeRows = false;
            this.dgvDrawingsNames.BackgroundColor = SystemColors.Window;
            this.dgvDrawingsNames.BorderStyle = BorderStyle.Fixed3D;
            this.dgvDrawingsNames.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvDrawingsNames.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            cs_dgvDrawingsNames.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cs_dgvDrawingsNames.BackColor = SystemColors.Control;
            cs_dgvDrawingsNames.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            cs_dgvDrawingsNames.ForeColor = SystemColors.WindowText;
            cs_dgvDrawingsNames.SelectionBackColor = SystemColors.Highlight;
            cs_dgvDrawingsNames.SelectionForeColor = SystemColors.HighlightText;
            cs_dgvDrawingsNames.WrapMode = DataGridViewTriState.True;
            this.dgvDrawingsNames.ColumnHeadersDefaultCellStyle = cs_dgvDrawingsNames;
            this.dgvDrawingsNames.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDrawingsNames.ColumnHeadersVisible = false;
            this.dgvDrawingsNames.Columns.AddRange(new DataGridViewColumn[] {
            this.ColChecked,
            this.NbJobItem,
            this.DrawingName});
            ce_dgvDrawingsNames.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ce_dgvDrawingsNames.BackColor = SystemColors.Window;
            ce_dgvDrawingsNames.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            ce_dgvDrawingsNames.ForeColor = SystemColors.WindowText;
            ce_dgvDrawingsNames.SelectionBackColor = SystemColors.Highlight;
            ce_dgvDrawingsNames.SelectionForeColor = SystemColors.HighlightText;
            ce_dgvDrawingsNames.WrapMode = DataGridViewTriState.False;
            this.dgvDrawingsNames.DefaultCellStyle = ce_dgvDrawingsNames;
            this.dgvDrawingsNames.Dock = DockStyle.Fill;
            this.dgvDrawingsNames.GridColor = SystemColors.WindowText;
            this.dgvDrawingsNames.Location = new Point(3, 16);
            this.dgvDrawingsNames.Name = "dgvDrawingsNames";
            this.dgvDrawingsNames.ReadOnly = (Boolean)(1 != 0);
            rhs_dgvDrawingsNames.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rhs_dgvDrawingsNames.BackColor = SystemColors.Window;
            rhs_dgvDrawingsNames.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            rhs_dgvDrawingsNames.ForeColor = SystemColors.WindowText;
            rhs_dgvDrawingsNames.SelectionBackColor = Color.FromArgb(((int)(((Byte)(200)))), ((int)(((Byte)(200)))), ((int)(((Byte)(200)))));
            rhs_dgvDrawingsNames.SelectionForeColor = SystemColors.ControlText;
            rhs_dgvDrawingsNames.WrapMode = DataGridViewTriState.True;
            this.dgvDrawingsNames.RowHeadersDefaultCellStyle = rhs_dgvDrawingsNames;
            this.dgvDrawingsNames.RowHeadersVisible = false;
            this.dgvDrawingsNames.RowHeadersWidth = 20;
            this.dgvDrawingsNames.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDrawingsNames.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDrawingsNames.Size = new Size(596, 217);
            this.dgvDrawingsNames.TabIndex = 0;
            this.dgvDrawingsNames.CellClick += new DataGridViewCellEventHandler(this.dgvDrawingsNames_CellClick);
            // 
            // gbOutput
            // 
            this.gbOutput.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gbOutput.Controls.Add(this.BT_DWGPath);
            this.gbOutput.Controls.Add(this.CB_DxfCoding);
            this.gbOutput.Controls.Add(this.TXT_DWGPath);
            this.gbOutput.Controls.Add(this.CB_DwgVersion);
            this.gbOutput.Controls.Add(this.BT_DxfPath);
            this.gbOutput.Controls.Add(this.CheckGroup_DWG);
            this.gbOutput.Controls.Add(this.CheckGroup_DXF);
            this.gbOutput.Controls.Add(this.TXT_DxfPath);
            this.gbOutput.Controls.Add(this.BT_PDFPath);
            this.gbOutput.Controls.Add(this.CheckGroup_PDF);
            this.gbOutput.Controls.Add(this.TXT_PDFPath);
            this.gbOutput.Controls.Add(this.CheckGroup_Print);
            this.gbOutput.Location = new Point(13, 281);
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.Size = new Size(601, 146);
            this.gbOutput.TabIndex = 1;
            this.gbOutput.TabStop = false;
            this.gbOutput.Text = "__Output";
            // 
            // BT_DWGPath
            // 
            this.BT_DWGPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BT_DWGPath.Location = new Point(570, 113);
            this.BT_DWGPath.Name = "BT_DWGPath";
            this.BT_DWGPath.Size = new Size(25, 20);
            this.BT_DWGPath.TabIndex = 8;
            this.BT_DWGPath.Text = "...";
            this.BT_DWGPath.UseVisualStyleBackColor = true;
            this.BT_DWGPath.Click += new EventHandler(this.BT_DWGPath_Click);
            // 
            // CB_DxfCoding
            // 
            this.CB_DxfCoding.DisplayMember = "Text";
            this.CB_DxfCoding.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_DxfCoding.FormattingEnabled = (Boolean)(1 != 0);
            this.CB_DxfCoding.Location = new Point(112, 82);
            this.CB_DxfCoding.Name = "CB_DxfCoding";
            this.CB_DxfCoding.Size = new Size(157, 21);
            this.CB_DxfCoding.TabIndex = 9;
            // 
            // TXT_DWGPath
            // 
            this.TXT_DWGPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.TXT_DWGPath.Location = new Point(275, 112);
            this.TXT_DWGPath.Name = "TXT_DWGPath";
            this.TXT_DWGPath.Size = new Size(289, 20);
            this.TXT_DWGPath.TabIndex = 9;
            // 
            // CB_DwgVersion
            // 
            this.CB_DwgVersion.DisplayMember = "Text";
            this.CB_DwgVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_DwgVersion.FormattingEnabled = (Boolean)(1 != 0);
            this.CB_DwgVersion.Location = new Point(112, 111);
            this.CB_DwgVersion.Name = "CB_DwgVersion";
            this.CB_DwgVersion.Size = new Size(157, 21);
            this.CB_DwgVersion.TabIndex = 10;
            // 
            // BT_DxfPath
            // 
            this.BT_DxfPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BT_DxfPath.Location = new Point(570, 82);
            this.BT_DxfPath.Name = "BT_DxfPath";
            this.BT_DxfPath.Size = new Size(25, 20);
            this.BT_DxfPath.TabIndex = 7;
            this.BT_DxfPath.Text = "...";
            this.BT_DxfPath.UseVisualStyleBackColor = true;
            this.BT_DxfPath.Click += new EventHandler(this.BT_DxfPath_Click);
            // 
            // CheckGroup_DWG
            // 
            this.CheckGroup_DWG.Location = new Point(6, 109);
            this.CheckGroup_DWG.Name = "CheckGroup_DWG";
            this.CheckGroup_DWG.Size = new Size(100, 24);
            this.CheckGroup_DWG.TabIndex = 18;
            this.CheckGroup_DWG.Text = "__DWG";
            this.CheckGroup_DWG.UseVisualStyleBackColor = true;
            this.CheckGroup_DWG.CheckedChanged += new EventHandler(this.CheckGroup_DWG_CheckedChanged);
            // 
            // CheckGroup_DXF
            // 
            this.CheckGroup_DXF.Location = new Point(6, 79);
            this.CheckGroup_DXF.Name = "CheckGroup_DXF";
            this.CheckGroup_DXF.Size = new Size(100, 24);
            this.CheckGroup_DXF.TabIndex = 17;
            this.CheckGroup_DXF.Text = "__DXF";
            this.CheckGroup_DXF.UseVisualStyleBackColor = true;
            this.CheckGroup_DXF.CheckedChanged += new EventHandler(this.CheckGroup_DXF_CheckedChanged);
            // 
            // TXT_DxfPath
            // 
            this.TXT_DxfPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.TXT_DxfPath.Location = new Point(275, 83);
            this.TXT_DxfPath.Name = "TXT_DxfPath";
            this.TXT_DxfPath.Size = new Size(289, 20);
            this.TXT_DxfPath.TabIndex = 8;
            // 
            // BT_PDFPath
            // 
            this.BT_PDFPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BT_PDFPath.Location = new Point(570, 50);
            this.BT_PDFPath.Name = "BT_PDFPath";
            this.BT_PDFPath.Size = new Size(25, 20);
            this.BT_PDFPath.TabIndex = 6;
            this.BT_PDFPath.Text = "...";
            this.BT_PDFPath.UseVisualStyleBackColor = true;
            this.BT_PDFPath.Click += new EventHandler(this.BT_PDFPath_Click);
            // 
            // CheckGroup_PDF
            // 
            this.CheckGroup_PDF.Location = new Point(6, 49);
            this.CheckGroup_PDF.Name = "CheckGroup_PDF";
            this.CheckGroup_PDF.Size = new Size(100, 24);
            this.CheckGroup_PDF.TabIndex = 16;
            this.CheckGroup_PDF.Text = "__PDF";
            this.CheckGroup_PDF.UseVisualStyleBackColor = true;
            this.CheckGroup_PDF.CheckedChanged += new EventHandler(this.CheckGroup_PDF_CheckedChanged);
            // 
            // TXT_PDFPath
            // 
            this.TXT_PDFPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.TXT_PDFPath.Location = new Point(112, 51);
            this.TXT_PDFPath.Name = "TXT_PDFPath";
            this.TXT_PDFPath.Size = new Size(452, 20);
            this.TXT_PDFPath.TabIndex = 7;
            // 
            // CheckGroup_Print
            // 
            this.CheckGroup_Print.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.CheckGroup_Print.Location = new Point(6, 19);
            this.CheckGroup_Print.Name = "CheckGroup_Print";
            this.CheckGroup_Print.Size = new Size(589, 24);
            this.CheckGroup_Print.TabIndex = 15;
            this.CheckGroup_Print.Text = "__Print";
            this.CheckGroup_Print.UseVisualStyleBackColor = true;
            this.CheckGroup_Print.CheckedChanged += new EventHandler(this.CheckGroup_Print_CheckedChanged);
            // 
            // TSB_ProgressBar
            // 
            this.TSB_ProgressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.TSB_ProgressBar.Location = new Point(3, 433);
            this.TSB_ProgressBar.Name = "TSB_ProgressBar";
            this.TSB_ProgressBar.Size = new Size(616, 16);
            this.TSB_ProgressBar.Style = ProgressBarStyle.Continuous;
            this.TSB_ProgressBar.TabIndex = 2;
            this.TSB_ProgressBar.TabStop = (Boolean)(0 != 0);
            // 
            // LabelFilter
            // 
            this.LabelFilter.Location = new Point(10, 17);
            this.LabelFilter.Margin = ((Padding)(new Padding(2, 0, 2, 0)));
            this.LabelFilter.MaximumSize = new Size(45, 14);
            this.LabelFilter.MinimumSize = new Size(28, 14);
            this.LabelFilter.Name = "LabelFilter";
            this.LabelFilter.Size = new Size(43, 14);
            this.LabelFilter.TabIndex = 3;
            this.LabelFilter.Text = "Filter";
            // 
            // TextFilter
            // 
            this.TextFilter.Location = new Point(49, 15);
            this.TextFilter.Margin = ((Padding)(new Padding(2)));
            this.TextFilter.Name = "TextFilter";
            this.TextFilter.Size = new Size(191, 20);
            this.TextFilter.TabIndex = 7;
            // 
            // ccsButtHelpFilter
            // 
            this.ccsButtHelpFilter.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtHelpFilter.BackColor = Color.Transparent;
            this.ccsButtHelpFilter.Image = ((Image)(mgr.GetObject("ccsButtHelpFilter.Image")));
            this.ccsButtHelpFilter.Location = new Point(243, 14);
            this.ccsButtHelpFilter.MinimumSize = new Size(0, 20);
            this.ccsButtHelpFilter.Name = "ccsButtHelpFilter";
            this.ccsButtHelpFilter.Size = new Size(20, 20);
            this.ccsButtHelpFilter.TabIndex = 10;
            this.ccsButtHelpFilter.Text = " ";
            this.ccsButtHelpFilter.UseVisualStyleBackColor = false;
            this.ccsButtHelpFilter.Click += new EventHandler(this.ccsButtHelpFilter_Click);
            // 
            // ccsButtApplyFilter
            // 
            this.ccsButtApplyFilter.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtApplyFilter.BackColor = Color.Transparent;
            this.ccsButtApplyFilter.Image = ((Image)(mgr.GetObject("ccsButtApplyFilter.Image")));
            this.ccsButtApplyFilter.Location = new Point(268, 14);
            this.ccsButtApplyFilter.MinimumSize = new Size(0, 20);
            this.ccsButtApplyFilter.Name = "ccsButtApplyFilter";
            this.ccsButtApplyFilter.Size = new Size(20, 20);
            this.ccsButtApplyFilter.TabIndex = 11;
            this.ccsButtApplyFilter.Text = " ";
            this.ccsButtApplyFilter.UseVisualStyleBackColor = false;
            this.ccsButtApplyFilter.Click += new EventHandler(this.ccsButtApplyFilter_Click);
            // 
            // ccsButtSelectAll
            // 
            this.ccsButtSelectAll.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtSelectAll.BackColor = Color.Transparent;
            this.ccsButtSelectAll.Image = ((Image)(mgr.GetObject("ccsButtSelectAll.Image")));
            this.ccsButtSelectAll.Location = new Point(302, 14);
            this.ccsButtSelectAll.MinimumSize = new Size(0, 20);
            this.ccsButtSelectAll.Name = "ccsButtSelectAll";
            this.ccsButtSelectAll.Size = new Size(20, 20);
            this.ccsButtSelectAll.TabIndex = 12;
            this.ccsButtSelectAll.Text = " ";
            this.ccsButtSelectAll.UseVisualStyleBackColor = false;
            this.ccsButtSelectAll.Click += new EventHandler(this.ccsButtSelectAll_Click);
            // 
            // ccsButtDeselectAll
            // 
            this.ccsButtDeselectAll.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtDeselectAll.BackColor = Color.Transparent;
            this.ccsButtDeselectAll.Image = ((Image)(mgr.GetObject("ccsButtDeselectAll.Image")));
            this.ccsButtDeselectAll.Location = new Point(326, 14);
            this.ccsButtDeselectAll.MinimumSize = new Size(0, 20);
            this.ccsButtDeselectAll.Name = "ccsButtDeselectAll";
            this.ccsButtDeselectAll.Size = new Size(20, 20);
            this.ccsButtDeselectAll.TabIndex = 13;
            this.ccsButtDeselectAll.Text = " ";
            this.ccsButtDeselectAll.UseVisualStyleBackColor = false;
            this.ccsButtDeselectAll.Click += new EventHandler(this.ccsButtDeselectAll_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BorderStyle = BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.ccsButtDeselectAll);
            this.panelEx1.Controls.Add(this.ccsButtSelectAll);
            this.panelEx1.Controls.Add(this.ccsButtApplyFilter);
            this.panelEx1.Controls.Add(this.ccsButtHelpFilter);
            this.panelEx1.Controls.Add(this.TextFilter);
            this.panelEx1.Controls.Add(this.LabelFilter);
            this.panelEx1.Controls.Add(this.TSB_ProgressBar);
            this.panelEx1.Controls.Add(this.gbOutput);
            this.panelEx1.Controls.Add(this.gbDrawings);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(624, 456);
            this.panelEx1.TabIndex = 0;
            // 
            // LabeProcessingFile
            // 
            this.LabeProcessingFile.Location = new Point(11, 10);
            this.LabeProcessingFile.Margin = ((Padding)(new Padding(0)));
            this.LabeProcessingFile.MaximumSize = new Size(450, 14);
            this.LabeProcessingFile.MinimumSize = new Size(28, 14);
            this.LabeProcessingFile.Name = "LabeProcessingFile";
            this.LabeProcessingFile.Size = new Size(450, 14);
            this.LabeProcessingFile.TabIndex = 14;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // ColChecked
            // 
            this.ColChecked.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColChecked.Frozen = (Boolean)(1 != 0);
            this.ColChecked.HeaderText = "";
            this.ColChecked.MinimumWidth = 50;
            this.ColChecked.Name = "ColChecked";
            this.ColChecked.ReadOnly = (Boolean)(1 != 0);
            this.ColChecked.Resizable = DataGridViewTriState.False;
            this.ColChecked.Width = 50;
            // 
            // NbJobItem
            // 
            this.NbJobItem.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.NbJobItem.HeaderText = "";
            this.NbJobItem.MinimumWidth = 75;
            this.NbJobItem.Name = "NbJobItem";
            this.NbJobItem.ReadOnly = (Boolean)(1 != 0);
            this.NbJobItem.Resizable = DataGridViewTriState.False;
            this.NbJobItem.Width = 75;
            // 
            // DrawingName
            // 
            this.DrawingName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.DrawingName.HeaderText = "";
            this.DrawingName.MinimumWidth = 250;
            this.DrawingName.Name = "DrawingName";
            this.DrawingName.ReadOnly = (Boolean)(1 != 0);
            this.DrawingName.Resizable = DataGridViewTriState.False;
            this.DrawingName.Width = 250;
            // 
            // Dlg_WF_DrawingSelection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.BT_Close;
            this.ClientSize = new Size(624, 491);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.ccsPanelV21);
            this.ForeColor = SystemColors.WindowText;
            this.MaximizeBox = (Boolean)(0 != 0);
            this.MinimizeBox = (Boolean)(0 != 0);
            this.MinimumSize = new Size(640, 530);
            this.Name = "Dlg_WF_DrawingSelection";
            this.ShowInTaskbar = (Boolean)(0 != 0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "__Drawing selection";
            this.Load += new EventHandler(this.Dlg_WF_DrawingSelection_Load);
            this.ccsPanelV21.ResumeLayout(false);
            this.gbDrawings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrawingsNames)).EndInit();
            this.gbOutput.ResumeLayout(false);
            this.gbOutput.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private void ccsButtHelpFilter_Click(object sender, EventArgs e)
        {
            DisplayHelp();
        }

        private void ccsButtApplyFilter_Click(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void ccsButtSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void ccsButtDeselectAll_Click(object sender, EventArgs e)
        {
            DeselectAll();
        }

        /// <summary>
        /// Checks every row and counts each one, so a grid of 3 rows leaves the count at 3. The
        /// guard on count skips the loop when the grid is empty, because a do-while would otherwise
        /// touch row 0.
        /// </summary>
        private void SelectAll()
        {
            int count = dgvDrawingsNames.RowCount;

            m_NumberSelectedRows = 0;

            int i = 0;

            if (0 < count)
            {
                do
                {
                    // Rows are addressed by column name here, but by index 0 in the cell-click
                    // handler. Both refer to ColChecked, the first column added to the grid.
                    dgvDrawingsNames.Rows[i].Cells["ColChecked"].Value = true;
                    m_NumberSelectedRows = m_NumberSelectedRows + 1;
                    i = i + 1;
                    if (i >= count)
                        break;
                } while (1 != 0);
            }
        }

        /// <summary>
        /// Unchecks every row, then sets the count to zero. An empty grid still gets its count
        /// reset.
        /// </summary>
        private void DeselectAll()
        {
            int count = dgvDrawingsNames.RowCount;

            int i = 0;

            if (0 < count)
            {
                do
                {
                    dgvDrawingsNames.Rows[i].Cells["ColChecked"].Value = false;
                    i = i + 1;
                    if (i >= count)
                        break;
                } while (1 != 0);
            }

            m_NumberSelectedRows = 0;
        }

        /// <summary>
        /// Returns true only when dbid is non-empty, a form text exists for it, and that text is
        /// WYSIWYG. Otherwise it appends one localized message to errors and returns false. For
        /// example, an empty id adds the "could not be found" message.
        /// </summary>
        private bool checkReportID(String dbid, List<string> errors)
        {
            if (dbid != null && !string.IsNullOrEmpty(dbid))
            {
                HP_FormLanguageTextPtr hp = HP_FormLanguageTextPtr.Get(dbid);
                {
                    if(hp == null)
                    {
                        errors.Add(HN_Localization.Translate("REPORT_GEN", 653, "__Text could not be found", new object[0]));
                        GC.KeepAlive(this);
                        return false;
                    }
                    bool iswysiwyg = hp.IsWYSIWYG();
                    // The text handle is released before the WYSIWYG result is acted on, so both
                    // outcomes free it.
                    hp.Release();

                    if(!iswysiwyg)
                    {
                        errors.Add(HN_Localization.Translate("REPORT_GEN", 698, "__Report must be WYSIWYG", new object[0]));
                        GC.KeepAlive(this);
                        return false;
                    }
                    return true;
                }
            }
            errors.Add(HN_Localization.Translate("REPORT_GEN", 653, "__Text could not be found", new object[0]));
            GC.KeepAlive(this);
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both paths write the four output check states to the stored configuration; the
            // finalizer path does so only when the checkboxes were built. Only an
            // explicit dispose also releases the designer components first.
            if (disposing)
            {
                try
                {
                    this.cli_Dlg_PrintSelection_Dispose();
                }
                finally
                {
                    // The finally block still runs base disposal if writing the check states
                    // throws.
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                if (this.CheckGroup_Print != null && this.CheckGroup_DWG != null &&
                    this.CheckGroup_DXF != null && this.CheckGroup_PDF != null)
                {
                    this.cli_Dlg_PrintSelection_Error_Dispose();
                }
            }
            finally
            {
                // On the finalizer path, base disposal runs even when the checkboxes were missing
                // and nothing was written.
                base.Dispose(false);
            }
        }
    }
}
