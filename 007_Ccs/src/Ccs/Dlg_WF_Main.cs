/*
 * Event handlers for the main ribbon form that turn menu, button, key, tree and tab events into
 * calls on Manager, which holds the tree view, the node selection, the currently edited object and
 * its show mode. Many handlers first call InvokeValidation and do nothing when it returns false,
 * so pending input in the embedded form is checked before any action. Many menu handlers do no
 * work themselves and queue the matching DoClick method with BeginInvoke. Creation handlers mostly
 * follow one sequence: deselect all nodes, create a node through CreatePermanentData or
 * CreateJobItem, select it, then start editing it. The two tab handlers run as a pair: the
 * Selecting handler may leave the current object or cancel the change, and the Selected handler
 * then loads the new tab's data.
 */
using System;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using MelneRen;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using MenuBarCategory = DevComponents.DotNetBar.ItemContainer;
#pragma warning disable 1591

namespace Ccs
{
    public partial class Dlg_WF_Main : RibbonForm
    {
        /// <summary>
        /// Creates glass-type permanent data and opens it for editing. The type starts as the combo
        /// selection and is replaced according to the menu item that raised the event. For example,
        /// a click on MI_NewGlassPanel yields pt_glass_pane and MI_NewGlassMetalSheet yields
        /// pt_metalsheet. Any other sender keeps the combo type.
        /// </summary>
        private void New_GlassTable_Click(object sender, EventArgs e)
        {
            if (InvokeValidation() && ValidateShortcutForItem(sender, e))
            {
                Manager.DeselectAllNodes();
                var selectedIndex = Manager.DataTypeObjectComboIndex;
                // The sender must be a ButtonItem; any other sender type throws
                // InvalidCastException here.
                var controlItem = (ButtonItem) sender;
                if (controlItem.Name.Equals(MI_NewGlassTable.Name))
                    selectedIndex = CCS_pt_type.pt_glass_flat;
                else if (controlItem.Name.Equals(MI_NewGlassPanel.Name))
                    selectedIndex = CCS_pt_type.pt_glass_pane;
                else if (controlItem.Name.Equals(MI_NewGlassComposite.Name))
                    selectedIndex = CCS_pt_type.pt_glass_composite;
                else if (controlItem.Name.Equals(MI_NewGlassMetalSheet.Name))
                    selectedIndex = CCS_pt_type.pt_metalsheet;
                var treeNode = Manager.CreatePermanentData(selectedIndex,
                    E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
                // A null node means nothing was created, so the new flag, the selection and the
                // edit mode are left unchanged.
                if (treeNode != null)
                {
                    // The new flag is set before selecting and editing, so it is already true when
                    // those calls run.
                    Manager.CurrentEditedObjectIsNew = true;
                    Manager.SelectNode(treeNode);
                    Manager.EditCurrentObject();
                }
            }

            // GC.KeepAlive keeps this form reachable until this point of the handler; the same
            // call closes many handlers below.
            GC.KeepAlive(this);
        }

        private void MI_SplitOrder_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // Only an HN_Order whose TypeObject is pt_order is split; any other edited object
                // leaves the handler with no effect.
                if (Manager.CurrentEditedObject is HN_Order order &&
                    order.TypeObject == CCS_pt_type.pt_order)
                {
                    // The form is disabled while the split and the browser refresh run, which
                    // blocks user input during that work.
                    Enabled = false;
                    order.SplitOrderFromOrderList();
                    RefreshBrowser();
                    Enabled = true;
                }
            }
        }

        /// <summary>
        /// Undoing a split is done by deleting the order with the second argument true. The order list
        /// is disposed when the using block ends.
        /// </summary>
        private void MI_UnSplitOrder_Click(object sender, EventArgs e)
        {
            OrderList orders = null;
            if (InvokeValidation())
            {
                // The form is disabled whenever validation passes, even when the edited object is
                // not an order, and it is enabled again at the end of the block.
                Enabled = false;
                if (Manager.CurrentEditedObject is HN_Order hN_Order &&
                    hN_Order.TypeObject == CCS_pt_type.pt_order)
                {
                    using (orders = new OrderList())
                    {
                        orders.push_back(hN_Order);
                        Manager.DeleteOrders(orders, true);
                    }
                }

                Enabled = true;
            }
        }

