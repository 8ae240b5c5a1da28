/*
 * Shows a grid of HN_GridItem rows bound from a content list. The user picks a target file and
 * checks rows by hand, by description search or by row selection, and a "checked v. total" label
 * is kept current. UpdateContent does every refill: it disposes the items of the old rows, rebinds
 * the grid and rewires its handlers. It then makes a row pass, inline or on a BackgroundWorker
 * when there are more than 10,000 rows, and finally runs a callback from the caller. The
 * RefreshCounter flag is shared by these paths to hold back recounting during bulk changes, and
 * checked rows can be saved to or restored from a plain text file of Number values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Kernel.dotnet.Database;
using Kernel.dotnet.Translation;
using Kernel.dotnet.SSL.Documents;
using Kernel.dotnet.SSL.PID;
using Kernel.dotnet;
using Ccs;

namespace Velranex
{
    /// <summary> Dialog for exporting
    /// </summary>
    public partial class Dlg_WF_ExportPermanentData : Form
    {
        /// <summary>
        /// When false, the grid's CellValueChanged handler still copies the check state into the
        /// item but skips the ShowCounter recount; bulk operations clear it and set it back when
        /// done.
        /// </summary>
        private bool RefreshCounter = false;
        /// <summary> Path
        /// </summary>
        private string m_sPath = "";
        /// <summary> File name
        /// </summary>
        private string m_sFileName = System.Environment.MachineName.ToString() + "_permanent.txt";
        /// <summary> Current object type
        /// </summary>
        private CCS_pt_type m_CurrentObjectType = CCS_pt_type.void_pt;
        /// <summary>
        /// Object type handed back to the manager's DataTypeObjectComboIndex when the form closes
        /// with the browser refresh flag set.
        /// </summary>
        private CCS_pt_type m_SaveCurrentObjectType = CCS_pt_type.void_pt;
        /// <summary> Refresh browser flag
        /// </summary>
        private bool m_bRefreshBrowser = false;
        /// <summary> Datagrid content
        /// </summary>
        private IList<HN_GridItem> m_Content;
        /// <summary> Database items
        /// </summary>
        private unsafe H_DbIndexTextList* m_dbItems = null;
        /// <summary> Manager
        /// </summary>
        private HN_Manager m_Manager;
        /// <summary> Load updated items flag
        /// </summary>
        private bool m_LoadUpdatedItems;
        /// <summary>
        /// Created anew by each UpdateContent call that has more than 10,000 rows; OnDoWork reports
        /// progress through it.
        /// </summary>
        private BackgroundWorker m_BWorker;
        /// <summary>
        /// Set after the first UpdateContent, so later calls unhook the grid handlers before
        /// hooking them again and each handler stays attached once.
        /// </summary>
        private bool m_firstUpdate = true;

        /// <summary>
        /// Rebinds the grid to content, then calls onFinish, either directly or after the
        /// background pass completes.
        /// </summary>
        private void UpdateContent(IList<HN_GridItem> content, Action onFinish)
        {
            // Cleared first so cell changes raised while rebinding do not trigger recounts.
            this.RefreshCounter = false;
            // Disposes the items bound to the rows being replaced, while they are still reachable
            // through the old data source.
            RemoveDatabaseReferences();

            if (!m_firstUpdate)
            {
                this.dataGridViewX1.CellBeginEdit -= OnCellBeginEdit;
                this.dataGridViewX1.RowsAdded -= RowsAdded;
            }
            this.dataGridViewX1.SuspendLayout();
            dataGridViewX1.DataSource = null;
            dataGridViewX1.DataSource = new HN_GridItemBindingList(content);
            // Column bindings are restated after each rebind: Number shows DbId, Description the
            // description and Modification LastModified.
            this.dataGridViewX1.Columns["Number"].DataPropertyName = "DbId";
            this.dataGridViewX1.Columns["Description"].DataPropertyName = "Description";
            this.dataGridViewX1.Columns["Modification"].DataPropertyName = "LastModified";
            //$V001 make effective the filter on the checkbox every time it is checked by user
            this.dataGridViewX1.CellBeginEdit += OnCellBeginEdit;
            this.dataGridViewX1.RowsAdded += RowsAdded;
            this.RefreshCounter = true;
            this.dataGridViewX1.Columns["Number"].Visible = true;
            this.dataGridViewX1.ResumeLayout(true);
            m_firstUpdate = false;
            // Above 10,000 rows the pass runs on a BackgroundWorker; onFinish travels as the
            // worker argument and OnRunWorkerCompleted invokes it.
            if (dataGridViewX1.Rows.Count > 10000)
            {
                progressBar.Value = 0;
                progressBar.Visible = true;
                m_BWorker = new BackgroundWorker();
                m_BWorker.WorkerReportsProgress = true;
                m_BWorker.DoWork += OnDoWork;
                m_BWorker.ProgressChanged += OnProgressChanged;
                m_BWorker.RunWorkerCompleted += OnRunWorkerCompleted;
                m_BWorker.RunWorkerAsync(onFinish);
                // The form stays disabled until OnRunWorkerCompleted sets Enabled back to true.
                Enabled = false;
            }
            else
            {
                // Small grids run the same pass inline; with null args OnDoWork sets no result and
                // OnRunWorkerCompleted runs no callback, so onFinish is called here instead.
                OnDoWork(null, null);
                OnRunWorkerCompleted(null, null);
                if (onFinish != null)
                {
                    onFinish();
                }
            }
        }

        private void Dlg_WF_ExportPermanentData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the browser refresh flag is set, hands the saved object type back to the
            // manager and selects the first node of the root group.
            if (m_bRefreshBrowser)
            {
                this.m_Manager.DataTypeObjectComboIndex = m_SaveCurrentObjectType;
                m_Manager.TreeViewGroup.SelectedNode = m_Manager.RootGroup.TreeNodeList[0];
            }
        }

        /// <summary> Press an button for asking file/folder path/name
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        void BT_SearchFile_Click(object sender, EventArgs e)
        {

            int iSlashPos;
            int iPos;

            // Disposed at the end of the method on both the confirm and cancel branches.
            HN_Translation Translator0 = new HN_Translation("WF_LOAD_PD");

            //$V003 preparation of the filepath and filename
            this.TBX_FolderFileName.Text = m_sPath + m_sFileName;

            //preparation of the filter of the selection window
            string Filter = Translator0.Get(4, "__All files (*.*)") + "|*.*";
            string TitleFormOfDialog = Translator0.Get(5, "__Export file");

            //preparation of the folder view 
            this.DLG_openFileDialog.InitialDirectory = m_sPath;

            //we keep the file name
            if (m_sFileName.Trim() != "")
            {
                this.DLG_openFileDialog.FileName = m_sFileName;
            }
            else
            {
                this.DLG_openFileDialog.FileName = "";
            }

            this.DLG_openFileDialog.Filter = Filter;
            this.DLG_openFileDialog.FilterIndex = 1;
            this.DLG_openFileDialog.Title = TitleFormOfDialog;
            this.DLG_openFileDialog.RestoreDirectory = true;
            this.DLG_openFileDialog.CheckFileExists = false;

            //ctrl+a not working in the filename textbox , so we use the sendkeys process
            System.Windows.Forms.SendKeys.Send("{HOME}^(a)");

            if (DLG_openFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                //we keep the openfiledialog changes
                string sFileName = DLG_openFileDialog.FileName;
                m_sFileName = sFileName;
                // Splits at the last backslash: "C:\out\list.txt" gives path "C:\out\" and file
                // name "list.txt"; with no backslash the whole text becomes the path and the file
                // name is empty.
                iSlashPos = sFileName.LastIndexOf("\\");

                if (iSlashPos >= 0)
                {
                    iPos = iSlashPos + 1;
                    m_sPath = m_sFileName.Substring(0, iPos);
                    m_sFileName = m_sFileName.Substring(iPos);
                }
                else
                {
                    m_sPath = m_sFileName;
                    m_sFileName = "";
                }

                this.TBX_FolderFileName.Text = m_sPath + m_sFileName;

                //$V003 with the filter function we refresh automatically the datagridviewX1
                this.UpdateContent(m_Content, FinishSearchFile);
            }
            else
            {
                // On cancel the path and file name are left unchanged; only focus moves and the
                // checked rows are recounted.
                this.ApplyBtn.Focus();
                ShowCounter();
            }

            Translator0.Dispose();
        }

        private void UpdateGrid()
        {
            UpdateGrid(false);
            return;
        }
        
        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only column 0, the checkbox, may be edited; edits in the read-only text columns are
            // cancelled.
            if(e.ColumnIndex !=0)
            {
                e.Cancel = true;
                return;
            }
            // Starting to edit a checkbox also selects its row.
            dataGridViewX1.Rows[e.RowIndex].Selected = true;
        }

        private void RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Copies IsSelected and BackgroundColor from each bound item onto every row, not only
            // the added ones, with recounting held back and a single recount at the end if it was
            // enabled on entry.
            bool refreshState = RefreshCounter;
            RefreshCounter = false;

            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                row.Cells[0].Value = ((HN_GridItem)row.DataBoundItem).IsSelected;
                row.DefaultCellStyle.BackColor = ((HN_GridItem)row.DataBoundItem).BackgroundColor;
            }
            if (refreshState)
            {
                RefreshCounter = true;
                ShowCounter();
            }
        }
        /// <summary>
        /// Writes the Number cell text of each checked row to the chosen file, one value per line.
        /// </summary>
        private void exportSelectionToFile(object sender, EventArgs e)
        {
            bool wanted = true;

            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "Text Files|*.txt";
            saveFileDialog1.FileName = "selection.txt";

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<string> lines = new List<string>();
                for(int i=0;i<this.dataGridViewX1.Rows.Count;i++) {
                    DataGridViewRow row = this.dataGridViewX1.Rows[i];
                    if((bool)row.Cells[0].Value == wanted) {
                        lines.Add(row.Cells[1].Value.ToString());
                    }
                }
                System.IO.File.WriteAllLines(saveFileDialog1.FileName, lines);
            }
        }
        /// <summary>
        /// Checks each row whose Number text equals a line in the chosen file; rows not listed keep
        /// their current state.
        /// </summary>
        private void importSelectionFromFile(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "Text Files|*.txt";
            openFileDialog1.FileName = "selection.txt";

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<string> lines = new List<string>(System.IO.File.ReadAllLines(openFileDialog1.FileName));
                for (int i = 0; i < this.dataGridViewX1.Rows.Count; i++)
                {
                    DataGridViewRow row = this.dataGridViewX1.Rows[i];
                    if (lines.Contains(row.Cells[1].Value.ToString()))
                    {
                        // Setting the cell raises CellValueChanged, which stores the new state in
                        // the item's IsSelected.
                        row.Cells[0].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies texts from the WF_LOAD_PD, BUTT_TXT and TOOLTIP translation groups to the
        /// dialog's labels, columns, buttons and tooltips.
        /// </summary>
        private void Translate()
        {
            HN_Translation Resource_L0 = new HN_Translation("WF_LOAD_PD");
            Resource_L0.Translate(this.label1, 0, "__File name:");
            Resource_L0.Translate(this.label2, 1, "__Data type");
            using (HN_Translation Trans1 = new HN_Translation("BUTT_TXT"))
            {
                this.ApplyBtn.Text = Trans1.Get(6, "__Save");//__Save
            }
            Resource_L0.Translate(this.Number, 13);
            Resource_L0.Translate(this.Description, 17);
            Resource_L0.Translate(this.Modification, 18, "__Last modified");
            Resource_L0.Translate(this.btnSearch, 19, "__Search");
            Resource_L0.Translate(this.groupPanel1, 22, "__Select data");
            Resource_L0.Translate(this.btnFilterData, 26, "__Filter Data");
            Resource_L0.Translate(this.labelX1, 27, "__Filter:");
            Resource_L0.Translate(this.Import, 30, "__Export");
            Resource_L0.Translate(this.CloseBtn, 31, "__Close");
            Resource_L0.Translate(this.labelX2, 32, "__Description search");
            Resource_L0.Translate(this.lblCheckAll, 42, "__Check/Uncheck by filter");
            Resource_L0.Translate(this.lblCheckSelection, 43, "__Check/Uncheck selection");
            Resource_L0.Translate(this.btnSaveAsXML, 47, "__Save as XML");
            Resource_L0.Translate(this.ExportSelection, 44, "__Export selection");
            Resource_L0.Translate(this.ImportSelection, 45, "__Import selection");

            using (HN_Translation tooltipTranslation = new HN_Translation("TOOLTIP"))
            {
                if (tooltipTranslation != null)
                {
               
                    this.toolTip1.SetToolTip(this.BT_SearchFile, tooltipTranslation.Get(8, "__Select file/folder"));
                    this.toolTip1.SetToolTip(this.btnUncheckAll, tooltipTranslation.Get(28, "__Deselect all"));
                    this.toolTip1.SetToolTip(this.btnCheckAll, tooltipTranslation.Get(29, "__Select all"));
                    this.toolTip1.SetToolTip(this.btnCheckSelection, tooltipTranslation.Get(93, "__Check selection"));
                    this.toolTip1.SetToolTip(this.btnUncheckSelection, tooltipTranslation.Get(94, "__Uncheck selection"));
                }
            }

            Resource_L0.Dispose();
        }

        /// <summary>
        /// Disposes the HN_GridItem behind each current row; rows with no bound item are skipped.
        /// </summary>
        private void RemoveDatabaseReferences()
        {
            foreach(DataGridViewRow row in dataGridViewX1.Rows)
            {
                HN_GridItem item = (HN_GridItem)row.DataBoundItem;
                if (item != null)
                {
                    item.Dispose();
                }
            }
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Walks the rows only to drive the progress bar; when the bar is hidden, as on the inline
        /// path, the loop does no work per row.
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            int progress = 0;
            // The bar is shown only above 10,000 rows, so step is at least 100 there and the
            // modulo never divides by zero; 25,000 rows give a step of 250 and a report every 250
            // rows, 100 in all.
            int step = dataGridViewX1.Rows.Count / 100;
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                if (progressBar.Visible)
                {
                    progress++;
                    if (progress%step == 0)
                    {
                        // Reports the bar's current value plus one, so each report moves it
                        // forward by about one percent.
                        m_BWorker.ReportProgress(progressBar.Value + 1);
                    }
                }
            }
            if (e != null)
            {
                // Passes the onFinish callback through to OnRunWorkerCompleted.
                e.Result = e.Argument;
            }
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Recounts, runs the callback carried in the result if there is one, then re-enables
            // the form and hides the bar.
            ShowCounter();
            if (e != null && e.Result != null)
            {
                ((Action)e.Result)();
            }
            Enabled = true;
            progressBar.Visible = false;
        }

        private void FinishUpdateGrid()
        {
            // Checks all rows through the select-all button's handler unless LoadUpdatedItems is
            // set.
            if (!LoadUpdatedItems)
            {
                OnSelectAll(this, null);
            }
        }
        private void FinishSettingFilter()
        {
            FinishUpdateGrid();
            // Then checks every row regardless, turns recounting back on and shows the new count.
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                row.Cells[0].Value = true;
            }
            this.RefreshCounter = true;
            ShowCounter();
        }
        /// <summary> Path
        /// </summary>
        public string Path
        {
            get
            {
                return m_sPath;
            }
        }

        /// <summary> File name
        /// </summary>
        public string FileName
        {
            get
            {
                return m_sFileName;
            }
        }

        /// <summary> Current object type
        /// </summary>
        public CCS_pt_type CurrentObjectType
        {
            get
            {
                return m_CurrentObjectType;
            }
        }

        /// <summary> Selected item
        /// </summary>
        public HN_GridItem SelectedItem
        {
            get
            {
                // Returns the bound item of the first selected row, or null when no row is
                // selected.
                if (dataGridViewX1.SelectedRows.Count == 0)
                {
                    return null;
                }
                return (HN_GridItem)dataGridViewX1.SelectedRows[0].DataBoundItem;
            }
        }
        /// <summary>
        /// When true, FinishUpdateGrid leaves the check states as they are instead of checking
        /// every row.
        /// </summary>
        public bool LoadUpdatedItems
        {
            get
            {
                return m_LoadUpdatedItems;
            }
        }

    }
}
