/*
 * Shows orders and groups in a grid, lets the user sort, search, edit and output them, and keeps
 * the grid in step with the manager's tree and menus. Each row of TableOrders stores the edited
 * object in its hidden Object column, and handlers read it back from cell 0 of a grid row. The
 * grid is bound to the table's DefaultView, so grid row indexes follow the current sort. Init and
 * the RebuildList overloads refill the table, SetSortStatement re-sorts and rebinds it,
 * FormateOrderCode indents child orders, and CheckMenu prepares the context menu for the
 * selection. Manager must be set first, since most methods reach the tree, progress bar and icons
 * through it.
 */
using System;
using CCSComp;
using Velranex;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Error;
using Kernel.dotnet;
using DevComponents.DotNetBar;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using Presentation.Winforms;
using Presentation.Winforms.CustomControls;

namespace Ccs
{
    public partial class Dlg_WU_OrderList : UserControl, IDlg_WU_ManagedAncestorList
    {
        // MEMBERS
        HN_OrderList m_pOrderList; // Current list of order showing in the list

        // Order code column sort status
        // == -1 : no sort with code
        // == 0 : sort UP with code
        // == 1 : sort DOWN with code
        int m_iOrderCodeSortStatus;
        /// <summary>
        /// While true, InsertObject skips its per-row FormateOrderCode pass. Init and
        /// RebuildList(HN_List) set it before a bulk fill, and FormateOrderCode clears it after one
        /// pass over the whole table.
        /// </summary>
        bool m_bStatusToHideCreatedFromColumn;

        /// <summary>
        /// Job the list is embedded in. When non-null, EditObject rebuilds the list from this job
        /// after the order dialog closes.
        /// </summary>
        unsafe H_Job* m_CurrentJobParent;
        /// <summary>
        /// Appends extra translated columns to the grid and table, fills them for each order row,
        /// and refits the columns on resize.
        /// </summary>
        HN_OrderPickerColumnProvider _orderPickerColumnProvider;
        /// <summary>
        /// Grid index of the Description column, or -1 if there is none. It is handed to the
        /// provider on every resize.
        /// </summary>
        int _descriptionColumnIndex;

        /// <summary>
        /// Read through the Manager property. It supplies the tree, progress bar, icons, menus and
        /// the panel this control is placed in.
        /// </summary>
        HN_Manager m_pManager;

        // If user control is inside panel or not
        Panel m_psplitContainer;

        bool m_bEvent;
        /// <summary>
        /// When true, InsertFormInPanel keeps this control's own size instead of copying the
        /// panel's size.
        /// </summary>
        bool m_bNoOverrideSplitContainerSize;
        /// <summary>
        /// Tree node whose items are listed. The Back button looks among its child nodes for the
        /// node of the selected item.
        /// </summary>
        HN_TreeNode m_pCurrentNode;
        /// <summary>
        /// Clone of the group icon, written into the Image cell of every group row.
        /// </summary>
        System.Drawing.Image m_ImageGroup;
        /// <summary>
        /// Clone of the icon chosen through PermanentDataTypeImage, written into the Image cell of
        /// every order row.
        /// </summary>
        System.Drawing.Image m_ImagePermanentData;

        // CONSTRUCTOR
        public unsafe Dlg_WU_OrderList(HN_Manager aManager)
        {
            // Becomes true only after the last setup step. If any earlier step throws, the finally
            // block disposes the partly built control before the exception leaves the constructor.
            bool f_Success = false;
            try
            {
                InitializeComponent();
                // The grid is bound to the table's sorted view, which the table's name is no member
                // of: .NET drops the member when the source changes, Mono keeps it.
                L_List.DataMember = "";
                // Columns are added here, after the data member has been cleared. This order fixes
                // the indexes the rest of the class relies on: cell 0 holds the Object column with
                // the edited object, and column 3 is the Name column used for the default sort.
                L_List.Columns.AddRange(new DataGridViewColumn[] {
                    objectDataGridViewTextBoxColumn,
                    TypeObject,
                    Image,
                    NameDataGridViewTextBoxColumn,
                    ParentOrder,
                    descriptionDataGridViewTextBoxColumn,
                    createdDataGridViewTextBoxColumn,
                    modifiedDataGridViewTextBoxColumn,
                    Ordered,
                    Addr_Name,
                    Addr_dbid,
                    SortId,
                    dataGridViewTextBoxColumn2});

                // The panel is taken from the manager so that InsertFormInPanel can later tell
                // whether the manager has switched to another panel.
                Manager = aManager;
                if (Manager != null)
                    m_psplitContainer = Manager.PanelEditListContainer;

                m_bEvent = true;
                m_bNoOverrideSplitContainerSize = false;

                this.AutoScaleMode = AutoScaleMode.Dpi;

                // The icon is cloned so the grid's group image is a separate object from the entry
                // in the manager's shared icon list.
                m_ImageGroup = (System.Drawing.Image)Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.PT_GROUP)].Clone();
                Translate();

                // Owned by this control. RebuildList(H_DbIdList*) reloads it, and
                // ReleaseManagedResources disposes it.
                m_pOrderList = new HN_OrderList(aManager);
                TranslationControlEvents.AddMouseTranslationEvent(this);

                // -1 means the list is not sorted by the Name column, so the first sort on Name
                // moves the status to 0 (ascending).
                m_iOrderCodeSortStatus = -1;
                m_bStatusToHideCreatedFromColumn = false;

                // Setting this clones the order icon into m_ImagePermanentData, the image used for
                // every order row.
                PermanentDataTypeImage = CCS_pt_type.PT_ORDER;
                m_CurrentJobParent = null;
                _orderPickerColumnProvider = new HN_OrderPickerColumnProvider();
                // Read before AppendTranslatedColumnsTo runs, so it finds the designer's
                // Description column before any provider columns exist.
                _descriptionColumnIndex = this.GetDescriptionColumnIndex();
                _orderPickerColumnProvider.AppendTranslatedColumnsTo(this.GetListView(), this.TableOrders);
                // Hooked after the provider has added its columns, so every resize refits them as
                // well.
                this.Resize += new EventHandler(this.OnResize);

