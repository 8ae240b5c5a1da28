/*
 * Implements the main ribbon window's handling of permanent-data tabs, context menus, ribbon
 * state, tree check boxes and clipboard permissions. The CanCopy, CanCut, CanPaste and
 * CanPasteLink predicates take the tree selection as a map from each group to its selected objects
 * and combine the smaller Is/Contains helpers at the end of the file. Menu-copy helpers clone
 * ribbon items into popup menus, and BuildShowContextMenuJobItem uses them before showing the
 * job-item popup beside the selected tree node. Most state is reached through the shared Manager,
 * MainViewModel and HN_MemoryList objects rather than local fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Events;
using DevComponents.DotNetBar.Rendering;
using DevComponents.AdvTree;
using MelneRen;
using HN;
using JalnoVia;
using Kernel.dotnet.SceneGraph;
using Presentation.WPF;
using Presentation.StaticConstruction;
using Presentation.StaticConstruction.Ribbon;
using Presentation.WPF.Gallery;
using HDialogs.Drawing;
using _3DfwkEditor;
using Kernel.dotnet.ReportGenerator;
using Presentation.Model.Velranex;
using TXTextControl;
using TXDocumentServer.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_Main : RibbonForm
    {
        /// <summary>
        /// Adds an additional-article command of the given type to a job item. Nothing happens if
        /// form validation fails or no command is created. Otherwise a job item is created in
        /// selected mode, and the command goes onto whatever CurrentEditedObject then is, provided
        /// it is an HN_Item.
        /// </summary>
        private unsafe void JobItemAdditionalArticle(ConstructionCommandType type)
        {
            // Validation runs first so that pending edits in the focused control are committed or
            // rejected before a new job item is built.
            if (this.InvokeValidation())
            {
                H_ConstructionCommand* ptr = Manager.CreateAdditionalArticleCommand(type);
                if (ptr != null)
                {
                    // CreateJobItem must run before CurrentEditedObject is read, because the next
                    // line relies on it having made the new item the current edited object.
                    this.CreateJobItem(E_OBJECT_CREATION_MODE.E_OBJECT_CREATION_MODE_SELECTED);
                    HN_Item hn_Item = Manager.CurrentEditedObject as HN_Item;
                    if (hn_Item != null)
                    {
                        hn_Item.AddArticleCommand(ptr, type, null, false, null);
                        // The icon is refreshed after the command is added so that it reflects the
                        // item's new article content.
                        hn_Item.CheckJobItemIcon();
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Closes a permanent-data tab. Before removing the page it selects another page of the
        /// same data type, then drops the tab's object from both memory lists and deletes its
        /// memory file.
        /// </summary>
        private unsafe void removeTabPageAndMemoryList(TabPage p, PermanentDataTabControl.PermanentDataInfo pdi)
        {
            // The flag stays set until the page is removed, so code that checks it can ignore the
            // selection changes caused here.
            this.m_bIgnoreTabChangeEvent = true;
            int tabType = pdi.Type;
            this.m_LastType = (CCS_pt_type)tabType;
            // Additional piece types are grouped under type 25 for choosing the replacement tab
            // and for the memory-list calls. For example, closing an additional-piece tab selects
            // an open tab of type 25 and removes the object from type 25's lists.
            if (MainViewModel.IsAdditionalPieceType((CCS_pt_type)tabType))
            {
                this.m_LastType = (CCS_pt_type)25;
            }
            int pageIndex = 0;
            while (pageIndex < this.pdTabControl.TabPages.Count)
            {
                // The page at the index equal to p.TabIndex is skipped, and the first other page
                // that matches wins because of the break.
                if (p.TabIndex != pageIndex)
                {
                    PermanentDataTabControl.PermanentDataInfo permanentDataInfo = (PermanentDataTabControl.PermanentDataInfo)this.pdTabControl.TabPages[pageIndex].Tag;
                    CCS_pt_type ccs_pt_type = this.m_LastType;
                    // A page matches when its type equals m_LastType. When m_LastType is 27, it
                    // also matches if its type equals the closing tab's Tag read as an int.
                    if (ccs_pt_type == (CCS_pt_type)permanentDataInfo.Type || (ccs_pt_type == (CCS_pt_type)27 && (int)pdi.Tag == permanentDataInfo.Type))
                    {
                        // The current job value is reset to 0 before the matching page is
                        // selected.
                        HN.CurrentJob.Value = 0;
                        this.pdTabControl.SelectedIndex = pageIndex;
                        break;
                    }
                }
                pageIndex++;
            }
            // Removal happens only after a replacement page has been chosen, so the control never
            // falls back to its own default selection while the flag is set.
            this.pdTabControl.TabPages.Remove(p);
            this.m_bIgnoreTabChangeEvent = false;
            if (pdi != null && pdi.ID != null)
            {
                // Both the edited and the original copy of the object are removed, using the type
                // computed above, not the raw tab type.
                HN_MemoryList.RemoveHPObjectFromMemoryList(this.m_LastType, pdi.ID);
                HN_MemoryList.RemoveOriginalHPObjectFromMemoryList(this.m_LastType, pdi.ID);
                string text = HN_MemoryList.HPObjectMemoryFileName(this.m_LastType, pdi.ID);
                if (File.Exists(text))
                {
                    File.Delete(text);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Tree-view check boxes are shown only when the data type in the combo box is 5 or 6.
        /// Every other type hides them.
        /// </summary>
        private void EnableDisableCheckboxesOnItems()
        {
            bool showCheckBoxes;
            CCS_pt_type dataTypeObjectComboIndex = Manager.DataTypeObjectComboIndex;
            if (dataTypeObjectComboIndex != (CCS_pt_type)5 && dataTypeObjectComboIndex != (CCS_pt_type)6)
            {
                showCheckBoxes = false;
            }
            else
            {
                showCheckBoxes = true;
            }
            Manager.SetCheckBoxOnTreeView(showCheckBoxes);
            GC.KeepAlive(this);
        }

        private void clearMachinesSubItems()
        {
            this.MI_JobLabelsMachiningData.SubItems.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Screens a shortcut before it fires. Only keyboard-triggered events on BaseItem senders
        /// are checked. Anything else, including mouse clicks, returns true.
        /// </summary>
        private bool ValidateShortcutForItem(object item, EventArgs e)
        {
            BaseItem baseItem = item as BaseItem;
            EventSourceArgs eventSourceArgs = e as EventSourceArgs;
            if (baseItem != null && eventSourceArgs != null && eventSourceArgs.Source == eEventSource.Keyboard)
            {
                // The popup menu is re-evaluated for the current selection first, so Visible
                // reflects whether the command applies now. A shortcut whose item is hidden is
                // then refused.
                this.CheckPopUpMenu(Manager.GetSelection());
                bool visible = baseItem.Visible;
                GC.KeepAlive(this);
                return visible;
            }
            return true;
        }

        /// <summary>
        /// Reconfigures the ribbon for the thermal standalone mode. It hides the modules and
        /// permanent-data tabs and shows the job tab, sets the current object type to 20, clears
        /// the new-job-item submenu, translates four menu captions and hides four import commands.
        /// </summary>
        private void InitThermalStandaloneMod()
        {
            HN_Translation hn_Translation = new HN_Translation("WF_MAIN");
            this.MI_Modules.Visible = false;
            this._RB_Tab_PermanentData.Visible = false;
            // The CheckedChanged handler is detached while the job tab becomes visible and
            // reattached afterwards, so making it visible does not run the handler.
            this._RB_Tab_Job.CheckedChanged -= this._RB_Tab_Job_CheckedChanged;
            this._RB_Tab_Job.Visible = true;
            this._RB_Tab_Job.CheckedChanged += this._RB_Tab_Job_CheckedChanged;
            this.m_CurrentObjectType = (CCS_pt_type)20;
            this.MI_JobItemNew.SubItems.Clear();

            // Each Get call takes a translation id and the fallback text for the "WF_MAIN"
            // section.
            this.MI_ThermalStandaloneGlassTables.Text = hn_Translation.Get(1471, "__Glass/Panel Tables");
            this.MI_ThermalStandaloneAdresses.Text = hn_Translation.Get(1431, "__Addresses");
            this.MI_ThermalStandaloneResults.Text = hn_Translation.Get(224, "__Thermal Results");
            this.MI_ThermalStandaloneSolarProtections.Text = hn_Translation.Get(1707, "__Solar Protection");

            this.MI_ImportPriceUpdate.Visible = false;
            this.MI_ImportGlassPriceUpdate.Visible = false;
            this.MI_ImportGlazings.Visible = false;
            this.MI_ImportImagesPieces.Visible = false;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Moves the splitter to two thirds of the container's width. The multiplication happens
        /// before the integer division, so a width of 100 gives 66 and a width of 900 gives 600.
        /// </summary>
        private void ExpandDatabaseErrorPanel()
        {
            this.splitContainerDatabaseError.SplitterDistance = this.splitContainerDatabaseError.Width * 2 / 3;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clips the notification label to an ellipse that fills its current bounds. The region is
        /// computed from the present size, so a later resize keeps the old ellipse until this runs
        /// again.
        /// </summary>
        private void SetRoundErrorLabel()
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddEllipse(0, 0, this.labelNotificationsDatabaseError.Width, this.labelNotificationsDatabaseError.Height);
            this.labelNotificationsDatabaseError.Region = new Region(graphicsPath);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Tears down the window's resources in a fixed order. The window position is saved and the
        /// tree view cleared while the manager still exists. Then the manager, the library list and
        /// the designer components are disposed, and the memory lists are cleaned up last.
        /// </summary>
        private void ReleaseResources()
        {
            this.SaveWindowPosition();
            Manager.ClearTreeView();
            if (m_pManager != null)
            {
                HN_Manager hn_Manager = m_pManager;
                if (hn_Manager != null)
                {
                    hn_Manager.Dispose();
                }
                // The shared manager reference is nulled after disposal so later code cannot reach
                // a disposed manager through it.
                m_pManager = null;
            }
            HN_SelectItemList pLibrairieList = this.m_pLibrairieList;
            if (pLibrairieList != null)
            {
                pLibrairieList.Dispose();
                this.m_pLibrairieList = null;
            }
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            HN_MemoryList.Cleanup();
            GC.KeepAlive(this);
        }

        public void SetPermanentDataTabInformation(int indexTab, string name, int indexImage)
        {
            this.pdTabControl.SetInformation(indexTab, name, indexImage);
            GC.KeepAlive(this);
        }

        public PermanentDataTabControl GetPDTabControl()
        {
            return this.pdTabControl;
        }

        /// <summary>
        /// Fills the local popup menu with copies of the source menu's items, forces all of them
        /// visible and enabled, and opens it just below and to the right of the selected tree node.
        /// A selected node must exist, or reading its Bounds fails.
        /// </summary>
        public void BuildShowContextMenuJobItem(ButtonItem aSourceMenu)
        {
            this.CopyMenuItems(this.MI_PopupMenuUsedLocaly, aSourceMenu, false, true);
            this.SetMenuItemsVisible(this.MI_PopupMenuUsedLocaly, true);
            this.SetMenuItemsEnabled(this.MI_PopupMenuUsedLocaly, true);
            // The point starts 20 pixels right of the node's left edge. It also starts below the
            // node's top by the system metric with index 15 plus 20 pixels.
            Rectangle nodeBounds = this.TreeViewGroup.SelectedNode.Bounds;
            int x = nodeBounds.Left + 20;
            int y = this.TreeViewGroup.SelectedNode.Bounds.Top + NativeMethods.GetSystemMetrics(15) + 20;
            // The loop adds the Left/Top of the tree and of every ancestor up to the top-level
            // form, whose Bounds are in screen coordinates. For example, a node at (10,30) in a
            // tree at (5,40) on a form at (100,200) gives x = 10+20+5+100 = 135.
            Control control = this.TreeViewGroup;
            while (control != null)
            {
                x += control.Bounds.Left;
                y += control.Bounds.Top;
                control = control.Parent;
            }
            this.MI_PopupMenuUsedLocaly.Popup(x, y);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Enables every item at every depth, working depth-first through each item's SubItems.
        /// Each element must be a BaseItem because of the cast.
        /// </summary>
        public void EnableAllItemsInContextMenu(SubItemsCollection items)
        {
            IEnumerator enumerator = items.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    BaseItem baseItem = (BaseItem)enumerator.Current;
                    baseItem.Enabled = true;
                    this.EnableAllItemsInContextMenu(baseItem.SubItems);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Disables every item at every depth, mirroring EnableAllItemsInContextMenu.
        /// </summary>
        public void DisableAllItemsInContextMenu(SubItemsCollection items)
        {
            IEnumerator enumerator = items.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    BaseItem baseItem = (BaseItem)enumerator.Current;
                    baseItem.Enabled = false;
                    this.DisableAllItemsInContextMenu(baseItem.SubItems);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reapplies translations after a language change. It refreshes the permanent-data lists,
        /// control texts and combo box, then each open tab's name, and finally reselects the
        /// current data type and resets the default fabricator.
        /// </summary>
        public void RefreshTranslatedText()
        {
            HN_PermanentDataListItem.RefreshPermanentDataLists();
            this.ControlTextTranslation();
            this.FillComboboxPermanentData();
            int pageIndex = 0;
            // The guard before the do-while skips the loop when there are no tabs, so
            // GetPermanentDataTypeByTabIndex is called only for existing indices.
            if (pageIndex < this.pdTabControl.TabPages.Count)
            {
                do
                {
                    this.TranslateTabNames((CCS_pt_type)this.pdTabControl.GetPermanentDataTypeByTabIndex(pageIndex));
                    pageIndex++;
                }
                while (pageIndex < this.pdTabControl.TabPages.Count);
            }
            this.SelectPermanentDataType(Manager.DataTypeObjectComboIndex, true);
            MainViewModel.SetDefaultFabricator();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the result of the form's Validate, which validates the control that has focus
        /// and returns false when that validation is cancelled.
        /// </summary>
        public bool InvokeValidation()
        {
            return base.Validate();
        }

        /// <summary>
        /// Appends clones of all of the source's sub-items to a ButtonX, optionally clearing it
        /// first. Unlike the ButtonItem overload, hidden items are copied too.
        /// </summary>
        public void CopyMenuItems(ButtonX aTarget, ButtonItem aSource, bool bFirstItemGrouped, bool bClear)
        {
            if (bClear)
            {
                aTarget.SubItems.Clear();
            }
            int itemIndex = 0;
            if (itemIndex < aSource.SubItems.Count)
            {
                do
                {
                    aTarget.SubItems.Add((BaseItem)aSource.SubItems[itemIndex].Clone());
                    if (itemIndex == 0)
                    {
                        // BeginGroup is assigned on the first item of the source collection after
                        // the clone has been taken.
                        aSource.SubItems[0].BeginGroup = bFirstItemGrouped;
                    }
                    itemIndex++;
                }
                while (itemIndex < aSource.SubItems.Count);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Appends clones of only the visible sub-items of the source, optionally clearing the
        /// target first. The BeginGroup assignment happens only when the item at index 0 is
        /// visible.
        /// </summary>
        public void CopyMenuItems(ButtonItem aTarget, ButtonItem aSource, bool bFirstItemGrouped, bool bClear)
        {
            if (bClear)
            {
                aTarget.SubItems.Clear();
            }
            int i = 0;
            if (i < aSource.SubItems.Count)
            {
                do
                {
                    if (aSource.SubItems[i].Visible)
                    {
                        aTarget.SubItems.Add((BaseItem)aSource.SubItems[i].Clone());
                        if (i == 0)
                        {
                            aSource.SubItems[0].BeginGroup = bFirstItemGrouped;
                        }
                    }
                    i++;
                }
                while (i < aSource.SubItems.Count);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds under aTarget one clone of aSource together with clones of aSource's direct
        /// children, giving each a "Cop_" prefix. For example, "MI_X" with children "A" and "B"
        /// becomes "Cop_MI_X" holding "Cop_A" and "Cop_B".
        /// </summary>
        public void CopyMenuItems(ButtonItem aTarget, ButtonItem aSource, string aText)
        {
            ButtonItem buttonItem = (ButtonItem)aSource.Clone();
            buttonItem.Name = "Cop_" + aSource.Name;
            // A blank or whitespace-only aText keeps the cloned caption.
            if (aText.Trim() != "")
            {
                buttonItem.Text = aText;
            }
            // The clone's sub-items are cleared so that only the renamed copies added below appear
            // under it. Only one level is copied, and each child must be a ButtonItem.
            buttonItem.SubItems.Clear();
            aTarget.SubItems.Add(buttonItem);
            int itemIndex = 0;
            if (itemIndex < aSource.SubItems.Count)
            {
                do
                {
                    ButtonItem buttonItem2 = (ButtonItem)aSource.SubItems[itemIndex].Clone();
                    buttonItem2.Name = "Cop_" + aSource.SubItems[itemIndex].Name;
                    buttonItem.SubItems.Add(buttonItem2);
                    itemIndex++;
                }
                while (itemIndex < aSource.SubItems.Count);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the shortcuts of aTarget and of every descendant, recursively. Every sub-item at
        /// every level must be a ButtonItem because of the cast.
        /// </summary>
        public void ResetShortcuts(ButtonItem aTarget)
        {
            aTarget.Shortcuts.Clear();
            int itemIndex = 0;
            if (itemIndex < aTarget.SubItems.Count)
            {
                do
                {
                    ButtonItem aTarget2 = (ButtonItem)aTarget.SubItems[itemIndex];
                    this.ResetShortcuts(aTarget2);
                    itemIndex++;
                }
                while (itemIndex < aTarget.SubItems.Count);
            }
        }

        public bool AutoSaveMode()
        {
            bool @checked = this.MI_MenuEditAutoSaveMode.Checked;
            GC.KeepAlive(this);
            return @checked;
        }

        /// <summary>
        /// Reports which ribbon tab is active by testing the tab items in a fixed order, so the
        /// first checked one wins. Both permanent-data tabs map to the same value. When none of the
        /// tested items is checked, the selected tab's name is compared with the drawing and
        /// static-construction names, and NO_CURRENT_RIBBON is the fallback.
        /// </summary>
        public RibbonName.eRibbonName GetCurrentRibbonActiveTab()
        {
            if (this.MI_FileMenu.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_FILE_TAB;
            }
            if (this.MI_EditMenu.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_EDIT_TAB;
            }
            if (this.MI_ExtrasMenu.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_EXTRAS_TAB;
            }
            if (this._RB_Tab_Job.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_JOB_TAB;
            }
            if (this._RB_Tab_PermanentData.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_PERMANENTDATA_TAB;
            }
            if (this._RB_Tab_PermanentDataIntegrator.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_PERMANENTDATA_TAB;
            }
            if (this.MI_Modules.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_MODULES_TAB;
            }
            if (this.MI_HelpMenu.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_HELP_TAB;
            }
            if (this.MI_DataIntegration.Checked)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_DATA_TAB;
            }
            if (this._RB_Control.SelectedRibbonTabItem.Name == Dlg_WU_DrawingEditor.RIBBON_TAB_NAME_DRAWING)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_DRAWING_TAB;
            }
            if (this._RB_Control.SelectedRibbonTabItem.Name == StaticConstructionRibbon.RIBBON_TAB_NAME)
            {
                GC.KeepAlive(this);
                return RibbonName.eRibbonName.RIBBON_NAME_STATIC_CONSTRUCTION_TAB;
            }
            return RibbonName.eRibbonName.NO_CURRENT_RIBBON;
        }

        /// <summary>
        /// Sets every node in the subtree rooted at root to the given checked state. A node's state
        /// is written only when it differs. The index is a ulong compared with Nodes.Count on each
        /// pass, so the count is read again after each child.
        /// </summary>
        public void RecursiveChildrenCheck(DevComponents.AdvTree.Node root, bool check)
        {
            if (root.Checked != check)
            {
                root.Checked = check;
            }
            ulong childIndex = 0UL;
            if (childIndex < (ulong)((long)root.Nodes.Count))
            {
                do
                {
                    this.RecursiveChildrenCheck(root.Nodes[(int)childIndex], check);
                    childIndex += 1UL;
                }
                while (childIndex < (ulong)((long)root.Nodes.Count));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Updates ancestors after a child's check state changes. A node becomes checked exactly
        /// when all its children are checked, so children [true, false] give false. A node with no
        /// children counts as all checked.
        /// </summary>
        public void RecursiveParentCheck(DevComponents.AdvTree.Node root)
        {
            if (root != null)
            {
                bool allChildrenChecked = true;
                ulong childIndex = 0UL;
                if (childIndex < (ulong)((long)root.Nodes.Count))
                {
                    do
                    {
                        allChildrenChecked = (root.Nodes[(int)childIndex].Checked && allChildrenChecked);
                        childIndex += 1UL;
                    }
                    while (childIndex < (ulong)((long)root.Nodes.Count));
                }
                // The climb continues to the parent only when this node's state actually changed.
                // It stops at the first unchanged node or at the root, whose Parent is null.
                if (allChildrenChecked != root.Checked)
                {
                    root.Checked = allChildrenChecked;
                    this.RecursiveParentCheck(root.Parent);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Shows a modal WPF progress dialog with a reporting BackgroundWorker whose work is
        /// BWPassEvent. ShowDialog blocks this thread until the dialog closes.
        /// </summary>
        private void ShowProgressBarInBackground(object context)
        {
            Dlg_WPF_ProgressBar dlg_WPF_ProgressBar = new Dlg_WPF_ProgressBar(context);
            dlg_WPF_ProgressBar.Worker = new BackgroundWorker();
            dlg_WPF_ProgressBar.Worker.DoWork += this.BWPassEvent;
            dlg_WPF_ProgressBar.Worker.WorkerReportsProgress = true;
            dlg_WPF_ProgressBar.ShowDialog();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Worker body that advances the progress bar in steps driven from outside. It needs
        /// e.Argument, as passed to RunWorkerAsync, to be an AutoResetEvent. Otherwise it returns
        /// without reporting.
        /// </summary>
        private void BWPassEvent(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            AutoResetEvent autoResetEvent = e.Argument as AutoResetEvent;
            if (backgroundWorker != null && autoResetEvent != null)
            {
                // The first report passes 16 as the percentage and 4 as the user state. Each later
                // report of 8 waits for one Set on the event, so the other thread must signal four
                // times or this worker stays blocked.
                backgroundWorker.ReportProgress(16, 4);
                autoResetEvent.WaitOne();
                backgroundWorker.ReportProgress(8);
                autoResetEvent.WaitOne();
                backgroundWorker.ReportProgress(8);
                autoResetEvent.WaitOne();
                backgroundWorker.ReportProgress(8);
                autoResetEvent.WaitOne();
                backgroundWorker.ReportProgress(8);
                GC.KeepAlive(this);
                return;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Decides whether the selection may be copied. An empty selection is never copyable.
        /// Otherwise the groups and the selected objects are flattened into two lists, and every
        /// rule must pass.
        /// </summary>
        private bool CanCopy(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            if (selection.Count == 0)
            {
                GC.KeepAlive(this);
                return false;
            }
            List<HN_Group> list = new List<HN_Group>();
            List<HN_EditedObject> list2 = new List<HN_EditedObject>();
            foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> keyValuePair in selection)
            {
                list.Add(keyValuePair.Key);
                list2.AddRange(keyValuePair.Value);
            }
            GC.KeepAlive(this);
            // The rules are: in job permanent data the combo type must not be 38 or 48; no
            // selection check may flag the objects; no protected group may be selected; type-20
            // objects may not be copied while a job is being edited; and no group may be in the
            // recycle bin.
            return (!MainViewModel.IsPermanentDataOfJob() || (Manager.DataTypeObjectComboIndex != (CCS_pt_type)38 && Manager.DataTypeObjectComboIndex != (CCS_pt_type)48)) && !this.IsSelectedJobItemInJobPD(list2) && !this.ContainsProtectedGroup(list2) && (!this.ContainsType(list2, (CCS_pt_type)20) || !this.IsEditingJob()) && !this.IsInRecycleBin(list);
        }

        /// <summary>
        /// Applies the same rules as CanCopy, plus two more. In job permanent data, no selected
        /// group may be a brand group. Cutting is also refused while the root list is displayed.
        /// </summary>
        private bool CanCut(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            if (selection.Count == 0)
            {
                GC.KeepAlive(this);
                return false;
            }
            List<HN_Group> list = new List<HN_Group>();
            List<HN_EditedObject> list2 = new List<HN_EditedObject>();
            foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> keyValuePair in selection)
            {
                list.Add(keyValuePair.Key);
                list2.AddRange(keyValuePair.Value);
            }
            // anyBrandGroup becomes true if at least one key group passes IsBrandGroup.
            bool anyBrandGroup = false;
            foreach (HN_Group hn_Group in list)
            {
                anyBrandGroup |= this.IsBrandGroup(hn_Group);
            }
            return (!MainViewModel.IsPermanentDataOfJob() || (Manager.DataTypeObjectComboIndex != (CCS_pt_type)38 && Manager.DataTypeObjectComboIndex != (CCS_pt_type)48 && !anyBrandGroup)) && !this.IsSelectedJobItemInJobPD(list2) && !this.ContainsProtectedGroup(list2) && (!this.ContainsType(list2, (CCS_pt_type)20) || !this.IsEditingJob()) && !Manager.DisplayingRootList && !this.IsInRecycleBin(list);
        }

        /// <summary>
        /// Paste is allowed only when exactly one group holds exactly one selected object, which
        /// becomes the paste target. The loop just extracts that single pair.
        /// </summary>
        private bool CanPaste(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            if (selection.Count == 1)
            {
                HN_Group hn_Group = null;
                List<HN_EditedObject> list = null;
                foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> keyValuePair in selection)
                {
                    hn_Group = keyValuePair.Key;
                    list = keyValuePair.Value;
                }
                if (list.Count == 1)
                {
                    HN_TreeNode hn_TreeNode = (HN_TreeNode)Manager.TreeViewGroup.SelectedNode;
                    bool brandRuleAllows;
                    // brandRuleAllows applies only in job permanent data. With no tree node
                    // selected, the group must not be a brand group unless the target is the user
                    // group. When pasting inside a group, the target itself must not be a brand
                    // group. Otherwise the group must not be a brand group and the node must sit
                    // at least two levels below the tree root.
                    if (hn_TreeNode == null)
                    {
                        brandRuleAllows = (!MainViewModel.IsPermanentDataOfJob() || !this.IsBrandGroup(hn_Group) || list[0] == Manager.UserGroup);
                    }
                    else if (HN_Manager.ShouldPasteInsideGroup(hn_TreeNode))
                    {
                        brandRuleAllows = (!MainViewModel.IsPermanentDataOfJob() || !this.IsBrandGroup(list[0] as HN_Group));
                    }
                    else
                    {
                        brandRuleAllows = (!MainViewModel.IsPermanentDataOfJob() || (!this.IsBrandGroup(hn_Group) && hn_TreeNode.Parent != null && hn_TreeNode.Parent.Parent != null));
                    }
                    // Besides the brand rule, which is waived while editing a job, pasting needs a
                    // new-from-copy buffer of a compatible type. It also refuses a phase pasted
                    // into a phase, the recycle bin or anything inside it, and the root group as
                    // target.
                    if (Manager.CopyPaster.CanNewFromCopy && (brandRuleAllows || this.IsEditingJob()) && this.IsSameTypeCopyBuffer() && !this.IsSelectedJobItemInJobPD(list) && !this.IsPastingPhaseInPhase(list[0]) && list[0] != Manager.RecycleBinGroup && !Manager.IsInRecycleBin(hn_Group) && list[0] != Manager.RootGroup)
                    {
                        GC.KeepAlive(this);
                        return true;
                    }
                    GC.KeepAlive(this);
                    return false;
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Uses the same selection and brand rules as CanPaste, but checks the buffer's CanPaste
        /// instead of CanNewFromCopy. It omits the phase-in-phase test and refuses the recycle bin
        /// only as the target or as the direct group, not as any group inside it.
        /// </summary>
        private bool CanPasteLink(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            if (selection.Count == 1)
            {
                HN_Group hn_Group = null;
                List<HN_EditedObject> list = null;
                foreach (KeyValuePair<HN_Group, List<HN_EditedObject>> keyValuePair in selection)
                {
                    hn_Group = keyValuePair.Key;
                    list = keyValuePair.Value;
                }
                if (list.Count == 1)
                {
                    HN_TreeNode hn_TreeNode = (HN_TreeNode)Manager.TreeViewGroup.SelectedNode;
                    bool brandRuleAllows;
                    if (hn_TreeNode == null)
                    {
                        brandRuleAllows = (!MainViewModel.IsPermanentDataOfJob() || !this.IsBrandGroup(hn_Group) || list[0] == Manager.UserGroup);
                    }
                    else if (HN_Manager.ShouldPasteInsideGroup(hn_TreeNode))
                    {
                        brandRuleAllows = (!MainViewModel.IsPermanentDataOfJob() || !this.IsBrandGroup(list[0] as HN_Group));
                    }
                    else
                    {
                        brandRuleAllows = (!MainViewModel.IsPermanentDataOfJob() || (!this.IsBrandGroup(hn_Group) && hn_TreeNode.Parent != null && hn_TreeNode.Parent.Parent != null));
                    }
                    if (Manager.CopyPaster.CanPaste && (brandRuleAllows || this.IsEditingJob()) && this.IsSameTypeCopyBuffer() && !this.IsSelectedJobItemInJobPD(list) && list[0] != Manager.RecycleBinGroup && hn_Group != Manager.RecycleBinGroup && list[0] != Manager.RootGroup)
                    {
                        GC.KeepAlive(this);
                        return true;
                    }
                    GC.KeepAlive(this);
                    return false;
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Returns true if the list contains any of the four special groups: the root, user,
        /// recycle-bin or not-in-any-group group.
        /// </summary>
        private bool ContainsProtectedGroup(List<HN_EditedObject> objects)
        {
            bool result;
            if (!objects.Contains(Manager.RootGroup) && !objects.Contains(Manager.UserGroup) && !objects.Contains(Manager.RecycleBinGroup) && !objects.Contains(Manager.DataNotInAnyGroup))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A group counts as a brand group when it has a non-empty code whose first character is
        /// not 'K'. For example, "A12" gives true, while "K5" and "" give false. A null group gives
        /// false.
        /// </summary>
        private bool IsBrandGroup(HN_Group group)
        {
            bool result;
            if (group != null && group.Code != "" && group.Code[0] != 'K')
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns true when the combo shows type 20 data, no job is being edited, and none of the
        /// objects is of type 20 or 27. The copy, cut and paste checks refuse the operation in that
        /// case.
        /// </summary>
        private bool IsSelectedJobItemInJobPD(List<HN_EditedObject> objects)
        {
            bool result;
            if (Manager.DataTypeObjectComboIndex == (CCS_pt_type)20 && !this.IsEditingJob() && !this.ContainsType(objects, (CCS_pt_type)20) && !this.ContainsType(objects, (CCS_pt_type)27))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Editing a job is identified by the tree view being in temporary mode.
        /// </summary>
        private bool IsEditingJob()
        {
            bool result = Manager.TreeViewMode == E_TREE_VIEW_MODE.E_TREE_VIEW_MODE_TEMPORARY;
            GC.KeepAlive(this);
            return result;
        }

        private bool IsEditingData()
        {
            bool result = Manager.ShowModeType == E_SHOW_MODE_TYPE.E_SHOW_MODE_TYPE_EDIT_DATA;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The copy buffer matches when its type equals the combo's current type. While a job is
        /// being edited, buffers of type 500 or 501 also match regardless of the current type.
        /// </summary>
        private bool IsSameTypeCopyBuffer()
        {
            bool result;
            if (Manager.DataTypeObjectComboIndex != Manager.CopyPaster.CopiedItemsType && (!this.IsEditingJob() || (Manager.CopyPaster.CopiedItemsType != (CCS_pt_type)501 && Manager.CopyPaster.CopiedItemsType != (CCS_pt_type)500)))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
