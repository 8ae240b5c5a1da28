/*
 * A WinForms dialog lets the user pick a file and a permanent-data type, then shows the loaded
 * objects in a grid of HN_GridItem rows. The user ticks which rows to import, and can merge,
 * filter and search them. Column 0 is a check box whose value is copied into each item's
 * IsSelected, and each row's text colour follows its item's ImportAction. Loading and date
 * filtering run as BackgroundWorker DoWork handlers that call UpdateGrid. Their completion
 * handlers put the UI back, refresh the checks and update the "checked v. total" counter. The
 * RefreshCounter flag switches off recounting while many check cells change at once, so the count
 * is computed once at the end. Checked rows can be saved to a text file and restored from one,
 * keyed by the Number column (DbId).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Kernel.dotnet.Translation;
using MelneRen;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using QuatavoMessageBox;
using _DMBS_API;
using _DMBS_API.Model;
using System.Collections.Concurrent;

namespace Ccs
{
    public partial class Dlg_WF_LoadPermanentData : Form
    {
        /// <summary>
        /// Runs before each row is painted and assigns the grid's CurrentCell to its own value, so
        /// it changes no data; the finally block keeps the form reachable until the handler
        /// returns.
        /// </summary>
        private unsafe void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                this.dataGridViewX1.CurrentCell = this.dataGridViewX1.CurrentCell;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set when a double-click opens the merge tool. While it is true, RowDoubleClick returns
        /// at once, and OnCellContentClick clears it on the next content click.
        /// </summary>
        private bool lockDoubleClick = false;

        /// <summary>
        /// Walks every row, not only the added ones, copying each item's IsSelected into the check
        /// cell and recolouring the row. RefreshCounter is saved and turned off first, so
        /// CellValueChanged does not recount for each row: with 500 rows, ShowCounter runs once
        /// instead of 500 times, and only if counting was on before.
        /// </summary>
        private unsafe void RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            try
            {
                bool isEnabledCounter = RefreshCounter;
                RefreshCounter = false;
                foreach (DataGridViewRow row in this.dataGridViewX1.Rows)
                {
                    // Assumes every row is bound to an HN_GridItem; the cast throws otherwise.
                    row.Cells[0].Value = ((HN_GridItem)(row.DataBoundItem)).IsSelected;
                    UpdateRowColor(row, (HN_GridItem)(row.DataBoundItem));
                }

                if (isEnabledCounter)
                {
                    RefreshCounter = true;
                    ShowCounter();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Recolours every row from the current ImportAction of its bound item, without touching
        /// the check cells or the counter.
        /// </summary>
        private unsafe void UpdateRowsColor()
        {
            try
            {
                foreach (DataGridViewRow row in this.dataGridViewX1.Rows)
                {
                    UpdateRowColor(row, (HN_GridItem)(row.DataBoundItem));
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Sets the whole row's foreground through DefaultCellStyle: New and Overwrite give green,
        /// Different gives red, Merged gives dark orange, and Identical or any other value gives
        /// black.
        /// </summary>
        private void UpdateRowColor(DataGridViewRow row, HN_GridItem item)
        {
            if (item.ImportAction == DataAction.New)
                row.DefaultCellStyle.ForeColor = Color.Green;
            else if (item.ImportAction == DataAction.Identical)
                row.DefaultCellStyle.ForeColor = Color.Black;
            else if (item.ImportAction == DataAction.Different)
                row.DefaultCellStyle.ForeColor = Color.Red;
            else if (item.ImportAction == DataAction.Merged)
                row.DefaultCellStyle.ForeColor = Color.DarkOrange;
            else if (item.ImportAction == DataAction.Overwrite)
                row.DefaultCellStyle.ForeColor = Color.Green;
            else
                row.DefaultCellStyle.ForeColor = Color.Black;

            GC.KeepAlive(this);
        }


        /// <summary>
        /// The caller's Tag is used as the initial combo selection, so it must be one of the
        /// combo's items. Counting is switched on only here, after that selection has been made.
        /// </summary>
        private unsafe void Dlg_WF_LoadPermanentData_Shown(object sender, EventArgs e)
        {
            try
            {
                this.CB_PermanentDataType.SelectedItem = this.Tag;
                this.CB_PermanentDataType.Focus();
                RefreshCounter = true;
                this.BT_Apply.Focus();
            }
            finally
            {
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Directory part of the chosen file, ending with a backslash when split from a full path;
        /// Path and FileName are joined with no separator for display.
        /// </summary>
        private string m_sPath;

        public string Path { get { return m_sPath; } }

        private string m_sFileName;

        public string FileName { get { return m_sFileName; } }

        /// <summary>
        /// Opens the file dialog at the last folder and name and, unless the user cancels, splits
        /// the result into m_sPath and m_sFileName and loads it through BT_Apply_DoClick.
        /// m_sFileName must not be null, because Trim is called on it.
        /// </summary>
        private unsafe void BT_SearchFile_Click(object sender, EventArgs e)
        {

            
            string fileType;

            HN_Translation hntranslate = new HN_Translation("WF_LOAD_PD");
            this.TBX_FolderFileName.Text = this.m_sPath + this.m_sFileName;
            this.DLG_openFileDialog.InitialDirectory = m_sPath;
            if (this.m_sFileName.Trim() != "")
                this.DLG_openFileDialog.FileName = this.m_sFileName;
            else
                this.DLG_openFileDialog.FileName = "";

            // Builds a single "label|*.*" filter entry; FilterIndex 1 selects it, since the index
            // is 1-based.
            fileType = hntranslate.Get(4, "__All files (*.*)") + "|*.*"; // 4 __All files (*.*)
            this.DLG_openFileDialog.Filter = fileType;
            this.DLG_openFileDialog.FilterIndex = 1;
            this.DLG_openFileDialog.Title = hntranslate.Get(6, "__Import file");  // 6 __Import file
            this.DLG_openFileDialog.RestoreDirectory = true;
            // Lets the user type a name that does not exist yet; the dialog does not reject it.
            this.DLG_openFileDialog.CheckFileExists = false;

            

            try
            {
                // Home and then Ctrl+A are queued before ShowDialog, so they reach the dialog once
                // it takes input.
                System.Windows.Forms.SendKeys.Send("{HOME}^(a)");
                if (this.DLG_openFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string str = DLG_openFileDialog.FileName;
                    m_sFileName = str;

                    // Splits at the last backslash. For "C:\data\pd.xml", n is 7 and then 8,
                    // giving the path "C:\data\" and the name "pd.xml". With no backslash, the
                    // whole string becomes the path and the name becomes empty.
                    int n = str.LastIndexOf("\\");
                    if (n >= 0)
                    {
                        n = n + 1;
                        m_sPath = m_sFileName.Substring(0, n);
                        m_sFileName = m_sFileName.Substring(n);
                    }
                    else
                    {
                        m_sPath = m_sFileName;
                        m_sFileName = "";
                    }

                    this.TBX_FolderFileName.Text = this.m_sPath + this.m_sFileName;

                    // The chosen file is loaded at once, with no separate press of the Load
                    // button.
                    BT_Apply_DoClick();

                }
                // Runs whether or not the dialog was cancelled, so the counter is refreshed and
                // the deselect-all step applied in both cases.
                this.BT_Apply.Focus();
                ShowCounter();
                OnDeselectAll(this, null);
                hntranslate.Dispose();
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Loads without a date filter by passing null as the second argument.
        /// </summary>
        private unsafe void UpdateGrid(H_DbIndexTextList* content) 
        { 
            UpdateGrid(content, null); 
        }

        /// <summary>
        /// Only the check-box column can be edited; starting to edit any other cell is cancelled.
        /// Editing a check cell also selects its row and clears m_bLoadingData.
        /// </summary>
        private unsafe void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != 0)
                e.Cancel = true;
            else
            {
                this.dataGridViewX1.Rows[e.RowIndex].Selected = true;
                m_bLoadingData = false;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// lockDoubleClick is cleared on every content click, including clicks outside column 0 and
        /// on headers, before the early returns.
        /// </summary>
        private unsafe void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lockDoubleClick = false;
                if (e.ColumnIndex != 0)
                    return;
                else if (e.RowIndex == -1)
                    return;
                else
                {
                    this.dataGridViewX1.Rows[e.RowIndex].Selected = true;
                    m_bLoadingData = false;
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Opens the merge tool only if the lock is off, Module1.mfm returns 0, the row is not the
        /// header, the current type is mergeable and the selected item's action is Different. The
        /// lock is set before the call, so repeated double-clicks do not open it again.
        /// </summary>
        private unsafe void RowDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (lockDoubleClick)
                    return;
                if (Module1.mfm(Module1.krj()) != 0)
                    return;
                else if (e.RowIndex == -1)
                    return;
                else if (this.IsMergeable(CurrentObjectType) && this.SelectedItem.ImportAction == DataAction.Different)
                {
                    lockDoubleClick = true;
                    this.mergeToolButton_Click(sender, null);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }

        }


        private unsafe void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0)
                return;
            else if (e.RowIndex == -1)
                return;

            return;
        }

        /// <summary>
        /// The check/uncheck-selection buttons are enabled only when two or more rows are selected.
        /// A single selected row with a non-empty DbItemId passes its State to ActivateTools; every
        /// other case, including one row with an empty DbItemId, passes -1. For example, three
        /// selected rows enable both buttons and call ActivateTools(-1).
        /// </summary>
        private void GridSelectionChanged(object sender, EventArgs e)
        {
            this.btnCheckSelection.Enabled = false;
            this.btnUncheckSelection.Enabled = false;
            if (this.dataGridViewX1.SelectedRows.Count == 1)
            {
                if (!string.IsNullOrEmpty(this.SelectedItem.DbItemId))
                {
                    ActivateTools(SelectedItem.State);
                    return;
                }

            }
            else if (this.dataGridViewX1.SelectedRows.Count != 0)
            {
                this.btnCheckSelection.Enabled = true;
                this.btnUncheckSelection.Enabled = true;
            }
            ActivateTools(-1);
        }

        /// <summary>
        /// Writes the column 1 (DbId) value of each checked row, one per line. It assumes every
        /// check cell holds a bool, because the cast throws on null.
        /// </summary>
        private void exportSelectionToFile(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Text Files|*.txt";
            sfd.FileName = "selection.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                List<String> selection = new List<String>();
                for(int i = 0; i < this.dataGridViewX1.Rows.Count; i++)
                {
                    DataGridViewRow row = this.dataGridViewX1.Rows[i];
                    // Only rows with a true check value are exported.
                    if ((Boolean)row.Cells[0].Value)
                    {
                        selection.Add(row.Cells[1].Value.ToString());
                    }
                }
                System.IO.File.WriteAllLines(sfd.FileName, selection);
            }
        }

        /// <summary>
        /// Checks every row whose column 1 value appears as a whole line in the file. Rows already
        /// checked stay checked, because nothing is unchecked here, and each change goes through
        /// CellValueChanged into IsSelected.
        /// </summary>
        private void importSelectionFromFile(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Text Files|*.txt";
            ofd.FileName = "selection.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                
                List<String> selection = new List<String>(System.IO.File.ReadAllLines(ofd.FileName));
                for (int i = 0; i < this.dataGridViewX1.Rows.Count; i++)
                {
                    DataGridViewRow row = this.dataGridViewX1.Rows[i];
                    if(selection.Contains(row.Cells[1].Value.ToString())){
                        row.Cells[0].Value = true;
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the designer's placeholder texts with entries looked up by number from the
        /// "WF_LOAD_PD", "BUTT_TXT" and "TOOLTIP" tables, using the given fallback text where one
        /// is passed.
        /// </summary>
        private void Translate()
        {
            unsafe
            {
                HN_Translation hn = new HN_Translation("WF_LOAD_PD");
                hn.Translate(this.lFileName, 0, "__File name:");
                hn.Translate(this.lDataType, 1, "__Data type");
                this.BT_Exit.Text = hn.Get(31, "__Exit");  // 31 __Exit

                HN_Translation hn2 = new HN_Translation("BUTT_TXT");
                this.BT_Apply.Text = hn2.Get(80, "__Load");  // 80 __Load
                hn2.Dispose();

                hn.Translate(this.Import, 12);
                hn.Translate(this.Number, 13);
                hn.Translate(this.DbDescription, 14, "__Database object description");
                hn.Translate(this.DbModification, 15, "__Last modified");
                hn.Translate(this.Action, 16, "_Status");
                hn.Translate(this.Description, 17);
                hn.Translate(this.Modification, 18, "__Last modified");
                hn.Translate(this.gpSelectData, 22, "__Select data");
                hn.Translate(this.lObjectFromContent, 23, "__Objects loaded from file");
                hn.Translate(this.lObjectFromDB, 24, "__Objects loaded from DB");
                hn.Translate(this.dateFilterEnabledCheckBox, 25, "__Date between:");
                hn.Translate(this.btnFilterData, 26, "__Filter Data");
                hn.Translate(this.lFilter, 27, "__Filter:");
                hn.Translate(this.lDescriptionSearch, 32, "__Description search:");
                hn.Translate(this.mergeToolButton, 28, "__Merge tool");
                hn.Translate(this.lblCheckAll, 42, "__Check/Uncheck by filter");
                hn.Translate(this.lblCheckSelection, 43, "__Check/Uncheck selection");
                hn.Translate(this.btnSearch, 19, "__Search");
                hn.Translate(this.ExportSelection, 44, "__Export selection");
                hn.Translate(this.ImportSelection, 45, "__Import selection");

                HN_Translation hn_tooltip = new HN_Translation("TOOLTIP");
                if (hn_tooltip != null)
                {
                    toolTip1.SetToolTip(this.BT_SearchFile, hn_tooltip.Get(92, "__Select file"));
                    toolTip1.SetToolTip(this.BTN_SearchFolder, hn_tooltip.Get(1244, "__Select XML data folder"));
                    toolTip1.SetToolTip(this.btnUncheckAllByFilter, hn_tooltip.Get(28, "__Deselect all"));
                    toolTip1.SetToolTip(this.btnCheckAllByFilter, hn_tooltip.Get(29, "__Select all"));
                    toolTip1.SetToolTip(this.btnCheckSelection, hn_tooltip.Get(93, "__Check selection"));
                    toolTip1.SetToolTip(this.btnUncheckSelection, hn_tooltip.Get(94, "__Uncheck selection"));
                    hn_tooltip.Dispose();
                }

                // hn is handed to HN_GridItem.SetTranslation before it is disposed on the next
                // line, so these two calls must stay in this order.
                HN_GridItem.SetTranslation(hn);
                hn.Dispose();

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Lists the object types for which the merge tool can be opened from a double-click; any
        /// type not listed, including the six numeric cases, returns false.
        /// </summary>
        private bool IsMergeable(CCS_pt_type type)
        {
            switch(type)
            {
                case CCS_pt_type.pt_TypeParameter:
                case CCS_pt_type.pt_TextData:
                case CCS_pt_type.pt_UnitInformation:
                case CCS_pt_type.pt_DefaultLengthUnit:
                case CCS_pt_type.pt_DefaultForceUnit:
                case CCS_pt_type.pt_MemberPositionReferenceFactor:
                case CCS_pt_type.pt_RotationalConstraintOfUnitaryElement:
                case CCS_pt_type.pt_AccidentalLoad:
                case CCS_pt_type.pt_RulesDefinition:
                case CCS_pt_type.pt_DefaultSectionAssembly:
                case CCS_pt_type.pt_AssemblyStandard:
                case CCS_pt_type.pt_Section:
                case CCS_pt_type.pt_RWOToHollow:
                case CCS_pt_type.pt_RWOToThinWalled:
                case CCS_pt_type.pt_StandardRWOAsym:
                case CCS_pt_type.pt_MaterialParameter:
                case CCS_pt_type.pt_MaterialSteel:
                case CCS_pt_type.pt_MaterialConcrete:
                case CCS_pt_type.pt_MaterialFoundationSteel:
                case CCS_pt_type.pt_MaterialFoundationConcrête:
                case CCS_pt_type.pt_PushoverAnalysis:
                case CCS_pt_type.pt_TimeHistoryAnalysis:
                case CCS_pt_type.pt_SpectralsAnalysis:
                case CCS_pt_type.pt_BucklingLength:
                case CCS_pt_type.pt_FatigueLoadCombination:
                case CCS_pt_type.pt_StrengthLimitCombination:
                case CCS_pt_type.pt_DeformationLimitCombination:
                case (CCS_pt_type)38:
                case (CCS_pt_type)28:
                case (CCS_pt_type)47:
                case (CCS_pt_type)49:
                case (CCS_pt_type)51:
                case (CCS_pt_type)55:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Disposes every bound item. The grid still holds those disposed items as row data until
        /// its DataSource is replaced.
        /// </summary>
        private unsafe void RemoveDatabaseReferences()
        {

            try
            {
                foreach (DataGridViewRow row in this.dataGridViewX1.Rows)
                {
                    HN_GridItem item = (HN_GridItem)(row.DataBoundItem);
                    if (item != null) item.Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// The current and saved object types; OnRunWorkerCompleted compares them to decide whether
        /// to set m_bRefreshBrowser.
        /// </summary>
        private CCS_pt_type m_CurrentObjectType;
        private CCS_pt_type m_SaveCurrentObjectType;

        public CCS_pt_type CurrentObjectType { get { return m_CurrentObjectType; } }

        /// <summary>
        /// Returns the item of the first selected row, or null when no row is selected.
        /// </summary>
        public unsafe HN_GridItem SelectedItem
        {
            get
            {
                try
                {
                    if (this.dataGridViewX1.SelectedRows.Count < 1)
                        return null;

                    return (HN_GridItem)(this.dataGridViewX1.SelectedRows[0].DataBoundItem);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }

        }

        /// <summary>
        /// Set to true by OnRunWorkerCompleted when a load finishes with the object type still
        /// equal to the saved one.
        /// </summary>
        private bool m_bRefreshBrowser;

        public bool RefreshBrowser { get { return m_bRefreshBrowser; } }

        /// <summary>
        /// Items shown in the grid; SetDataGridViewX1Source wraps them in a new
        /// HN_GridItemBindingList each time the grid is rebound.
        /// </summary>
        private IList<HN_GridItem> m_Content;

        private HN_Manager m_Manager;

        /// <summary>
        /// m_ContentToImport is passed to UpdateGrid and SetDateRestriction; btnDescription_Click
        /// handles it being null.
        /// </summary>
        private unsafe H_DbIndexTextList* m_dbItems;
        private unsafe H_DbIndexTextList* m_ContentToImport;
        private unsafe std.ahx* m_xmlFiles;
        private unsafe H_ObjectFile* m_currentObjFile;
        /// <summary>
        /// Cleared by OnCellBeginEdit and OnCellContentClick when the user works on a check cell.
        /// </summary>
        private bool m_bLoadingData;
        private bool m_bGroupsImported;
        private unsafe std.db* m_ImportedGroups;

        /// <summary>
        /// Builds the layout and wires most events. The column order fixes Import at index 0 and
        /// Number (bound to DbId) at index 1, indices that the other methods read directly.
        /// CellBeginEdit, CellMouseDoubleClick and RowsAdded are not wired here but in
        /// SetDataGridViewX1Source.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_LoadPermanentData));
			DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.DLG_openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.BT_SearchFile = new System.Windows.Forms.Button();
			this.PLN_Options = new System.Windows.Forms.Panel();
			this.BTN_SearchFolder = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BT_Exit = new System.Windows.Forms.Button();
			this.BT_Apply = new System.Windows.Forms.Button();
			this.ExportSelection = new System.Windows.Forms.Button();
			this.ImportSelection = new System.Windows.Forms.Button();
			this.gpSelectData = new System.Windows.Forms.GroupBox();
			this.lblCheckSelection = new System.Windows.Forms.Label();
			this.lblCheckAll = new System.Windows.Forms.Label();
			this.btnUncheckSelection = new System.Windows.Forms.Button();
			this.btnCheckSelection = new System.Windows.Forms.Button();
			this.dateTo = new MelneRen.CcsCustomDateTimePicker();
			this.dateFrom = new MelneRen.CcsCustomDateTimePicker();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tbDescriptionSearch = new System.Windows.Forms.TextBox();
			this.lDescriptionSearch = new System.Windows.Forms.Label();
			this.lObjectFromContent = new System.Windows.Forms.Label();
			this.lSeparator = new System.Windows.Forms.Label();
			this.dateFilterEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.CounterLabel = new System.Windows.Forms.Label();
			this.lObjectFromDB = new System.Windows.Forms.Label();
			this.mergeToolButton = new System.Windows.Forms.Button();
			this.dataGridViewX1 = new System.Windows.Forms.DataGridView();
			this.Import = ((System.Windows.Forms.DataGridViewCheckBoxColumn)(new System.Windows.Forms.DataGridViewCheckBoxColumn()));
			this.Number = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
			this.DbDescription = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
			this.DbModification = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
			this.Action = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
			this.Description = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
			this.Modification = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
			this.btnUncheckAllByFilter = new System.Windows.Forms.Button();
			this.btnCheckAllByFilter = new System.Windows.Forms.Button();
			this.btnFilterData = new System.Windows.Forms.Button();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.lFilter = new System.Windows.Forms.Label();
			this.lFileName = new System.Windows.Forms.Label();
			this.lDataType = new System.Windows.Forms.Label();
			this.TBX_FolderFileName = new System.Windows.Forms.TextBox();
			this.CB_PermanentDataType = new MelneRen.CcsComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.PLN_Options.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gpSelectData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
			this.SuspendLayout();
			// 
			// DLG_openFileDialog
			// 
			this.DLG_openFileDialog.FileName = "openFileDialog1";
			// 
			// BT_SearchFile
			// 
			this.BT_SearchFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_SearchFile.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.BT_SearchFile.BackColor = System.Drawing.Color.Transparent;
			this.BT_SearchFile.Image = ((System.Drawing.Image)(resources.GetObject("BT_SearchFile.Image")));
			this.BT_SearchFile.Location = new System.Drawing.Point(948, 22);
			this.BT_SearchFile.Name = "BT_SearchFile";
			this.BT_SearchFile.Size = new System.Drawing.Size(24, 24);
			this.BT_SearchFile.TabIndex = 2;
			this.toolTip1.SetToolTip(this.BT_SearchFile, "__Select file/folder");
			this.BT_SearchFile.UseVisualStyleBackColor = false;
			this.BT_SearchFile.Click += new System.EventHandler(this.BT_SearchFile_Click);
			// 
			// PLN_Options
			// 
			this.PLN_Options.Controls.Add(this.BTN_SearchFolder);
			this.PLN_Options.Controls.Add(this.panel1);
			this.PLN_Options.Controls.Add(this.gpSelectData);
			this.PLN_Options.Controls.Add(this.lFileName);
			this.PLN_Options.Controls.Add(this.lDataType);
			this.PLN_Options.Controls.Add(this.TBX_FolderFileName);
			this.PLN_Options.Controls.Add(this.CB_PermanentDataType);
			this.PLN_Options.Controls.Add(this.BT_SearchFile);
			this.PLN_Options.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PLN_Options.Location = new System.Drawing.Point(0, 0);
			this.PLN_Options.MinimumSize = new System.Drawing.Size(0, 21);
			this.PLN_Options.Name = "PLN_Options";
			this.PLN_Options.Size = new System.Drawing.Size(984, 589);
			this.PLN_Options.TabIndex = 39;
			// 
			// BTN_SearchFolder
			// 
			this.BTN_SearchFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_SearchFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.BTN_SearchFolder.BackColor = System.Drawing.Color.Transparent;
			this.BTN_SearchFolder.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SearchFolder.Image")));
			this.BTN_SearchFolder.Location = new System.Drawing.Point(918, 22);
			this.BTN_SearchFolder.Name = "BTN_SearchFolder";
			this.BTN_SearchFolder.Size = new System.Drawing.Size(24, 24);
			this.BTN_SearchFolder.TabIndex = 19;
			this.toolTip1.SetToolTip(this.BTN_SearchFolder, "__Select file/folder");
			this.BTN_SearchFolder.UseVisualStyleBackColor = false;
			this.BTN_SearchFolder.Click += new System.EventHandler(this.BT_SearchFolder_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.progressBar);
			this.panel1.Controls.Add(this.BT_Exit);
			this.panel1.Controls.Add(this.BT_Apply);
			this.panel1.Controls.Add(this.ExportSelection);
			this.panel1.Controls.Add(this.ImportSelection);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 554);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(984, 35);
			this.panel1.TabIndex = 16;
			// 
			// BT_Exit
			// 
			this.BT_Exit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.BT_Exit.BackColor = System.Drawing.Color.Transparent;
			this.BT_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BT_Exit.Location = new System.Drawing.Point(903, 5);
			this.BT_Exit.Name = "BT_Exit";
			this.BT_Exit.Size = new System.Drawing.Size(75, 23);
			this.BT_Exit.TabIndex = 1;
			this.BT_Exit.Text = "Exit";
			this.BT_Exit.UseVisualStyleBackColor = false;
			// 
			// BT_Apply
			// 
			this.BT_Apply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.BT_Apply.BackColor = System.Drawing.Color.Transparent;
			this.BT_Apply.Location = new System.Drawing.Point(822, 5);
			this.BT_Apply.Name = "BT_Apply";
			this.BT_Apply.Size = new System.Drawing.Size(75, 23);
			this.BT_Apply.TabIndex = 0;
			this.BT_Apply.Text = "Apply";
			this.BT_Apply.UseVisualStyleBackColor = false;
			this.BT_Apply.Click += new System.EventHandler(this.BT_Apply_Click_1);
			// 
			// ExportSelection
			// 
			this.ExportSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ExportSelection.BackColor = System.Drawing.Color.Transparent;
			this.ExportSelection.Location = new System.Drawing.Point(6, 5);
			this.ExportSelection.Name = "ExportSelection";
			this.ExportSelection.Size = new System.Drawing.Size(100, 23);
			this.ExportSelection.TabIndex = 0;
			this.ExportSelection.Text = "Export Selection";
			this.ExportSelection.UseVisualStyleBackColor = false;
			this.ExportSelection.Click += new System.EventHandler(this.exportSelectionToFile);
			// 
			// ImportSelection
			// 
			this.ImportSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ImportSelection.BackColor = System.Drawing.Color.Transparent;
			this.ImportSelection.Location = new System.Drawing.Point(112, 5);
			this.ImportSelection.Name = "ImportSelection";
			this.ImportSelection.Size = new System.Drawing.Size(100, 23);
			this.ImportSelection.TabIndex = 0;
			this.ImportSelection.Text = "Import Selection";
			this.ImportSelection.UseVisualStyleBackColor = false;
			this.ImportSelection.Click += new System.EventHandler(this.importSelectionFromFile);
			// 
			// gpSelectData
			// 
			this.gpSelectData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gpSelectData.BackColor = System.Drawing.Color.Transparent;
			this.gpSelectData.Controls.Add(this.lblCheckSelection);
			this.gpSelectData.Controls.Add(this.lblCheckAll);
			this.gpSelectData.Controls.Add(this.btnUncheckSelection);
			this.gpSelectData.Controls.Add(this.btnCheckSelection);
			this.gpSelectData.Controls.Add(this.dateTo);
			this.gpSelectData.Controls.Add(this.dateFrom);
			this.gpSelectData.Controls.Add(this.btnSearch);
			this.gpSelectData.Controls.Add(this.tbDescriptionSearch);
			this.gpSelectData.Controls.Add(this.lDescriptionSearch);
			this.gpSelectData.Controls.Add(this.lObjectFromContent);
			this.gpSelectData.Controls.Add(this.lSeparator);
			this.gpSelectData.Controls.Add(this.dateFilterEnabledCheckBox);
			this.gpSelectData.Controls.Add(this.CounterLabel);
			this.gpSelectData.Controls.Add(this.lObjectFromDB);
			this.gpSelectData.Controls.Add(this.mergeToolButton);
			this.gpSelectData.Controls.Add(this.dataGridViewX1);
			this.gpSelectData.Controls.Add(this.btnUncheckAllByFilter);
			this.gpSelectData.Controls.Add(this.btnCheckAllByFilter);
			this.gpSelectData.Controls.Add(this.btnFilterData);
			this.gpSelectData.Controls.Add(this.tbFilter);
			this.gpSelectData.Controls.Add(this.lFilter);
			this.gpSelectData.Location = new System.Drawing.Point(12, 50);
			this.gpSelectData.Name = "gpSelectData";
			this.gpSelectData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gpSelectData.Size = new System.Drawing.Size(960, 498);
			this.gpSelectData.TabIndex = 18;
			this.gpSelectData.TabStop = false;
			this.gpSelectData.Text = "Select data";
			// 
			// lblCheckSelection
			// 
			this.lblCheckSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCheckSelection.AutoSize = true;
			this.lblCheckSelection.Location = new System.Drawing.Point(719, 52);
			this.lblCheckSelection.Name = "lblCheckSelection";
			this.lblCheckSelection.Size = new System.Drawing.Size(161, 13);
			this.lblCheckSelection.TabIndex = 30;
			this.lblCheckSelection.Text = "__Check/Uncheck by selection:";
			this.lblCheckSelection.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCheckAll
			// 
			this.lblCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCheckAll.AutoSize = true;
			this.lblCheckAll.Location = new System.Drawing.Point(719, 23);
			this.lblCheckAll.Name = "lblCheckAll";
			this.lblCheckAll.Size = new System.Drawing.Size(138, 13);
			this.lblCheckAll.TabIndex = 29;
			this.lblCheckAll.Text = "__Check/Uncheck by filter:";
			this.lblCheckAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnUncheckSelection
			// 
			this.btnUncheckSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUncheckSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUncheckSelection.BackColor = System.Drawing.Color.Transparent;
			this.btnUncheckSelection.Enabled = false;
			this.btnUncheckSelection.Image = ((System.Drawing.Image)(resources.GetObject("btnUncheckSelection.Image")));
			this.btnUncheckSelection.Location = new System.Drawing.Point(930, 45);
			this.btnUncheckSelection.Name = "btnUncheckSelection";
			this.btnUncheckSelection.Size = new System.Drawing.Size(20, 20);
			this.btnUncheckSelection.TabIndex = 28;
			this.toolTip1.SetToolTip(this.btnUncheckSelection, "__Uncheck selection");
			this.btnUncheckSelection.UseVisualStyleBackColor = false;
			this.btnUncheckSelection.Click += new System.EventHandler(this.btnUncheckSelection_Click);
			// 
			// btnCheckSelection
			// 
			this.btnCheckSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCheckSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCheckSelection.BackColor = System.Drawing.Color.Transparent;
			this.btnCheckSelection.Enabled = false;
			this.btnCheckSelection.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckSelection.Image")));
			this.btnCheckSelection.Location = new System.Drawing.Point(904, 45);
			this.btnCheckSelection.Name = "btnCheckSelection";
			this.btnCheckSelection.Size = new System.Drawing.Size(20, 20);
			this.btnCheckSelection.TabIndex = 27;
			this.toolTip1.SetToolTip(this.btnCheckSelection, "__Check selection");
			this.btnCheckSelection.UseVisualStyleBackColor = false;
			this.btnCheckSelection.Click += new System.EventHandler(this.btnCheckSelection_Click);
			// 
			// dateTo
			// 
			this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTo.Location = new System.Drawing.Point(531, 46);
			this.dateTo.Name = "dateTo";
			this.dateTo.Size = new System.Drawing.Size(100, 20);
			this.dateTo.TabIndex = 26;
			this.dateTo.Value = new System.DateTime(2016, 10, 4, 14, 6, 7, 318);
			this.dateTo.ValueChanged += new System.EventHandler(this.dateTo_ValueObjectChanged);
			// 
			// dateFrom
			// 
			this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateFrom.Location = new System.Drawing.Point(409, 46);
			this.dateFrom.Name = "dateFrom";
			this.dateFrom.Size = new System.Drawing.Size(100, 20);
			this.dateFrom.TabIndex = 25;
			this.dateFrom.Value = new System.DateTime(2016, 10, 4, 14, 6, 7, 320);
			this.dateFrom.ValueChanged += new System.EventHandler(this.dateFrom_ValueObjectChanged);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnSearch.Location = new System.Drawing.Point(310, 46);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(93, 20);
			this.btnSearch.TabIndex = 24;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnDescription_Click);
			// 
			// tbDescriptionSearch
			// 
			this.tbDescriptionSearch.Location = new System.Drawing.Point(170, 46);
			this.tbDescriptionSearch.Name = "tbDescriptionSearch";
			this.tbDescriptionSearch.Size = new System.Drawing.Size(134, 20);
			this.tbDescriptionSearch.TabIndex = 23;
			// 
			// lDescriptionSearch
			// 
			this.lDescriptionSearch.Location = new System.Drawing.Point(6, 46);
			this.lDescriptionSearch.Name = "lDescriptionSearch";
			this.lDescriptionSearch.Size = new System.Drawing.Size(158, 13);
			this.lDescriptionSearch.TabIndex = 22;
			this.lDescriptionSearch.Text = "Description search:";
			// 
			// lObjectFromContent
			// 
			this.lObjectFromContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lObjectFromContent.AutoSize = true;
			this.lObjectFromContent.Location = new System.Drawing.Point(673, 77);
			this.lObjectFromContent.Name = "lObjectFromContent";
			this.lObjectFromContent.Size = new System.Drawing.Size(117, 13);
			this.lObjectFromContent.TabIndex = 14;
			this.lObjectFromContent.Text = "Objects loaded from file";
			// 
			// lSeparator
			// 
			this.lSeparator.Location = new System.Drawing.Point(515, 49);
			this.lSeparator.Name = "lSeparator";
			this.lSeparator.Size = new System.Drawing.Size(10, 13);
			this.lSeparator.TabIndex = 21;
			this.lSeparator.Text = "-";
			// 
			// dateFilterEnabledCheckBox
			// 
			this.dateFilterEnabledCheckBox.Location = new System.Drawing.Point(409, 19);
			this.dateFilterEnabledCheckBox.Name = "dateFilterEnabledCheckBox";
			this.dateFilterEnabledCheckBox.Size = new System.Drawing.Size(222, 25);
			this.dateFilterEnabledCheckBox.TabIndex = 18;
			this.dateFilterEnabledCheckBox.Text = "Date between:";
			this.dateFilterEnabledCheckBox.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
			// 
			// CounterLabel
			// 
			this.CounterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CounterLabel.Location = new System.Drawing.Point(6, 470);
			this.CounterLabel.Name = "CounterLabel";
			this.CounterLabel.Size = new System.Drawing.Size(158, 23);
			this.CounterLabel.TabIndex = 16;
			this.CounterLabel.Text = "0 v. 0";
			this.CounterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lObjectFromDB
			// 
			this.lObjectFromDB.AutoSize = true;
			this.lObjectFromDB.Location = new System.Drawing.Point(208, 77);
			this.lObjectFromDB.Name = "lObjectFromDB";
			this.lObjectFromDB.Size = new System.Drawing.Size(119, 13);
			this.lObjectFromDB.TabIndex = 11;
			this.lObjectFromDB.Text = "Objects loaded from DB";
			// 
			// mergeToolButton
			// 
			this.mergeToolButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.mergeToolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mergeToolButton.BackColor = System.Drawing.Color.Transparent;
			this.mergeToolButton.Location = new System.Drawing.Point(855, 465);
			this.mergeToolButton.Name = "mergeToolButton";
			this.mergeToolButton.Size = new System.Drawing.Size(100, 23);
			this.mergeToolButton.TabIndex = 9;
			this.mergeToolButton.Text = "Merge tool";
			this.mergeToolButton.UseVisualStyleBackColor = false;
			this.mergeToolButton.Click += new System.EventHandler(this.mergeToolButton_Click);
			// 
			// dataGridViewX1
			// 
			this.dataGridViewX1.AllowUserToAddRows = false;
			this.dataGridViewX1.AllowUserToDeleteRows = false;
			this.dataGridViewX1.AllowUserToResizeRows = false;
			this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewX1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewX1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Import,
            this.Number,
            this.DbDescription,
            this.DbModification,
            this.Action,
            this.Description,
            this.Modification});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewX1.GridColor = System.Drawing.SystemColors.WindowText;
			this.dataGridViewX1.Location = new System.Drawing.Point(3, 99);
			this.dataGridViewX1.Name = "dataGridViewX1";
			this.dataGridViewX1.RowHeadersVisible = false;
			this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewX1.Size = new System.Drawing.Size(952, 360);
			this.dataGridViewX1.TabIndex = 5;
			this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
			this.dataGridViewX1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellContentClick);
			this.dataGridViewX1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellValueChanged);
			this.dataGridViewX1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewX1_CurrentCellDirtyStateChanged);
			this.dataGridViewX1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
			this.dataGridViewX1.SelectionChanged += new System.EventHandler(this.GridSelectionChanged);
			// 
			// Import
			// 
            this.Import.HeaderText = "Import";
			this.Import.Name = "Import";
			this.Import.Width = 138;
			// 
			// Number
			// 
			this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Number.DataPropertyName = "DbId";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Number.DefaultCellStyle = dataGridViewCellStyle2;
			this.Number.FillWeight = 120F;
			this.Number.HeaderText = "Number";
			this.Number.Name = "Number";
			this.Number.ReadOnly = true;
			// 
			// DbDescription
			// 
			this.DbDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DbDescription.DataPropertyName = "DbItemDescription";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.DbDescription.DefaultCellStyle = dataGridViewCellStyle3;
			this.DbDescription.HeaderText = "Database object description";
			this.DbDescription.Name = "DbDescription";
			this.DbDescription.ReadOnly = true;
			// 
			// DbModification
			// 
			this.DbModification.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DbModification.DataPropertyName = "DbItemLastModified";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.DbModification.DefaultCellStyle = dataGridViewCellStyle4;
			this.DbModification.HeaderText = "Last modified";
			this.DbModification.Name = "DbModification";
			this.DbModification.ReadOnly = true;
			// 
			// Action
			// 
			this.Action.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Action.DataPropertyName = "ImportActionName";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Action.DefaultCellStyle = dataGridViewCellStyle5;
			this.Action.FillWeight = 70F;
			this.Action.HeaderText = "Status";
			this.Action.Name = "Action";
			this.Action.ReadOnly = true;
			// 
			// Description
			// 
			this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Description.DataPropertyName = "Description";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Description.DefaultCellStyle = dataGridViewCellStyle6;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			// 
			// Modification
			// 
			this.Modification.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Modification.DataPropertyName = "LastModified";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Modification.DefaultCellStyle = dataGridViewCellStyle7;
			this.Modification.HeaderText = "Last modified";
			this.Modification.Name = "Modification";
			this.Modification.ReadOnly = true;
			// 
			// btnUncheckAllByFilter
			// 
			this.btnUncheckAllByFilter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUncheckAllByFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUncheckAllByFilter.BackColor = System.Drawing.Color.Transparent;
			this.btnUncheckAllByFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnUncheckAllByFilter.Image")));
			this.btnUncheckAllByFilter.Location = new System.Drawing.Point(930, 19);
			this.btnUncheckAllByFilter.Name = "btnUncheckAllByFilter";
			this.btnUncheckAllByFilter.Size = new System.Drawing.Size(20, 20);
			this.btnUncheckAllByFilter.TabIndex = 4;
			this.toolTip1.SetToolTip(this.btnUncheckAllByFilter, "__Deselect all");
			this.btnUncheckAllByFilter.UseVisualStyleBackColor = false;
			this.btnUncheckAllByFilter.Click += new System.EventHandler(this.OnDeselectAll);
			// 
			// btnCheckAllByFilter
			// 
			this.btnCheckAllByFilter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCheckAllByFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCheckAllByFilter.BackColor = System.Drawing.Color.Transparent;
			this.btnCheckAllByFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckAllByFilter.Image")));
			this.btnCheckAllByFilter.Location = new System.Drawing.Point(904, 19);
			this.btnCheckAllByFilter.Name = "btnCheckAllByFilter";
			this.btnCheckAllByFilter.Size = new System.Drawing.Size(20, 20);
			this.btnCheckAllByFilter.TabIndex = 3;
			this.toolTip1.SetToolTip(this.btnCheckAllByFilter, "__Select all");
			this.btnCheckAllByFilter.UseVisualStyleBackColor = false;
			this.btnCheckAllByFilter.Click += new System.EventHandler(this.OnSelectAll);
			// 
			// btnFilterData
			// 
			this.btnFilterData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnFilterData.BackColor = System.Drawing.Color.Transparent;
			this.btnFilterData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnFilterData.Location = new System.Drawing.Point(310, 20);
			this.btnFilterData.Name = "btnFilterData";
			this.btnFilterData.Size = new System.Drawing.Size(93, 20);
			this.btnFilterData.TabIndex = 2;
			this.btnFilterData.Text = "Filter Data";
			this.btnFilterData.UseVisualStyleBackColor = false;
			this.btnFilterData.Click += new System.EventHandler(this.OnFilterData);
			// 
			// tbFilter
			// 
			this.tbFilter.Location = new System.Drawing.Point(170, 20);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(134, 20);
			this.tbFilter.TabIndex = 1;
			this.tbFilter.Text = "*";
			// 
			// lFilter
			// 
			this.lFilter.Location = new System.Drawing.Point(6, 22);
			this.lFilter.Name = "lFilter";
			this.lFilter.Size = new System.Drawing.Size(158, 13);
			this.lFilter.TabIndex = 0;
			this.lFilter.Text = "Filter:";
			// 
			// lFileName
			// 
			this.lFileName.BackColor = System.Drawing.Color.Transparent;
			this.lFileName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lFileName.Location = new System.Drawing.Point(346, 24);
			this.lFileName.Name = "lFileName";
			this.lFileName.Size = new System.Drawing.Size(69, 20);
			this.lFileName.TabIndex = 15;
			this.lFileName.Text = "File name:";
			// 
			// lDataType
			// 
			this.lDataType.BackColor = System.Drawing.Color.Transparent;
			this.lDataType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lDataType.Location = new System.Drawing.Point(12, 26);
			this.lDataType.Name = "lDataType";
			this.lDataType.Size = new System.Drawing.Size(69, 20);
			this.lDataType.TabIndex = 14;
			this.lDataType.Text = "Data type:";
			// 
			// TBX_FolderFileName
			// 
			this.TBX_FolderFileName.AllowDrop = true;
			this.TBX_FolderFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TBX_FolderFileName.BackColor = System.Drawing.SystemColors.Window;
			this.TBX_FolderFileName.Enabled = false;
			this.TBX_FolderFileName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TBX_FolderFileName.Location = new System.Drawing.Point(421, 24);
			this.TBX_FolderFileName.MinimumSize = new System.Drawing.Size(4, 20);
			this.TBX_FolderFileName.Name = "TBX_FolderFileName";
			this.TBX_FolderFileName.Size = new System.Drawing.Size(491, 20);
			this.TBX_FolderFileName.TabIndex = 1;
			this.TBX_FolderFileName.WordWrap = false;
			// 
			// CB_PermanentDataType
			// 
			this.CB_PermanentDataType.AutoSizeDropDown = true;
			this.CB_PermanentDataType.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CB_PermanentDataType.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CB_PermanentDataType.DisplayMember = "Text";
			this.CB_PermanentDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.CB_PermanentDataType.DropDownHeight = 200;
			this.CB_PermanentDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_PermanentDataType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CB_PermanentDataType.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.CB_PermanentDataType.FormattingEnabled = true;
			this.CB_PermanentDataType.IntegralHeight = false;
			this.CB_PermanentDataType.IsStandalone = false;
			this.CB_PermanentDataType.ItemHeight = 14;
			this.CB_PermanentDataType.Location = new System.Drawing.Point(101, 24);
			this.CB_PermanentDataType.MaxDropDownItems = 15;
			this.CB_PermanentDataType.Name = "CB_PermanentDataType";
			this.CB_PermanentDataType.Size = new System.Drawing.Size(240, 20);
			this.CB_PermanentDataType.TabIndex = 0;
			this.CB_PermanentDataType.SelectedIndexChanged += new System.EventHandler(this.CB_PermanentDataType_SelectedIndexChanged);
			// 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(223, 10);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(579, 15);
            this.progressBar.TabIndex = 2;
            this.progressBar.Visible = false;
            // 
			// Dlg_WF_LoadPermanentData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(984, 589);
			this.Controls.Add(this.PLN_Options);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1000, 450);
			this.Name = "Dlg_WF_LoadPermanentData";
			this.ShowInTaskbar = false;
			this.Text = "Load permanent data";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_LoadPermanentData_FormClosing);
			this.Shown += new System.EventHandler(this.Dlg_WF_LoadPermanentData_Shown);
			this.PLN_Options.ResumeLayout(false);
			this.PLN_Options.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.gpSelectData.ResumeLayout(false);
			this.gpSelectData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
			this.ResumeLayout(false);
		}


        /// <summary>
        /// When false, CellValueChanged skips ShowCounter; bulk updates turn it off and call
        /// ShowCounter once afterwards.
        /// </summary>
        bool RefreshCounter = false;

        /// <summary>
        /// Counts the rows whose check cell is true, skipping null cells, and shows "checked v.
        /// total": 3 checked out of 10 rows gives "3 v. 10".
        /// </summary>
        private void ShowCounter()
        {
            int nSelected = 0;
            int nCount = this.dataGridViewX1.Rows.Count;
            foreach (DataGridViewRow row in this.dataGridViewX1.Rows)
            {
                if (row.Cells[0].Value == null)
                    continue;

                if ((row.Cells[0].Value as bool?).Value == true)
                {
                    nSelected++;
                }
            }
            this.CounterLabel.Text = string.Format("{0} v. {1}", nSelected, nCount);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// With an empty search text, the grid is first reloaded from m_ContentToImport. Every
        /// description contains "", so the loop then checks all rows. With text such as "beam",
        /// rows whose Description or DbItemDescription contains it, ignoring case, are checked.
        /// Matching never unchecks a row and never reloads the grid.
        /// </summary>
        private unsafe void btnDescription_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(this.tbDescriptionSearch.Text))
            {
                if(m_ContentToImport != null)
                    UpdateGrid(m_ContentToImport);
                else
                    UpdateGrid(null);
            }

            foreach (DataGridViewRow row in this.dataGridViewX1.Rows)
            {
                if (((HN_GridItem)row.DataBoundItem).Description.ToLower().Contains(this.tbDescriptionSearch.Text.ToLower()) || ((HN_GridItem)row.DataBoundItem).DbItemDescription.ToLower().Contains(this.tbDescriptionSearch.Text.ToLower()))
                {
                    row.Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Commits a check-box toggle at once, so CellValueChanged fires on the click rather than
        /// when the cell loses focus.
        /// </summary>
        private void dataGridViewX1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewX1.IsCurrentCellDirty)
            {
                this.dataGridViewX1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies column 0 into the item's IsSelected for any changed cell of the row. Header
        /// notifications and null check values are ignored.
        /// </summary>
        private unsafe void dataGridViewX1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            DataGridViewRow row = this.dataGridViewX1.Rows[e.RowIndex];
            if (row.Cells[0].Value == null) return;

            ((HN_GridItem)(row.DataBoundItem)).IsSelected = (row.Cells[0].Value as bool?).Value;
            if (RefreshCounter)
            {
                ShowCounter();
            }
        }

        /// <summary>
        /// Enables or disables both date pickers and re-filters at once, both when the filter is
        /// turned on and when it is turned off.
        /// </summary>
        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            this.dateFrom.Enabled = this.dateFilterEnabledCheckBox.Checked;
            this.dateTo.Enabled = this.dateFilterEnabledCheckBox.Checked;
            OnFilterData(sender, e);
        }

        /// <summary>
        /// Date changes are ignored unless the date filter is switched on.
        /// </summary>
        private void dateTo_ValueObjectChanged(object sender, EventArgs e)
        {
            if (!this.dateFilterEnabledCheckBox.Checked) return;
            OnFilterData(sender, e);
        }

        /// <summary>
        /// The end date's MinDate always follows the start date, even while the filter is off, so
        /// the end can never be picked before the start.
        /// </summary>
        private void dateFrom_ValueObjectChanged(object sender, EventArgs e)
        {
            if (this.dateFilterEnabledCheckBox.Checked)
            {
                OnFilterData(sender, e);
            }
            DateTime minDate = this.dateFrom.Value;
            this.dateTo.MinDate = minDate;
        }

        /// <summary>
        /// Unchecks each selected row; every change passes through CellValueChanged into IsSelected
        /// and, when counting is on, into the counter.
        /// </summary>
        private void btnUncheckSelection_Click(object sender, EventArgs e)
        {
            int rows = this.dataGridViewX1.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (rows > 0)
            {
                for (int i = 0; i < rows; ++i)
                {
                    this.dataGridViewX1.SelectedRows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// Same as the uncheck handler but sets the selected rows' check cells to true.
        /// </summary>
        private void btnCheckSelection_Click(object sender, EventArgs e)
        {
            int rows = this.dataGridViewX1.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (rows > 0)
            {
                for (int i = 0; i < rows; ++i)
                {
                    this.dataGridViewX1.SelectedRows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// ProgressPercentage must lie within the bar's Minimum and Maximum, or setting Value
        /// throws.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// BackgroundWorker DoWork handler that loads the full content; OnRunWorkerCompleted puts
        /// the UI back once it finishes.
        /// </summary>
        private unsafe void OnDoWork(object sender, DoWorkEventArgs e)
        {
            UpdateGrid(m_ContentToImport);
        }

        /// <summary>
        /// After a load, sets the date limits from the content and marks the browser for refresh if
        /// the object type is unchanged. It then recounts, applies deselect-all, hides the progress
        /// bar and re-enables the form, in that order.
        /// </summary>
        private unsafe void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetDateRestriction(m_ContentToImport);
            if(m_SaveCurrentObjectType == m_CurrentObjectType)
                m_bRefreshBrowser = true;
            this.BT_Apply.Focus();
            ShowCounter();
            OnDeselectAll(this, null);
            this.progressBar.Visible = false;
            this.Enabled = true;
        }

        /// <summary>
        /// DoWork handler for filtering; the worker's argument is passed to UpdateGrid as a
        /// DateFilter.
        /// </summary>
        private unsafe void OnDoWorkFilter(object sender, DoWorkEventArgs e)
        {
            UpdateGrid(m_ContentToImport, (DateFilter)e.Argument);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// After filtering, checks every row that is shown, with counting turned off so the counter
        /// is computed once. RefreshCounter is then set to true whatever it was before.
        /// </summary>
        private void OnRunWorkerFilterCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RefreshCounter = false;
            foreach (DataGridViewRow row in this.dataGridViewX1.Rows)
            {
                row.Cells[0].Value = true;
            }
            RefreshCounter = true;
            ShowCounter();
            this.progressBar.Visible = false;
            this.Enabled = true;
        }

        /// <summary>
        /// m_firstUpdate is true until the grid has been bound once, so the first call has no
        /// handlers to detach.
        /// </summary>
        private BackgroundWorker m_BWorker;
        private bool m_firstUpdate = true;
        /// <summary>
        /// Rebinds the grid to a fresh binding list over m_Content. The four row handlers are
        /// detached before and attached again after, so each stays subscribed exactly once however
        /// often this runs. They are attached only after the new DataSource has been set.
        /// </summary>
        private void SetDataGridViewX1Source()
        {
            if(!m_firstUpdate)
            {
                this.dataGridViewX1.CellBeginEdit -= this.OnCellBeginEdit;
                this.dataGridViewX1.CellContentClick -= this.OnCellContentClick;
                this.dataGridViewX1.CellMouseDoubleClick -= this.RowDoubleClick;
                this.dataGridViewX1.RowsAdded -= this.RowsAdded;
            }
            this.dataGridViewX1.SuspendLayout();
            this.dataGridViewX1.DataSource = null;
            this.dataGridViewX1.DataSource = new HN_GridItemBindingList(m_Content);
            this.dataGridViewX1.ResumeLayout();
            this.dataGridViewX1.CellBeginEdit += this.OnCellBeginEdit;
            this.dataGridViewX1.CellContentClick += this.OnCellContentClick;
            this.dataGridViewX1.CellMouseDoubleClick += this.RowDoubleClick;
            this.dataGridViewX1.RowsAdded += this.RowsAdded;
            m_firstUpdate = false;
        }

        /// <summary>
        /// When disposing, tte runs first, and the finally block makes sure base.Dispose(true)
        /// still runs if tte throws. The finalizer path only calls base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected unsafe override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.tte();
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

        /// <summary>
        /// Designer-created controls; the grid columns are Import, Number, DbDescription,
        /// DbModification, Action, Description and Modification, added in that order.
        /// </summary>
        private MelneRen.CcsComboBox CB_PermanentDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.Label lObjectFromDB;
        private System.Windows.Forms.Label lObjectFromContent;
        private System.Windows.Forms.OpenFileDialog DLG_openFileDialog;
        private System.Windows.Forms.GroupBox gpSelectData;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Label lFilter;
        private System.Windows.Forms.Button btnUncheckAllByFilter;
        private System.Windows.Forms.Button btnCheckAllByFilter;
        private System.Windows.Forms.Button btnFilterData;
        private System.Windows.Forms.Button mergeToolButton;
        private System.Windows.Forms.Label CounterLabel;
        private System.Windows.Forms.Label lSeparator;
        private System.Windows.Forms.Label lDescriptionSearch;
        private System.Windows.Forms.TextBox tbDescriptionSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button BT_SearchFile;
        private System.Windows.Forms.Label lFileName;
        private System.Windows.Forms.Label lDataType;
        private System.Windows.Forms.CheckBox dateFilterEnabledCheckBox;
        private System.Windows.Forms.Panel PLN_Options;
        private System.Windows.Forms.TextBox TBX_FolderFileName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BT_Exit;
        private System.Windows.Forms.Button BT_Apply;
        private System.Windows.Forms.Button ExportSelection;
        private System.Windows.Forms.Button ImportSelection;
        private System.Windows.Forms.DataGridView dataGridViewX1;
        private CcsCustomDateTimePicker dateTo;
        private CcsCustomDateTimePicker dateFrom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnUncheckSelection;
        private System.Windows.Forms.Button btnCheckSelection;
        private System.Windows.Forms.Label lblCheckSelection;
        private System.Windows.Forms.Label lblCheckAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Import;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn DbDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DbModification;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modification;
        private System.Windows.Forms.Button BTN_SearchFolder;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.IContainer components;
    }
}