                // Several rows can be selected at once. CheckMenu enables the accumulated order
                // item only for more than one selected row.
                L_List.MultiSelect = true;

                f_Success = true;
            }
            finally
            {
                if (!f_Success)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Refits the grid's columns each time the control is resized, passing along the
        /// Description column index found in the constructor.
        /// </summary>
        public void OnResize(object sender, EventArgs e)
        {
            _orderPickerColumnProvider.ResizeColumnsToContent(this.GetListView(), this._descriptionColumnIndex);

            return;
        }

        /// <summary>
        /// Appends the HN_Order held in cell 0 of each selected row. Group rows fail the cast and
        /// are skipped. The list passed in is not cleared first, so the orders are added after
        /// anything it already holds.
        /// </summary>
        public void GetSelectedOrders(OrderList a_SelectedOrderList)
        {
            int f_iIndex;
            HN_Order f_pOrder;

            f_iIndex = 0;
            while (f_iIndex < SelectedRow().Count)
            {
                f_pOrder = SelectedRow()[f_iIndex].Cells[0].Value as HN_Order;
                if (f_pOrder != null)
                    a_SelectedOrderList.push_back(f_pOrder);
                f_iIndex = f_iIndex + 1;
            }

            return;
        }

        /// <summary>
        /// Refills the table from a flat list. The grid's DataSource is detached and the batch flag
        /// is set, so rows are added without FormateOrderCode running for each one. The grid stays
        /// unbound until SetSortStatement rebinds it, as RebuildList(H_DbIdList*) and RefreshGrid
        /// do. The current node becomes the first node of the root group, or null when the root
        /// group has none.
        /// </summary>
        public virtual void Init(HN_Manager aManager, HN_List aCurrentList)   // Modifies list access
        {
            m_bStatusToHideCreatedFromColumn = true;
            m_iOrderCodeSortStatus = -1;
            int nb, i;
            HN_EditedObject currentOrder;

            if (Manager.RootGroup.TreeNodeList.Count > 0)
                m_pCurrentNode = Manager.RootGroup.TreeNodeList[0];
            else
                m_pCurrentNode = null;

            TableOrders.Rows.Clear();
            // Detaching the grid here means it does not react to each row added below.
            this.GetListView().DataSource = null;

            if (aCurrentList != null)
            {
                nb = aCurrentList.Count;
                if (nb > 0)
                {
                    // The bar is opened for every item, including items skipped below, and is
                    // advanced once per item.
                    Manager.OpenProgressBar(nb);

                    TableOrders.Clear();

                    // In list mode every item is shown. In tree mode an item is shown only if at
                    // least one of its tree nodes is outside the recycle bin, so an item with no
                    // tree nodes at all is left out.
                    if (Manager.TreeViewMode == E_TREE_VIEW_MODE.E_TREE_VIEW_MODE_LIST)
                    {
                        i = 0;
                        while (i < nb)
                        {
                            Manager.IncrementProgressBar(1);
                            InsertObject(aCurrentList[i]);
                            i = i + 1;
                        }
                    }
                    else
                    {
                        i = 0;
                        while (i < nb)
                        {
                            Manager.IncrementProgressBar(1);

                            currentOrder = aCurrentList[i];
                            bool bInsert = false;
                            foreach (HN_TreeNode node in currentOrder.TreeNodeList)
                            {
                                if (!Manager.IsInRecycleBin(node))
                                {
                                    bInsert = true;
                                    break;
                                }
                            }

                            if (bInsert)
                                InsertObject(currentOrder);

                            i = i + 1;
                        }
                    }

                    Manager.CloseProgressBar();
                    // Sets the Name header glyph to Descending. The sort status was reset to -1
                    // above, so the next SetSortStatement on this column sorts ascending by
                    // SortId.
                    this.GetListView().Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
            }

            // Runs once after the bulk fill, even when nothing was added. It also clears the batch
            // flag, so later single inserts format themselves.
            FormateOrderCode();

            return;
        }

        /// <summary>
        /// Refills the table with the objects of the node's direct children, in child order, and
        /// makes that node current for Back. Each child is cast to HN_TreeNode, so a child of any
        /// other type throws. Unlike the list overload, no recycle bin filter is applied.
        /// </summary>
        public virtual void Init(HN_Manager aManager, HN_TreeNode aNode)
        {
            m_bStatusToHideCreatedFromColumn = true;
            m_iOrderCodeSortStatus = -1;
            m_pCurrentNode = aNode;

            this.GetListView().DataSource = null;

            DevComponents.AdvTree.NodeCollection childNodes = aNode.Nodes;

            TableOrders.Clear();
            if (childNodes != null)
            {
                int nb = childNodes.Count;
                if (nb > 0)
                {
                    Manager.OpenProgressBar(nb);

                    for (int i = 0; i < nb; i++)
                    {
                        Manager.IncrementProgressBar(1);
                        HN_TreeNode nodeAncestor = (HN_TreeNode)childNodes[i];
                        InsertObject(nodeAncestor.ItemData);
                    }

                    Manager.CloseProgressBar();
                    this.GetListView().Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
            }

            FormateOrderCode();

            return;
        }

        // Rebuilds the list according to order Db id.
        public unsafe void RebuildList(H_DbIdList* a_OrderDbIdList)
        {
            // The rebuild needs the owned order list; without it the call does nothing. The order
            // list is cleared and reloaded from the ids, the table is refilled by Init, and the
            // rows are then sorted through the Name column.
            if (m_pOrderList != null)
            {
                Manager.CursorWait();

                m_pOrderList.Clear(true);
                m_pOrderList.InitList(a_OrderDbIdList);

                Init(Manager, m_pOrderList);

                Manager.CursorDefault();
                // Init reset the Name status to -1, so this call moves it to 0 and sorts ascending
                // by SortId. It also rebinds the grid that Init detached.
                SetSortStatement(this.GetListView().Columns[3]);
                // Grid row 0 exists only when the view has rows. In that case the first row
                // becomes the only selection and is scrolled to the top.
                if (TableOrders.DefaultView.Count > 0)
                {
                    this.GetListView().ClearSelection();
                    this.GetListView().Rows[0].Selected = true;
                    this.GetListView().FirstDisplayedScrollingRowIndex = 0;
                }              
            }

            return;
        }

        // Modifies list access
        public virtual void RebuildList(HN_List pCurrentList)
        {
            // Every item is cast to HN_Order by the foreach, so any other type throws. A null list
            // leaves the table as it is. The DataSource is not detached here, so a bound grid
            // follows each added row.
            if (pCurrentList != null)
            {
                m_bStatusToHideCreatedFromColumn = true;
                TableOrders.Clear();
                foreach (HN_Order pOrder in pCurrentList)
                {
                    InsertObject(pOrder);   // Modifies list access
                }

                // Formats all rows once after the batch; the flag set above kept InsertObject from
                // doing this for each row.
                this.FormateOrderCode();
            }

            return;
        }

        /// <summary>
        /// Re-sorts through the Name column using the same toggle as a header click. Successive
        /// calls therefore alternate between SortId and SortIdReverse, unless Init resets the
        /// status to -1 in between.
        /// </summary>
        public virtual void RefreshGrid()
        {
            SetSortStatement(this.GetListView().Columns[3]);

            return;
        }

        /// <summary>
        /// In list mode only the local menu with Edit is attached, and Edit is enabled for exactly
        /// one selected row. Otherwise the main window's popup items are copied into BT_ContextMenu
        /// and enabled by selection count and order state. The output sub items are then pointed at
        /// this control's handlers, so they act on this grid's selection.
        /// </summary>
        public virtual void CheckMenu()
        {
            int i, j, nb = this.GetListView().SelectedRows.Count;
            if (Manager.TreeViewMode == E_TREE_VIEW_MODE.E_TREE_VIEW_MODE_LIST)
            {
                Manager.CheckEnabledMenuItem("MI_Edit", BT_LocalContextMenu, nb == 1);

                MI_ContextMenuBar.SetContextMenuEx(this.GetListView(), BT_LocalContextMenu);
            }
            else
            {
                Manager.CheckPopUpMenu();

                MI_ContextMenuBar.SetContextMenuEx(this.GetListView(), BT_ContextMenu);
                Dlg_WF_Main dlgwfmain = (Dlg_WF_Main)Manager.DlgMain;
                dlgwfmain.CopyMenuItems(BT_ContextMenu, dlgwfmain.PopUpMenuList, false, true);

                // The main window's output buttons need exactly one selected row.
                dlgwfmain.MenuOutputPrint_RB.Enabled = (nb == 1);
                dlgwfmain.MenuOutputSendEMail_RB.Enabled = (nb == 1);
                dlgwfmain.MenuOutputSendAlvetec_RB.Enabled = (nb == 1);

                HN_Order pOrder = null;

                // This function doesn't work if more that one row is selected
                if (nb == 1)
                    pOrder = this.GetListView().SelectedRows[0].Cells[0].Value as HN_Order;

                bool bSplitPossible;
                // For an order whose split type is SET_BROTHER_ORDER, IsBrotherPossible decides;
                // for any other order IsSplitPossible decides. Without a single selected order,
                // splitting stays disabled.
                if (pOrder != null)
                {
                    if (pOrder.SplitOrderType == SPLIT_ORDER_TYPE_T.SET_BROTHER_ORDER)
                        bSplitPossible = pOrder.IsBrotherPossible();
                    else
                        bSplitPossible = pOrder.IsSplitPossible();
                }
                else
                    bSplitPossible = false;

                bool bUnSplitPossible;
                if ((pOrder != null) && pOrder.IsUnSplitPossible())
                    bUnSplitPossible = true;
                else
                    bUnSplitPossible = false;

                Manager.CheckEnabledMenuItem("MI_SplitOrder", BT_ContextMenu, bSplitPossible);
                Manager.CheckEnabledMenuItem("MI_UnSplitOrder", BT_ContextMenu, bUnSplitPossible);
                // Accumulating needs at least two selected rows.
                Manager.CheckEnabledMenuItem("MI_NewAccumulatedOrder", BT_ContextMenu, nb > 1);

                ButtonItem aButton;
                ButtonItem subButton;
                if (0 < BT_ContextMenu.SubItems.Count)
                {
                    long selectedCount = nb;
                    i = 0;
                    while (i < BT_ContextMenu.SubItems.Count)
                    {
                        aButton = (ButtonItem)BT_ContextMenu.SubItems[i];
                        // Cut is always disabled in this menu.
                        if (aButton.Name == "MI_MenuEditCut")
                        {
                            aButton.Enabled = false;                           
                        }else if (aButton.Name == "MI_MenuOutput")
                        {
                            bool isSingleSelection = (selectedCount == 1L) ? true : false;
                            aButton.Enabled = isSingleSelection;
                            // Sub items are rewired only while the output menu is enabled, that
                            // is, for a single selection.
                            if (aButton.Enabled)
                            {
                                j = 0;
                                while (j < aButton.SubItems.Count)
                                {
                                    subButton = (ButtonItem)aButton.SubItems[j];
                                    if (subButton.Name == "MI_MenuOutputPrint")
                                    {
                                        // Removing with a new delegate detaches an existing
                                        // handler with the same target and method. The main
                                        // window's print handler is swapped for this control's,
                                        // which prints through OutputResult.
                                        subButton.Click -= new EventHandler(dlgwfmain.MI_MenuOutputPrint_Click);
                                        subButton.Click += new EventHandler(this.MI_MenuOutputPrint_Click);
                                    }else if (subButton.Name == "MI_MenuOutputSendEMail")
                                    {
                                        subButton.Click -= new EventHandler(dlgwfmain.MI_MenuOutputSendEMail_Click);
                                        subButton.Click += new EventHandler(this.MI_MenuOutputSendEMail_Click);
                                    }else if (subButton.Name == "MI_MenuOutputSendAlvetec")
                                    {
                                        // The third output item is rewired only while it is
                                        // visible.
                                        if (subButton.Visible)
                                        {
                                            subButton.Click -= new EventHandler(dlgwfmain.MI_MenuOutputSendAlvetec_Click);
                                            subButton.Click += new EventHandler(this.MI_MenuOutputSendAlvetec_Click);
                                        }
                                    }
                                    j = j + 1;
                                } 
                            }                            
                        }
                        i = i + 1;
                    } 
                } 
            }
            return;
        }

        // Remove an order from the OrderList
        public virtual void DeleteRow(HN_EditedObject SelectedObject)
        {
            // 4 is the index of the Object column in TableOrders, after Name, Description, Created
            // and Modified. FormateOrderCode then recomputes the indents and whether the
            // ParentOrder column is shown.
            DeleteCurrentRow(TableOrders, SelectedObject, 4);

            FormateOrderCode();

            return;
        }

        // Modifies data which has changed
        public virtual void RefreshList(HN_EditedObject SelectedObject)
        {
            // Uses the same Object column index 4. Only the matching row is rewritten, and the
            // order codes are not reformatted.
            RefreshDataInList(TableOrders, SelectedObject, 4);

            return;
        }

        // Inserts a new line at the end of the list
        public virtual void InsertObject(HN_EditedObject fCurrentOrder)
        {
            DataRow newRow;

            // The row is filled before it is added, so the table receives it complete. When the
            // batch flag is false, each single insert triggers a full FormateOrderCode pass.
            newRow = TableOrders.NewRow();
            RefreshDataObject(newRow, fCurrentOrder);
            TableOrders.Rows.Add(newRow);

            if (!m_bStatusToHideCreatedFromColumn)
                FormateOrderCode();

            return;
        }

        public virtual void UnSelectRows()
        {
            this.GetListView().ClearSelection();

            return;
        }

        /// <summary>
        /// Selects the row whose Name equals the code exactly, then edits it. The scan reads
        /// DefaultView, which is in grid order, so index i selects the same grid row. If nothing
        /// matches, the order is looked up by code in the manager's current list and selected
        /// through the tree; a null lookup ends the call without editing. EditObject edits only if
        /// exactly one row is selected at that point.
        /// </summary>
        public virtual void EditByEnter(string aCode)
        {
            int rowCount = TableOrders.Rows.Count;
            UnSelectRows();
            int i = 0;
            while (i < rowCount)
            {
                string code = (string)TableOrders.DefaultView[i]["Name"];
                if (aCode == code)
                {
                    this.GetListView().Rows[i].Selected = true;
                    break;
                }
                i++;
            }

            if (i == rowCount)
            {
                HN_EditedObject pOrder = Manager.CurrentList[aCode];
                if (pOrder == null)
                    return;

                Manager.SelectNodeAndRefreshListView(pOrder);
            }

            EditObject();

            return;
        }

        public virtual System.Windows.Forms.DataGridViewSelectedRowCollection SelectedRow()
        {
            return this.GetListView().SelectedRows;
        }

        public virtual System.Windows.Forms.DataGridView GetListView()
        {

            return L_List;
        }

        /// <summary>
        /// Embedding in a job stops the control from taking the panel's size and disables the Back
        /// button.
        /// </summary>
        public void SetIsEmbeddedInJob(bool a_bValue)
        {
            NoOverrideSplitContainerSize = a_bValue;
            BT_Back.Enabled = !a_bValue;

            return;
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

        // Selects the rows matching the searched text and fills the completion list
        public virtual void E_SearchData_TextChanged(string aCode, BindingList<CcsAutoCompleteTextBoxItem> List, System.Windows.Forms.ImageList imageList)
        {
            // An empty code only clears the selection and adds no completion items. Otherwise the
            // order icon is appended to the image list on every call, and its new last index is
            // used for all items added in this call.
            if (aCode == "")
            {
                UnSelectRows();
            }
            else if (Manager != null)
            {
                UnSelectRows();
                imageList.Images.Add(Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.PT_ORDER)]);

                int imageIndex = imageList.Images.Count - 1;
                int nb = dataSetOrders.Tables[0].Rows.Count;
                int firstFoundIndex = -1;
                // Rows are read through DefaultView, in grid order, so index i selects the same
                // grid row. Contains is ordinal and case-sensitive. A code match gives the text
                // code plus a space; a match on description or customer name gives code, a space
                // and that field. For a search of "12", code "A12" gives "A12 ", and code "B7"
                // with description "lot 12" gives "B7 lot 12".
                for (int i = 0; i < nb; i++)
                {
                    string foundText = string.Empty;
                    string code = (string)dataSetOrders.Tables[0].DefaultView[i]["Name"];
                    string description = (string)dataSetOrders.Tables[0].DefaultView[i]["Description"];
                    string addrName = (string)dataSetOrders.Tables[0].DefaultView[i]["Addr_Name"];

                    if (!code.Contains(aCode))
                    {
                        if (description.Contains(aCode))
                            foundText = description;
                        else if (addrName.Contains(aCode))
                            foundText = addrName;
                        else
                            continue;
                    }

                    this.GetListView().Rows[i].Selected = true;
                    foundText = code + " " + foundText;
                    List.Add(new CcsAutoCompleteTextBoxItem(code, foundText, imageIndex, false));

                    if (firstFoundIndex == -1)
                        firstFoundIndex = i;
                }

                // Scrolls only when a row was selected, in which case firstFoundIndex is no longer
                // -1.
                if (this.GetListView().SelectedRows.Count > 0)
                    this.GetListView().FirstDisplayedScrollingRowIndex = firstFoundIndex;
            }

            return;
        }

        // Modifies list access
        private void L_List_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int rowPosition;

            // Only the right button is handled. Right-clicking the single selected row, or a row
            // inside a multiple selection, keeps the selection. Any other row becomes the only
            // selected row, and all tree nodes are deselected. A click outside the rows keeps the
            // selection. In every case CheckMenu then prepares the menu for the resulting
            // selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Right mouse clicked
                rowPosition = GetListView().HitTest(e.X, e.Y).RowIndex;
                if (rowPosition > -1)
                {
                    if (SelectedRow().Count != 1 || !GetListView().Rows[rowPosition].Selected)
                    {
                        if (SelectedRow().Count <= 1 || !GetListView().Rows[rowPosition].Selected)
                        {
                            UnSelectRows();
                            Manager.DeselectAllNodes(true);

                            GetListView().Rows[rowPosition].Selected = true;
                        }

                        CheckMenu();
                        return;
                    }
                }

                CheckMenu();
            }


            return;
        }

