/*
 * Shows job groups and jobs in a read-only grid bound to a DataTable that RebuildList builds from
 * an HN_List. The edited object itself is kept in the first data column, so every handler gets it
 * back through RetrieveDataFromRow. Clicks, double clicks, Enter and user selection changes push
 * the chosen object into the shared HN_Manager as its current object, its tree selection or an
 * edit. The search callback, FindRecord, EditByEnter and FindRowObject work the other way and
 * select rows from a code or an object. Sorting keeps groups ahead of jobs through a hidden
 * ObjectType column. The manager must be passed to the constructor, because the icons are cloned
 * from it there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Kernel.dotnet;
using Presentation.Winforms;
using Presentation.Winforms.CustomControls;
using Presentation.Winforms.Translation;
using System.Collections.Generic;
using static MelneRen.PermanentDataTabControl;
using DevComponents.DotNetBar;
using Ccs;
#nullable enable
namespace Velranex
{
    /// <summary>
    /// Grid containing the list of jobs and job groups.
    /// </summary>
    public partial class Dlg_WU_JobList : System.Windows.Forms.UserControl , IDlg_WU_ManagedAncestorList
    {
        #region Attributes
        /// <summary>
        /// Names of the DataTable columns built in RebuildList. Grid columns bind to them through
        /// DataPropertyName, and the sort expression in SetSortStatement is built from them, so a
        /// rename must match in all three places.
        /// </summary>
        private static String ColumnNameData = "Data";
        private static String ColumnNameCode = "Code";
        private static String ColumnNameDescription = "Description";
        private static String ColumnNameResponsible = "Responsible";
        private static String ColumnNameCreationDate = "CreationDate";
        private static String ColumnNameModificationDate = "ModificationDate";
        private static String ColumnNameAddress = "Address";
        private static String ColumnNameAddressID = "AddressID";
        private static String ColumnNameIcon = "Icon";
        private static String ColumnNamePricePricingDisplay = "PricePricingDisplay";
        private static String ColumnNamePadLockPricingDisplay = "PadLockPricingDisplay";
        private static String ColumnNameCalculationPricingDisplay = "CalculationPricingDisplay";
        private static String ColumnNameSpreadEnfPricingDisplay = "SpreadEnfPricingDisplay";
        private static String ColumnNameStatusPricingDisplay = "StatusPricingDisplay";
        /// <summary>
        /// Holds "0" for a group and "1" for a job. No grid column binds to it; the sort uses it as
        /// its first key so groups come first.
        /// </summary>
        private static String ColumnNameObjectType = "ObjectType";
        private static String ColumnNameJobCustomerID = "JobCustomerID";

        #region Collumn Item
        /// <summary>
        /// Grid columns created in InitializeComponent but added to the grid only in the
        /// constructor; the order of that AddRange sets their column index.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn jobDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn responsibleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addr_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addr_dbid;
        private System.Windows.Forms.DataGridViewTextBoxColumn PricePricingDisplay;
        private System.Windows.Forms.DataGridViewImageColumn PadLockPricingDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalculationPricingDisplay;
        private System.Windows.Forms.DataGridViewImageColumn SpreadEnfPricingDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusPricingDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobCustomerID;
        #endregion Collumn Item
        /// <summary>
        /// Images written into the padlock and spreading cells: m_ImagePadLock or m_ImageSpreading
        /// when the job flag is set, and m_ImageIconArr otherwise.
        /// </summary>
        private System.Drawing.Image m_ImagePadLock;
        private System.Drawing.Image m_ImageIconArr;
        private System.Drawing.Image m_ImageSpreading;
        private System.Drawing.Image m_ImageGroup;
        /// <summary>
        /// Filled by the PermanentDataTypeImage setter with a clone of the icon for the given type.
        /// </summary>
        private System.Drawing.Image m_ImagePermanentData;

        private HN_Translation m_Translation;
        private System.Drawing.Image m_JobIcon;
        private HN_Manager m_pManager;
        private Boolean m_bEvent;
        /// <summary>
        /// When true, InsertFormInPanel keeps this control's own size instead of copying the host
        /// panel's size.
        /// </summary>
        private Boolean m_bNoOverrideSplitContainerSize;
        /// <summary>
        /// Tree node set through CurrentNode. BT_Back_Click searches its children and
        /// ActiveSelectedObjectView expands it, and neither checks it for null, so it must be set
        /// before they run.
        /// </summary>
        private HN_TreeNode m_pCurrentNode;
        /// <summary>
        /// Host panel this control is placed into. It is taken from the manager in the constructor
        /// and replaced by InsertFormInPanel when the manager's panel changes.
        /// </summary>
        private System.Windows.Forms.Panel m_psplitContainer;
        private System.Windows.Forms.DataGridView L_JobList;
        private DevComponents.DotNetBar.ContextMenuBar MI_ContextMenuBar;
        private DevComponents.DotNetBar.ButtonItem BT_ContextMenu;
        private System.Windows.Forms.Button BT_Back;
        private System.Windows.Forms.Panel P_JobList;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Events
        /// <summary>
        /// MouseDown event Handler.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event argument.</param>
        private void L_JobList_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives -1 for a header or for the empty area below the rows, so the
            // right-click branch only runs on a real row.
            int rowIndex = this.GetListView().HitTest(e.X, e.Y).RowIndex;

            if (e.Button == MouseButtons.Right && rowIndex >= 0)
            {
                // Right-clicking a row that is already part of a multi-selection keeps that
                // selection, so the context menu acts on every selected row. Otherwise the clicked
                // row becomes the only selection and the tree selection is cleared.
                if( this.GetListView().SelectedRows.Count <= 1 ||
                    !this.GetListView().Rows[rowIndex].Selected)
                {
                    UnSelectRows();
                    Manager.DeselectAllNodes(true);

                    this.GetListView().Rows[rowIndex].Selected = true;
                }
            }

            // The menu is refreshed on every mouse down, whatever the button and wherever the
            // click lands.
            this.CheckMenu();
        }
        /// <summary>
        /// SelectedItemChanged event Handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void GridViewJobList_SelectionChanged(object? sender, EventArgs? e)
        {
            // The focus check lets only user-driven selection changes reach the tree. Selection
            // done in code while the grid has no focus, as in FindRecord or the search callback,
            // does not move the tree here.
            if (this.L_JobList.Focused && this.L_JobList.SelectedRows.Count > 0)
            {
                    Manager.DeselectAllNodes(true);
                    HN_EditedObject? obj;
                    // The manager's EventOnCurrentObject flag is turned off while the tree node is
                    // selected and then restored to its earlier value, whatever that was.
                    bool prevE = Manager.EventOnCurrentObject;
                    Manager.EventOnCurrentObject = false;

                    // Only the first selected row drives the tree; the other rows of a
                    // multi-selection are ignored here.
                    obj = RetrieveDataFromRow(this.L_JobList.SelectedRows[0]);

                    // An object with no tree node leaves the tree with nothing selected, because
                    // DeselectAllNodes already ran.
                    if (obj.TreeNodeList.Count > 0)
                            Manager.TreeViewGroup.SelectedNode = obj.TreeNodeList[0];
                Manager.EventOnCurrentObject = prevE;
            }

            this.CheckMenu();
        }
        /// <summary>
        /// Load form event.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event argument.</param>
        private void Dlg_WF_JobList_Load( object sender, EventArgs e)
        {
        }
        /// <summary>
        /// DoubleClick event Handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void GridViewJobList_DoubleClick(object? sender, EventArgs? e)
        {
            this.GetListView();
            // MousePosition is in screen coordinates and must be converted before the hit test, so
            // that a double click on the header or on blank space does not start an edit.
            Point position = Control.MousePosition;
            Point point = base.PointToClient(position);
            if (this.GetListView().HitTest(point.X, point.Y).RowIndex >= 0)
            {
                this.TSMEditJob_Click(sender, e);
            }
        }
        /// <summary>
        /// popup menu void event Handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void TSMEditJob_Click(object? sender, EventArgs? e)
        {
            // Editing needs exactly one selected row. Double click and Enter both come through
            // here, so a multi-selection makes them do nothing.
            if (this.GetListView().SelectedRows.Count == 1)
            {
                // The tree is synced to the row first, so that EditCurrentObject works on the
                // object of this row.
                this.ActiveSelectedObjectView();
                Manager.EditCurrentObject();
            }
        }
        /// <summary>
        /// Click event Handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void GridViewJobList_Click(object? sender, EventArgs? e)
        {
            // A click on a single selected row makes its object the manager's current edited
            // object. With several rows selected, the current object does not change.
            if (this.L_JobList.SelectedRows.Count == 1)
            {
                HN_EditedObject? obj = (HN_EditedObject?)RetrieveDataFromRow(this.L_JobList.SelectedRows[0]);
                Manager.CurrentEditedObject = obj;
            }
        }
        /// <summary>
        /// Event for column header click
        /// </summary>
        /// <param name="sender">Grid view.</param>
        /// <param name="e">Mouse args.</param>
        private void L_JobList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Passing false lets a second click on an ascending column flip it to descending.
            SetSortStatement(this.GetListView().Columns[e.ColumnIndex], false);
        }
        /// <summary>
        /// Retourner sur le parent.
        /// </summary>
        /// <param name="sender">Le bouton back.</param>
        private void BT_Back_Click(object sender, EventArgs e)
        {
            HN_EditedObject? i_Obj;
            // Uses the single selected row, or else the manager's current object, and returns when
            // neither is available.
            if (this.GetListView().SelectedRows.Count == 1)
            {
                i_Obj = (HN_EditedObject?)RetrieveDataFromRow(this.L_JobList.SelectedRows[0]);
            }
            else
            {
                i_Obj = Manager.CurrentEditedObject;
            }

            if (i_Obj == null) return;

            HN_TreeNode? ClickNode;
            // For a group the current node itself is clicked; for a job the node holding the
            // object is searched among the current node's children.
            if (i_Obj.TypeObject == CCS_pt_type.locPtType_JobGroup)
            {
                ClickNode = m_pCurrentNode;
            }
            else
            {
                ClickNode = Manager.SearchNode(m_pCurrentNode.Nodes, i_Obj, null);
            }

            Manager.ClickOnPreviousNode(ClickNode);
        }

        private void L_JobList_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps the grid from also handling Enter, which would move the
            // selection to the next row after the edit starts.
            if(e.KeyData == Keys.Enter)
            {
                TSMEditJob_Click(sender, null);
                e.SuppressKeyPress = true;
            }
        }
        #endregion
        #region Constructors & Initializers
        /// <summary>
        /// aManager must not be null, because the icon clones below read it with no check. If
        /// anything throws, success stays false and the finally disposes the half-built control
        /// before the exception leaves the constructor.
        /// </summary>
        public Dlg_WU_JobList(HN_Manager aManager)
        {
            bool success = false;
            try
            {

                InitializeComponent();
                // The popup handler refreshes the menu items just before the context menu opens.
                this.BT_ContextMenu.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.BT_ContextMenu_PopupOpen);

                // The columns must be in the grid before Translate runs and before the first
                // RebuildList, because the pricing and status visibility checks read them.
                this.L_JobList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Image,
                this.jobDataGridViewTextBoxColumn,
                this.descriptionDataGridViewTextBoxColumn,
                this.responsibleDataGridViewTextBoxColumn,
                this.createdDataGridViewTextBoxColumn,
                this.modifiedDataGridViewTextBoxColumn,
                this.Addr_Name,
                this.Addr_dbid,
                this.PricePricingDisplay,
                this.PadLockPricingDisplay,
                this.CalculationPricingDisplay,
                this.SpreadEnfPricingDisplay,
                this.StatusPricingDisplay
                ,this.JobCustomerID});

                this.Manager = aManager;
                this.Translate();

                if (this.Manager != null)
                {
                    this.m_psplitContainer = this.Manager.PanelEditListContainer;
                }
                this.m_bEvent = true;
                this.m_bNoOverrideSplitContainerSize = false;
                base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                // Cloning gives this control its own copy of the group icon, separate from the
                // image held in the manager's list.
                this.m_ImageGroup = (System.Drawing.Image)this.Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.locPtType_JobGroup)].Clone();
                TranslationControlEvents.AddMouseTranslationEvent(this);
                // Uses the setter to clone the job icon into m_ImagePermanentData; like the line
                // above, it reads Manager.
                this.PermanentDataTypeImage = CCS_pt_type.locPtType_Job;
                this.InitPricingDisplay();
                this.Resize += new System.EventHandler(OnResize);
                // Multi-selection is what lets the search callback highlight every match and lets
                // a right click keep a group of rows.
                this.L_JobList.MultiSelect = true;
                success = true;
            }
            finally
            {
                // Disposal runs only when construction failed; a finished control is disposed by
                // its owner.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Get the object stored in the first column of a row.
        /// </summary>
        /// <param name="row">Grid row.</param>
        /// <returns>The object displayed by the row.</returns>
        private HN_EditedObject RetrieveDataFromRow(DataGridViewRow row)
        {
            // Column 0 is ColumnNameData, the first column added in RebuildList. The row must be
            // bound to a DataRowView from that table; an unbound row fails the cast or throws on
            // null.
            return (HN_EditedObject)((DataRowView)row.DataBoundItem).Row[0];
        }
        /// <summary>
        /// Select the current object in the tree and expand its node.
        /// </summary>
        private void ActiveSelectedObjectView()
        {
            // Does nothing unless exactly one row is selected.
            if (this.GetListView().SelectedRows.Count == 1)
            {
                this.CheckTreeViewCurrentObjectList(this.GetListView());
                // Expanding m_pCurrentNode shows the children of the node the list is built from.
                this.m_pCurrentNode.Expand();
            }
        }
        /// <summary>
        /// Sort the list on the given column, groups first.
        /// </summary>
        /// <param name="newColumn">Column to sort on.</param>
        /// <param name="bSetASCMode">Force the ascending order.</param>
        private void SetSortStatement(DataGridViewColumn newColumn, bool bSetASCMode)
        {
            // The icon column keeps the image column default of NotSortable, so header clicks on
            // it are ignored.
            if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
                return;

            // The selected object is saved first, because changing the sort reorders the rows and
            // the selection is restored afterwards.
            HN_EditedObject? selectedObject = null;
            if (this.GetListView().SelectedRows.Count >= 1)
            {
                selectedObject = RetrieveDataFromRow(this.L_JobList.SelectedRows[0]);
            }

            // DataSource must be the DataTable set by RebuildList; before the first rebuild there
            // is no table to sort.
            DataTable table = (DataTable)this.L_JobList.DataSource;
            // Clicking Description while it is ascending gives "ObjectType, Description DESC".
            // ObjectType stays ascending in both directions, so groups ("0") stay above jobs
            // ("1").
            if (!bSetASCMode && newColumn.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
            {
                table.DefaultView.Sort = ColumnNameObjectType + ", " + newColumn.DataPropertyName + " DESC";
                newColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            }
            else
            {
                table.DefaultView.Sort = ColumnNameObjectType + ", " + newColumn.DataPropertyName + " ASC";
                newColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            }

            // FindRowObject selects the saved object again and scrolls it to the top.
            if (selectedObject != null)
            {
                FindRowObject(selectedObject, this.GetListView());
            }
        }
        #region Create Row
        /// <summary>
        /// The images of the pricing columns (padlock, spreading, the empty cell) and of a job; the
        /// art of the padlock and of the spreading mark is not in the commit, so they are blank.
        /// </summary>
        private void InitPricingDisplay()
        {
            // Blank 16x16 bitmaps. m_ImageIconArr is what a cell gets when the job flag is off, so
            // that cell is never null.
            this.m_ImagePadLock = new System.Drawing.Bitmap(16, 16);
            this.m_ImageSpreading = new System.Drawing.Bitmap(16, 16);
            this.m_ImageIconArr = new System.Drawing.Bitmap(16, 16);
            // The job icon is cloned from the manager's list, the same way as the group icon.
            this.m_JobIcon = (System.Drawing.Image)this.Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.locPtType_Job)].Clone();
        }

        /// <summary>
        /// A row of the list: the object itself (column 0, read back by RetrieveDataFromRow), its
        /// icon and texts, and for a job its dates, customer, pricing (when shown) and status
        /// (when shown). Groups sort before jobs.
        /// </summary>
        private void FillRowWithData(DataRow row, HN_EditedObject data, bool displayPricing, bool displayJobStatus)
        {
            row[ColumnNameData] = data;
            row[ColumnNameCode] = data.Code;
            row[ColumnNameDescription] = data.Description;
            // Any object that is not an HN_Job is treated as a group. It gets the group icon and
            // type "0", and its job columns stay DBNull.
            HN_Job job = data as HN_Job;
            if (job == null)
            {
                row[ColumnNameIcon] = this.m_ImageGroup;
                row[ColumnNameObjectType] = "0";
                return;
            }
            row[ColumnNameIcon] = this.m_JobIcon;
            row[ColumnNameObjectType] = "1";
            row[ColumnNameResponsible] = job.Responsible;
            row[ColumnNameCreationDate] = job.CreationDateString;
            row[ColumnNameModificationDate] = job.LastModificationDateString;
            // A missing address name or address is stored as an empty string rather than DBNull.
            row[ColumnNameAddress] = job.CustomerAddressName ?? "";
            row[ColumnNameAddressID] = (job.CustomerAddress != null) ? job.CustomerAddress.Code : "";
            row[ColumnNameJobCustomerID] = job.JobCustomerID;
            // Pricing and status cells are filled only when their grid columns are visible;
            // otherwise they stay DBNull.
            if (displayPricing)
            {
                row[ColumnNamePricePricingDisplay] = job.PricePricingDisplay;
                row[ColumnNamePadLockPricingDisplay] = job.PadLockPricingDisplay ? this.m_ImagePadLock : this.m_ImageIconArr;
                row[ColumnNameCalculationPricingDisplay] = job.ExecutionPricingDisplay.ToString();
                row[ColumnNameSpreadEnfPricingDisplay] = job.SpreadingEnforcementPricingDisplay ? this.m_ImageSpreading : this.m_ImageIconArr;
            }
            if (displayJobStatus)
                row[ColumnNameStatusPricingDisplay] = job.StatusPricingDisplay.ToString();
        }

        /// <summary>
        /// NewRow returns a row with the table's schema that is not yet in the table; RebuildList
        /// adds it.
        /// </summary>
        private DataRow CreateRowFromData(DataTable table, HN_EditedObject data, bool displayPricing, bool displayJobStatus)
        {
            DataRow returnValue = table.NewRow();
            FillRowWithData(returnValue, data, displayPricing, displayJobStatus); 
            return returnValue;
        }
        /// <summary>
        /// Select in the tree the object of the selected row.
        /// </summary>
        public virtual void CheckTreeViewCurrentObjectList(DataGridView aDataGridView)
        {
            // Only a single selection is passed to the tree; with zero or several rows selected
            // nothing happens.
            if (aDataGridView.SelectedRows.Count == 1)
            {
                HN_EditedObject? data = (HN_EditedObject?)this.RetrieveDataFromRow(aDataGridView.SelectedRows[0]);
                if (data != null)
                {
                    this.Manager.SelectNodeFromObject(data, true);
                }
            }
        }

        /// <summary>
        /// An empty search text clears the selection and returns, leaving List and imageList
        /// untouched. Otherwise every row whose code, description, responsible or customer address
        /// name contains aCode, ignoring case, is selected and added to List as a suggestion. The
        /// first field that matches decides the suggestion text: with aCode "ab", code "J-10" and
        /// description "Lab", the text is "J-10 Lab". A match on the code gives the code and a
        /// trailing space.
        /// </summary>
        public virtual void E_SearchData_TextChanged(string aCode, BindingList<CcsAutoCompleteTextBoxItem> List, ImageList imageList)
        {
            if (aCode == "")
            {
                this.UnSelectRows();
                return;
            }

            if (Manager != null)
            {
                // While the handler is detached, selecting many rows does not call the tree once
                // per row.
                L_JobList.SelectionChanged -= this.GridViewJobList_SelectionChanged;    //disengage the event while the lines are selected

                this.UnSelectRows();
                // One copy of the job icon is appended on every call, and every suggestion of this
                // call uses its index.
                imageList.Images.Add(this.Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.locPtType_Job)]);

                int imageIndex = imageList.Images.Count - 1;
                int firstSelectedLine = -1;

                foreach (DataGridViewRow row in L_JobList.Rows)
                {
                    string corresponding = string.Empty;
                    bool result = false;
                    HN_EditedObject? dataGridViewData = RetrieveDataFromRow(row);
                    var code = dataGridViewData.Code;
                    var description = dataGridViewData.Description;
                    var responsible = dataGridViewData.Responsible;
                    string addressName;
                    // Only jobs have an address name; groups search an empty string, which a
                    // non-empty aCode never matches.
                    if (dataGridViewData.TypeObject == CCS_pt_type.locPtType_Job && ((HN_Job)dataGridViewData).CustomerAddressName != null)
                        addressName = ((HN_Job)dataGridViewData).CustomerAddressName;
                    else
                        addressName = "";


                    if (code.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                        result = true;
                    else if (description.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        corresponding = description;
                        result = true;
                    }
                    else if (responsible.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        corresponding = responsible;
                        result = true;
                    }
                    else if (addressName.IndexOf(aCode, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        corresponding = addressName;
                        result = true;
                    }
                    else
                        continue;

                    row.Selected = true;
                    corresponding = code + " " + corresponding;
                    var ee = new CcsAutoCompleteTextBoxItem(code, corresponding, imageIndex, false);
                    List.Add(ee);
                    if (firstSelectedLine == -1)
                        firstSelectedLine = row.Index;

                }
                // Scrolls so the first match, in grid order, is the top visible row.
                if (this.L_JobList.SelectedRows.Count > 0)
                    this.L_JobList.FirstDisplayedScrollingRowIndex = firstSelectedLine;

                L_JobList.SelectionChanged += this.GridViewJobList_SelectionChanged;    //reengage the event
                // One manual call syncs the tree and menu after the loop. The handler's focus
                // check still applies, so the tree only moves when the grid has focus.
                GridViewJobList_SelectionChanged(null, null);
            }
        }

        public void BT_ContextMenu_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            Manager.CheckPopUpMenu();
            this.CheckMenu();
        }
        /// <summary>
        /// Compares objects by reference and removes only the first matching row; an object that is
        /// not in the grid changes nothing.
        /// </summary>
        public virtual void DeleteRow(HN_EditedObject SelectedObject)
        {
            int i;
            int iLength = L_JobList.Rows.Count;

            for (i = 0; i < iLength; i++)
            {
                if (RetrieveDataFromRow(L_JobList.Rows[i]) == SelectedObject)
                {
                    this.L_JobList.Rows.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// Looks for an exact, case-sensitive code match, group or job, and edits the first row
        /// that matches. When no row matches, the object is looked up in the manager's current list
        /// and the tree and list are moved to it before editing. A code found nowhere returns
        /// without an edit.
        /// </summary>
        public virtual void EditByEnter(string aCode)
        {
            this.UnSelectRows();
            bool found = false;

            foreach (DataGridViewRow viewrow in this.L_JobList.Rows)
            {
                if (RetrieveDataFromRow(viewrow).Code == aCode)
                {
                    viewrow.Selected = true;
                    CheckTreeViewCurrentObjectList(this.GetListView());
                    found = true;
                    break;
                }
            }

            if (found == false)
            {
                HN_EditedObject? obj = Manager.CurrentList[aCode];

                if (obj == null)
                    return;
                Manager.SelectNodeAndRefreshListView(obj);
            }
            Manager.EditCurrentObject();
        }
        /// <summary>
        /// A null object returns false. Otherwise the row holding the same object reference becomes
        /// the only selection and is scrolled to the top.
        /// </summary>
        public virtual bool FindRowObject(HN_EditedObject aObject, System.Windows.Forms.DataGridView aDataGridView)
        {
            bool hasObject;
            if (aObject == null)
            {
                hasObject = false;
            }
            else
            {
                foreach (DataGridViewRow row in this.L_JobList.Rows)
                {
                    if (RetrieveDataFromRow(row) == aObject)
                    {
                        this.UnSelectRows();
                        row.Selected = true;
                        aDataGridView.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
                hasObject = true;
            }
            return hasObject;
        }
        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// The group icon cloned in the constructor, the same image put into group rows.
        /// </summary>
        public Image ImageGroup
        {
            get { return this.m_ImageGroup; }    
        }

        public Image ImagePermanentData
        {
            get
            {
                return m_ImagePermanentData;
            }
        }
        /// <summary>
        /// Write-only property. Each set clones the icon of the given type from the manager's list,
        /// so Manager must already be set.
        /// </summary>
        public CCS_pt_type PermanentDataTypeImage
        {
            set
            {
                this.m_ImagePermanentData = (Image)this.Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(value)].Clone();
            }
        }
        public virtual HN_TreeNode CurrentNode
        {
            get
            {
                return this.m_pCurrentNode;
            }
            set
            {
                this.m_pCurrentNode = value;
            }
        }
        /// <summary>
        /// Copies the main window's tree popup items into this grid's context button, then updates
        /// which buttons are visible. It runs on mouse down, selection change and popup open. The
        /// manager's DlgMain must be a Dlg_WF_Main, or the cast throws.
        /// </summary>
        public virtual void CheckMenu()
        {
            Dlg_WF_Main dlgMain = (Dlg_WF_Main)(this.Manager.DlgMain);

            ButtonItem originalMenu = dlgMain.PopUpMenuTreeView;

            dlgMain.CopyMenuItems(this.BT_ContextMenu, originalMenu, false, true);

            dlgMain.UpdateVisibleButtons();
        }
        /// <summary>
        /// If the manager's panel has changed, the old host is emptied and the new one is adopted.
        /// The host is then cleared and this control is added, filling it. Layout is suspended so
        /// the panel lays out once at the end.
        /// </summary>
        public virtual void InsertFormInPanel()
        {
            Panel? managerPanel = m_pManager.PanelEditListContainer;
            if (managerPanel != m_psplitContainer)
            {
                m_psplitContainer?.Controls.Clear();
                m_psplitContainer = managerPanel;
            }

            Panel? panelToFill = m_psplitContainer;
            if (panelToFill != null)
            {
                panelToFill.SuspendLayout();
                m_psplitContainer.Controls.Clear();

                m_psplitContainer.Controls.Add(this);
                // The panel size is copied unless NoOverrideSplitContainerSize was set.
                if (!this.m_bNoOverrideSplitContainerSize)
                {
                    System.Drawing.Size size = m_psplitContainer.Size;
                    base.Size = size;
                }
                this.Dock = DockStyle.Fill;
                panelToFill.ResumeLayout();
            }
        }
        /// <summary>
        /// Fills the grid with one row for each group and job of the list (the object itself in
        /// column 0), pricing and status shown when their columns are; the previous sort is kept.
        /// </summary>
        public virtual void RebuildList(HN_List? pCurrentList)
        {
            // Builds a new table on every call. Data must stay the first column for
            // RetrieveDataFromRow, and the icon, padlock and spreading columns are typed as images
            // so image columns can bind to them. A null list gives an empty table with the full
            // schema.
            DataTable table = new DataTable();
            table.Columns.Add(ColumnNameData, typeof(object));
            table.Columns.Add(ColumnNameIcon, typeof(System.Drawing.Image));
            foreach (string name in new string[] { ColumnNameCode, ColumnNameDescription, ColumnNameResponsible, ColumnNameCreationDate, ColumnNameModificationDate, ColumnNameAddress, ColumnNameAddressID, ColumnNamePricePricingDisplay, ColumnNameCalculationPricingDisplay, ColumnNameStatusPricingDisplay, ColumnNameObjectType, ColumnNameJobCustomerID })
                table.Columns.Add(name, typeof(string));
            table.Columns.Add(ColumnNamePadLockPricingDisplay, typeof(System.Drawing.Image));
            table.Columns.Add(ColumnNameSpreadEnfPricingDisplay, typeof(System.Drawing.Image));
            if (pCurrentList != null)
            {
                // Column visibility decides whether pricing and status cells are filled, so these
                // columns should be shown or hidden before the rebuild.
                foreach (HN_EditedObject data in pCurrentList)
                    table.Rows.Add(CreateRowFromData(table, data, this.PricePricingDisplay.Visible, this.StatusPricingDisplay.Visible));
            }
            // The sort string of the old table is carried over, for example "ObjectType, Code
            // DESC", so a rebuild keeps the user's order. The header sort glyphs are left as they
            // were.
            DataTable previous = this.L_JobList.DataSource as DataTable;
            if (previous != null)
                table.DefaultView.Sort = previous.DefaultView.Sort;
            this.L_JobList.DataSource = table;
        }
        public virtual bool CheckValidityOfDialogInputData()
        {
            return true;
        }

        public virtual void SaveBackupState(BackupState state)
        {
            // Nothing to do.
        }
            #region No override Container size
        /// <summary>
        /// Setting true clears the minimum size and docks the control to fill its parent. Setting
        /// false only clears the flag.
        /// </summary>
        public virtual bool NoOverrideSplitContainerSize
        {
            get
            {
                return this.m_bNoOverrideSplitContainerSize;
            }
            set
            {
                this.m_bNoOverrideSplitContainerSize = value;
                if (value)
                {
                    System.Drawing.Size minimumSize = new System.Drawing.Size(0, 0);
                    MinimumSize = minimumSize;
                    this.Dock = DockStyle.Fill;
                }
            }
        }
        public virtual Panel? SpliterContainer
        {
            get
            {
                return this.m_psplitContainer;
            }
            set
            {
                this.m_psplitContainer = value;
            }
        }
        public virtual HN_Manager? Manager
        {
            get
            {
                return m_pManager;
            }
            set
            {
                this.m_pManager = value;
            }
        }
        /// <summary>
        /// True only when a host panel is set and this control is among its child controls.
        /// </summary>
        public virtual Boolean IsFormInPanel
        {
            get
            {
                bool isInPanel = false;
                Panel? splitContainer = this.m_psplitContainer;
                if (splitContainer != null)
                {
                    splitContainer.Controls.IndexOf(this);
                    isInPanel = m_psplitContainer.Controls.IndexOf(this) != -1;
                }

                return isInPanel;
            }
        }
        #endregion //No Override Container Size

        public virtual void RefreshGrid()
        {
        }

        /// <summary>
        /// A null or blank code returns false. Groups are skipped, so only a job with exactly this
        /// code, case-sensitive, is found. The first one is selected, scrolled to the top and
        /// synced to the tree.
        /// </summary>
        public virtual bool FindRecord(string aCode)
        {
            if (string.IsNullOrWhiteSpace(aCode))
                return false;

            foreach (DataGridViewRow viewrow in this.L_JobList.Rows)
            {
                var ee = RetrieveDataFromRow(viewrow);
                if (ee.Code == aCode && ee.TypeObject != CCS_pt_type.locPtType_JobGroup)
                {
                    this.UnSelectRows();
                    viewrow.Selected = true;
                    this.L_JobList.FirstDisplayedScrollingRowIndex = viewrow.Index;
                    CheckTreeViewCurrentObjectList(this.L_JobList);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// UnSelect all rows from the table.
        /// </summary>
        public virtual void UnSelectRows()
        {
            this.GetListView().ClearSelection();
        }


        /// <summary>
        /// Handlers reach the grid through this virtual method, so a subclass can return another
        /// grid.
        /// </summary>
        public virtual DataGridView GetListView()
        {
            return L_JobList;
        }

        /// <summary>
        /// Re-applies the auto-size modes on each resize: displayed cells for all columns, with
        /// Description taking the remaining width.
        /// </summary>
        public void OnResize(object? sender, EventArgs? e)
        {
            this.L_JobList.SuspendLayout();
            this.L_JobList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            descriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.L_JobList.ResumeLayout();

        }
        #endregion

        /// <summary>
        /// Builds the panel, context menu bar, grid, back button and column objects, and wires the
        /// grid's events. The columns are configured here but added to the grid in the constructor.
        /// The context menu is attached to the grid through SetContextMenuEx.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle? dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle? dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle? dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle? dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_JobList));
            this.P_JobList = new System.Windows.Forms.Panel();
            MI_ContextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.BT_ContextMenu = new DevComponents.DotNetBar.ButtonItem();
            L_JobList = new Presentation.Winforms.FilterableDataGridView();
            BT_Back = new System.Windows.Forms.Button();
            Image = new System.Windows.Forms.DataGridViewImageColumn();
            jobDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            responsibleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Addr_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Addr_dbid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PricePricingDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PadLockPricingDisplay = new System.Windows.Forms.DataGridViewImageColumn();
            CalculationPricingDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SpreadEnfPricingDisplay = new System.Windows.Forms.DataGridViewImageColumn();
            StatusPricingDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            JobCustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();

            P_JobList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MI_ContextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(L_JobList)).BeginInit();
            SuspendLayout();
            // 
            // P_JobList
            // 
            P_JobList.AutoSize = true;
            P_JobList.Controls.Add(MI_ContextMenuBar);
            P_JobList.Controls.Add(BT_Back);
            P_JobList.Controls.Add(L_JobList);
            P_JobList.Dock = System.Windows.Forms.DockStyle.Fill;
            P_JobList.Location = new System.Drawing.Point(0, 0);
            P_JobList.Name = "P_JobList";
            P_JobList.Size = new System.Drawing.Size(931, 598);
            P_JobList.TabIndex = 0;
            // 
            // MI_ContextMenuBar
            // 
            MI_ContextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            MI_ContextMenuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            MI_ContextMenuBar.IsMaximized = false;
            MI_ContextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            BT_ContextMenu});
            MI_ContextMenuBar.Location = new System.Drawing.Point(270, 287);
            MI_ContextMenuBar.Name = "MI_ContextMenuBar";
            MI_ContextMenuBar.Size = new System.Drawing.Size(146, 25);
            MI_ContextMenuBar.Stretch = true;
            MI_ContextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            MI_ContextMenuBar.TabIndex = 3;
            MI_ContextMenuBar.TabStop = false;
            MI_ContextMenuBar.Text = "contextMenuBar1";
            // 
            // BT_ContextMenu
            // 
            this.BT_ContextMenu.AutoExpandOnClick = true;
            this.BT_ContextMenu.Name = "BT_ContextMenu";
            this.BT_ContextMenu.Text = "BT_ContextMenu";

            L_JobList.AllowUserToAddRows = false;
            L_JobList.AllowUserToDeleteRows = false;
            L_JobList.AllowUserToResizeRows = false;
            L_JobList.AutoGenerateColumns = false;
            L_JobList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            L_JobList.BackgroundColor = System.Drawing.SystemColors.Window;
            L_JobList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            L_JobList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            L_JobList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            L_JobList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            L_JobList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            MI_ContextMenuBar.SetContextMenuEx(L_JobList, BT_ContextMenu);

            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            L_JobList.DefaultCellStyle = dataGridViewCellStyle2;
            L_JobList.Dock = System.Windows.Forms.DockStyle.Fill;
            L_JobList.GridColor = System.Drawing.SystemColors.WindowText;
            L_JobList.Location = new System.Drawing.Point(0, 0);
            L_JobList.Name = "L_JobList";
            L_JobList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            L_JobList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            L_JobList.RowHeadersVisible = false;
            L_JobList.RowHeadersWidth = 20;
            L_JobList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            L_JobList.RowTemplate.DividerHeight = 1;
            L_JobList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            L_JobList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            L_JobList.Size = new System.Drawing.Size(931, 598);
            L_JobList.TabIndex = 1;
            L_JobList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.L_JobList_ColumnHeaderMouseClick);
            L_JobList.Click += new EventHandler(this.GridViewJobList_Click);
            L_JobList.DoubleClick += new EventHandler(this.GridViewJobList_DoubleClick);
            L_JobList.SelectionChanged += new EventHandler(this.GridViewJobList_SelectionChanged);
            L_JobList.MouseDown += new MouseEventHandler(this.L_JobList_MouseDown);
            L_JobList.KeyDown += new KeyEventHandler(this.L_JobList_KeyDown);
            // 
            // BT_Back
            // 
            BT_Back.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            BT_Back.Image = (Image)resources.GetObject("BT_Back.Image");
            BT_Back.Location = new System.Drawing.Point(0, 0);
            BT_Back.Name = "BT_Back";
            BT_Back.Size = new System.Drawing.Size(20, 20);
            BT_Back.TabIndex = 0;
            BT_Back.Click += new System.EventHandler(this.BT_Back_Click);
            // 
            // Image
            // 
            Image.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Image.DataPropertyName = Dlg_WU_JobList.ColumnNameIcon;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            Image.DefaultCellStyle = dataGridViewCellStyle4;
            Image.DisplayIndex = 1;
            Image.HeaderText = "";
            Image.Image = (System.Drawing.Image)resources.GetObject("Image.Image");
            Image.MinimumWidth = 25;
            Image.Name = "Image";
            Image.ReadOnly = true;
            Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Image.ToolTipText = "Back to parent";
            Image.Width = 25;
            // 
            // jobDataGridViewTextBoxColumn
            // 
            jobDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            jobDataGridViewTextBoxColumn.DataPropertyName = Dlg_WU_JobList.ColumnNameCode;
            jobDataGridViewTextBoxColumn.DisplayIndex = 2;
            jobDataGridViewTextBoxColumn.HeaderText = "Job/Group";
            jobDataGridViewTextBoxColumn.MinimumWidth = 100;
            jobDataGridViewTextBoxColumn.Name = "jobDataGridViewTextBoxColumn";
            jobDataGridViewTextBoxColumn.ReadOnly = true;
            jobDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            jobDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            descriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            descriptionDataGridViewTextBoxColumn.DataPropertyName = Dlg_WU_JobList.ColumnNameDescription;
            descriptionDataGridViewTextBoxColumn.DisplayIndex = 3;
            descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            descriptionDataGridViewTextBoxColumn.MinimumWidth = 50;
            descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            descriptionDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // responsibleDataGridViewTextBoxColumn
            // 
            responsibleDataGridViewTextBoxColumn.DataPropertyName = Dlg_WU_JobList.ColumnNameResponsible;
            responsibleDataGridViewTextBoxColumn.DisplayIndex = 4;
            responsibleDataGridViewTextBoxColumn.HeaderText = "Responsible";
            responsibleDataGridViewTextBoxColumn.Name = "responsibleDataGridViewTextBoxColumn";
            responsibleDataGridViewTextBoxColumn.ReadOnly = true;
            responsibleDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // createdDataGridViewTextBoxColumn
            // 
            createdDataGridViewTextBoxColumn.DataPropertyName = Dlg_WU_JobList.ColumnNameCreationDate;
            createdDataGridViewTextBoxColumn.DisplayIndex = 5;
            createdDataGridViewTextBoxColumn.HeaderText = "Created";
            createdDataGridViewTextBoxColumn.Name = "createdDataGridViewTextBoxColumn";
            createdDataGridViewTextBoxColumn.ReadOnly = true;
            createdDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // modifiedDataGridViewTextBoxColumn
            // 
            modifiedDataGridViewTextBoxColumn.DataPropertyName = Dlg_WU_JobList.ColumnNameModificationDate;
            modifiedDataGridViewTextBoxColumn.DisplayIndex = 6;
            modifiedDataGridViewTextBoxColumn.HeaderText = "Modified";
            modifiedDataGridViewTextBoxColumn.Name = "modifiedDataGridViewTextBoxColumn";
            modifiedDataGridViewTextBoxColumn.ReadOnly = true;
            modifiedDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Addr_Name
            // 
            Addr_Name.DataPropertyName = Dlg_WU_JobList.ColumnNameAddress;
            Addr_Name.DisplayIndex = 7;
            Addr_Name.FillWeight = 110F;
            Addr_Name.HeaderText = "Customer";
            Addr_Name.Name = "Addr_Name";
            Addr_Name.ReadOnly = true;
            Addr_Name.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Addr_dbid
            // 
            Addr_dbid.DataPropertyName = Dlg_WU_JobList.ColumnNameAddressID;
            Addr_dbid.DisplayIndex = 8;
            Addr_dbid.HeaderText = "Address";
            Addr_dbid.Name = "Addr_dbid";
            Addr_dbid.ReadOnly = true;
            Addr_dbid.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // PricePricingDisplay
            // 
            PricePricingDisplay.DataPropertyName = Dlg_WU_JobList.ColumnNamePricePricingDisplay;
            PricePricingDisplay.DisplayIndex = 9;
            PricePricingDisplay.HeaderText = "__Price";
            PricePricingDisplay.MinimumWidth = 20;
            PricePricingDisplay.Name = "PricePricingDisplay";
            PricePricingDisplay.ReadOnly = true;
            PricePricingDisplay.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // PadLockPricingDisplay
            // 
            PadLockPricingDisplay.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PadLockPricingDisplay.DataPropertyName = Dlg_WU_JobList.ColumnNamePadLockPricingDisplay;
            PadLockPricingDisplay.DisplayIndex = 10;
            PadLockPricingDisplay.HeaderText = "";
            PadLockPricingDisplay.MinimumWidth = 30;
            PadLockPricingDisplay.Name = "PadLockPricingDisplay";
            PadLockPricingDisplay.ReadOnly = true;
            PadLockPricingDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            PadLockPricingDisplay.SortMode = DataGridViewColumnSortMode.Programmatic;
            PadLockPricingDisplay.Width = 30;
            // 
            // CalculationPricingDisplay
            // 
            CalculationPricingDisplay.DataPropertyName = Dlg_WU_JobList.ColumnNameCalculationPricingDisplay;
            CalculationPricingDisplay.DisplayIndex = 11;
            CalculationPricingDisplay.HeaderText = "__Selection";
            CalculationPricingDisplay.MinimumWidth = 10;
            CalculationPricingDisplay.Name = "CalculationPricingDisplay";
            CalculationPricingDisplay.ReadOnly = true;
            CalculationPricingDisplay.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // SpreadEnfPricingDisplay
            // 
            SpreadEnfPricingDisplay.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            SpreadEnfPricingDisplay.DataPropertyName = Dlg_WU_JobList.ColumnNameSpreadEnfPricingDisplay;
            SpreadEnfPricingDisplay.DisplayIndex = 12;
            SpreadEnfPricingDisplay.HeaderText = "__Spread/Enf";
            SpreadEnfPricingDisplay.MinimumWidth = 30;
            SpreadEnfPricingDisplay.Name = "SpreadEnfPricingDisplay";
            SpreadEnfPricingDisplay.ReadOnly = true;
            SpreadEnfPricingDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            SpreadEnfPricingDisplay.SortMode = DataGridViewColumnSortMode.Programmatic;
            SpreadEnfPricingDisplay.Width = 30;
            // 
            // StatusPricingDisplay
            // 
            StatusPricingDisplay.DataPropertyName = Dlg_WU_JobList.ColumnNameStatusPricingDisplay;
            StatusPricingDisplay.DisplayIndex = 13;
            StatusPricingDisplay.HeaderText = "__Status";
            StatusPricingDisplay.MinimumWidth = 10;
            StatusPricingDisplay.Name = "StatusPricingDisplay";
            StatusPricingDisplay.ReadOnly = true;
            StatusPricingDisplay.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // JobCustomerID
            // 
            JobCustomerID.DataPropertyName = Dlg_WU_JobList.ColumnNameJobCustomerID;
            JobCustomerID.DisplayIndex = 13;
            JobCustomerID.HeaderText = "__JobCustomerField";
            JobCustomerID.MinimumWidth = 10;
            JobCustomerID.Name = "JobCustomerID";
            JobCustomerID.ReadOnly = true;
            JobCustomerID.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Dlg_WU_JobList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(P_JobList);
            ForeColor = System.Drawing.SystemColors.WindowText;
            Margin = new System.Windows.Forms.Padding(0);
            Name = "Dlg_WU_JobList";
            Size = new System.Drawing.Size(931, 598);
            this.Load += new System.EventHandler(this.Dlg_WF_JobList_Load);

            P_JobList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MI_ContextMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(L_JobList)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Translates the column headers and the icon tooltip from the "WU_LSTJOB" table by numeric
        /// entry, passing the current designer text as the second argument to Get. The translator
        /// is disposed when it implements IDisposable.
        /// </summary>
        private void Translate()
        {
            HN_Translation rm_WinformsTranslator = new HN_Translation("WU_LSTJOB");
            rm_WinformsTranslator.Translate(this.jobDataGridViewTextBoxColumn, 6);
            rm_WinformsTranslator.Translate(this.descriptionDataGridViewTextBoxColumn, 7);
            rm_WinformsTranslator.Translate(this.responsibleDataGridViewTextBoxColumn, 0xd);
            rm_WinformsTranslator.Translate(this.createdDataGridViewTextBoxColumn, 14);
            rm_WinformsTranslator.Translate(this.modifiedDataGridViewTextBoxColumn, 15);
            rm_WinformsTranslator.Translate(this.Addr_Name, 0x10);
            rm_WinformsTranslator.Translate(this.Addr_dbid, 0x11);
            this.Image.HeaderText = rm_WinformsTranslator.Get(5, this.Image.HeaderText);
            this.Image.ToolTipText = rm_WinformsTranslator.Get(0x3eb, this.Image.ToolTipText);
            this.PricePricingDisplay.HeaderText = rm_WinformsTranslator.Get(0x12, this.PricePricingDisplay.HeaderText);
            this.CalculationPricingDisplay.HeaderText = rm_WinformsTranslator.Get(0x13, this.CalculationPricingDisplay.HeaderText);
            this.SpreadEnfPricingDisplay.HeaderText = rm_WinformsTranslator.Get(20, this.SpreadEnfPricingDisplay.HeaderText);
            this.StatusPricingDisplay.HeaderText = rm_WinformsTranslator.Get(0x15, this.StatusPricingDisplay.HeaderText);
            this.JobCustomerID.HeaderText = rm_WinformsTranslator.Get(0x19, this.JobCustomerID.HeaderText);
            if (rm_WinformsTranslator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }

        #region IDisposable Support
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The finally makes base disposal run even when disposing the components throws.
            if (disposing)
            {
                try
                {
                    // Dispose managed resources.
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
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
        #endregion
    }
}
