// The handlers that the attend-data dialog's designer wires, and the main window that its
// handlers reach (MainForm). The database-wide work of the buttons (renumbering, palettes,
// currency conversion, materials in jobs, realistic drawings, statics data, dynamic selection
// export) is the native kernel's and is called through Module1.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_AttentPermanentData
    {
        /// <summary>The main window of the manager that the dialog was started with.</summary>
        private Dlg_WF_Main MainForm => (Dlg_WF_Main)(m_Manager ?? Dlg_WF_Main.Manager).DlgMain;

        private void Dlg_WF_AttentPermanentData_Load(object sender, EventArgs e)
        {
            Translate();
            HN_PermanentDataListItem types = HN_PermanentDataListItem.PermanentDataItemList;
            for (int i = 0; i < types.Count; i++)
                CB_PermanentDataType.Items.Add(new HN_SelectItem((int)types.IDByIndex(i), types.TextByIndex(i)));
            int index = types.IndexByID(m_SaveCurrentObjectType);
            CB_PermanentDataType.SelectedIndex = index >= 0 && index < CB_PermanentDataType.Items.Count ? index : (CB_PermanentDataType.Items.Count > 0 ? 0 : -1);
        }

        /// <summary>Gives the selected type's data new code numbers, alone on the database.</summary>
        private void BT_ChangeCodeNumber_Click(object sender, EventArgs e)
        {
            if (AskAloneOnDB())
            {
                m_Manager.CursorWait();
                if (Module1.ChangePermanentDataCodeNumber(m_CurrentObjectType, m_sCurrentObject))
                    m_bRefreshBrowser = true;
                m_Manager.CursorDefault();
                if (m_bRefreshBrowser)
                    MainForm.RefreshBrowserWindow(m_CurrentObjectType);
            }
        }

        private void BT_RefreshCustomerPalettes_Click(object sender, EventArgs e)
        {
            m_Manager.CursorWait();
            Module1.RefreshCustomerPalettes();
            m_Manager.CursorDefault();
        }

        private void BT_UpdateMatAllJobs_Click(object sender, EventArgs e)
        {
            if (AskAloneOnDB())
            {
                m_Manager.CursorWait();
                Module1.UpdateMaterialsInJobs(""); // every job
                m_Manager.CursorDefault();
            }
        }

        /// <summary>Updates the materials of the job selected in the main window's tree only.</summary>
        private void BT_UpdateMatOneJob_Click(object sender, EventArgs e)
        {
            HN_Job job = (m_Manager.TreeViewGroup?.SelectedNode as HN_TreeNode)?.ItemData as HN_Job ?? m_Manager.GetCurrentEditedJob();
            if (job == null)
                return;
            m_Manager.CursorWait();
            Module1.UpdateMaterialsInJobs(job.Code);
            m_Manager.CursorDefault();
        }

        private void BT_ChangeCurrency_Click(object sender, EventArgs e)
        {
            ChangeCurrency(false);
        }

        private void BT_ChangeAllCurrency_Click(object sender, EventArgs e)
        {
            ChangeCurrency(true);
        }

        /// <summary>
        /// Converts the prices of the selected type (or of every type) into the currency chosen in
        /// the currency dialog, which confirms with Yes.
        /// </summary>
        private unsafe void ChangeCurrency(bool allDataTypes)
        {
            if (!AskAloneOnDB())
                return;
            using (Dlg_WF_CurrencyChoice dlg = new Dlg_WF_CurrencyChoice())
            {
                if (dlg.ShowDialog(this) != DialogResult.Yes)
                    return;
                DbIdHandle currency = default;
                dlg.GetSelectedCurrency(&currency);
                m_Manager.CursorWait();
                Module1.ChangePermanentDataCurrency(allDataTypes, m_CurrentObjectType, &currency);
                m_Manager.CursorDefault();
            }
            m_bRefreshBrowser = true;
            MainForm.RefreshBrowserWindow(m_CurrentObjectType);
        }

        private void BTN_GenerateRealisticDrawings_Click(object sender, EventArgs e)
        {
            m_Manager.CursorWait();
            Module1.GenerateRealisticDrawings(m_CurrentObjectType);
            m_Manager.CursorDefault();
        }

        private void BTN_CalculateStaticsData_Click(object sender, EventArgs e)
        {
            if (AskAloneOnDB())
            {
                m_Manager.CursorWait();
                Module1.CalculateGlassTableStaticsData();
                m_Manager.CursorDefault();
            }
        }

        /// <summary>The export runs in the background; the progress bar takes the button's place.</summary>
        private void BT_DynamicSelectionExport_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerExportDynamicSelection.IsBusy)
                return;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv|*.*|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                BT_DynamicSelectionExport.Visible = false;
                PB_ExportInfill.Value = 0;
                PB_ExportInfill.Show();
                PB_ExportInfill.BringToFront();
                backgroundWorkerExportDynamicSelection.RunWorkerAsync(dlg.FileName);
            }
        }

        private void backgroundWorkerExportDynamicSelection_DoWork(object sender, DoWorkEventArgs e)
        {
            Module1.ExportDynamicSelectionGroups(m_CurrentObjectType, (string)e.Argument);
            ((BackgroundWorker)sender).ReportProgress(100);
        }

        /// <summary>Releases the managed and unmanaged resources of the dialog.</summary>
        private void urf()
        {
            ReleaseUnmanagedResources();
            components?.Dispose();
        }
    }
}
