// The half of the "load permanent data" window that the main window (Data, load) and the window's
// own handlers call. The window reads a data file (or a folder of XML data files) of the chosen
// permanent data type, lists each object of the file beside the database's object of the same
// number (new, identical, different, ...), and imports the ticked ones; the filter keeps the
// objects whose number matches the filter text (* and ? as wildcards) and, when set, whose date is
// in the chosen range. Reading the file, comparing with the database, merging and importing are the
// native kernel's work (Module1).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_LoadPermanentData
    {
        public Dlg_WF_LoadPermanentData(HN_Manager aManager)
        {
            m_Manager = aManager;
            m_sPath = "";
            m_sFileName = "";
            m_Content = new List<HN_GridItem>();
            m_CurrentObjectType = m_SaveCurrentObjectType = aManager.DataTypeObjectComboIndex;
            InitializeComponent();
            Translate();
            HN_PermanentDataListItem types = HN_PermanentDataListItem.PermanentDataItemList;
            for (int i = 0; i < types.Count; i++)
            {
                HN_SelectItem item = new HN_SelectItem((int)types.IDByIndex(i), types.TextByIndex(i));
                CB_PermanentDataType.Items.Add(item);
                if (types.IDByIndex(i) == m_CurrentObjectType)
                    Tag = item;
            }
            SetDataGridViewX1Source();
            ActivateTools(-1);
        }

        private unsafe void CB_PermanentDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(CB_PermanentDataType.SelectedItem is HN_SelectItem item) || (CCS_pt_type)item.ID == m_CurrentObjectType && m_ContentToImport == null)
                return;
            m_CurrentObjectType = (CCS_pt_type)item.ID;
            ReleaseContent();
            UpdateGrid(null);
            ShowCounter();
        }

        private void BT_SearchFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = m_sPath })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                m_sPath = dlg.SelectedPath.EndsWith("\\") ? dlg.SelectedPath : dlg.SelectedPath + "\\";
                m_sFileName = "";
                TBX_FolderFileName.Text = m_sPath;
                BT_Apply_DoClick();
            }
        }

        private void BT_Apply_Click_1(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(BT_Apply_DoClick));
        }

        /// <summary>
        /// Imports the ticked objects (if any) into the database, then reads the file (or folder)
        /// again and lists it in the background.
        /// </summary>
        private unsafe void BT_Apply_DoClick()
        {
            if (m_sPath + m_sFileName == "" || (m_BWorker != null && m_BWorker.IsBusy))
                return;
            if (m_ContentToImport != null)
            {
                foreach (HN_GridItem item in m_Content)
                {
                    if (item.IsSelected && Module1.ImportPermanentDataItem(m_CurrentObjectType, m_ContentToImport, item.ItemNum, item.MergeObject))
                        m_bGroupsImported = true;
                }
            }
            ReleaseContent();
            m_ContentToImport = Module1.ReadPermanentDataFile(m_CurrentObjectType, m_sPath + m_sFileName);
            StartWorker(OnDoWork, OnRunWorkerCompleted, null);
        }

        /// <summary>Runs a listing in the background; the window waits disabled with its progress bar.</summary>
        private void StartWorker(DoWorkEventHandler work, RunWorkerCompletedEventHandler completed, object argument)
        {
            m_BWorker = new BackgroundWorker { WorkerReportsProgress = true };
            m_BWorker.DoWork += work;
            m_BWorker.ProgressChanged += OnProgressChanged;
            m_BWorker.RunWorkerCompleted += completed;
            m_bLoadingData = true;
            progressBar.Value = 0;
            progressBar.Visible = true;
            Enabled = false;
            m_BWorker.RunWorkerAsync(argument);
        }

        private unsafe void OnFilterData(object sender, EventArgs e)
        {
            if (m_ContentToImport == null || (m_BWorker != null && m_BWorker.IsBusy))
                return;
            DateFilter filter = dateFilterEnabledCheckBox.Checked ? new DateFilter(dateFrom.Value, dateTo.Value) : null;
            StartWorker(OnDoWorkFilter, OnRunWorkerFilterCompleted, filter);
        }

        private void OnSelectAll(object sender, EventArgs e) { CheckByFilter(true); }

        private void OnDeselectAll(object sender, EventArgs e) { CheckByFilter(false); }

        /// <summary>Ticks (or unticks) the rows whose number matches the filter text; an empty filter takes every row.</summary>
        private void CheckByFilter(bool check)
        {
            Regex filter = FilterPattern();
            bool isEnabledCounter = RefreshCounter;
            RefreshCounter = false;
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                if (filter == null || filter.IsMatch(((HN_GridItem)row.DataBoundItem).DbId ?? ""))
                    row.Cells[0].Value = check;
            }
            RefreshCounter = isEnabledCounter;
            ShowCounter();
        }

        private Regex FilterPattern()
        {
            string text = tbFilter.Text.Trim();
            return text == "" ? null : new Regex("^" + Regex.Escape(text).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Lists the objects of the content (none for null) that pass the number filter and the
        /// date filter. Called from the background workers, it binds the grid on the window's thread.
        /// </summary>
        private unsafe void UpdateGrid(H_DbIndexTextList* content, DateFilter dateFilter)
        {
            Regex filter = null;
            Invoke((MethodInvoker)(() => filter = FilterPattern()));
            List<HN_GridItem> items = new List<HN_GridItem>();
            int count = content == null ? 0 : Module1.DbIndexTextListCount(content);
            for (int i = 0; i < count; i++)
            {
                HN_GridItem item = new HN_GridItem(Module1.DbIndexTextListAt(content, i)) { ItemNum = i };
                bool passes = (filter == null || filter.IsMatch(item.DbId ?? ""))
                    && (dateFilter == null || !(item.LastModified is DateTime date) || dateFilter.IsDateValid(date));
                if (passes)
                    items.Add(item);
                else
                    item.Dispose();
                if (m_BWorker != null && m_BWorker.IsBusy && count > 0)
                    m_BWorker.ReportProgress((i + 1) * 100 / count);
            }
            Invoke((MethodInvoker)(() =>
            {
                RemoveDatabaseReferences();
                m_Content = items;
                SetDataGridViewX1Source();
            }));
        }

        /// <summary>The date pickers offer the range of the dates that the content holds.</summary>
        private unsafe void SetDateRestriction(H_DbIndexTextList* content)
        {
            DateTime? first = null, last = null;
            foreach (HN_GridItem item in m_Content)
            {
                if (item.LastModified is DateTime date)
                {
                    first = first == null || date < first ? date : first;
                    last = last == null || date > last ? date : last;
                }
            }
            if (first == null)
                return;
            dateTo.MinDate = DateTimePicker.MinimumDateTime;
            dateFrom.Value = first.Value;
            dateTo.Value = last.Value;
        }

        /// <summary>With one object selected, the merge tool is offered when its type merges and it differs from the database.</summary>
        private void ActivateTools(int state)
        {
            HN_GridItem item = state < 0 ? null : SelectedItem;
            mergeToolButton.Enabled = item != null && IsMergeable(CurrentObjectType) && item.ImportAction == DataAction.Different;
        }

        /// <summary>Merges the selected object of the file with the database's in the kernel's merge tool.</summary>
        private unsafe void mergeToolButton_Click(object sender, EventArgs e)
        {
            HN_GridItem item = SelectedItem;
            if (item == null || m_ContentToImport == null)
                return;
            PermanentData* merged = Module1.MergePermanentData(m_CurrentObjectType, m_ContentToImport, item.ItemNum);
            if (merged != null)
            {
                item.MergeObject = merged;
                item.ImportAction = DataAction.Merged;
                item.IsSelected = true;
                UpdateRowsColor();
                dataGridViewX1.Refresh();
            }
            lockDoubleClick = false;
        }

        private void Dlg_WF_LoadPermanentData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A listing that still runs keeps the window open until it has finished.
            if (m_BWorker != null && m_BWorker.IsBusy)
                e.Cancel = true;
            if (m_bGroupsImported)
                m_bRefreshBrowser = true;
        }

        private unsafe void ReleaseContent()
        {
            if (m_ContentToImport != null)
                Module1.ReleaseDbIndexTextList(m_ContentToImport);
            m_ContentToImport = null;
        }

        /// <summary>Releases the grid's objects, the file's content and the components.</summary>
        private void tte()
        {
            RemoveDatabaseReferences();
            ReleaseContent();
            components?.Dispose();
        }
    }
}