        private void BTN_QuickPricing_Click(object sender, EventArgs e)
        {
            // SetDatatoExecution gates the call. The cast requires the embedded form to be a
            // Dlg_WU_Job, otherwise it throws InvalidCastException.
            if (SetDatatoExecution())
                ((Dlg_WU_Job) Manager.EmbededForm).BTN_QuickPricing_Click(sender, e);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Creates an object of the combo's data type in WYSIWYG mode and selects it. Unlike the
        /// standard creation handler, it does not start editing.
        /// </summary>
        private void New_Data_WYSIWYG_Click(object sender, EventArgs e)
        {
            if (InvokeValidation() && ValidateShortcutForItem(sender, e))
            {
                Manager.DeselectAllNodes();
                var selectedIndex = Manager.DataTypeObjectComboIndex;
                var treeNode = CreatePermanentData(selectedIndex, E_OBJECT_CREATION_MODE.E_OCM_WYSIWYG, "");
                Manager.SelectNode(treeNode);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same flow as the WYSIWYG handler, but the object is created in ASCII mode.
        /// </summary>
        private void New_Data_ASCII_Click(object sender, EventArgs e)
        {
            if (InvokeValidation() && ValidateShortcutForItem(sender, e))
            {
                Manager.DeselectAllNodes();
                var selectedIndex = Manager.DataTypeObjectComboIndex;
                var treeNode = CreatePermanentData(selectedIndex, E_OBJECT_CREATION_MODE.E_OCM_ASCII, "");
                Manager.SelectNode(treeNode);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// F7 runs the construction and F5 refreshes the browser. Other keys are ignored, and
        /// e.Handled is not set, so the key still reaches other handlers.
        /// </summary>
        private void Dlg_WF_Main_KeyDown(object sender, KeyEventArgs e)
        {
            var key = e.KeyCode;
            if (key == Keys.F7)
                Manager.ExecuteConstruction();
            else if (key == Keys.F5)
                RefreshBrowser();
        }

        /// <summary>
        /// Runs before the permanent data tab changes and decides whether the current object may be
        /// left. m_bIgnoreTabChangeEvent turns the handler off, and no check is made while a tab
        /// page is being dragged.
        /// </summary>
        private void evSelectingPermanentDataTab(object sender, TabControlCancelEventArgs e)
        {
            if (!m_bIgnoreTabChangeEvent)
            {
                TabPage selectedTab = pdTabControl.SelectedTab;
                E_EDIT_VALID eEditValid;
                PermanentDataTabControl.PermanentDataInfo oldTag;
                string oldID;
                if (selectedTab != null && Manager.EventOnCurrentObject)
                {
                    oldTag = (PermanentDataTabControl.PermanentDataInfo)selectedTab.Tag;
                    if (pdTabControl.TabPageBeingDragged != null)
                        GC.KeepAlive(this);
                    else
                    {
                        int _;
                        _ = oldTag.Type;
                        // The new flag is read before ExitCurrentObject runs, so it reflects the
                        // object's state before it is left.
                        var currentEditedObjectIsNew = Manager.CurrentEditedObjectIsNew;
                        eEditValid = E_EDIT_VALID.VALID_STANDARD;
                        oldID = null;
                        if (Manager.CurrentEditedObject != null)
                            oldID = Manager.CurrentEditedObject.Code;
                        // ExitCurrentObject runs only in read-write mode and after validation
                        // passes. In any other case eEditValid stays VALID_STANDARD, so nothing
                        // below cancels the change or removes a tab.
                        if (Manager.ShowModeType == E_SHOW_MODE_TYPE.E_SMT_READ_WRITE &&
                            InvokeValidation())
                        {
                            eEditValid = Manager.ExitCurrentObject(!Manager.CurrentEditedObjectIsNew);
                            // VALID_CANCEL sets e.Cancel, which keeps the old tab selected and
                            // leaves the object in edit.
                            if (eEditValid == E_EDIT_VALID.VALID_CANCEL)
                            {
                                e.Cancel = true;
                                GC.KeepAlive(this);
                                return;
                            }
                        }

                        // A new object whose exit ended in VALID_ERROR is dropped. Its tab and
                        // list entry are removed by the code saved in oldID before the exit.
                        if (currentEditedObjectIsNew && eEditValid == E_EDIT_VALID.VALID_ERROR)
                            RemoveTabPageAndMemoryList(oldID);

                        GC.KeepAlive(this);
                    }
                }
                else
                    GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Runs after a tab change and loads what the new tab stands for. The type comes from the
        /// tab's PermanentDataInfo, or from m_LastType when the tab has none, and it becomes
        /// pt_article when Module1.psm accepts it.
        /// </summary>
        private unsafe void evSelectedPermanentDataTab(object sender, TabControlEventArgs e)
        {
            TabPage tabPage = e.TabPage;
            if (!Manager.EventOnCurrentObject)
            {
                GC.KeepAlive(this);
                return;
            }

            PermanentDataTabControl.PermanentDataInfo permanentDataInfo = null;
            if (tabPage != null)
                permanentDataInfo = (PermanentDataTabControl.PermanentDataInfo)tabPage.Tag;
            CCS_pt_type ccsPtType;
            if (permanentDataInfo != null)
                ccsPtType = (CCS_pt_type)permanentDataInfo.Type;
            else
                ccsPtType = m_LastType;
            if (Module1.psm(ccsPtType))
                ccsPtType = CCS_pt_type.pt_article;
            // A tab with an ID stands for one object, and SelectPermanentData opens it. The info's
            // Tag must hold a boxed int, otherwise the cast throws; a null Tag gives pt_unknown.
            if (permanentDataInfo != null && permanentDataInfo.ID != null)
            {
                bool isOrder = permanentDataInfo.Category == PermanentDataTabControl.eCategory.eOrders;
                CCS_pt_type tagType;
                if (permanentDataInfo.Tag != null)
                    tagType = (CCS_pt_type)(int)permanentDataInfo.Tag;
                else
                    tagType = CCS_pt_type.pt_unknown;
                SelectPermanentData(ccsPtType, permanentDataInfo.ID, tagType, isOrder);
            }
            else
            {
                // A tab without an ID stands for a type list. The edited object and show mode are
                // cleared before SelectPermanentDataType fills the list for that type.
                Manager.CurrentEditedObject = null;
                Manager.ShowModeType = E_SHOW_MODE_TYPE.E_SMT_NULL;
                bool permanentDataTabVisible = _RB_Tab_PermanentData.Visible || _RB_Tab_PermanentDataIntegrator.Visible;
                SelectPermanentDataType(ccsPtType, permanentDataTabVisible);
                // The ribbon tab is switched only when Module1.mgo returns false. Jobs go to the
                // job tab; other types go to the permanent data tab, but only when one of the two
                // permanent data ribbon tabs is visible.
                if (!Module1.mgo(Module1.lwu()))
                {
                    if (ccsPtType == CCS_pt_type.pt_job)
                        SwitchRibbonTab(RibbonName.eRibbonName.eTabJob);
                    else if (permanentDataTabVisible)
                        SwitchRibbonTab(RibbonName.eRibbonName.eTabPermanentData);
                }

                UpdateVisibleButtons();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Keeps the job form's leave routine from running twice. If it has not run yet, it runs
        /// now. If it has already run, the flag is only reset to false, so the next call runs it
        /// again. Nothing happens when no job, or no job form, is loaded.
        /// </summary>
        private unsafe void PreventInterCallsWith_Dlg_WU_Leave()
        {
            HN_Job currentEditedJob = Manager.CurrentEditedJob;
            Dlg_WU_Job dlgWuJob = null;
            if (currentEditedJob != null && currentEditedJob.GetJob() != null)
                dlgWuJob = (Dlg_WU_Job)currentEditedJob.LocalForm;
            if (dlgWuJob != null)
            {
                if (!dlgWuJob.HasJobLeaveBeenCalled())
                    dlgWuJob.JobLeaveRoutine();
                else
                    dlgWuJob.SetJobLeaveHasBeenCalled(false);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Calls ClearSourceRest on the job form of the current job. Nothing happens when no job is
        /// loaded.
        /// </summary>
        private unsafe void ClearDataGrig_Dlg_WU_Leave()
        {
            HN_Job currentEditedJob = Manager.CurrentEditedJob;
            Dlg_WU_Job dlgWuJob = null;
            if (currentEditedJob != null && currentEditedJob.GetJob() != null)
                dlgWuJob = (Dlg_WU_Job)currentEditedJob.LocalForm;
            if (dlgWuJob != null)
                dlgWuJob.ClearSourceRest();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Creates an empty job item and gives it an additional-cost-hour command with the argument
        /// 0L. The edited object is checked after CreateJobItem, and if it is not an HN_Item, no
        /// command is added and the icon is not refreshed.
        /// </summary>
        private void MI_AdditionalCostHour_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                CreateJobItem(E_OBJECT_CREATION_MODE.E_OCM_EMPTY);
                if (Manager.CurrentEditedObject is HN_Item currentEditedObject)
                {
                    currentEditedObject.AddArticleCommand(0L, ConstructionCommandType.ctAdditionalCostHour);
                    currentEditedObject.CheckJobItemIcon();
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// This handler and the next three pass only their command type to JobItemAdditionalArticle
        /// and do not call InvokeValidation themselves.
        /// </summary>
        private void MI_JobItemArticleLength_Click(object sender, EventArgs e)
        {
            JobItemAdditionalArticle(ConstructionCommandType.ctMultipleLength);
        }

        private void MI_JobItemArticlePiece_Click(object sender, EventArgs e)
        {
            JobItemAdditionalArticle(ConstructionCommandType.ctMultiplePiece);
        }

        private void MI_JobItemArticleAdditionalPiece_Click(object sender, EventArgs e)
        {
            JobItemAdditionalArticle(ConstructionCommandType.ctAdditionalPiece);
        }

        private void MI_JobItemArticleGlass_Click(object sender, EventArgs e)
        {
            JobItemAdditionalArticle(ConstructionCommandType.ctGlassItem);
        }

        private void New_JobItem_Empty_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
                CreateJobItem(E_OBJECT_CREATION_MODE.E_OCM_EMPTY);
        }

        /// <summary>
        /// Acts only when the embedded form is a Dlg_WU_ListGeneric. The argument true adds the
        /// macro call, and the matching delete handler passes false.
        /// </summary>
        private void _RB_Btn_AddMacroConstruction_Click(object sender, EventArgs e)
        {
            if (Manager.EmbededForm is Dlg_WU_ListGeneric embededForm)
                embededForm.AddDeleteCallMacroInConstruction(true);
            GC.KeepAlive(this);
        }

        private void _RB_Btn_DeleteMacroConstruction_Click(object sender, EventArgs e)
        {
            if (Manager.EmbededForm is Dlg_WU_ListGeneric embededForm)
                embededForm.AddDeleteCallMacroInConstruction(false);
            GC.KeepAlive(this);
        }

        private void MI_JobItemNew_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // On a job outside the commissioned view, a new job is created from defaults. The
                // ribbon category's updates are suspended around that call.
                // New_Data_FromDefault_Click calls InvokeValidation a second time.
                if (m_CurrentObjectType == CCS_pt_type.pt_job && Manager.TreeViewMode != E_TREE_VIEW_MODE.E_TVM_COMMISSIONED)
                {
                    _RB_Category_Job_2.BeginUpdate();
                    New_Data_FromDefault_Click(sender, e);
                    _RB_Category_Job_2.EndUpdate();
                    GC.KeepAlive(this);
                }
                else
                {
                    // In every other case a job item is pasted. When no node is selected, the root
                    // node is used, which requires the tree to have at least one node.
                    if (TreeViewGroup.SelectedNode == null)
                        TreeViewGroup.SelectedNode = TreeViewGroup.Nodes[0];
                    CreateJobItem(E_OBJECT_CREATION_MODE.E_OCM_PASTE);
                }
            }
        }

        private void MI_MenuEditAutoSaveMode_CheckedChanged(object sender, EventArgs e)
        {
            int imageIndex;
            // The auto-save item shows image 1 when checked and image 0 when unchecked.
            if (!MI_MenuEditAutoSaveMode.Checked)
                imageIndex = 0;
            else
                imageIndex = 1;
            MI_MenuEditAutoSaveMode.ImageIndex = imageIndex;
            GC.KeepAlive(this);
        }

        private void MI_ShowGroupCode_CheckedChanged(object sender, EventArgs e)
        {
            int imageIndex;
            // The group code item shows image 2 when checked and image 3 when unchecked.
            if (!MI_ShowGroupCode.Checked)
                imageIndex = 3;
            else
                imageIndex = 2;
            MI_ShowGroupCode.ImageIndex = imageIndex;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs when the job ribbon tab becomes checked; unchecking does nothing.
        /// </summary>
        private void _RB_Tab_Job_CheckedChanged(object sender, EventArgs e)
        {
            if (_RB_Tab_Job.Checked)
            {
                UpdateRibbonTab(RibbonName.eRibbonName.eTabJob);
                bool cancelled = false;
                // A non-job object in read-write mode is left first. For example, an article being
                // edited whose exit returns VALID_CANCEL sets cancelled, so the job list is not
                // selected, but the ribbon layout is still updated. If validation fails, cancelled
                // stays false and the job list is selected anyway.
                if (Manager.ShowModeType == E_SHOW_MODE_TYPE.E_SMT_READ_WRITE &&
                    m_CurrentObjectType != CCS_pt_type.pt_job && InvokeValidation())
                    cancelled = Manager.ExitCurrentObject() == E_EDIT_VALID.VALID_CANCEL;

                if (!cancelled && m_CurrentObjectType != CCS_pt_type.pt_job)
                    SelectPermanentDataType(CCS_pt_type.pt_job, true);

                Module1.UpdateRibbonTabLayout(_RB_Panel_Job);
            }

            GC.KeepAlive(this);
        }

        private void MI_PopUpMenuTreeView_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The tree's context menu stays closed while the embedded form holds data that has not
            // been validated.
            if (!Manager.IsEmbededFormDataValidated)
                e.Cancel = true;
            GC.KeepAlive(this);
        }

        private void MI_TransferCountryCodes_Click(object sender, EventArgs e)
        {
            // BeginInvoke posts the DoClick method to the form's message queue, so it runs after
            // this click handler has returned. The other handlers that call BeginInvoke work the
            // same way.
            BeginInvoke(new MFCallBack(MI_TransferCountryCodes_DoClick));
        }

        private void MI_ShowGroupCode_Click(object sender, EventArgs e)
        {
            // Only refreshes the translated text; the checked-changed handler swaps the item's
            // image.
            RefreshTranslatedText();
        }

        private void MI_PurgeLastEditedObject_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_PurgeLastEditedObject_DoClick));
        }

        private void BTN_PrintAllDocuments_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(BTN_PrintAllDocuments_DoClick));
        }

        /// <summary>
        /// Prints all documents of a job. Outside the commissioned view, the current object is put
        /// into edit first and bExit records that the view has to be restored afterwards.
        /// </summary>
        private void BTN_PrintAllDocuments_DoClick()
        {
            if (InvokeValidation())
            {
                HN_Job currentEditedJob = null;
                var bExit = false;
                if (Manager.TreeViewMode != E_TREE_VIEW_MODE.E_TVM_COMMISSIONED)
                {
                    Manager.EditCurrentObject();
                    bExit = true;
                }

                // The mode is read again after EditCurrentObject. If the view is still not
                // commissioned, the method returns without printing.
                if (Manager.TreeViewMode == E_TREE_VIEW_MODE.E_TVM_COMMISSIONED)
                {
                    currentEditedJob = Manager.CurrentEditedJob;
                    if (currentEditedJob != null)
                        currentEditedJob.PrintAllDocumentsProcess(bExit);
                    // When bExit is set, the job is closed and the all-references view is rebuilt.
                    // The path to the selected node is taken before FillTreeViewAll refills the
                    // tree, and that path is used to select the same node again; the saved show
                    // mode is restored too. A job that was opened already commissioned is printed
                    // with bExit false, and the view stays as it is.
                    if (bExit)
                    {
                        currentEditedJob.Close();
                        var pathToSelectedNode = Manager.GetPathToSelectedNode();
                        Manager.TreeViewMode = E_TREE_VIEW_MODE.E_TVM_ALL_REFERENCES;
                        Manager.ShowModeType = Manager.SaveShowModeType;
                        Manager.FillTreeViewAll();
                        TreeViewGroup.Nodes[0].Expand();
                        Manager.SelectNodeFromPath(pathToSelectedNode);
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return;
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Merges the orders selected in the order list into one new accumulated order. An empty
        /// selection creates nothing, and the order list is disposed afterwards.
        /// </summary>
        private void New_Accumulated_Order_Click(object sender, EventArgs e)
        {
            OrderList orders = null;
            if (InvokeValidation())
            {
                Manager.DeselectAllNodes();
                if (Manager.EmbededForm is Dlg_WU_OrderList embededForm)
                {
                    using (orders = new OrderList())
                    {
                        embededForm.GetSelectedOrders(orders);
                        // GetSelectedOrders fills the list from the order list form. An empty
                        // selection creates nothing, and a null result from
                        // CreatePermanentDataOrder skips selecting and editing.
                        if (orders.Count() > 0)
                        {
                            var hN_TreeNode = Manager.CreatePermanentDataOrder(orders);
                            if (hN_TreeNode != null)
                            {
                                Manager.SelectNode(hN_TreeNode);
                                Manager.EditCurrentObject();
                            }
                        }
                    }
                }
            }

            GC.KeepAlive(this);
        }

        private void MI_MenuEditLoadJobItemFromFile_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // Single requires exactly one selected object and throws InvalidOperationException
                // for zero or several. The cast requires that object to be an HN_Construction.
                var hN_EditedObject =
                    (HN_Construction) Manager.GetSelectionAsFlatList().Single();
                Manager.ReplaceJobItemFromFile(hN_EditedObject);
                UpdateVisibleButtons();
            }
        }

        private void MI_RefreshBrowser_Click(object sender, EventArgs e)
        {
            RefreshBrowser();
        }

        private void NewPhase_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // After the empty phase is created, the job item descriptions under the root node
                // are refreshed.
                CreatePhase(E_OBJECT_CREATION_MODE.E_OCM_EMPTY);
                Manager.RefreshTextNodeJobItemDescription(
                    ((HN_TreeNode) TreeViewGroup.Nodes[0]).Nodes);
            }

            GC.KeepAlive(this);
        }

        private void New_Group_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                Manager.DeselectAllNodes();
                // Creates a group with default values. The node is selected through
                // TreeViewGroup.SelectedNode rather than Manager.SelectNode and then opened for
                // editing.
                var hN_TreeNode = CreatePermanentData(CCS_pt_type.pt_group, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT, "");
                if (hN_TreeNode != null)
                {
                    TreeViewGroup.SelectedNode = hN_TreeNode;
                    Manager.EditCurrentObject();
                }
            }

            GC.KeepAlive(this);
        }

        private void MI_LoadJobWithData_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_LoadJobWithData_DoClick));
        }

