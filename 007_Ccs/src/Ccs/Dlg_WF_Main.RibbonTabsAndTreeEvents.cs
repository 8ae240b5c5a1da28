namespace Ccs
{
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using HDialogs.Controllers;
using HDialogs.Drawing;
using Kernel.dotnet.BackWorker;
using Kernel.dotnet.SearchAndReplace;
using Kernel.dotnet.Translation;
using Presentation.StaticConstruction;
using Presentation.WPF;
using Presentation.WPF.SearchAndReplace;

/// <summary>
/// This class is the main window of the program.
/// </summary>
public partial class Dlg_WF_Main : RibbonForm
{
    public void AddRibbonTab(DevComponents.DotNetBar.RibbonTabItem ribbonTab)
    {
        bool lastRibbonTabWasRemoved = false;
        // An existing tab with the same name is removed before being recreated, so the tab is
        // never listed twice. The flag then keeps the tab remembered for RemoveRibbonTab from
        // being overwritten by the tab being replaced.
        if (_RB_Control.SelectedRibbonTabItem != null && ribbonTab != null && _RB_Control.Items.Contains(ribbonTab.Name))
        {
            _RB_Control.Items.Remove(ribbonTab.Name);
            lastRibbonTabWasRemoved = true;
        }

        // This dereferences ribbonTab, so a null argument throws here even though the check above
        // tolerates null.
        DevComponents.DotNetBar.RibbonTabItem ribbonTabItem = _RB_Control.CreateRibbonTab(ribbonTab.Text, ribbonTab.Name);
        _RB_Control.Refresh();
        // The new item takes over the panel of the passed tab, and the panel is added to the
        // ribbon controls so it fills the tab area when selected.
        ribbonTabItem.Panel = ribbonTab.Panel;
        ribbonTabItem.Panel.Dock = DockStyle.Fill;
        _RB_Control.Controls.Add(ribbonTabItem.Panel);
        if (!lastRibbonTabWasRemoved)
        {
            // This remembers the tab that was active before, so RemoveRibbonTab can return the
            // user to it.
            lastSelectedRibonTabItem = _RB_Control.SelectedRibbonTabItem;
        }
        _RB_Control.SelectedRibbonTabItem = ribbonTabItem;
    }

    public void AddRibbonTab(IRibbonTab ribbonTab)
    {
        DevComponents.DotNetBar.RibbonTabItem ribbonTabItem = ribbonTab.GetRibbonTabItem();
        AddRibbonTab(ribbonTabItem);
    }

    public void RemoveRibbonTab(DevComponents.DotNetBar.RibbonTabItem ribbonTab)
    {
        if (_RB_Control.Items.Contains(ribbonTab.Name))
        {
            _RB_Control.Items.Remove(ribbonTab.Name);
            // Selection falls back to the tab active before the last AddRibbonTab. Removing a tab
            // that is not present changes nothing.
            _RB_Control.SelectedRibbonTabItem = lastSelectedRibonTabItem;
        }
    }

    public void RemoveRibbonTab(IRibbonTab ribbonTab)
    {
        DevComponents.DotNetBar.RibbonTabItem ribbonTabItem = ribbonTab.GetRibbonTabItem();

        if (_RB_Control.Items.Contains(ribbonTabItem.Name))
        {
            _RB_Control.Items.Remove(ribbonTabItem.Name);
            _RB_Control.SelectedRibbonTabItem = lastSelectedRibonTabItem;
        }
    }

    /// <summary>
    /// manages the click event for the menu item: Job price details
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_JobPriceDetails_Click(object sender, EventArgs e)
    {
        if (SetDatatoExecution())
        {
            ((Dlg_WU_Job)Manager.EmbededForm).MI_JobPriceDetails_Click(sender, e);
        }
    }

    /// <summary>
    /// manages the click event for the menu item: IFC Export
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_IFC_Export_Click(object sender, EventArgs e)
    {
        if (SetDatatoExecution())
        {
            m_pManager.IfcExportJob(Manager.CurrentEditedJob);
        }
    }

    /// <summary>
    /// Refreshes the browser window in order to update all its values
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void BT_RefreshTreeView_Click(object sender, EventArgs e)
    {
        RefreshBrowser();
    }

    /// <summary>
    /// Removes the existent links between a job and its construction element within the group selected in the browser
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_RemoveExistingLinks_Click(object sender, EventArgs e)
    {
        // When the embedded list has selected rows, every selected group is processed, not only
        // the first. Otherwise the group selected in the tree is used.
        if (Manager.EmbededListRoot != null && Manager.EmbededListRoot.GetListView() != null && Manager.EmbededListRoot.GetListView().SelectedRows.Count != 0)
        {
            // NICA-3120: Evaluate all selections, not only the first.
            foreach (HN_EditedObject item in Manager.GetSelectionAsFlatList())
            {
                // Only groups have links to remove; other selected objects are skipped.
                if (item is HN_Group g)
                {
                    Manager.DeleteExistingLinks(g);
                }
            }
        }
        else
        {
            // This assumes the tree has a selected HN_TreeNode; with no selection the cast's
            // target is null and the property access throws.
            if (((HN_TreeNode)TreeViewGroup.SelectedNode).ItemData is HN_Group g)
            {
                Manager.DeleteExistingLinks(g);
            }
        }

        // The copy buffer is cleared after links are deleted, and then the browser is refreshed to
        // show the change.
        Manager.CopyPaster.Reset();
        RefreshBrowser();
    }

    /// <summary>
    /// Updates the supplementary forms shown in the tab control on the right side of the design form
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void Tab_Click(object sender, EventArgs e)
    {
        if (Manager.ShowModeType != E_SHOW_MODE_TYPE.SMT_EMBEDDED)
        {
            Manager.EditCurrentObject();
        }
    }

    /// <summary>
    /// Restores all the elements added to bin
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_MenuEditRestoreAllFromBin_Click(object sender, EventArgs e)
    {
        if (InvokeValidation())
        {
            // The wait cursor is restored before refreshing. An exception in RestoreAllFromBin
            // would leave the wait cursor set.
            Cursor = Cursors.WaitCursor;
            Manager.RestoreAllFromBin();
            Cursor = Cursors.Default;
            RefreshBrowser();
        }
    }

    /// <summary>
    /// Sets all permanent data forms within the permanent data tab control to call method CheckValue() on pressing arrow keys.
    /// </summary>
    public void SetTabControlClickEvent()
    {
        this.pdTabControl.GetPermanentDataContainer().Click += Tab_Click;
    }

    public void OpenPermanentDataFromSearchAndReplace(object sender, EventArgs evArgs)
    {
        if (evArgs is SearchAndReplaceResult.SearchAndReplaceEventArgs e)
        {
            string id = e.ResultPtr.DatabaseId;
            CCS_pt_type type = e.ResultPtr.DbidType;
            // Machine results open the machine management view rather than the permanent data
            // tree. Every other type selects its data type first, so the item lookup runs against
            // that type's nodes.
            if (type == CCS_pt_type.PT_MACHINES)
            {
                MI_JobMachineManagement_Click(sender, evArgs);
            }
            else
            {
                SelectPermanentDataTypeFromSearchAndReplace(type);
                Manager.EditItemFromHistory(TreeViewGroup.Nodes, id, type);
            }
        }
    }

    /// <summary>
    /// Moves down the selected node as array element to the next n-position
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_MenuEditDown_Click(object sender, EventArgs e)
    {
        if (CanMoveDown(Manager.GetSelection()))
        {
            Manager.MoveDown();
        }
    }

    /// <summary>
    /// Moves up the selected node as array element to the n-1 position
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_MenuEditUp_Click(object sender, EventArgs e)
    {
        if (CanMoveUp(Manager.GetSelection()))
        {
            Manager.MoveUp();
        }
    }

    /// <summary>
    /// Deletes selection within the permanent data form in order of possible delete operations: bin / delete item / create copy
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void MI_MenuEditDeletePD_Click(object sender, EventArgs e)
    {
        if (InvokeValidation())
        {
            Manager.DeleteSelectedPD();
        }
    }

    /// <summary>
    /// Creates an agglomerated string out of the strings given into the SortedSet parameter
    /// </summary>
    /// <param name="typeName">the ci string type</param>
    /// <param name="contentSet">the set containing desigantion + reference strings sorted in an alphabetical order</param>
    /// <returns>the full name of the file which was created</returns>
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "<Pending>")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<Pending>")]
    [SuppressMessage("Microsoft.Naming", "CA1307:SpecifyStringComparison", Justification = "<Pending>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "<Pending>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
    private string CreateTypeReferenceDesignationFile(string typeName, SortedSet<string> contentSet)
    {
        string dataContent = "";

        // Items are joined in the set's sorted order, each ending with a newline, so three items
        // give three lines and an empty set gives an empty file.
        foreach (string item in contentSet)
        {
            dataContent += item + '\n';
        }

        DateTime now = DateTime.Now;
        // All three spans hold the same time of day, so hours, minutes and seconds come from one
        // reading of the clock.
        TimeSpan SS = now.TimeOfDay, MM = now.TimeOfDay, HH = now.TimeOfDay;
        // The name is relative to the current working directory. Parts are not zero-padded: month
        // 3 and minute 5 appear as "3" and "5". Two calls in the same second produce the same
        // name.
        string dataPath = "Designations" + typeName + now.Year + "_" + now.Month + "_" + now.Day + "-" + HH.Hours + "_" + MM.Minutes + "_" + SS.Seconds + ".txt";
        // An existing file with the same name is deleted first, so the append-mode writer below
        // starts from an empty file.
        if (File.Exists(dataPath))
        {
            File.Delete(dataPath);
        }

        // The writer is closed explicitly; if Write throws, the file handle stays open until
        // finalization.
        System.IO.StreamWriter sw = new System.IO.StreamWriter(dataPath, true);
        sw.Write(dataContent);
        sw.Close();
        return dataPath;
    }

    private void MI_JobCarbonFootprint_Click(object sender, EventArgs e)
    {
        if (SetDatatoExecution())
        {
            ((Dlg_WU_Job)Manager.EmbededForm).MI_JobCarbonFootprint_Click(sender, e);
        }
    }

    /// <summary>
    /// Suppresses all possible visual changes that might appear within the treeview of permanent data during collapse action
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void TrwGroup_BeforeCollapse(object sender, AdvTreeNodeCancelEventArgs e)
    {
        Manager.CollapseStarted = true;
    }

    /// <summary>
    /// Suppresses all possible visual changes that might appear within the treeview of permanent data during expand action
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void TrwGroup_AfterExpand(object sender, AdvTreeNodeEventArgs e)
    {
        // While a collapse is in progress, any expansion is undone immediately so the tree does
        // not visibly open and close.
        if (Manager.CollapseStarted)
        {
            e.Node.Collapse();
        }
        // This repaints the whole tree rather than only the changed node.
        TrwGroup.Invalidate(); //to schedule a paint event for all the tree view
    }

    /// <summary>
    /// Event raised from form design resizing
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
    {
        // Above 70 pixels the tree counts as open. At or below that, it snaps to a 25 pixel strip
        // showing only the "Show tree" button.
        if (splitContainer1.SplitterDistance > 70)
        {
            panel2.Visible = false;
            PanelSplitterLeft.Visible = true;
        }
        else
        {
            using (var tr = new HN_Translation("WF_MAIN"))
            {
                toolTip2.SetToolTip(BT_HideTree, tr.Get(1044, "__Show tree"));
            }
            BT_HideTree.ImageIndex = 15;
            panel2.Visible = true;
            PanelSplitterLeft.Visible = false;

            // NICA-4558: We prevent stack overflow by removing the event handler here and then restoring it again.
            this.splitContainer1.Panel1.Resize -= new System.EventHandler(this.splitContainer1_Panel1_Resize);
            // The handler is detached while the splitter is moved, because setting
            // SplitterDistance resizes Panel1 and would raise this handler again from inside
            // itself; it is reattached right after, so later user drags still collapse the tree.
            splitContainer1.SplitterDistance = 25;
            this.splitContainer1.Panel1.Resize += this.splitContainer1_Panel1_Resize;
        }
    }

    /// <summary>
    /// __Hide / Show tree
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void BT_HideTree_Click(object sender, EventArgs e)
    {
        // The threshold is twice the width of the collapsed-strip panel. Wider than that toggles
        // closed to one panel width, which falls under 70 and triggers the collapse handler.
        // Otherwise it reopens to ten panel widths; a 25 pixel panel gives 250.
        int twoPanelsWidth = panel2.Width * 2;
        if (splitContainer1.SplitterDistance > twoPanelsWidth)
        {
            splitContainer1.SplitterDistance = panel2.Width;
        }
        else
        {
            splitContainer1.SplitterDistance = panel2.Width * 10;
        }
    }

    private void MI_FileMenu_CheckedChanged(object sender, EventArgs e)
    {
        if (MI_FileMenu.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_FILE);
            UpdateRibbonTabLayout(_RB_Panel_File);
        }
    }

    private void MI_EditMenu_CheckedChanged(object sender, EventArgs e)
    {
        if (MI_EditMenu.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_EDIT);
            UpdateRibbonTabLayout(_RB_Panel_Edit);
        }
    }

    private void MI_ExtrasMenu_CheckedChanged(object sender, EventArgs e)
    {
        if (MI_ExtrasMenu.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_EXTRAS);
            UpdateRibbonTabLayout(_RB_Panel_Extras);
        }
    }

    private void _RB_Tab_PermanentData_CheckedChanged(object sender, EventArgs e)
    {
        if (_RB_Tab_PermanentData.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_PERMANENTDATA);
            UpdateRibbonTabLayout(_RB_Panel_PermanentData);
        }
    }

    private void _RB_Tab_PermanentDataIntegrator_CheckedChanged(object sender, EventArgs e)
    {
        if (_RB_Tab_PermanentDataIntegrator.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_PERMANENTDATA);
            UpdateRibbonTabLayout(ribbonPanel1);
        }
    }

    private void MI_Modules_CheckedChanged(object sender, EventArgs e)
    {
        if (MI_Modules.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_MODULES);
            UpdateRibbonTabLayout(_RB_Panel_Modules);
        }
    }

    private void MI_HelpMenu_CheckedChanged(object sender, EventArgs e)
    {
        if (MI_HelpMenu.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_HELP);
            UpdateRibbonTabLayout(_RB_Panel_Help);
        }
    }

    private void MI_DataIntegration_CheckedChanged(object sender, EventArgs e)
    {
        if (MI_DataIntegration.Checked)
        {
            UpdateRibbonTab(RibbonName.eRibbonName.RN_DATAINTEGRATION);
            UpdateRibbonTabLayout(_RB_Panel_DataIntegration);
        }
    }

    private void MI_ThermalStandaloneGlassTables_Click(object sender, EventArgs e)
    {
        if (InvokeValidation())
        {
            SelectPermanentDataType(CCS_pt_type.PT_PERMANENT_GLAZING_TABLES, true);
        }
    }

    private void MI_ThermalStandaloneSolarProtections_Click(object sender, System.EventArgs e)
    {
        if (InvokeValidation())
        {
            SelectPermanentDataType(CCS_pt_type.PT_PERMANENT_SAVE_PROTECTION, true);
        }
    }

    private void MI_ThermalStandaloneAdresses_Click(object sender, EventArgs e)
    {
        if (InvokeValidation())
        {
            SelectPermanentDataType(CCS_pt_type.PT_ADRESS, true);
        }
    }

    private void MI_ThermalStandaloneResults_Click(object sender, EventArgs e)
    {
        if (SetDatatoExecution())
        {
            ((Dlg_WU_Job)Manager.EmbededForm).MI_JobUVResult_Click(sender, e);
        }
    }

    /// <summary>
    /// Adds or removes  from the collections of selected items based on the checked state of a tree node check box
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void TrwGroup_AfterCheck(object sender, AdvTreeCellEventArgs e)
    {
        // The cell's parent is taken to be an HN_TreeNode; any other node type makes this cast
        // throw.
        var tn = (HN_TreeNode)e.Cell.Parent;
        if (tn.ItemData is HN_Item item)
        {
            item.Select(tn.Checked);
            ((Dlg_WU_Job)Manager.CurrentEditedJob.LocalForm).Optimized = false;
        }

        // Children and parents are propagated only for mouse-driven checks. Checks set in code
        // fall outside this branch, so the recursive calls do not re-cascade through this handler.
        if (e.Action == eTreeAction.Mouse)
        {
            RecursiveChildrenCheck(tn, tn.Checked);
            if (tn.Parent != null)
            {
                RecursiveParentCheck(tn.Parent);
            }
            UpdateRibbonTab(RibbonName.eRibbonName.RN_COMMON);
        }
    }

    /// <summary>
    /// Set CheckedState of all items in the selection via 'private HN_Manager m_pManager'
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void TrwGroup_NodeMouseDown(object sender, TreeNodeMouseEventArgs e)
    {
        // Reset on every mouse down so that BeforeCheck cancels the control's own toggle only for
        // the click that was handled here.
        m_ClickedOnCheckBox = false;

        // Check if left mouse button was pressed
        if (e.Button == MouseButtons.Left)
        {
            Point offset = TrwGroup.NodeDisplay.Offset;
            Rectangle nodeRect = DevComponents.AdvTree.Display.NodeDisplay.GetNodeRectangle(eNodeRectanglePart.NodeBounds, e.Node, offset);

            if (e.Y >= nodeRect.Y && e.Y <= nodeRect.Bottom)
            {
                Cell c = e.Node.GetCellAt(e.X, e.Y);
                if (c != null)
                {
                    Rectangle checkRect = c.CheckBoxBounds;
                    if (checkRect.Contains(e.X, e.Y))
                    {
                        var tn = (HN_TreeNode)e.Node;
                        bool destinationValue = !tn.Checked;
                        // A checkbox on a selected node applies the new state to the whole
                        // selection; on an unselected node it applies to that node alone. The
                        // target state is the inverse of the clicked node's current state.
                        if (tn.Selected)
                        {
                            Manager.CheckUncheckSelection(TreeViewGroup.Nodes, destinationValue);
                        }
                        else
                        {
                            Manager.CheckUncheckSingleNode(tn, destinationValue);
                        }

                        // Parents are re-evaluated after the children change so their checked
                        // state reflects the new child states.
                        RecursiveParentCheck(tn.Parent);
                        m_ClickedOnCheckBox = true;
                        UpdateRibbonTab(RibbonName.eRibbonName.RN_COMMON);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Raised before check of the node, prevents further actions if user has clicked on the node's checkbox
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    private void TrwGroup_BeforeCheck(object sender, AdvTreeCellBeforeCheckEventArgs e)
    {
        // The state was already set in NodeMouseDown. Letting the control toggle as well would
        // flip the checkbox back.
        if (m_ClickedOnCheckBox)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Shows Search and Replace window
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">the event handling parameters</param>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "<Pending>")]
    private void pb_search_Click(object sender, EventArgs e)
    {
        // Search is refused when the model version check fails.
        if (!Manager.CheckModelVersion(null))
        {
            return;
        }

        SearchAndReplaceData data = null;

        try
        {
            SearchAndReplace dlg = new SearchAndReplace();

            // The dialog starts from the previous search settings and texts, so earlier entries
            // can be reused.
            SearchAndReplaceHistory tmpHistory = m_searchAndReplaceHistory;
            data = new SearchAndReplaceData(
                tmpHistory.MatchCase,
                tmpHistory.MatchWholeWord,
                tmpHistory.UseRegularExpressions,
                tmpHistory.Texts,
                tmpHistory.Froms,
                tmpHistory.Replaces
            );
            foreach (TabPage tabform in this.tc_search.TabPages)
            {
                data.Tabs.Add(tabform.Text);
            }

            // There is always at least one tab name, so Tabs[0] below is valid even before any
            // search has run.
            if (data.Tabs.Count == 0)
            {
                data.Tabs.Add("Find");
            }

            data.Tab = data.Tabs[0];
            dlg.DataContext = data;

            // Making the form the owner keeps the WPF dialog in front of the main window and modal
            // to it.
            var wih = new System.Windows.Interop.WindowInteropHelper(System.Windows.Window.GetWindow(dlg));
            // set the owner of the window dialog
            wih.Owner = this.Handle;

            bool? result = dlg.ShowDialog();
            // Cancelling or closing the dialog (false or null) performs no search.
            if (result.HasValue && result.Value)
            {
                Dlg_WPF_ProgressBar prgBar = new Dlg_WPF_ProgressBar();
                HN_SearchAndReplaceBKWorker worker = new HN_SearchAndReplaceBKWorker();
                worker.Initialize(data.Text, data.From, data.MatchCase, data.MatchWholeWord, data.UseRegularExpressions, dlg.DoReplace(), data.Replace);
                prgBar.TitleWindow = new HN_Translation("WF_MAIN").Get(1720, "__Search and replace");
                prgBar.Worker = worker;
                // The progress dialog is modal, so the worker's result is complete when it
                // returns.
                prgBar.ShowDialog();

                data.Results = worker.Result;

                // History is updated before the result tab is chosen. The texts shown in the label
                // are read from index 0 of the updated lists.
                m_searchAndReplaceHistory.Update(ref data);

                TabPage tabPage = null;
                // Tabs are matched by their caption. A search into an existing tab replaces that
                // tab's previous results.
                foreach (TabPage tabform in this.tc_search.TabPages)
                {
                    if (tabform.Text == data.Tab)
                    {
                        tabPage = tabform;
                        break;
                    }
                }

                if (tabPage == null)
                {
                    tabPage = new TabPage(data.Tab);
                    tabPage.Text = data.Tab;
                    this.tc_search.TabPages.Add(tabPage);
                    data.Tabs.Add(data.Tab);
                }

                // This passes the page's TabIndex property, not its position in the tab control,
                // to SelectTab.
                this.tc_search.SelectTab(tabPage.TabIndex);

                var elementHost = new System.Windows.Forms.Integration.ElementHost();

                var dummy = new SearchAndReplaceResult(data.Results);
                dummy.EventOpenPermanentData += new System.EventHandler(this.OpenPermanentDataFromSearchAndReplace);

                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Text = (dlg.DoReplace() ? "Search and replace " : "Search ");
                label.Text += (dlg.DoReplace() ? "\"" + data.Texts[0] + "\" by \"" + data.Replaces[0] + "\"" : "\"" + data.Texts[0] + "\"");
                label.Text += " into \"" + data.Froms[0] + "\" (" + data.Results.Count + "), ";
                label.Text += (data.MatchCase ? "Match case, " : "");
                label.Text += (data.MatchWholeWord ? "Match whole word, " : "");
                label.Text += (data.UseRegularExpressions ? "Regular expressions, " : "");
                label.Dock = System.Windows.Forms.DockStyle.Top;

                tc_search.SuspendLayout();
                elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
                elementHost.Location = new System.Drawing.Point(0, 0);
                elementHost.Name = "elementHost";
                elementHost.Size = new System.Drawing.Size(20, 10);
                elementHost.TabIndex = 0;
                elementHost.Text = "elementHost";
                elementHost.Child = dummy;
                // Old results in a reused tab are removed before the new host is added.
                tabPage.Controls.Clear();
                tabPage.Controls.Add(elementHost);
                // Types that the worker could not resolve are listed in red above the results.
                if (worker.CcsPtTypeNotFound.Count != 0)
                {
                    System.Windows.Forms.Label typeNotFound = new System.Windows.Forms.Label();
                    typeNotFound.ForeColor = System.Drawing.Color.Red;
                    typeNotFound.Dock = System.Windows.Forms.DockStyle.Top;
                    typeNotFound.AutoSize = true;

                    foreach (string ptType in worker.CcsPtTypeNotFound)
                    {
                        typeNotFound.Text += ptType + "\n";
                    }

                    tabPage.Controls.Add(typeNotFound);
                }

                // The header label is added last; with several Top-docked controls, the last one
                // added sits highest.
                tabPage.Controls.Add(label);

                this.tc_search.ResumeLayout(false);

                // The results pane is shown only after a search has run.
                splitContainer2.Panel2Collapsed = false;
            }
        }
        catch (System.Exception exc)
        {
            // Any failure in the dialog or the search is only written to the console. The user
            // sees no message.
            System.Console.WriteLine(exc.ToString());
        }
    }

    /// <summary>
    /// Raised after click on db error CLEAR button.<br/>
    /// Erase items from the list box.
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">The event arguments.</param>
    private void buttonClearDatabaseError_Click(object sender, EventArgs e)
    {
        this.listBoxDatabaseError.Items.Clear();
        // Clearing the list resets the counter label and hides the panel.
        this.labelNotificationsDatabaseError.Text = "0";
        this.splitContainerDatabaseError.Panel2Collapsed = true;
    }

    /// <summary>
    /// Raised after click on db error notification label.<br/>
    /// Expand the notifications panel.
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">The event arguments.</param>
    private void labelNotificationsDatabaseError_Click(object sender, EventArgs e)
    {
        this.ExpandDatabaseErrorPanel();
    }

    /// <summary>
    /// Raised after resize of the <see cref="splitContainerDatabaseError"/> control.
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">The event arguments.</param>
    /// <remarks>
    /// If the width of the second panel is &lt;= 80 show the notification label.<br/>
    /// Otherwise show the panel that contain the clear and expand button.
    /// </remarks>
    private void splitContainerDatabaseError_Resize(object sender, EventArgs e)
    {
        // This tests the width left for the second panel. For example, a 400 pixel container with
        // a 330 pixel Panel1 leaves 70, so the panel shrinks to the label. With a 300 pixel Panel1
        // it leaves 100, so the clear and expand buttons are shown.
        if ((this.splitContainerDatabaseError.Width - this.splitContainerDatabaseError.Panel1.Width) > 80)
        {
            this.tableLayoutPanelDatabaseError.Visible = true;
            this.labelNotificationsDatabaseError.Visible = false;
        }
        else
        {
            using (var tr = new HN_Translation("WF_MAIN"))
            {
                this.toolTip2.SetToolTip(this.tableLayoutPanelDatabaseError, tr.Get(22, "__Expand"));
            }

            this.tableLayoutPanelDatabaseError.Visible = false;
            this.labelNotificationsDatabaseError.Visible = true;
            this.splitContainerDatabaseError.Panel2.Resize -= new System.EventHandler(this.splitContainerDatabaseError_Resize);
            // The same detach and reattach pattern keeps this assignment from re-entering the
            // handler. The splitter is placed 35 pixels from the right edge, which leaves room
            // only for the notification label.
            this.splitContainerDatabaseError.SplitterDistance = this.splitContainerDatabaseError.Width - 35;
            this.splitContainerDatabaseError.Panel2.Resize += new System.EventHandler(this.splitContainerDatabaseError_Resize);
        }
    }

    /// <summary>
    /// Raised after key down event on the database error listview.<br/>
    /// Allow user to copy the instance of <see cref="HDialogs.Messages.HN_FailureMessageLogNotification"/> into clipboard.
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">The event arguments.</param>
	private void listBoxDatabaseError_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control && e.KeyCode == Keys.C && this.listBoxDatabaseError.SelectedItem != null)
        {
            Clipboard.SetText(this.listBoxDatabaseError.SelectedItem.ToString());
            // Suppressing the key press stops the list box from handling Ctrl+C on its own.
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Raised after a draw on the database error listview.<br/>
    /// Customize the draw operation to have different colors.
    /// </summary>
    /// <param name="sender">control sending event</param>
    /// <param name="e">The event arguments.</param>
    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", Justification = "Not required since the string shouldn't be translated")]
    private void listBoxDatabaseError_DrawItem(object sender, DrawItemEventArgs e)
    {
        // Owner-draw can be called with index -1 for an empty list, so drawing is skipped then.
        if (e.Index >= 0 && e.Index < this.listBoxDatabaseError.Items.Count)
        {
            e.DrawBackground();

            string strLine = this.listBoxDatabaseError.Items[e.Index].ToString();
            // Multi-line entries are drawn line by line, each below the previous one by the
            // measured height.
            string[] subLines = strLine.Split('\n');

            float currentY = e.Bounds.Y;

            // Entries prefixed "[StandardList]:" are drawn bold in orange; all others are drawn in
            // lime.
            if (strLine.StartsWith("[StandardList]:"))
            {
                // A new Font is created on every draw of such an entry and is not disposed.
                Font newFont = new Font(this.listBoxDatabaseError.Font, FontStyle.Bold);

                for (int i = 0; i < subLines.Length; i++)
                {
                    string subStrLine = subLines[i];
                    e.Graphics.DrawString(subStrLine, newFont, Brushes.Orange, e.Bounds.X, currentY);
                    // Heights are measured with the event's font rather than the bold font used to
                    // draw, so spacing follows the regular font.
                    SizeF strSize = e.Graphics.MeasureString(subStrLine, e.Font);
                    currentY += strSize.Height;
                }
            }
            else
            {
                for (int i = 0; i < subLines.Length; i++)
                {
                    string subStrLine1 = subLines[i];
                    e.Graphics.DrawString(subStrLine1, this.listBoxDatabaseError.Font, Brushes.Lime, e.Bounds.X, currentY);
                    SizeF strSize = e.Graphics.MeasureString(subStrLine1, e.Font);
                    currentY += strSize.Height;
                }
            }

        }
    }
}
}