        /// <summary>
        /// The parent comes from the single selected row, or from the manager's current edited
        /// object when zero or several rows are selected; if neither exists, nothing happens. A
        /// group resolves to the current node itself, and any other object to its node among the
        /// current node's children. That node is then passed to the manager's ClickOnPreviousNode.
        /// </summary>
        private void BT_Back_Click(System.Object sender, System.EventArgs e)
        {
            HN_EditedObject pParent;
            if (1 == this.GetListView().SelectedRows.Count)
            {
                pParent = (HN_EditedObject)this.GetListView().SelectedRows[0].Cells[0].Value;
            }
            else
            {
                pParent = Manager.CurrentEditedObject;
            }

            if (pParent != null)
            {
                HN_TreeNode f_pNode;

                if (pParent.TypeObject == CCS_pt_type.PT_GROUP)
                {
                    f_pNode = m_pCurrentNode;
                }
                else
                {
                    f_pNode = Manager.SearchNode(m_pCurrentNode.Nodes, pParent, null);
                }

                Manager.ClickOnPreviousNode(f_pNode);
            }
            return;
        }

        /// <summary>
        /// Edits only when the double click landed on a row. The mouse's screen position is mapped
        /// into this control's coordinates and hit-tested on the grid. This works because the panel
        /// and the grid both sit at (0, 0) and fill the control, so the two coordinate spaces
        /// coincide.
        /// </summary>
        private void TSMEdit_DoubleClick(System.Object sender, System.EventArgs e)
        {
            System.Drawing.Point MousePoint;
            System.Drawing.Point ClientPoint;

            this.GetListView();
            MousePoint = System.Windows.Forms.Control.MousePosition; //Screen position
            ClientPoint = PointToClient(MousePoint);                   // Client position
            int rowPosition = this.GetListView().HitTest(ClientPoint.X, ClientPoint.Y).RowIndex;
            if (rowPosition > -1)
                EditObject();

            return;
        }

