/*
 * A WinForms user control that lists the child nodes of one tree node, phases and job items, in a
 * read-only grid bound to the single table TableJobItems. Init rebuilds the table from the node's
 * children and stores each underlying object in the hidden first grid column. The selection,
 * keyboard, mouse and back-button handlers read that object back from SelectedRows[0].Cells[0] and
 * hand it to HN_Manager, which syncs the tree view, opens the editor or moves to another node.
 * Context menus are rebuilt through the main dialog on each selection change. Sorting always
 * orders by TypeObject first, so phases ("1") come before job items ("2").
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Presentation.Winforms;
using DevComponents.DotNetBar;
using Kernel.dotnet.Translation;
using Presentation.Winforms.CustomControls;
using System.ComponentModel;
using TXBarcode;
using System.Data;
using DevComponents.AdvTree;
using Velranex;

namespace Ccs
{
    /// <summary>
    /// Lists the phases and job items of the current tree node.
    /// </summary>
    public class Dlg_WU_ItemList : UserControl, IDlg_WU_ManagedAncestorList
    {
        /// <summary>
        /// Image that Init puts in the Image cell of every phase row.
        /// </summary>
        private Image m_ImagePhase;
        /// <summary>
        /// Init overwrites this with the icon clone of each job item it adds, so after a rebuild it
        /// holds the icon of the last job item.
        /// </summary>
        private Image m_ImageJobItem;
        /// <summary>
        /// Shown in the PadLockPricingDisplay cell of phases and items whose PadLockPricingDisplay
        /// is true; m_ImageIconArr is shown otherwise.
        /// </summary>
        private Image m_ImagePadLock;
        /// <summary>
        /// Grid column 0, hidden and not sortable, bound to the "Object" table column; handlers
        /// read the edited object from Cells[0] of a row.
        /// </summary>
        private DataGridViewTextBoxColumn objectDataGridViewTextBoxColumn;
        /// <summary>
        /// Hidden, not sortable column bound to "TypeObject"; sort expressions name the table
        /// column directly instead of using this grid column.
        /// </summary>
        private DataGridViewTextBoxColumn TypeObject;
        /// <summary>
        /// Leading icon column; Translate replaces its tooltip text.
        /// </summary>
        private DataGridViewImageColumn Image;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn jobNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn amountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MainFinishDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DimensionsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn PricePricingDisplay;
        private DataGridViewImageColumn PadLockPricingDisplay;

        private Image m_ImageIconArr;
        /// <summary>
        /// Returned by ImageGroup; nothing in this class assigns it.
        /// </summary>
        private Image m_ImageGroup;
        /// <summary>
        /// Set through PermanentDataTypeImage and returned by ImagePermanentData.
        /// </summary>
        private Image m_ImagePermanentData;

        private HN_Manager m_pManager; // link on the manager that created it
        private bool m_bEvent; // variable that indicates if event activated or not by the user
        /// <summary>
        /// When true, InsertFormInPanel does not copy the host panel's size onto this control.
        /// </summary>
        private bool m_bNoOverrideSplitContainerSize;
        /// <summary>
        /// Node whose children Init listed; BT_Back_Click searches among its parent's children.
        /// </summary>
        private HN_TreeNode m_pCurrentNode; // link on the last visualized node
        /// <summary>
        /// Created in the constructor; it appends extra grid columns, fills their cells in
        /// RefreshDataObject and resizes columns on Resize.
        /// </summary>
        private HN_ItemPickerColumnProvider _itemPickerColumnProvider;
        /// <summary>
        /// Computed once in the constructor, before the provider appends its columns; -1 if no
        /// column is bound to "Description".
        /// </summary>
        private int _descriptionColumnIndex;
        /// <summary>
        /// Panel that currently hosts this control, as tracked by InsertFormInPanel and
        /// SpliterContainer.
        /// </summary>
        private Panel m_psplitContainer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;

        /// <summary>
        /// The grid that GetListView returns; the handlers below go through GetListView.
        /// </summary>
        private Presentation.Winforms.FilterableDataGridView L_JobItemList;
        private ContextMenuBar MI_ContextMenuBar;
        private ButtonItem BT_ContextMenu;
        private DataColumn dataColumn6;
        private DataColumn dataColumn9;
        private Button BT_Back;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Holds only TableJobItems, so Tables[0] and TableJobItems are used interchangeably.
        /// </summary>
        private DataSet dataSetJobItems;
        private DataTable TableJobItems;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn11;
        private DataColumn dataColumn10;
        private Panel PnlItemList;
        private DataColumn dataColumn1;
        private System.ComponentModel.IContainer components;

        #region Private methods
        /// <summary>
        /// Sets the sort statement.
        /// </summary>
        /// <param name="newColumn">The new column.</param>
        private void SetSortStatement(DataGridViewColumn newColumn)
        {
            // The selected object is captured before the sort changes row order, so it can be
            // selected again afterwards.
            HN_EditedObject pSelectedObject = null;
            if (GetListView().SelectedRows.Count < 1)
            {
                pSelectedObject = null;
            }
            else
            {
                pSelectedObject = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;
            }

            // This is the same DefaultView that Init binds to the grid, so a Sort set here
            // persists across later rebuilds.
            DataView dv = dataSetJobItems.Tables[0].DefaultView;

            // Hidden Object and TypeObject columns are NotSortable; for them the view is only
            // rebound and its current Sort is kept.
            if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
            {
                GetListView().DataSource = dv;
            }
            else
            {
                #region Managing new sorting order
                // The glyph toggles: Ascending gives DESC, while None or Descending gives ASC.
                // Example: the first click on the Name header (glyph None) sets "TypeObject, Name
                // ASC"; a second click sets "TypeObject, Name DESC".
                if (newColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    dv.Sort = "TypeObject" + ", " + newColumn.DataPropertyName + " DESC";
                    newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    dv.Sort = "TypeObject" + ", " + newColumn.DataPropertyName + " ASC";
                    newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                #endregion Managing new sorting order

                // FindRowObject looks the object up again by comparing Cells[0] and scrolls it
                // into view.
                if (pSelectedObject != null)
                {
                    FindRowObject(pSelectedObject, GetListView());
                }
            }
        }
        /// <summary>
        /// Handles the DoubleClick event of the GridViewJobItemList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void GridViewJobItemList_DoubleClick(object sender, System.EventArgs e)
        {
            EditJob();
        }
        private void TSMEditJob_Click(object sender, EventArgs e)
        {
            EditJob();
        }
        /// <summary>
        /// Every header click goes through SetSortStatement with the clicked column.
        /// </summary>
        private void L_JobItemList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetSortStatement(GetListView().Columns[e.ColumnIndex]);
        }
        /// <summary>
        /// Handles the Click event of the BT_Back control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BT_Back_Click(object sender, EventArgs e)
        {
            // Chooses the object to navigate back from, then the node Manager.ClickOnPreviousNode
            // should show.
            HN_EditedObject pEditedObject = null;
            // With exactly one selected row the back button starts from that object,
            // otherwise it starts from Manager.CurrentEditedObject
            if (GetListView().SelectedRows.Count == 1)
            {
                // takes the selected object
                pEditedObject = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;
            }
            else
            {
                pEditedObject = Manager.CurrentEditedObject;
            }
            // no object to go back from
            if (pEditedObject == null)
            {
                return;
            }
            HN_TreeNode pNode = null;
            // For a permanent-data phase the current node itself is passed on; for any other type
            // the node is searched among the siblings of the current node.
            if (pEditedObject.TypeObject == CCS_pt_type.ccsPerma_PhaseCode)
            {
                pNode = m_pCurrentNode;
            }
            else
            {
                // search of the godfather node not existing node it becomes null
                pNode = Manager.SearchNode(m_pCurrentNode.Parent.Nodes, pEditedObject, null);
            }
            // pNode can be null here when SearchNode finds nothing; the manager receives it as is.
            Manager.ClickOnPreviousNode(pNode);
        }
        /// <summary>
        /// Handles the KeyDown event of the L_JobItemList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void L_JobItemList_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid has MultiSelect off, so at most one row can be selected here.
            HN_EditedObject pSelectedObject = null;
            if (GetListView().SelectedRows.Count == 1)
            {
                pSelectedObject = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;
            }
            // Enter opens the editor even with no row selected; EditJob then checks the selection.
            // Suppressing the key keeps the grid from also handling Enter itself.
            if (e.KeyData == Keys.Enter)
            {
                EditJob();
                e.SuppressKeyPress = true;
            }
            else if (pSelectedObject != null)
            {
                // Phase rows accept only Ctrl+A (new job item menu); job item rows also accept
                // Ctrl+R (replace job item menu).
                if (pSelectedObject.TypeObject == CCS_pt_type.ccsPhaseCode)
                {
                    // Context menu for phase
                    if (e.KeyCode == Keys.A && e.Control == true)
                    {
                        Dlg_WF_Main pDlgMain = (Dlg_WF_Main)Manager.DlgMain;
                        pDlgMain.BuildShowContextMenuJobItem(pDlgMain.PopUpNewJobItem);
                    }
                    // SuppressKeyPress also sets Handled, so every key on a selected phase row is
                    // swallowed here, whether or not it was a shortcut.
                    e.SuppressKeyPress = true;
                }
                else if (pSelectedObject.TypeObject == CCS_pt_type.ccsJobItemCode)
                {
                    // Context menu for job item
                    if (e.KeyCode == Keys.A && e.Control == true)
                    {
                        Dlg_WF_Main pDlgMain = (Dlg_WF_Main)Manager.DlgMain;
                        pDlgMain.BuildShowContextMenuJobItem(pDlgMain.PopUpNewJobItem);
                    }
                    else if (e.KeyCode == Keys.R && e.Control == true)
                    {
                        Dlg_WF_Main pDlgMain = (Dlg_WF_Main)Manager.DlgMain;
                        pDlgMain.BuildShowContextMenuJobItem(pDlgMain.PopUpReplaceJobItem);
                    }
                    // Same as for phases: every key on a selected job item row is swallowed.
                    e.SuppressKeyPress = true;

                }
            }
        }
        /// <summary>
        /// Handles the MouseDown event of the L_JobItemList control.
        /// Used for right click on row.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void L_JobItemList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The hit test maps the mouse position to a row; RowIndex is -1 for headers and empty
            // space.
            System.Windows.Forms.DataGridView.HitTestInfo info = GetListView().HitTest(e.X, e.Y);
            int index = info.RowIndex;
            // A right click selects the row under the cursor and clears tree node selection first,
            // so the context menu applies to that row.
            if (e.Button == MouseButtons.Right && index > -1)
            {
                UnSelectRows();
                Manager.DeselectAllNodes(true);
                GetListView().Rows[index].Selected = true;
            }
            // Runs for every button, so the context menu is rebuilt before it can open.
            CheckMenu();
        }

        private void Translate()
        {
            // Column headers are looked up by numeric id within the "WU_ITEMLIS" translation
            // section.
            HN_Translation T = new HN_Translation("WU_ITEMLIS");
            T.Translate(nameDataGridViewTextBoxColumn, 7);
            T.Translate(descriptionDataGridViewTextBoxColumn, 8);
            T.Translate(jobNumberDataGridViewTextBoxColumn, 9);
            T.Translate(amountDataGridViewTextBoxColumn, 10);
            T.Translate(dataGridViewTextBoxColumn1, 11);
            T.Translate(createdDataGridViewTextBoxColumn, 14);
            T.Translate(modifiedDataGridViewTextBoxColumn, 15);
            // The Image column tooltip is passed its current text along with its id.
            Image.ToolTipText = T.Get(1004, Image.ToolTipText);

            T.Translate(MainFinishDataGridViewTextBoxColumn, 16);
            T.Translate(DimensionsDataGridViewTextBoxColumn, 17);
            T.Translate(PricePricingDisplay, 18);

            // T is disposed only when it implements IDisposable.
            if (T is IDisposable)
            {
                ((IDisposable)T).Dispose();
            }
        }
        /// <summary>
        /// Edits the currently selected object.
        /// </summary>
        private void EditJob()
        {
            // Takes the selected object
            GridViewJobItemList_SelectionChanged(null, null);
            // EditJob first calls the selection handler with null arguments so the tree selection
            // follows the selected row; that handler acts only while the grid has focus. The
            // editor opens only when exactly one row is selected.
            if (GetListView().SelectedRows.Count == 1)
            {
                Manager.EditCurrentObject();
            }
        }
        /// <summary>
        /// Checks the tree view current object list.
        /// </summary>
        /// <param name="aDataGridView">A data grid view.</param>
        private void CheckTreeViewCurrentObjectList(DataGridView aDataGridView)
        {
            // The cell value is cast with "as", so a row whose first cell is not an
            // HN_EditedObject is ignored.
            if (aDataGridView.SelectedRows.Count == 1)
            {
                HN_EditedObject pEditedObject = aDataGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject;
                if (pEditedObject != null)
                {
                    Manager.SelectNodeFromObject(pEditedObject, true);
                }
            }

        }
        #endregion Private methods

        /// <summary>
        /// Rebuilds the table from aNode's children. aManager is not used; Manager must already be
        /// set.
        /// </summary>
        public virtual void Init(HN_Manager aManager, HN_TreeNode aNode)
        {
            // The handler is detached while the table is cleared and rebound, so those changes
            // don't drive tree selection; it is attached again at the end. Detaching first keeps
            // it subscribed once.
            L_JobItemList.SelectionChanged -= new EventHandler(GridViewJobItemList_SelectionChanged);

            // Storage of the CcsTreeView node
            m_pCurrentNode = aNode;

            // The grid is unbound before the table is cleared and refilled.
            GetListView().DataSource = null;
            HN_EditedObject pObject = null;

            //  The update of the ListView is done according to m_CurrentNode
            if (aNode.Nodes != null)
            {
                NodeCollection nodes;
                nodes = aNode.Nodes;
                TableJobItems.Clear();

                for (int i = 0; i < nodes.Count; i++)
                {
                    HN_TreeNode pNode = (HN_TreeNode)(nodes[i]);
                    DataRow row = TableJobItems.NewRow();

                    // Only phase and job item nodes produce rows; nodes of any other type are
                    // skipped.
                    switch (pNode.TypeObject)
                    {
                        // case Phase
                        case CCS_pt_type.ccsPhaseCode:
                            HN_Phase pPhase = (HN_Phase)(pNode.ItemData);

                            row["Image"] = m_ImagePhase;
                            row["Name"] = pPhase.PhaseNumber;
                            row["Description"] = pPhase.Description;
                            row["JobNumber"] = "";
                            row["Amount"] = "";
                            // The TypeObject strings "1" and "2" are what SetSortStatement sorts
                            // by first.
                            row["TypeObject"] = "1";
                            row["Object"] = pPhase;
                            row["Created"] = "";
                            row["Modified"] = "";
                            // A price is written only after the parent job's execution has
                            // started; otherwise the cell stays DBNull.
                            if (pPhase.JobParent.ExecutionPricingDisplay != E_JOB_EXECUTION.E_JOB_EXECUTION_NOT_STARTED)
                            {
                                row["PricePricingDisplay"] = pPhase.PricePricingDisplay;
                            }
                            if (pPhase.PadLockPricingDisplay == true)
                            {
                                row["PadLockPricingDisplay"] = this.m_ImagePadLock;
                            }
                            else
                            {
                                row["PadLockPricingDisplay"] = this.m_ImageIconArr;
                            }
                            TableJobItems.Rows.Add(row);
                            break;
                        // case job item
                        case CCS_pt_type.ccsJobItemCode:
                            HN_Item pItem = (HN_Item)(pNode.ItemData);

                            row = TableJobItems.NewRow();

                            // The icon is cloned from the manager's list, so each row gets its own
                            // image instance.
                            Image img = (Image)Manager.PermanentDataIconList[pItem.JobItemIconIndex()].Clone();
                            m_ImageJobItem = img;
                            row["Image"] = img;
                            // The item number is right-aligned to 10 characters, e.g. 42 becomes "
                            // 42"; EditByEnter compares against this padded text.
                            System.String strItemNumber = System.String.Format("{0, 10}", pItem.ItemNumber);
                            row["Name"] = strItemNumber;
                            row["Description"] = pItem.Description;
                            row["MainFinish"] = pItem.GetMainFinish();
                            row["Dimensions"] = pItem.GetDimensions();
                            // The job number is left-aligned to 12 characters, e.g. "J100"
                            // followed by 8 spaces; quantity below is right-aligned to 4, e.g. 5
                            // becomes "   5".
                            System.String strJobNumber = System.String.Format("{0, -12}", pItem.JobNumber);
                            row["JobNumber"] = strJobNumber;
                            System.String strQuantity = System.String.Format("{0, 4}", pItem.Quantity);
                            row["Amount"] = strQuantity;
                            row["TypeObject"] = "2";
                            row["Object"] = pItem;
                            row["Created"] = pItem.CreationDateString;
                            row["Modified"] = pItem.LastModificationDateString;
                            if (pItem.JobParent.ExecutionPricingDisplay != E_JOB_EXECUTION.E_JOB_EXECUTION_NOT_STARTED)
                            {
                                row["PricePricingDisplay"] = pItem.PricePricingDisplay;
                            }
                            if (pItem.PadLockPricingDisplay == true)
                            {
                                row["PadLockPricingDisplay"] = this.m_ImagePadLock;
                            }
                            else
                            {
                                row["PadLockPricingDisplay"] = this.m_ImageIconArr;
                            }

                            TableJobItems.Rows.Add(row);
                            break;
                    }
                }
            }

            // The DefaultView is bound, so whatever Sort SetSortStatement last set still applies
            // to the rebuilt rows.
            GetListView().DataSource = dataSetJobItems.Tables[0].DefaultView;

            L_JobItemList.SelectionChanged += new EventHandler(GridViewJobItemList_SelectionChanged);
        }

        /// <summary>
        /// Empty in this class; it is virtual, so a subclass may supply list-based initialisation.
        /// </summary>
        public virtual void Init(HN_Manager aManager, HN_List aCurrentList)
        {
        }
        /// <summary>
        /// Handles the change of the search text.
        /// </summary>
        /// <param name="aCode">Code of string.</param>
        /// <param name="List">List of CcsAutoCompleteTextBox items</param>
        /// <param name="imageList">The image list.</param>
        public virtual void E_SearchData_TextChanged(String aCode, BindingList<CcsAutoCompleteTextBoxItem> List, System.Windows.Forms.ImageList imageList)
        {
            // An empty code only clears the selection and adds no suggestions.
            if (aCode == "")
            {
                UnSelectRows();
            }
            else // = not empty
            {
                if (Manager != null)
                {
                    UnSelectRows();
                    // Each call appends another icon to imageList; nImageIndex is the position of
                    // the icon just added.
                    imageList.Images.Add(Manager.PermanentDataIconList[46]);
                    int nImageIndex = imageList.Images.Count - 1;

                    int nRowsCount = dataSetJobItems.Tables[0].Rows.Count;
                    int nFirstSelectedRowIndex = -1;

                    // View row i is assumed to be grid row i, which holds because the grid is
                    // bound to this same DefaultView.
                    for (int i = 0; i < nRowsCount; i++)
                    {
                        String sAdditionalString = String.Empty;

                        String name = (String)dataSetJobItems.Tables[0].DefaultView[i]["Name"];
                        String descr = (String)dataSetJobItems.Tables[0].DefaultView[i]["Description"];
                        String number = (String)dataSetJobItems.Tables[0].DefaultView[i]["JobNumber"];

                        // Name is tried first, then Description, then JobNumber. The suggestion
                        // shows the name plus the field that matched: a code "door" hitting
                        // description "Front door" on item "        12" gives "12 Front door"
                        // after Trim; a name-only hit gives just the trimmed name.
                        if (name.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                        }
                        else if (descr.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                            sAdditionalString = descr;
                        }
                        else if (number.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                            sAdditionalString = number;
                        }
                        else
                        {
                            continue;
                        }

                        GetListView().Rows[i].Selected = true;

                        sAdditionalString = name + " " + sAdditionalString;
                        CcsAutoCompleteTextBoxItem pItem = new CcsAutoCompleteTextBoxItem(name, sAdditionalString.Trim(), nImageIndex, false);
                        List.Add(pItem);
                        // Only the first matching row is remembered, so the grid scrolls to the
                        // earliest hit.
                        nFirstSelectedRowIndex = nFirstSelectedRowIndex == -1 ? i : nFirstSelectedRowIndex;
                    }

                    if (GetListView().SelectedRows.Count > 0)
                    {
                        GetListView().FirstDisplayedScrollingRowIndex = nFirstSelectedRowIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the list.
        /// </summary>
        public virtual void RefreshList(HN_EditedObject SelectedObject) { }
        /// <summary>
        /// These virtual methods are empty in this class.
        /// </summary>
        public virtual void InsertObject(HN_EditedObject fCurrentObject) { }
        public virtual void DeleteRow(HN_EditedObject SelectedObject) { }
        /// <summary>
        /// Finds the row.
        /// </summary>
        /// <param name="aObject">A object.</param>
        /// <param name="aDataGridView">A data grid view.</param>
        /// <returns></returns>
        public virtual bool FindRowObject(HN_EditedObject aObject, DataGridView aDataGridView)
        {
            // A null object returns false. Otherwise the method returns true, whether or not a row
            // matched.
            if (aObject == null)
            {
                return false;
            }

            int count = aDataGridView.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Rows are compared with == against the Cells[0] value; the loop runs over every
                // row, so with several matches the last one ends up selected and scrolled to.
                if (aObject == (HN_EditedObject)(aDataGridView.Rows[i].Cells[0].Value))
                {
                    UnSelectRows();
                    aDataGridView.Rows[i].Selected = true;
                    aDataGridView.FirstDisplayedScrollingRowIndex = i;
                }
            }
            return true;
        }

        public Image ImageGroup
        {
            get
            {
                return m_ImageGroup;
            }
        }

        public Image ImagePermanentData
        {
            get
            {
                return m_ImagePermanentData;
            }
        }

        public CCS_pt_type PermanentDataTypeImage
        {
            set
            {
                // The type id is mapped to an icon index and the icon is cloned; Manager must
                // already be set.
                m_ImagePermanentData = (Image)Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(value)].Clone();
            }
        }

        public virtual HN_TreeNode CurrentNode
        {
            get
            {
                return m_pCurrentNode;
            }
            set
            {
                m_pCurrentNode = value;
            }
        }

        public virtual void InsertFormInPanel()
        {
            Panel p;
            // Moves this control into the manager's edit list panel.
            p = Manager.PanelEditListContainer;
            // if the panel is different from the panel where it was first shown
            if (p != m_psplitContainer)
            {
                // Clears the new panel removing the form
                if (m_psplitContainer != null)
                    m_psplitContainer.Controls.Clear();
                // Update of the container for future removemenets opportunities
                m_psplitContainer = p;
            }
            // The target panel is cleared, so this control ends up as its only child.
            if (m_psplitContainer != null)
            {
                m_psplitContainer.Controls.Clear();
                m_psplitContainer.Controls.Add(this);
                // The control takes the panel's size unless NoOverrideSplitContainerSize is true;
                // it is docked to fill in both cases.
                if (m_bNoOverrideSplitContainerSize == false)
                {
                    Size size = m_psplitContainer.Size;
                    this.Size = size;
                }
                this.Dock = DockStyle.Fill;
            }
        }

        public virtual void RebuildList(HN_List pCurrentList)
        {

        }
        /// <summary>
        /// Check the validity of dialog input data
        /// </summary>
        /// <returns>true if all is ok, false if something is wrong</returns>
        public virtual bool CheckValidityOfDialogInputData()
        {
            // must return true to let the proceeding in the validation and closing of all the dialogs
            return true;
        }
        #region Implementation of the backup mechanism (PD restore defaults)
        /// <summary>
        /// Saves the backups state.
        /// </summary>
        /// <param name="state">The state.</param>
        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
            // this function is declared implemented in inherited classes
            return;
        }
        #endregion

        public virtual bool NoOverrideSplitContainerSize
        {
            get
            {
                return m_bNoOverrideSplitContainerSize;
            }
            set
            {
                // Setting true also drops MinimumSize to 0 and docks to fill; setting false
                // changes only the flag.
                m_bNoOverrideSplitContainerSize = value;
                if (value == true)
                {
                    Size size = new Size(0, 0);
                    this.MinimumSize = size;
                    this.Dock = DockStyle.Fill;
                }
            }
        }

        public virtual Panel SpliterContainer
        {
            get
            {
                return m_psplitContainer;

            }
            set
            {
                m_psplitContainer = value;

            }
        }

        /// <summary>
        /// Neither the constructor nor Init stores its aManager argument, so this setter must be
        /// called before any handler that uses Manager runs.
        /// </summary>
        public virtual HN_Manager Manager
        {
            get
            {
                return m_pManager;

            }
            set
            {
                m_pManager = value;

            }
        }

        public virtual bool IsFormInPanel
        {
            get
            {
                bool bRes = false;
                if (m_psplitContainer != null)
                {
                    m_psplitContainer.Controls.IndexOf(this);
                    // True only when the tracked panel exists and contains this control.
                    bRes = m_psplitContainer.Controls.IndexOf(this) != -1;
                }
                return bRes;

            }
        }

        private int GetDescriptionColumnIndex()
        {
            // Returns the index of the first column bound to "Description", or -1 when none is.
            foreach (DataGridViewColumn column in GetListView().Columns)
            {
                if (column.DataPropertyName == "Description")
                {
                    return column.Index;
                }
            }
            return -1;
        }

        public virtual void RefreshDataObject(DataRow aDataRow, HN_EditedObject SelectedObject)
        {
            // Rewrites only the image, name, description, type and object cells here; the
            // provider's columns are filled by UpdateDataObject. For any other type only
            // UpdateDataObject runs.
            switch (SelectedObject.TypeObject)
            {
                case CCS_pt_type.ccsPhaseCode:
                    // The "as" cast yields null if the object is not an HN_Phase despite its
                    // TypeObject.
                    HN_Phase pPhase = SelectedObject as HN_Phase;

                    aDataRow["Image"] = (Image)Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.ccsPhaseCode)].Clone();
                    aDataRow["Name"] = pPhase.PhaseNumber;
                    aDataRow["Description"] = pPhase.Description;
                    aDataRow["TypeObject"] = "1";
                    aDataRow["Object"] = pPhase;

                    _itemPickerColumnProvider.SetIsJob(false);
                    break;
                case CCS_pt_type.ccsJobItemCode:
                    HN_Item pItem = SelectedObject as HN_Item;

                    aDataRow["Image"] = (Image)Manager.PermanentDataIconList[pItem.JobItemIconIndex()].Clone();
                    // Unlike Init, the item number is written without padding.
                    aDataRow["Name"] = pItem.ItemNumber;
                    aDataRow["Description"] = pItem.Description;
                    aDataRow["TypeObject"] = "2";
                    aDataRow["Object"] = pItem;
                    _itemPickerColumnProvider.SetIsJob(true);
                    break;
            }
            _itemPickerColumnProvider.UpdateDataObject(aDataRow, SelectedObject);
        }

        public void OnResize(object sender, EventArgs e)
        {
            // Passes the cached description column index so the provider knows which column that
            // is when fitting columns to the new size.
            _itemPickerColumnProvider.ResizeColumnsToContent(GetListView(), _descriptionColumnIndex);
        }

        public Dlg_WU_ItemList(HN_Manager aManager, CCS_pt_type type)
        {
            // If any step throws, the finally block disposes the half-built control and the
            // exception still propagates to the caller.
            bool success = false;
            try
            {
                InitializeComponent();
                // Amount holds strings, matching the padded quantity text Init writes.
                this.dataColumn5.DataType = typeof(string);
                _itemPickerColumnProvider = new HN_ItemPickerColumnProvider();
                // Only ccsPhaseCode gives phase mode; every other type gives job mode.
                if (type == CCS_pt_type.ccsPhaseCode)
                {
                    _itemPickerColumnProvider.SetIsJob(false);
                }
                else
                {
                    _itemPickerColumnProvider.SetIsJob(true);
                }
                // The description index is taken before the provider appends its translated
                // columns to the grid and the table.
                _descriptionColumnIndex = GetDescriptionColumnIndex();
                _itemPickerColumnProvider.AppendTranslatedColumnsTo(GetListView(), this.TableJobItems);
                this.Resize += new EventHandler(this.OnResize);
                success = true;

            }
            finally
            {
                if(!success)
                {
                    this.Dispose();
                }
            }
        }

        public virtual void RefreshGrid()
        {
            // For this class's grid, column 0 is the NotSortable Object column, so this only
            // rebinds the view and keeps its current Sort.
            SetSortStatement(GetListView().Columns[0]);
        }

        public virtual void CheckMenu()
        {
            // DlgMain must be a Dlg_WF_Main, otherwise the cast throws. The tree view's popup
            // items are copied into this grid's context menu.
            Dlg_WF_Main pDlgMain = (Dlg_WF_Main)this.Manager.DlgMain;
            pDlgMain.CopyMenuItems(BT_ContextMenu, pDlgMain.PopUpMenuTreeView, false, true);
            pDlgMain.UpdateVisibleButtons();
        }

        public virtual void EditByEnter(String aCode)
        {
            // Looks for a row whose Name equals aCode exactly. Job item names are padded, so "42"
            // does not match "        42" and falls through to the manager lookup.
            int nRowsCount = dataSetJobItems.Tables[0].Rows.Count;
            UnSelectRows();
            for (int i = 0; i < nRowsCount; i++)
            {
                String name = (String)dataSetJobItems.Tables[0].DefaultView[i]["Name"];

                if (aCode == name)
                {
                    GetListView().Rows[i].Selected = true;
                    CheckTreeViewCurrentObjectList(GetListView());
                    EditJob();
                    return;
                }
            }

            // Fallback: the object is found by code in the manager's current list, its node is
            // selected, the list refreshed and the editor opened; when nothing is found, nothing
            // happens.
            HN_EditedObject pEditedObject = this.Manager.CurrentList[aCode];

            if (pEditedObject != null)
            {
                this.Manager.SelectNodeAndRefreshListView(pEditedObject);
                EditJob();
                return;
            }
        }

        public virtual System.Windows.Forms.DataGridView GetListView()
        {
            return L_JobItemList;
        }

        public virtual void UnSelectRows()
        {
            GetListView().ClearSelection();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added here are shown, each bound by
        /// DataPropertyName to a TableJobItems column. The Object column is added first, which is
        /// why Cells[0] holds the object. MultiSelect is off and whole rows are selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_ItemList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataSetJobItems = new System.Data.DataSet();
            this.TableJobItems = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.PnlItemList = new System.Windows.Forms.Panel();
            this.MI_ContextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.BT_ContextMenu = new DevComponents.DotNetBar.ButtonItem();
            this.L_JobItemList = new Presentation.Winforms.FilterableDataGridView();
            this.BT_Back = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.objectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainFinishDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DimensionsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PricePricingDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PadLockPricingDisplay = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetJobItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableJobItems)).BeginInit();
            this.PnlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MI_ContextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L_JobItemList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSetJobItems
            // 
            this.dataSetJobItems.DataSetName = "dataSetJobItems";
            this.dataSetJobItems.Tables.AddRange(new System.Data.DataTable[] {
            this.TableJobItems});
            // 
            // TableJobItems
            // 
            this.TableJobItems.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn1,
            this.dataColumn6,
            this.dataColumn9,
            this.dataColumn12,
            this.dataColumn13});
            this.TableJobItems.TableName = "TableJobItems";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Description";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnMapping = System.Data.MappingType.Hidden;
            this.dataColumn7.ColumnName = "Object";
            this.dataColumn7.DataType = typeof(object);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Image";
            this.dataColumn8.DataType = typeof(object);
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Main Finish";
            this.dataColumn10.ColumnName = "MainFinish";
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Dimensions";
            this.dataColumn11.ColumnName = "Dimensions";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Job Number";
            this.dataColumn4.ColumnName = "JobNumber";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Amount";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "TypeObject";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Created";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Modified";
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "Price";
            this.dataColumn12.ColumnName = "PricePricingDisplay";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "";
            this.dataColumn13.ColumnName = "PadLockPricingDisplay";
            this.dataColumn13.DataType = typeof(object);
            // 
            // PnlItemList
            // 
            this.PnlItemList.AutoSize = true;
            this.PnlItemList.Controls.Add(this.MI_ContextMenuBar);
            this.PnlItemList.Controls.Add(this.BT_Back);
            this.PnlItemList.Controls.Add(this.L_JobItemList);
            this.PnlItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlItemList.Location = new System.Drawing.Point(0, 0);
            this.PnlItemList.Name = "PnlItemList";
            this.PnlItemList.Size = new System.Drawing.Size(834, 598);
            this.PnlItemList.TabIndex = 1;
            // 
            // MI_ContextMenuBar
            // 
            this.MI_ContextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.MI_ContextMenuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MI_ContextMenuBar.IsMaximized = false;
            this.MI_ContextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BT_ContextMenu});
            this.MI_ContextMenuBar.Location = new System.Drawing.Point(270, 287);
            this.MI_ContextMenuBar.Name = "MI_ContextMenuBar";
            this.MI_ContextMenuBar.Size = new System.Drawing.Size(146, 27);
            this.MI_ContextMenuBar.Stretch = true;
            this.MI_ContextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MI_ContextMenuBar.TabIndex = 38;
            this.MI_ContextMenuBar.TabStop = false;
            this.MI_ContextMenuBar.Text = "contextMenuBar1";
            // 
            // BT_ContextMenu
            // 
            this.BT_ContextMenu.AutoExpandOnClick = true;
            this.BT_ContextMenu.Name = "BT_ContextMenu";
            this.BT_ContextMenu.Text = "BT_ContextMenu";
            // 
            // L_JobItemList
            // 
            this.L_JobItemList.AllowUserToAddRows = false;
            this.L_JobItemList.AllowUserToDeleteRows = false;
            this.L_JobItemList.AllowUserToResizeRows = false;
            this.L_JobItemList.AutoGenerateColumns = false;
            this.L_JobItemList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.L_JobItemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.L_JobItemList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.L_JobItemList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.L_JobItemList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.L_JobItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.L_JobItemList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.objectDataGridViewTextBoxColumn,
            this.TypeObject,
            this.Image,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.jobNumberDataGridViewTextBoxColumn,
            this.amountDataGridViewTextBoxColumn,
            this.MainFinishDataGridViewTextBoxColumn,
            this.DimensionsDataGridViewTextBoxColumn,
            this.createdDataGridViewTextBoxColumn,
            this.modifiedDataGridViewTextBoxColumn,
            this.PricePricingDisplay,
            this.PadLockPricingDisplay});
            this.MI_ContextMenuBar.SetContextMenuEx(this.L_JobItemList, this.BT_ContextMenu);
            this.L_JobItemList.DataMember = "TableJobItems";
            this.L_JobItemList.DataSource = this.dataSetJobItems;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.L_JobItemList.DefaultCellStyle = dataGridViewCellStyle2;
            this.L_JobItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_JobItemList.GridColor = System.Drawing.SystemColors.WindowText;
            this.L_JobItemList.Location = new System.Drawing.Point(0, 0);
            this.L_JobItemList.MultiSelect = false;
            this.L_JobItemList.Name = "L_JobItemList";
            this.L_JobItemList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.L_JobItemList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.L_JobItemList.RowHeadersVisible = false;
            this.L_JobItemList.RowHeadersWidth = 20;
            this.L_JobItemList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.L_JobItemList.RowTemplate.DividerHeight = 1;
            this.L_JobItemList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.L_JobItemList.Size = new System.Drawing.Size(834, 598);
            this.L_JobItemList.TabIndex = 37;
            this.L_JobItemList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.L_JobItemList_ColumnHeaderMouseClick);
            this.L_JobItemList.SelectionChanged += new System.EventHandler(this.GridViewJobItemList_SelectionChanged);
            this.L_JobItemList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.L_JobItemList_KeyDown);
            this.L_JobItemList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.L_JobItemList_MouseDoubleClick);
            this.L_JobItemList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.L_JobItemList_MouseDown);
            // 
            // BT_Back
            // 
            this.BT_Back.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Back.Image = ((System.Drawing.Image)(resources.GetObject("BT_Back.Image")));
            this.BT_Back.Location = new System.Drawing.Point(0, 0);
            this.BT_Back.Name = "BT_Back";
            this.BT_Back.Size = new System.Drawing.Size(20, 20);
            this.BT_Back.TabIndex = 36;
            this.BT_Back.Click += new System.EventHandler(this.BT_Back_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Object";
            this.dataGridViewTextBoxColumn1.HeaderText = "Object";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "Image";
            this.dataGridViewImageColumn1.HeaderText = "  ";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // objectDataGridViewTextBoxColumn
            // 
            this.objectDataGridViewTextBoxColumn.DataPropertyName = "Object";
            this.objectDataGridViewTextBoxColumn.Frozen = true;
            this.objectDataGridViewTextBoxColumn.HeaderText = "Object";
            this.objectDataGridViewTextBoxColumn.Name = "objectDataGridViewTextBoxColumn";
            this.objectDataGridViewTextBoxColumn.ReadOnly = true;
            this.objectDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.objectDataGridViewTextBoxColumn.Visible = false;
            // 
            // TypeObject
            // 
            this.TypeObject.DataPropertyName = "TypeObject";
            this.TypeObject.HeaderText = "TypeObject";
            this.TypeObject.Name = "TypeObject";
            this.TypeObject.ReadOnly = true;
            this.TypeObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TypeObject.Visible = false;
            // 
            // Image
            // 
            this.Image.DataPropertyName = "Image";
            this.Image.Frozen = true;
            this.Image.HeaderText = "";
            this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Image.ToolTipText = "Back to parent";
            this.Image.Width = 20;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Item number";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.nameDataGridViewTextBoxColumn.Width = 50;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.FillWeight = 500F;
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // jobNumberDataGridViewTextBoxColumn
            // 
            this.jobNumberDataGridViewTextBoxColumn.DataPropertyName = "JobNumber";
            this.jobNumberDataGridViewTextBoxColumn.HeaderText = "Job Number";
            this.jobNumberDataGridViewTextBoxColumn.Name = "jobNumberDataGridViewTextBoxColumn";
            this.jobNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.jobNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.jobNumberDataGridViewTextBoxColumn.Width = 90;
            // 
            // amountDataGridViewTextBoxColumn
            // 
            this.amountDataGridViewTextBoxColumn.DataPropertyName = "Amount";
            this.amountDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.amountDataGridViewTextBoxColumn.Name = "amountDataGridViewTextBoxColumn";
            this.amountDataGridViewTextBoxColumn.ReadOnly = true;
            this.amountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.amountDataGridViewTextBoxColumn.Width = 60;
            // 
            // MainFinishDataGridViewTextBoxColumn
            // 
            this.MainFinishDataGridViewTextBoxColumn.DataPropertyName = "MainFinish";
            this.MainFinishDataGridViewTextBoxColumn.HeaderText = "MainFinish";
            this.MainFinishDataGridViewTextBoxColumn.Name = "MainFinishDataGridViewTextBoxColumn";
            this.MainFinishDataGridViewTextBoxColumn.ReadOnly = true;
            this.MainFinishDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MainFinishDataGridViewTextBoxColumn.Width = 90;
            // 
            // DimensionsDataGridViewTextBoxColumn
            // 
            this.DimensionsDataGridViewTextBoxColumn.DataPropertyName = "Dimensions";
            this.DimensionsDataGridViewTextBoxColumn.HeaderText = "Dimensions";
            this.DimensionsDataGridViewTextBoxColumn.Name = "DimensionsDataGridViewTextBoxColumn";
            this.DimensionsDataGridViewTextBoxColumn.ReadOnly = true;
            this.DimensionsDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.DimensionsDataGridViewTextBoxColumn.Width = 150;
            // 
            // createdDataGridViewTextBoxColumn
            // 
            this.createdDataGridViewTextBoxColumn.DataPropertyName = "Created";
            this.createdDataGridViewTextBoxColumn.HeaderText = "Created";
            this.createdDataGridViewTextBoxColumn.Name = "createdDataGridViewTextBoxColumn";
            this.createdDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.createdDataGridViewTextBoxColumn.Width = 70;
            // 
            // modifiedDataGridViewTextBoxColumn
            // 
            this.modifiedDataGridViewTextBoxColumn.DataPropertyName = "Modified";
            this.modifiedDataGridViewTextBoxColumn.HeaderText = "Modified";
            this.modifiedDataGridViewTextBoxColumn.Name = "modifiedDataGridViewTextBoxColumn";
            this.modifiedDataGridViewTextBoxColumn.ReadOnly = true;
            this.modifiedDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.modifiedDataGridViewTextBoxColumn.Width = 70;
            // 
            // PricePricingDisplay
            // 
            this.PricePricingDisplay.DataPropertyName = "PricePricingDisplay";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PricePricingDisplay.DefaultCellStyle = dataGridViewCellStyle4;
            this.PricePricingDisplay.HeaderText = "__Price";
            this.PricePricingDisplay.Name = "PricePricingDisplay";
            this.PricePricingDisplay.ReadOnly = true;
            this.PricePricingDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PricePricingDisplay.Width = 70;
            // 
            // PadLockPricingDisplay
            // 
            this.PadLockPricingDisplay.DataPropertyName = "PadLockPricingDisplay";
            this.PadLockPricingDisplay.HeaderText = "";
            this.PadLockPricingDisplay.Name = "PadLockPricingDisplay";
            this.PadLockPricingDisplay.ReadOnly = true;
            this.PadLockPricingDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PadLockPricingDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PadLockPricingDisplay.Width = 20;
            // 
            // Dlg_WU_ItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.PnlItemList);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Dlg_WU_ItemList";
            this.Size = new System.Drawing.Size(834, 598);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetJobItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableJobItems)).EndInit();
            this.PnlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MI_ContextMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L_JobItemList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void GridViewJobItemList_SelectionChanged(object sender, System.EventArgs e)
        {
            // When the rows of the L_JobItemList are selec1ted from code
            // the L_JobItemList has not the focus so nothing happens
            // when the user clicks the a row selected from code
            // the L_JobItemList gets the focus and the SelectionChanged event occurs
            // it activates the code for selecting the corresponding node in the TreeView (as is happened by selecting the currentnode in the tree)
            // If in this moment the Dlg_WF_Main got the event Click, on the listview
            // at the same moment the SelectionChanged, the rows get selected by the click on the list view because 
            // the code that unselect the list was done when the focus was on the TreeView and so it has no effect.
            // The result is a not coherency bweteen the selection in the listview and the selection of the node 
            //
            // the if solves the problem of intercepting the row selected from code while the control has not the focus
            if (GetListView().Focused && GetListView().SelectedRows.Count > 0)
            {

                // Tree node selection is cleared before the matching node is selected, so only one
                // node stays selected.
                Manager.DeselectAllNodes(true);

                HN_EditedObject pEditedObject = null;
                bool bOldSelEvent = Manager.EventOnCurrentObject;
                // The following prevents the spiral of event like on the pear label
                Manager.EventOnCurrentObject = false;

                // Takes the selected object
                pEditedObject = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;

                // An object without tree nodes leaves the tree selection as it is; otherwise its
                // first node is selected.
                if (pEditedObject.TreeNodeList.Count != 0)
                {
                    // updating the selected node from object selected in L_JobItemList
                    Manager.TreeViewGroup.SelectedNode = pEditedObject.TreeNodeList[0];
                }
                // Reset the event on the pear
                Manager.EventOnCurrentObject = bOldSelEvent;
            }
            // Runs even when the selection change came from code and the grid did not have focus.
            CheckMenu();
        }
        private void L_JobItemList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The grid fills the panel, which fills this control, both at 0,0, so the cursor
            // converted to this control's client coordinates also serves for the grid's hit test.
            Point position = System.Windows.Forms.Cursor.Position;
            Point positionClient = this.PointToClient(position);
            if (GetListView().HitTest(positionClient.X, positionClient.Y).RowIndex > -1)
            {
                HN_EditedObject pEditedObject = null;
                bool bOldcSelEvent = Manager.EventOnCurrentObject;
                // The following prevents the spiral of event like on the pear label
                Manager.EventOnCurrentObject = false;
                // Takes the selected object
                pEditedObject = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;
                // The current edited object is set while EventOnCurrentObject is off; EditJob then
                // opens the editor for the selected row.
                Manager.CurrentEditedObject = pEditedObject;
                // Reset the event on the pear
                Manager.EventOnCurrentObject = bOldcSelEvent;
                EditJob();
            }
        }

        private void BT_ContextMenu_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The manager updates its popup menu state before CheckMenu copies the items into this
            // grid's menu.
            Manager.CheckPopUpMenu();
            CheckMenu();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base control disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
