/*
 * Connects the dialog's events to the list logic. The filter combo and the brand check box
 * re-filter the view, a header click toggles the sort, and a click in the import column flips an
 * object's IsSelected. Ok queues DOImport with BeginInvoke, so it runs after the click handler
 * returns. Closing unlocks the articles and removes the extracted files.
 */
using System;
using System.Windows.Forms;

using HDialogs;

using Telnetix.StaticConstruction.FrameworkHelpers.FileDialogs;

using JalnoVia;
using System.Data.SqlClient;

namespace Ccs
{
	public partial class Dlg_WF_ImportJobAndData: Form
	{
		private string m_sPath;
		private string m_sFileName;

		private HN_List m_pCurrentList;

		/// <summary>
		/// Native blocks: m_pGlobalListData is freed on both dispose paths, while m_lock and
		/// m_ObjectsToUnlock are freed only when disposing.
		/// </summary>
		unsafe private HN_ExchangeEntities * m_pGlobalListData;
		private bool m_bFilesUnziped;
		private HN_Manager m_pManager;

        unsafe private PtLockSpec* m_lock;
        unsafe private Vector* m_ObjectsToUnlock;

        public Dlg_WF_ImportJobAndData(HN_Manager aManager)
        {
            m_pManager = aManager;
            InitializeComponent();
            Translate();
        }

        private void Dlg_WF_ImportJobAndData_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnlockExistingArticlesFromDB();

            
            RemoveExtractedFileAndFolder();
        }

        private void BT_Ok_Click(object sender, EventArgs e)
        {
            MFCallBack OnMethod = new MFCallBack(DOImport);
            this.BeginInvoke(OnMethod);
            
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, which raises FormClosing.
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        private void CHK_ShowBranData_CheckedChanged(object sender, EventArgs e)
        {
            CheckDataShowing();
        }

        private void L_JobList_ColumnHeaderMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            this.SetSortStatement(GetListView().Columns[e.ColumnIndex], false);
        }

        private void CBX_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckDataShowing();
        }

        private void L_JobList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is the HaveToUse check box, and cell 0 is the hidden Object column. Header
            // clicks (row -1) are ignored, and the flip happens only when CheckSelectOnData
            // returns true.
            if (e.RowIndex >= 0 && e.ColumnIndex == 4)
            {
                HN_EditedObject selectedObject = (L_JobList.Rows[e.RowIndex]).Cells[0].Value as HN_EditedObject;
                if (selectedObject != null)
                {
                    if (CheckSelectOnData(selectedObject))
                    {
                        selectedObject.IsSelected = !selectedObject.IsSelected;
                        RefreshList(selectedObject);
                    }
                }
            }
        }

        private void L_JobList_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click selects just the row under the pointer; outside any row the index is
            // -1 and nothing changes.
            if (e.Button == MouseButtons.Right)
            {
                int hittedRow = GetListView().HitTest(e.X, e.Y).RowIndex;
                if (hittedRow >= 0)
                {
                    GetListView().ClearSelection();
                    GetListView().Rows[hittedRow].Selected = true;
                }
            }
        }
	}
}
