// The half of the "import job with related permanent data" window that its handlers call. The
// file button picks the exchange file (a zip archive that the export writes), unpacks it into a
// temporary folder and lists the job and the permanent data it holds, locking those that already
// exist in the database; OK imports the ticked objects; on closing the locks are released and the
// unpacked files removed. Reading the exchange data and writing it into the database are the
// native kernel's work (Module1).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_ImportJobAndData
    {
        private unsafe void BTN_FileName_Click(object sender, EventArgs e)
        {
            DLG_openFileDialog.Filter = "Zip (*.zip)|*.zip|*.*|*.*";
            DLG_openFileDialog.FileName = "";
            if (DLG_openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            UnlockExistingArticlesFromDB();
            RemoveExtractedFileAndFolder();
            destructor();
            TXT_FileName.Text = DLG_openFileDialog.FileName;
            m_sFileName = Path.GetFileName(DLG_openFileDialog.FileName);
            m_sPath = Path.Combine(Path.GetTempPath(), "CcsImport_" + Guid.NewGuid().ToString("N"));
            try
            {
                ZipFile.ExtractToDirectory(DLG_openFileDialog.FileName, m_sPath);
                m_bFilesUnziped = true;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_pGlobalListData = Module1.LoadExchangeEntities(m_sPath);
            m_pCurrentList?.Dispose();
            m_pCurrentList = new HN_List(m_pManager);
            if (m_lock == null)
                m_lock = (PtLockSpec*)Module1.@new(8ul);
            Module1.FillListFromExchangeEntities(m_pGlobalListData, m_pCurrentList, m_lock);
            InitDataList();
            InitFilter();
            BT_Ok.Enabled = m_pCurrentList.Count > 0;
        }

        /// <summary>The filter offers every type that the file holds, after "all".</summary>
        private void InitFilter()
        {
            CBX_Filter.Items.Clear();
            CBX_Filter.Items.Add(new DevComponents.Editors.ComboItem { Text = "*", Tag = CCS_pt_type.CCSPT_UNKNOWN });
            var types = new HashSet<CCS_pt_type>();
            foreach (HN_EditedObject item in m_pCurrentList)
                if (types.Add(item.TypeObject))
                    CBX_Filter.Items.Add(new DevComponents.Editors.ComboItem { Text = HN_PermanentDataListItem.PermanentDataItemList.TextByID(item.TypeObject), Tag = item.TypeObject });
            CBX_Filter.SelectedIndex = 0;
        }

        /// <summary>The job of the file is always imported; any other object can be left out.</summary>
        private bool CheckSelectOnData(HN_EditedObject selectedObject)
        {
            return !(selectedObject is HN_Job);
        }

        /// <summary>Imports the ticked objects once the user has accepted the disclaimer, then closes.</summary>
        private unsafe void DOImport()
        {
            if (m_pCurrentList == null || m_pGlobalListData == null || !Disclaimer(1))
                return;
            OpenProgressBar(m_pCurrentList.Count, 19);
            foreach (HN_EditedObject item in m_pCurrentList)
            {
                IncrementProgressBar(1);
                if (item.IsSelected || item is HN_Job)
                    Module1.ImportExchangeEntity(m_pGlobalListData, item.TypeObject, item.Code);
            }
            CloseProgressBar();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Releases the locks taken on the database objects that the file holds too.</summary>
        private unsafe void UnlockExistingArticlesFromDB()
        {
            if (m_lock != null)
                Module1.UnlockExchangeEntities(m_lock);
        }

        private void RemoveExtractedFileAndFolder()
        {
            if (m_bFilesUnziped && Directory.Exists(m_sPath))
                Directory.Delete(m_sPath, true);
            m_bFilesUnziped = false;
        }
    }
}
