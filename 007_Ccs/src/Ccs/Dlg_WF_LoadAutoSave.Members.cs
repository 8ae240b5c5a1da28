// The half of the auto-save dialog that its designer half and the main window's start (InitData)
// call: the constructor with the manager, the warning panel, the pruning of old backups, and the
// lists and buttons of the backups. The backups are kept by the native kernel's auto-save
// (Module1.neo(), as the size shown in the dialog), which these call.
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_LoadAutoSave
    {
        private readonly HN_Manager m_pManager;

        public Dlg_WF_LoadAutoSave(HN_Manager aManager)
        {
            m_pManager = aManager;
            InitializeComponent();
            Translate();
            PNL_WarningSize.Visible = false;
            UpdateSizeOfBackups();
            FillListView_Job();
        }

        /// <summary>Shows the warning that the backups take more room than the options allow.</summary>
        public void ActiveWarningPanel()
        {
            PNL_WarningSize.Visible = true;
        }

        /// <summary>Removes the backups that the auto-save keeps no longer, then lists the rest again.</summary>
        public unsafe void DeleteOlderBackupFile()
        {
            Module1.DeleteOlderAutoSaveBackups(Module1.neo());
            UpdateSizeOfBackups();
            FillListView_Job();
        }

        private unsafe void FillListView_Job()
        {
            listView_Job.Items.Clear();
            string[] jobs = Module1.GetAutoSaveJobs(Module1.neo());
            foreach (string job in jobs ?? new string[0])
                listView_Job.Items.Add(job);
        }

        /// <summary>The dates and times of the selected job's backups; the third column holds the backup's key.</summary>
        private unsafe void FillListView_DateTime()
        {
            if (listView_Job.SelectedItems.Count != 1)
                return;
            DateTime[] dates = Module1.GetAutoSaveDates(Module1.neo(), listView_Job.SelectedItems[0].Text);
            foreach (DateTime saved in dates ?? new DateTime[0])
                listView_DateTime.Items.Add(new ListViewItem(new[] { saved.ToShortDateString(), saved.ToLongTimeString(), saved.ToString("s") }));
        }

        private unsafe void bStart_Click(object sender, EventArgs e)
        {
            if (listView_Job.SelectedItems.Count != 1 || listView_DateTime.SelectedItems.Count != 1)
                return;
            Module1.LoadAutoSave(Module1.neo(), listView_Job.SelectedItems[0].Text, DateTime.Parse(listView_DateTime.SelectedItems[0].SubItems[2].Text));
            (m_pManager.DlgMain as Dlg_WF_Main)?.RefreshBrowser();
            DialogResult = DialogResult.OK;
        }

        private unsafe void bDeleteJobs_Click(object sender, EventArgs e)
        {
            if (listView_Job.SelectedItems.Count != 1)
                return;
            Module1.DeleteAutoSaveJob(Module1.neo(), listView_Job.SelectedItems[0].Text);
            listView_DateTime.Items.Clear();
            UpdateSizeOfBackups();
            FillListView_Job();
        }
    }
}
