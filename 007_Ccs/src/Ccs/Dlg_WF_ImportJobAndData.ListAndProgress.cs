/*
 * Fills and maintains the grid of objects to import, and shows progress while it loads.
 * InitDataList turns each entry of m_pCurrentList into a row of TableJobs, the data set's only
 * table and so Tables[0], through InsertObject and RefreshDataObject. It then sorts the rows by
 * type text and selects the first row. The grid shows TableJobs' DefaultView, so
 * CheckDataShowing's RowFilter and SetSortStatement's Sort shape the same rows that RefreshList
 * and CheckFirstRow walk. Each row's Object cell holds the HN_EditedObject itself, which is how a
 * row is matched back to its object.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using HDialogs;

using Telnetix.StaticConstruction.FrameworkHelpers.FileDialogs;

using JalnoVia;
using System.Data.SqlClient;
#endregion

namespace Ccs
{
	public partial class Dlg_WF_ImportJobAndData: Form
	{

        /// <summary>
        /// Forcing ascending serves the initial load. Otherwise a header click toggles the sort: a
        /// column showing Ascending becomes "IdCode DESC", and one showing None or Descending
        /// becomes "IdCode ASC". The key is the column's DataPropertyName, not the grid column's
        /// name.
        /// </summary>
        private void SetSortStatement(DataGridViewColumn newColumn, bool bSetASCMode)
        {
            // Columns marked NotSortable, such as the hidden Object and TypeObject columns, leave
            // the sort and the glyph unchanged.
            if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
			{
				return;
			}

		    if(bSetASCMode)
			{
				this.dataSetJobs.Tables[0].DefaultView.Sort = (newColumn.DataPropertyName) + " " + "ASC" ;
                GetListView().DataSource = dataSetJobs.Tables[0].DefaultView;
				newColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
				return;
			}

			// Try to sort based on the cell in the current column.
			if (newColumn.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
			{
				dataSetJobs.Tables[0].DefaultView.Sort = (newColumn.DataPropertyName) + " " + "DESC" ;
                GetListView().DataSource = dataSetJobs.Tables[0].DefaultView;
				newColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
				return;
			}

			dataSetJobs.Tables[0].DefaultView.Sort = (newColumn.DataPropertyName) + " " + "ASC" ;
            GetListView().DataSource = dataSetJobs.Tables[0].DefaultView;
			newColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
        }

        /// <summary>
        /// Relabels the caption, headers, check box, buttons and labels by index from the
        /// "WU_IMP_JOB" text set. It sets the file button's icon, and its tooltip from the
        /// "TOOLTIP" set. It needs InitializeComponent to have run, as in the constructor.
        /// </summary>
        private void Translate()
        {
            HN_Translation HN_T = new HN_Translation("WU_IMP_JOB");
            Text = HN_T.Get(24, Text);

            HN_T.Translate(this.HaveToUse, 0);
            HN_T.Translate(TypeTxt, 1);
            HN_T.Translate(IDCode, 2);
            HN_T.Translate(description, 3);
            HN_T.Translate(this.CHK_ShowBranData, 8);

            HN_T.Translate(this.BT_Cancel, 28);
            HN_T.Translate(this.BT_Ok, 29);

            HN_T.Translate(this.LBL_FileName, 5);
            HN_T.Translate(this.LBL_Filter, 7);

            HN_T.Translate(LBL_ProgressBar, 23);
            BTN_FileName.Image = m_pManager.IconList22x20[36];
            HN_Translation HN_T2 = new HN_Translation("TOOLTIP");
            if (HN_T2 != null)
            {
                toolTip1.SetToolTip(this.BTN_FileName, HN_T2.Get(8, "__Select file/folder"));
            }

            if (HN_T2 != null)
                HN_T2.Dispose();
            if (HN_T != null)
                HN_T.Dispose();

        }

        /// <summary>
        /// Main method to decide what to show (link to filter)
        /// default is all data shown
        /// </summary>
        private void CheckDataShowing()
        {
            try
            {
				string strFilter;
				CCS_pt_type filter = CCS_pt_type.CCSPT_UNKNOWN;
				DevComponents.Editors.ComboItem SelectedItem = (DevComponents.Editors.ComboItem)CBX_Filter.SelectedItem;
				if( SelectedItem != null)
				{
					filter = (CCS_pt_type)SelectedItem.Tag;
				}

				strFilter = "";
				// No selection, or a tag at or below CCSPT_UNKNOWN, adds no type condition. For
				// type value 5 the clause is TypeObject = '5  ', matching the padded text that
				// RefreshDataObject stores.
				if( filter > CCS_pt_type.CCSPT_UNKNOWN)
					strFilter = "TypeObject" + " " + "= " + "\'" + FormatCcsType(filter) + "'";

				// With the box unchecked, only codes starting with K stay, e.g. "TypeObject = '5
				// ' AND IdCode LIKE 'K*'". Checked with no type, the filter is empty and every row
				// shows.
				if(!this.CHK_ShowBranData.Checked)
				{
					if(strFilter != "")
						strFilter += " AND ";
					strFilter += "IdCode" + " " + "LIKE " + "\'"+"K*'";
				}

                //get table and select wanted data
				this.dataSetJobs.Tables[0].DefaultView.RowFilter = strFilter;

            }
            //in case we cannot do what filter tells us to do
            catch (Exception ex)
            {
                //set flags
                this.dataSetJobs.Tables[0].DefaultView.RowFilter = "";
                // A filter the view rejects is cleared and the combo reset to its first item. A
                // change of index raises SelectedIndexChanged, which runs this method again.
                this.CBX_Filter.SelectedIndex = 0;
                
                ex.ToString(); // just write this so we get out of the catch statement 

            }

            //try to set first line of the list
            CheckFirstRow();
        }

        /// <summary>
        /// Left-aligns the numeric enum value in at least three characters: 5 becomes "5  " and 12
        /// becomes "12 ", while 1234 stays "1234". The stored cell and the filter text both use it,
        /// so they compare equal.
        /// </summary>
        private string FormatCcsType(CCS_pt_type aType)
        {
            //Formato para considerar el guión (-) del TypeObject con el DataSource del DataGridView.
            return string.Format("{0, -3}", (int)aType);
        }

        /// <summary>
        /// Method that fills the list with the objects to import
        /// </summary>
        private void InitDataList()
        {
            // The bar's maximum is the object count, and each object adds one step, so the bar
            // ends full. An empty list adds no rows and selects nothing.
            int nTypes = m_pCurrentList.Count;
            int i;

            OpenProgressBar(nTypes, 18);

            // The grid is unbound and disabled while rows are added. SetSortStatement rebinds it
            // to the sorted DefaultView.
            GetListView().DataSource = null;
            this.GetListView().SuspendLayout();
            GetListView().Enabled = false;

            TableJobs.Clear();

            for (i = 0; i < nTypes; i++)
            {
                IncrementProgressBar(1);
                HN_EditedObject fCurrentArticle = m_pCurrentList[i];
                InsertObject(fCurrentArticle);
            }

            GetListView().Enabled = true;
            this.GetListView().ResumeLayout(false);

            // Each load starts sorted ascending by type text, whatever header sort was last
            // chosen.
            SetSortStatement(GetListView().Columns["TypeTxt"], true);
            GetListView().ClearSelection();
            
            //try to set first line of the list
            CheckFirstRow();

            CloseProgressBar();
        }

        /// <summary>
        /// Sets up iMaximunValue single steps from zero, shows label text iText and switches to the
        /// wait cursor until CloseProgressBar runs. Refresh repaints the label before the caller's
        /// loop starts.
        /// </summary>
        private void OpenProgressBar(int iMaximunValue, int iText)
        {
            HN_Translation HN_T2 = new HN_Translation("WU_IMP_JOB");
            HN_T2.Translate(this.LBL_ProgressBar, iText);
            this.LBL_ProgressBar.Refresh();

            TSB_ProgressBar.Maximum = iMaximunValue;
            TSB_ProgressBar.Minimum = 0;
            TSB_ProgressBar.Step = 1;
            TSB_ProgressBar.Value = 0;

            this.Cursor = Cursors.WaitCursor;

            if (HN_T2 != null)
                HN_T2.Dispose();
        }

        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException above Maximum, so the increments
        /// must not exceed the maximum that OpenProgressBar set.
        /// </summary>
        private void IncrementProgressBar(int iValue)
        {
            TSB_ProgressBar.Value += iValue;
        }

       	/// <summary>
       	/// Returns the bar to an empty 0..100 range, restores the cursor, and puts back label text
       	/// 23, which Translate also uses.
       	/// </summary>
       	private void CloseProgressBar()
        {
            HN_Translation HN_T2 = new HN_Translation("WU_IMP_JOB");

            TSB_ProgressBar.Maximum = 100;
            TSB_ProgressBar.Minimum = 0;
            TSB_ProgressBar.Step = 1;
            TSB_ProgressBar.Value = 0;

            this.Cursor = Cursors.Default;
            HN_T2.Translate(this.LBL_ProgressBar, 23);
            this.LBL_ProgressBar.Refresh();
            if (HN_T2 != null)
                HN_T2.Dispose();
        }

        /// <summary>
        /// Shows the disclaimer modally and returns true only for DialogResult.Yes; any other way
        /// of closing it counts as refusal.
        /// </summary>
        private bool Disclaimer(int iIndexText)
        {
            Dlg_WF_Disclaimer pDisclaimer = new Dlg_WF_Disclaimer(iIndexText, m_pManager);
            bool bAccepted = pDisclaimer.ShowDialog() == DialogResult.Yes;
            if (pDisclaimer != null)
                pDisclaimer.Dispose();
            return bAccepted;
        }

        #region Permanent Data List

        /// <summary>
        /// Writes every display column from the object, so both InsertObject (new rows) and
        /// RefreshList (existing rows) use it. The ExistingDB icon follows the object's Deleted
        /// flag.
        /// </summary>
        public void RefreshDataObject(DataRow aDataRow, HN_EditedObject SelectedObject)
        {
            aDataRow["TypeObject"] = FormatCcsType(SelectedObject.TypeObject);
            aDataRow["Object"] = SelectedObject;

            aDataRow["Image"] = m_pManager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(SelectedObject.TypeObject)];
            aDataRow["IdCode"] = SelectedObject.Code;
            aDataRow["Description"] = SelectedObject.Description;

            aDataRow["TypeTxt"] = HN_PermanentDataListItem.PermanentDataItemList.TextByID(SelectedObject.TypeObject);
            aDataRow["DataHaveToUse"] = SelectedObject.IsSelected;

            if(SelectedObject.Deleted)
				aDataRow["ExistingDB"] = m_pManager.IconList22x20[76];
			else
				aDataRow["ExistingDB"] = m_pManager.IconList22x20[77];
        }

        /// <summary>
        /// Walks only the rows visible through the filtered, sorted view. It compares column 3
        /// (Object) with == and rewrites the first match, so an object hidden by the filter is not
        /// updated.
        /// </summary>
        public void RefreshList(HN_EditedObject SelectedObject)
        {
            int icount = dataSetJobs.Tables[0].DefaultView.Count;
            for (int i = 0; i < icount; i++)
            {
                DataRow fEdited = dataSetJobs.Tables[0].DefaultView[i].Row;
                HN_EditedObject fEditedObject = (HN_EditedObject)fEdited[3];
                if (SelectedObject == fEditedObject)
                {
                    RefreshDataObject(fEdited, SelectedObject);
                    break;
                }
            }
        }

        public void InsertObject(HN_EditedObject fCurrentArticle)
        {
            DataRow fEditable = TableJobs.NewRow();
            RefreshDataObject(fEditable, fCurrentArticle);

            TableJobs.Rows.Add(fEditable);
        }

        /// <summary>
        /// Selects and scrolls to the first grid row when the view has any rows; otherwise the
        /// selection is left as it is.
        /// </summary>
        public void CheckFirstRow()
        {
            if (dataSetJobs.Tables[0].DefaultView.Count > 0)
            {
                DataGridView pListView = GetListView();
                pListView.ClearSelection();
                pListView.Rows[0].Selected = true;
                pListView.FirstDisplayedScrollingRowIndex = 0;
            }
        }

        public System.Windows.Forms.DataGridView GetListView()
        {
            return L_JobList;
        }



#endregion

	}
}