        /// <summary>
        /// When the user picks exactly one row in the focused grid, all tree nodes are deselected.
        /// Nothing happens while a job is being edited, or when the selection changes while the
        /// grid lacks focus, as with selections made from code.
        /// </summary>
        private void GridViewList_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            if (Manager.GetCurrentEditedJob() == null)
            {
                if (this.GetListView().Focused)
                {
                    if (this.GetListView().SelectedRows.Count == 1)
                        Manager.DeselectAllNodes(true);
                }
            }
            return;
        }

        /// <summary>
        /// Every header click goes through SetSortStatement, which ignores columns marked
        /// NotSortable.
        /// </summary>
        private void L_List_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.SetSortStatement(this.GetListView().Columns[e.ColumnIndex]);

            return;
        }

        private void L_List_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the key marks it handled, so the grid does not also move the current
            // cell down a row on Enter.
            if (e.KeyData == Keys.Enter)
            {
                EditObject();
                e.SuppressKeyPress = true;
            }

            return;
        }

        // Modifies list management
        private void MI_Edit_Click(object sender, System.EventArgs e)
        {
            EditObject();
        }

        /// <summary>
        /// The document of each selected order to the printer, by mail, or to the supplier's
        /// portal (the output items of the main window act on this list's selection).
        /// </summary>
        private unsafe void OutputResult(H_ResultDestination destination)
        {
            // All selected rows are processed, although the output items are enabled only for a
            // single selection. Rows without an HN_Order are skipped.
            foreach (DataGridViewRow row in this.GetListView().SelectedRows)
            {
                if (row.Cells[0].Value is HN_Order order)
                    Module1.OrderOutputResult(order.GetOrder(), destination);
            }
            // Keeps this control reachable until the calls made in the loop have returned.
            GC.KeepAlive(this);
        }

        private void MI_MenuOutputPrint_Click(object sender, EventArgs e)
        {
            this.OutputResult(H_ResultDestination.PRINTER);
        }

        private void MI_MenuOutputSendEMail_Click(object sender, EventArgs e)
        {
            this.OutputResult(H_ResultDestination.EMAIL);
        }

        private void MI_MenuOutputSendAlvetec_Click(object sender, EventArgs e)
        {
            this.OutputResult(H_ResultDestination.ALVETEC);
        }

        /// <summary>
        /// Every sort string starts with TypeObject ascending, so group rows ("1") stay above order
        /// rows ("2") whatever the column. The Name column has its own toggle: from -1 or 1 it goes
        /// to 0 and sorts by SortId, and from 0 it goes to 1 and sorts by SortIdReverse, both
        /// ascending. Any other column sorts DESC when its glyph shows Ascending, otherwise ASC,
        /// and resets the Name status to -1.
        /// </summary>
        private void SetSortStatement(DataGridViewColumn newColumn)
        {
            if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
                return;

            // The first selected object is remembered so it can be selected again and scrolled
            // into view after the rebind.
            HN_EditedObject pOrderNodeTag = null;

            if (1 <= this.GetListView().SelectedRows.Count)
                pOrderNodeTag = this.GetListView().SelectedRows[0].Cells[0].Value as HN_EditedObject;

            if (newColumn.DataPropertyName == "Name")
            {
                m_iOrderCodeSortStatus++;
                m_iOrderCodeSortStatus = m_iOrderCodeSortStatus % 2;
                // Example: the status is -1 after Init, so the first click gives 0, the second
                // gives 1, and the third gives 2 % 2 = 0. The codes are reformatted before
                // sorting.
                FormateOrderCode();
            }
            else
                m_iOrderCodeSortStatus = -1;

            if ((newColumn.DataPropertyName == "Name") && (m_iOrderCodeSortStatus == 0))
            {
                // SortID instead of SortIdReverse, according to sorted order
                dataSetOrders.Tables[0].DefaultView.Sort = "TypeObject" + ", " +
                    "SortId" + " ASC";
                // Assigning DataSource again rebinds the grid to the re-sorted view.
                GetListView().DataSource = dataSetOrders.Tables[0].DefaultView;
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            else if ((newColumn.DataPropertyName == "Name") && (m_iOrderCodeSortStatus == 1))
            {
                // Reverse order uses a separately stored key sorted ascending, not SortId DESC.
                dataSetOrders.Tables[0].DefaultView.Sort = "TypeObject" + ", " +
                    "SortIdReverse" + " ASC";
                GetListView().DataSource = dataSetOrders.Tables[0].DefaultView;
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
            else if (newColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                dataSetOrders.Tables[0].DefaultView.Sort = "TypeObject" + ", " +
                    newColumn.DataPropertyName + " DESC";
                GetListView().DataSource = dataSetOrders.Tables[0].DefaultView;
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
            else
            {
                dataSetOrders.Tables[0].DefaultView.Sort = "TypeObject" + ", " +
                    newColumn.DataPropertyName + " ASC";
                GetListView().DataSource = dataSetOrders.Tables[0].DefaultView;
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }

            if (pOrderNodeTag != null)
                FindRowObject(pOrderNodeTag, this.GetListView());

            return;
        }

        /// <summary>
        /// Replaces header, menu and tooltip texts with numbered entries from the "WU_LSTORDE"
        /// translation set. The designer text is passed as the second argument of each lookup.
        /// </summary>
        private void Translate()
        {
            HN_Translation f_Translation;

            f_Translation = new HN_Translation("WU_LSTORDE");

            Image.HeaderText = f_Translation.Get(1, Image.HeaderText);
            f_Translation.Translate(NameDataGridViewTextBoxColumn, 2);
            f_Translation.Translate(descriptionDataGridViewTextBoxColumn, 3);
            f_Translation.Translate(createdDataGridViewTextBoxColumn, 4);
            f_Translation.Translate(modifiedDataGridViewTextBoxColumn, 5);
            f_Translation.Translate(this.ParentOrder, 10);
            f_Translation.Translate(this.Ordered, 9);
            f_Translation.Translate(this.Addr_Name, 6);
            f_Translation.Translate(this.Addr_dbid, 7);
            MI_Edit.Text = f_Translation.Get(8, MI_Edit.Text);
            Image.ToolTipText = f_Translation.Get(100, Image.ToolTipText);
            this.MI_DeleteFromJob.Text = f_Translation.Get(11, MI_DeleteFromJob.Text);


            // The translation object is disposed once all texts have been read.
            IDisposable facade = f_Translation;
            if (facade != null)
                facade.Dispose();

            return;
        }

        /// <summary>
        /// Works only with exactly one selected row holding an HN_Order; group rows and other
        /// selections do nothing. Orders whose split type is SET_SPLIT_ORDER are refused with a
        /// warning. After the modal dialog closes, a list embedded in a job is rebuilt from that
        /// job, and the edited order is selected again by its code.
        /// </summary>
        private unsafe void EditObject()
        {
            Dlg_WF_Order fDlgOrder;
            HN_Order f_pOrder;

            // Double click on list item
            if (1 == this.GetListView().SelectedRows.Count)
            {
                f_pOrder = this.GetListView().SelectedRows[0].Cells[0].Value as HN_Order;
                if (f_pOrder == null)
                    return;

                if (f_pOrder.SplitOrderType == SPLIT_ORDER_TYPE_T.SET_SPLIT_ORDER)
                {
                    HN_Translation f_Translation = new HN_Translation("HN_ORDER");
                    MessageBox.Show(f_Translation.Get(47, "__This order can not be edited because it has been splited."), f_Translation.Get(48, "Edit order error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                fDlgOrder = new Dlg_WF_Order(Manager, f_pOrder, 1);
                fDlgOrder.ShowDialog();
                H_Job* f_pJobParent = m_CurrentJobParent;
                if (f_pJobParent != null)
                {
                    RebuildList(Module1.ogd(f_pJobParent));
                    FindRecord(f_pOrder.Code);
                }

                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                if (fDlgOrder != null)
                    fDlgOrder.Dispose();
            }

            return;
        }

        /// <summary>
        /// Rewrites the Name cell of each order row and decides whether the ParentOrder column is
        /// shown. An order is indented by seven spaces when its parent id has a db id for which
        /// Module1.mmg is nonzero and Module1.oqm returns an object. Other orders get their plain
        /// code. Rows are visited in table order, not view order.
        /// </summary>
        private unsafe void FormateOrderCode()
        {
            HN_Order pOrder;
            int nb;
            string strCode = null;
            DataRow aRow;
            HP_Order* f_pOrder;
            HN_EditedObject tempEditedObject;
            bool IsSplitOrderAppeared = false;

            nb = TableOrders.DefaultView.Count;
            for (int i = 0; i < nb; i++)
            {
                aRow = TableOrders.Rows[i];
                tempEditedObject = (HN_EditedObject)aRow[4];
                if (tempEditedObject != null)
                {
                    pOrder = tempEditedObject as HN_Order;
                    if (pOrder != null)
                    {
                        if ((pOrder.ParentIdCodeP() != null) && (pOrder.ParentIdCodeP().GetDbId() != null) && (Module1.mmg(pOrder.ParentIdCodeP().GetDbId()) != 0))
                        {
                            f_pOrder = Module1.oqm(Module1.kpu(), pOrder.ParentIdCodeP().GetDbId(), Module1.NoError());

                            if (f_pOrder != null)
                            {
                                IsSplitOrderAppeared = true;
                                strCode = "       " + pOrder.Code;
                                Module1.kpq((PtObject*)f_pOrder, 0L);
                            }
                        }
                        else
                            strCode = pOrder.Code;

                        // Writes only when the text differs, so unchanged rows raise no column
                        // change events.
                        if (!object.Equals(aRow["Name"], strCode))
                            aRow["Name"] = strCode;
                    }
                }
            }

            // The ParentOrder column is visible only if at least one row was indented in this
            // pass.
            this.ParentOrder.Visible = IsSplitOrderAppeared;
            // Clears the batch flag, so from now on InsertObject formats after each single insert.
            m_bStatusToHideCreatedFromColumn = false;
            return;
        }

        private void ReleaseManagedResources()
        {
            // Disposes the owned order list and nulls the field, so a second call leaves it alone.
            // The designer components are disposed as well.
            if (m_pOrderList != null)
            {
                m_pOrderList.Dispose();
                m_pOrderList = null;
            }

            IContainer components;
            components = this.components;
            if (components != null)
                components.Dispose();

            this.ReleaseUnmanagedResources();
        }

        private void ReleaseUnmanagedResources()
        {
            return;
        }

        /// <summary>
        /// The finally blocks make sure the base control is disposed even when releasing this
        /// class's resources throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Returns the index of the first grid column bound to Description, or -1 when no column
        /// is.
        /// </summary>
        private int GetDescriptionColumnIndex()
        {
            foreach (DataGridViewColumn column in this.GetListView().Columns)
            {
                if (column.DataPropertyName == "Description")
                {
                    return column.Index;
                }
            }

            return -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool FindRecord(string aCode)
        {
            // Selects and scrolls to the first non-group row whose trimmed code equals aCode,
            // syncs the tree, and returns true. It returns false for a blank code, an empty view
            // or no match. aCode itself is not trimmed, so a code passed with surrounding spaces
            // does not match.
            int i, nb = TableOrders.DefaultView.Count;
            if ((aCode.Trim() != "") && (nb > 0))
            {
                for (i = 0; i < nb; i++)
                {
                    HN_EditedObject orderRecord = this.GetListView().Rows[i].Cells[0].Value as HN_EditedObject;
                    string code = orderRecord.Code.Trim();
                    if (code != "" && code == aCode && orderRecord.TypeObject != CCS_pt_type.PT_GROUP)
                    {
                        UnSelectRows();
                        this.GetListView().Rows[i].Selected = true;
                        this.GetListView().FirstDisplayedScrollingRowIndex = i;
                        CheckTreeViewCurrentObjectList(GetListView());

                        return true;
                    }
                }
            }

            return false;
        }

        private void CheckTreeViewCurrentObjectList(DataGridView aDataGridView)
        {
            // With exactly one selected row, selects that object's node in the tree.
            if (1 == aDataGridView.SelectedRows.Count)
            {
                HN_EditedObject pOrder;
                pOrder = aDataGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject;
                if (pOrder != null)
                    Manager.SelectNodeFromObject(pOrder, true);
            }
        }

        // Refreshes data of a data row using the given object
        public virtual unsafe void RefreshDataObject(System.Data.DataRow aDataRow, HN_EditedObject SelectedObject)
        {
            HN_Order fOrder;
            HN_Group fGroup;
            string sortId;
            string sortIdReverse;
            string strLastOrderDate;

            // Groups get TypeObject "1" and orders get "2", which SetSortStatement uses as its
            // first sort key. Any other type leaves the row untouched. Group rows get no dates,
            // sort keys or parent code.
            switch (SelectedObject.TypeObject)
            {
                case CCS_pt_type.PT_GROUP:
                    fGroup = (HN_Group)SelectedObject;
                    aDataRow["Image"] = this.ImageGroup;
                    aDataRow["Name"] = fGroup.Code;
                    aDataRow["Description"] = fGroup.Description;
                    aDataRow["TypeObject"] = "1";
                    aDataRow["Object"] = fGroup;
                    aDataRow["Addr_Name"] = "";
                    aDataRow["Addr_dbid"] = "";
                    break;

                case CCS_pt_type.PT_ORDER:
                    fOrder = (HN_Order)SelectedObject;

                    strLastOrderDate = fOrder.LastOrderDateString;

                    aDataRow["Image"] = this.ImagePermanentData;
                    aDataRow["Name"] = fOrder.Code;

                    // A child order shows its parent's code. Other orders get a single space.
                    if ((fOrder.ParentIdCodeP() != null) && (fOrder.ParentIdCodeP().GetDbId() != null) && (Module1.mmg(fOrder.ParentIdCodeP().GetDbId()) != 0))
                        aDataRow["ParentOrder"] = fOrder.ParentIdCodeP().Code;
                    else
                        aDataRow["ParentOrder"] = " ";

                    aDataRow["Description"] = fOrder.Description;
                    aDataRow["TypeObject"] = "2";
                    // Ordered is written only when there is a last order date, so a new row keeps
                    // DBNull and a refreshed row keeps its earlier value.
                    if (strLastOrderDate != "")
                        aDataRow["Ordered"] = strLastOrderDate;
                    // Created and Modified are DateTime columns, so these strings are converted on
                    // assignment and must parse as dates.
                    aDataRow["Created"] = fOrder.CreationDateString;
                    aDataRow["Modified"] = fOrder.LastModificationDateString;
                    aDataRow["Object"] = fOrder;
                    aDataRow["Addr_Name"] = fOrder.SupplierAddressName;
                    string dbId;
                    // The address Code goes into Addr_dbid only when the address has a SubCode;
                    // otherwise the cell is empty.
                    if (fOrder.SupplierAddress.SubCode != "")
                        dbId = fOrder.SupplierAddress.Code;
                    else
                        dbId = "";

                    aDataRow["Addr_dbid"] = dbId;

                    // Sort keys are stored as text, right-aligned to width 10, so string
                    // comparison matches numeric order for non-negative values of up to 10 digits.
                    // For example, 9 becomes "         9" and sorts before "        10", because a
                    // space comes before "1".
                    sortId = String.Format("{0, 10}", fOrder.SortId);
                    aDataRow["SortId"] = sortId;

                    sortIdReverse = String.Format("{0, 10}", fOrder.SortIdReverse);
                    aDataRow["SortIdReverse"] = sortIdReverse;

                    // Fills the provider's extra columns for this order.
                    _orderPickerColumnProvider.UpdateDataObject(aDataRow, SelectedObject);
                    break;
            }

            return;
        }

        // Removes the row of the order which has the code of the given object
        public virtual void DeleteCurrentRow(System.Data.DataTable aTable, HN_EditedObject SelectedObject, int aColumn)
        {
            // Matches by Code, not by object, and only among order rows. The first match is
            // removed and the loop stops at once, so the index shift caused by the removal never
            // matters.
            int i, nb = aTable.DefaultView.Count;
            DataRow aRow;
            HN_EditedObject aObject;
            for (i = 0; i < nb; i++)
            {
                aRow = aTable.Rows[i];
                aObject = (HN_EditedObject)aRow[aColumn];
                if ((SelectedObject.Code == aObject.Code) && (aObject.TypeObject == CCS_pt_type.PT_ORDER))
                {
                    aTable.Rows.Remove(aRow);
                    break;
                }
            }

            return;
        }

        // Refreshes the row which holds the given object
        public virtual void RefreshDataInList(System.Data.DataTable aTable, HN_EditedObject SelectedObject, int aColumn)
        {
            // Finds the row by comparing its Object cell with the given object using ==, unlike
            // DeleteCurrentRow's code match. Only the first such row is refreshed.
            int i, nb = aTable.DefaultView.Count;
            System.Data.DataRow aRow;
            for (i = 0; i < nb; i++)
            {
                aRow = aTable.Rows[i];
                if (SelectedObject == (HN_EditedObject)aRow[aColumn])
                {
                    this.RefreshDataObject(aRow, SelectedObject);
                    break;
                }
            }
        }

        // Search for row object in aDataGridView table, set the selected element
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool FindRowObject(HN_EditedObject aObject, DataGridView aDataGridView)
        {
            // Returns false only for null. Any other object returns true, whether or not a row was
            // found.
            if (aObject == null)
                return false;

            int i, nb = aDataGridView.Rows.Count;
            // The loop does not stop at a match, so if the object appears in several rows, the
            // last one stays selected and scrolled into view.
            for (i = 0; i < nb; i++)
            {
                if (aObject == (HN_EditedObject)aDataGridView.Rows[i].Cells[0].Value)
                {
                    UnSelectRows();
                    aDataGridView.Rows[i].Selected = true;
                    aDataGridView.FirstDisplayedScrollingRowIndex = i;
                }
            }

            return true;

        }

        // Inserts this control into the list panel of the manager
        public virtual void InsertFormInPanel()
        {
            // If the manager now uses a different panel, the old one is emptied and the new one is
            // adopted. The panel is then emptied again so this control is its only child. The
            // control takes the panel's size unless NoOverrideSplitContainerSize is set, and is
            // docked to fill the panel.
            if (m_pManager.PanelEditListContainer != m_psplitContainer)
            {
                if (m_psplitContainer != null)
                    m_psplitContainer.Controls.Clear();

                m_psplitContainer = m_pManager.PanelEditListContainer;
            }

            if (m_psplitContainer != null)
            {
                m_psplitContainer.Controls.Clear();
                m_psplitContainer.Controls.Add(this);
                if (!m_bNoOverrideSplitContainerSize)
                {
                    Size size;
                    size = m_psplitContainer.Size;
                    this.Size = size;
                }

                this.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckValidityOfDialogInputData()
        {
            // Always true, with no checks.
            return true;
        }

        /// <summary>
        /// Stores nothing.
        /// </summary>
        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
        }

        public unsafe H_Job* CurrentJobParent
        {
            get { return m_CurrentJobParent; }
            set { m_CurrentJobParent = value; }
        }

        public virtual bool NoOverrideSplitContainerSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bNoOverrideSplitContainerSize;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Setting true removes the minimum size and docks the control to fill. Setting
                // false only changes the flag and leaves size and docking as they were.
                m_bNoOverrideSplitContainerSize = value;
                if (value)
                {
                    Size minumumSize = new Size(0, 0);
                    this.MinimumSize = minumumSize;
                    this.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        public virtual System.Windows.Forms.Panel SpliterContainer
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
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True when this control is among the panel's children; false when there is no
                // panel.
                bool iFormInPanel = false;
                if (m_psplitContainer != null)
                {
                    m_psplitContainer.Controls.IndexOf(this);
                    iFormInPanel = m_psplitContainer.Controls.IndexOf(this) != -1;
                }

                return iFormInPanel;
            }
        }

        public System.Drawing.Image ImageGroup
        {
            get
            {
                return m_ImageGroup;
            }
        }

        public System.Drawing.Image ImagePermanentData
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
                // Only rows filled after the change get the new image; rows already in the table
                // keep the image they were given.
                m_ImagePermanentData = (System.Drawing.Image)Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(value)].Clone();
                return;
            }
        }
    }
}