        private void MI_LoadJobWithPermanentDataBySelection_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // The import dialog runs modally and is disposed after it closes. The browser is
                // refreshed whatever the dialog's result was.
                var hN_JobWithData = new Dlg_WF_ImportJobAndData(Manager);
                hN_JobWithData.ShowDialog();
                hN_JobWithData.Dispose();
                RefreshBrowser();
            }
        }

        private void MI_SaveJobWithData_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_SaveJobWithData_DoClick));
        }

        private void MI_CountryCodes_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_CountryCodes_DoClick));
        }

        private void MI_ImportCountryCodes_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportCountryCodes_DoClick));
        }

        private void MI_ExportCountryCodes_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ExportCountryCodes_DoClick));
        }

        private void TrwGroup_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            // Clears the CollapseStarted flag once a tree node has collapsed and redraws the tree.
            Manager.CollapseStarted = false;
            TrwGroup.Invalidate();
            GC.KeepAlive(this);
        }

        private void BT_Construction_Click(object sender, EventArgs e)
        {
            // Acts only when the embedded form is a Dlg_WU_Item and passes the click on to its
            // execute button.
            if (Manager.EmbededForm is Dlg_WU_Item embededForm)
                embededForm.OnExecuteButtonClick(sender, e);
            GC.KeepAlive(this);
        }

        private void MI_AttendPermanentData_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // The dialog is set up for the current object type, an empty string, the manager
                // and true. After the modal run, the form is enabled and the browser refreshed.
                var wfPermanentDataState = new Dlg_WF_AttentPermanentData();
                wfPermanentDataState.InitFields(m_CurrentObjectType, "", Manager, true);
                wfPermanentDataState.ShowDialog();
                wfPermanentDataState.Dispose();
                Enabled = true;
                RefreshBrowser();
            }
        }

        private void MI_Save_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
                Manager.SaveCurrentObject();
            GC.KeepAlive(this);
        }

        private void MI_DataExit_Click(object sender, EventArgs e)
        {
            // Closes the main form only when the pending input passes validation.
            if (InvokeValidation())
                Close();
        }

        private void MI_Replace_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_Replace_DoClick));
        }

        private void MI_BackupData_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_BackupData_DoClick));
        }

        private void MI_CheckXML_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_CheckXML_DoClick));
        }

        private void MI_BackupDataXML_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_BackupDataXML_DoClick));
        }

        private void MI_LoadData_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_LoadData_DoClick));
        }

        private void MI_ImportAscii_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportAscii_DoClick));
        }

        private void MI_ImportPriceUpdate_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportPriceUpdate_DoClick));
        }

        private void MI_ImportGlassPriceUpdate_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportGlassPriceUpdate_DoClick));
        }

        private void MI_ImportGlazings_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportGlazings_DoClick));
        }

        private void MI_ExportASCII_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ExportASCII_DoClick));
        }

        private void MI_Options_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_Options_Click_DoClick));
        }

        private void MI_PrinterSetup_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_PrinterSetup_DoClick));
        }

        private void MI_ErrorMessages_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ErrorMessages_DoClick));
        }

        private void MI_StockManagement_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_StockManagement_DoClick));
        }

        private void MI_LORRETORViewer_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_LORRETORViewer_DoClick));
        }

        private void MI_LanguageFlag_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_LanguageFlag_DoClick));
        }

        private void MI_ImportStandardTexts_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportStandardTexts_DoClick));
        }

        private void MI_ExportStandardTexts_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ExportStandardTexts_DoClick));
        }

        private void MI_Statistics_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_Statistics_DoClick));
        }

        private void MI_ImportTexts_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ImportTexts_DoClick));
        }

        private void MI_ASCIIInterface_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ASCIIInterface_DoClick));
        }

        private void MI_ResetDatabase_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_ResetDatabase_DoClick));
        }

        private void MI_Help_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_Help_DoClick));
        }

        private void MI_AboutSyrotec_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MFCallBack(MI_AboutSyrotec_DoClick));
        }

        private void CopyObject_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
                Manager.Copy();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validation runs before the work is queued, so a failed check queues nothing.
        /// </summary>
        private void EditRoot_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
                BeginInvoke(new MFCallBack(EditRoot_Click_DoClick));
        }

        private void EditRoot_Click_DoClick()
        {
            // EditingMainGroup is true only while the root node's item data is made the edited
            // object and edited. It is reset after the buttons are updated.
            Manager.EditingMainGroup = true;
            Manager.CurrentEditedObject = ((HN_TreeNode) TreeViewGroup.Nodes[0]).ItemData;
            Manager.EditCurrentObject();
            UpdateVisibleButtons();
            Manager.EditingMainGroup = false;
            GC.KeepAlive(this);
        }

        private void LoadJobFromFile_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // Loads a job from a file and then updates which buttons are visible for the new
                // state; the two save handlers below follow the same steps.
                Manager.LoadJobFromFile();
                UpdateVisibleButtons();
            }
        }

        private void SaveJobToFile_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                Manager.SaveJobToFile();
                UpdateVisibleButtons();
            }
        }

        private void SaveItemToFile_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                Manager.SaveItemToFile();
                UpdateVisibleButtons();
            }
        }

        private void PasteObject_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // The tree is invalidated after the paste so the new node is drawn; the paste-link
                // handler does the same.
                Manager.CreateNewFrom();
                TreeViewGroup.Invalidate();
            }

            GC.KeepAlive(this);
        }

        private void PasteLinkObject_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                Manager.PasteLink();
                TreeViewGroup.Invalidate();
            }

            GC.KeepAlive(this);
        }

        private void New_Data_Standard_Click(object sender, EventArgs e)
        {
            if (InvokeValidation() && ValidateShortcutForItem(sender, e))
            {
                Manager.DeselectAllNodes();
                var eObpType = Manager.DataTypeObjectComboIndex;
                // The node is selected even before the null check. Editing starts only for data
                // types whose edit type is STANDARD_LOCAL or STANDARD_GLOBAL; other edit types
                // leave the new object selected but not edited.
                var hN_TreeNode = CreatePermanentData(eObpType, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT, "");
                Manager.SelectNode(hN_TreeNode);
                if (hN_TreeNode != null)
                {
                    var e_TYPE_EDIT = HN_PermanentDataListItem.PermanentDataItemList.TypeEditByID(eObpType);
                    switch (e_TYPE_EDIT)
                    {
                        case E_TYPE_EDIT.E_TE_STANDARD_LOCAL:
                        case E_TYPE_EDIT.E_TE_STANDARD_GLOBAL:
                            Manager.EditCurrentObject();
                            break;
                    }
                }
            }

            GC.KeepAlive(this);
        }

        private void New_Data_FromDefault_Click(object sender, EventArgs e)
        {
            // Does nothing in the commissioned view.
            if (Manager.TreeViewMode == E_TREE_VIEW_MODE.E_TVM_COMMISSIONED)
            {
                GC.KeepAlive(this);
            }
            else
            {
                if (InvokeValidation())
                {
                    var obpTypeOfSelectedJobNode = Manager.DataTypeObjectComboIndex;
                    {
                        // Like the standard creation handler, but the new node's item data is set
                        // directly as the edited object instead of selecting the node. The same
                        // two edit types start editing.
                        var hN_TreeNode = CreatePermanentData(obpTypeOfSelectedJobNode,
                            E_OBJECT_CREATION_MODE.E_OCM_DEFAULT, "");
                        var e_TYPE_EDIT =
                            HN_PermanentDataListItem.PermanentDataItemList.TypeEditByID(
                                obpTypeOfSelectedJobNode);
                        if (hN_TreeNode != null)
                        {
                            switch (e_TYPE_EDIT)
                            {
                                case E_TYPE_EDIT.E_TE_STANDARD_LOCAL:
                                case E_TYPE_EDIT.E_TE_STANDARD_GLOBAL:
                                    Manager.CurrentEditedObject = hN_TreeNode.ItemData;
                                    Manager.EditCurrentObject();
                                    break;
                            }
                        }
                    }
                    GC.KeepAlive(this);
                    return;
                }

                GC.KeepAlive(this);
            }
        }

        private void New_Data_FromFile_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // Always creates a job in FROMFILE mode, whatever the combo shows, and opens the
                // new node for editing.
                var hN_TreeNode = CreatePermanentData(CCS_pt_type.pt_job, E_OBJECT_CREATION_MODE.E_OCM_FROMFILE, "");
                if (hN_TreeNode != null)
                {
                    TreeViewGroup.SelectedNode = hN_TreeNode;
                    Manager.EditCurrentObject();
                }
            }

            GC.KeepAlive(this);
        }

        private void New_JobItem_StandardConstructionByGeneral_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // On a job outside the commissioned view, the job is put into edit before the job
                // item is pasted. When no node is selected, the root node is used.
                if (m_CurrentObjectType == CCS_pt_type.pt_job && Manager.TreeViewMode != E_TREE_VIEW_MODE.E_TVM_COMMISSIONED)
                    Manager.EditCurrentObject();
                if (TreeViewGroup.SelectedNode == null)
                    TreeViewGroup.SelectedNode = TreeViewGroup.Nodes[0];
                CreateJobItem(E_OBJECT_CREATION_MODE.E_OCM_PASTE);
            }
        }

        private void New_JobItem_ByCopy_Click(object sender, EventArgs e)
        {
            if (InvokeValidation())
            {
                // When no node is selected, the root node is used, and the job item is created by
                // copying.
                if (TreeViewGroup.SelectedNode == null)
                    TreeViewGroup.SelectedNode = TreeViewGroup.Nodes[0];
                CreateJobItem(E_OBJECT_CREATION_MODE.E_OCM_COPY);
            }
        }
    }
}
