/*
 * Keeps the page tree (atPages) and the tab strip (mainTabStrip) in step and wires the ribbon's
 * drawing, snap, hatch, fillet and zoom buttons to their plugins and the presenter. Node i of
 * atPages has the SuperTabItem at tab index i in its Tag, and each tab's Tag holds its
 * HN_DrawingGeneratorScene, so selecting, renaming, reordering and deleting must update both
 * collections and tell the presenter. Deleting is split across handlers: removing a tab from the
 * strip raises mainTabStrip_TabRemoved, which deletes the node and the scene. Tool buttons share
 * _pluginToDeactivate, which records the snap plugin so a later tool click can switch it off
 * first.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using HClipboard;
using HDialogs.CommonControls;
using HDialogs.Hatch;
using HDialogs.Utils;
using HDialogsDataModels;
using HDialogsView;
using HDialogsControllers;
using HGraphicsViewer;
using Kernel.Base;
using ScenePlugins;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HDrawingGeneratorContainer;
using HCBaseTypes;
using HDialogsModel;
using HCadPlugins;

namespace HDialogs
{
	public partial class GraphicsForm : UserControl, BRANEREN_DrawingGeneratorView
	{
        private void mainTabStrip_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // _blockEvents stops this handler and atPages_NodeClick from running during bulk
            // updates, so the two controls do not keep re-selecting each other.
            if (_blockEvents)
            {
                return;
            }

            UpdateTab();
            
            // Only selection made by code or keyboard is copied back to the tree; tree clicks
            // already set the tab through atPages_NodeClick.
            if (e.EventSource == eEventSource.Code || e.EventSource == eEventSource.Keyboard)
            {
                for (int i = 0; i < atPages.Nodes.Count; i++)
                {
                    SuperTabItem superTabItem = (SuperTabItem)atPages.Nodes[i].Tag;
                    if (mainTabStrip.SelectedTab == superTabItem)
                    {
                        atPages.SelectedNode = atPages.Nodes[i];
                    }
                }
            }

            mainTabStrip.Refresh();
            atPages.Refresh();
        }

        private void RenameTab(SuperTabItem tab, string newTabName)
        {
            tab.Text = newTabName;
            HN_DrawingGeneratorScene activeScene = (HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag;
            activeScene.SetDrawingName(newTabName);
        }

        private void superTabItem1_DoubleClick(object sender, EventArgs e)
        {
            string newName = mainTabStrip.SelectedTab.Text;
            // newName starts as the current tab text and is updated in place; the rename is
            // applied only when the box returns OK.
            if (TabNameChange.InputBox("New Tab Name", "", ref newName) == DialogResult.OK)
            {
                foreach (Node node in atPages.Nodes)
                {
                    SuperTabItem tab = (SuperTabItem)node.Tag;
                    if (tab == mainTabStrip.SelectedTab)
                    {
                        node.Text = newName;
                        RenameTab(tab, newName);
                    }
                }
            }
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
        }

        private void biSnapHLines_Click(object sender, EventArgs e)
        {
            // When biInsertSnapHorizontal reports Checked, this click only switches the snap
            // plugin off and leaves _pluginToDeactivate unchanged.
            if (biInsertSnapHorizontal.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
                return;
            }

            // Any previously recorded plugin is switched off before the snap plugin is
            // reconfigured, so only one of them stays active.
            if (_pluginToDeactivate != null)
            {
                _pluginToDeactivate.SetActive(false);
            }

            _pluginToDeactivate = _snapLineAndPointPlugin;
            // Horizontal line mode: a line, not vertical, not deleting; all three flags are set
            // before activation because the plugin object is shared with biSnapRemove_Click.
            _snapLineAndPointPlugin.SetIsLine(true);
            _snapLineAndPointPlugin.SetVertical(false);
            _snapLineAndPointPlugin.SetDeleteMode(false);
            _snapLineAndPointPlugin.SetActive(true);
        }

        private void lInformation_Click(object sender, EventArgs e)
        {
        }

        private List<Node> GetSelectedPages()
        {
            // Copies the selection into a new list so callers can remove tabs, which changes
            // atPages, without iterating the live SelectedNodes collection.
            List<Node> nodes = new List<Node>();
            foreach (Node item in atPages.SelectedNodes)
            {
                nodes.Add(item);
            }

            return nodes;
        }

        private void RemovePageAndDrawing(SuperTabItem tabToClose)
        {
            // The node is only remembered inside the loop and removed after it, because removing
            // from atPages.Nodes while enumerating it with foreach would throw.
            Node nodeToRemove = null;
            foreach (Node node in atPages.Nodes)
            {
                SuperTabItem tab = (SuperTabItem)node.Tag;
                if (tab == tabToClose)
                {
                    // The scene is deleted through the presenter only when a node for this tab
                    // exists; a tab with no node leaves its scene untouched.
                    _presenter.DeleteScene((HN_DrawingGeneratorScene)tabToClose.Tag);
                    nodeToRemove = node;
                    break;
                }
            }

            if (nodeToRemove != null)
            {
                atPages.Nodes.Remove(nodeToRemove);
            }

            // The form is never left without a page: closing the last tab asks the presenter for a
            // fresh scene.
            if (mainTabStrip.Tabs.Count == 0)
            {
                _presenter.CreateNewScene();
            }
        }

        /// <summary>
        /// Removes only the tabs; nodes and scenes are removed by mainTabStrip_TabRemoved through
        /// RemovePageAndDrawing when the strip reports each removal.
        /// </summary>
        private void RemoveSelectedPages()
        {
            List<Node> selectedNodes = GetSelectedPages();
            foreach (Node selectedNode in selectedNodes)
            {
                SuperTabItem tab = (SuperTabItem)selectedNode.Tag;
                mainTabStrip.Tabs.Remove(tab);
            }
        }

        private void bNewPage_Click(object sender, EventArgs e)
        {
            AddTabClick(sender, e);
        }

        private void atPages_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
        }

        private void atPages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    // Copy and cut share CopyMultiplePages; _isCut is set before the call to tell
                    // them apart.
                    _isCut = false;
                    CopyMultiplePages();
                    return;
                }
                else if (e.KeyCode == Keys.X)
                {
                    _isCut = true;
                    CopyMultiplePages();
                    return;
                }
                else if (e.KeyCode == Keys.V)
                {
                    // The paste callback acts only when the clipboard holds data under the
                    // HN_ClipboardDrawingInformation key; anything else is ignored on Ctrl+V.
                    PasteMultiplePages(() =>
                    {
                        if (Clipboard.ContainsData(HN_ClipboardDrawingInformation.GetKey()))
                        {
                            _presenter.PasteTabsFromClipboard(Clipboard.GetData(HN_ClipboardDrawingInformation.GetKey()) as
                                HN_ClipboardDrawingInformation);
                        }
                    });
                    return;
                }
            }

            else if (e.KeyCode == Keys.Delete)
            {
                string _messageBoxContent = _deleteMessageBoxContent; //single delete
                // One selected page gets the single-delete text, two or more get the plural text;
                // the page count itself is not shown.
                if (atPages.SelectedNodes.Count > 1)
                {
                    _messageBoxContent = _deleteFewMessageBoxContent; //single vs few delete messages
                }

                if (MessageBox.Show(_messageBoxContent, _deleteMessageBoxTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    RemoveSelectedPages();
                }
            }
        }

        private void mainTabStrip_TabRemoved(object sender, SuperTabStripTabRemovedEventArgs e)
        {
            RemovePageAndDrawing((SuperTabItem)e.Tab);
            // After a removal the tab selection follows the tree's selected index, keeping both
            // controls on the same page.
            mainTabStrip.SelectedTabIndex = atPages.SelectedIndex;
            // With no tabs left, the ribbon, viewer and drawing type picker are disabled;
            // mainTabStrip_TabItemOpen turns them back on.
            if (mainTabStrip.Tabs.Count == 0)
            {
                topRibbon.Enabled = false;
                hGraphicsViewerControl.Visible = false;
                DrawingTypePicker.Enabled = false;
            }
        }

        private void mainTabStrip_TabItemClose(object sender, SuperTabStripTabItemCloseEventArgs e) 
        {
            // Answering No cancels the close; Yes lets the strip remove the tab, which then runs
            // mainTabStrip_TabRemoved.
            if (MessageBox.Show(_deleteMessageBoxContent, _deleteMessageBoxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Re-enables each control that the last tab's removal disabled, and only when at least one
        /// tab exists.
        /// </summary>
        private void mainTabStrip_TabItemOpen(object sender, SuperTabStripTabItemOpenEventArgs e)
        {
            if (mainTabStrip.Tabs.Count > 0)
            {
                if (!topRibbon.Enabled)
                {
                    topRibbon.Enabled = true;
                }

                if (!hGraphicsViewerControl.Visible)
                {
                    hGraphicsViewerControl.Visible = true;
                }

                if (!DrawingTypePicker.Enabled)
                {
                    DrawingTypePicker.Enabled = true;
                }
            }
        }

        private void removePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void atPages_Click(object sender, EventArgs e)
        {
            // A click on the tree closes its context menu and clears the flag set in
            // atPagesContextMenu_Opened.
            atPages.ContextMenuStrip.Close();
            isAtPagesContextMenuOpened = false;
        }

        private void atPages_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }

            if (e.Node == null)
            {
                return;
            }

            Node n = e.Node;
                // Relies on node position equalling tab position: clicking the third node (index
                // 2) selects tab index 2.
                mainTabStrip.SelectedTabIndex = atPages.Nodes.IndexOf(n);
        }

        private void rbModes_PopupOpen(object sender, EventArgs e)
        {
            // Each ribbon popup handler first closes the other popups, then lets
            // CheckRibbonPopupShouldBeOpen decide whether this one stays open.
            CloseAllRibbonPopupsExeptOne(rbModes);
            CheckRibbonPopupShouldBeOpen(this, rbModes);
        }

        private void rbDraw_PopupOpen(object sender, EventArgs e)
        {
            CloseAllRibbonPopupsExeptOne(rbDraw);
            CheckRibbonPopupShouldBeOpen(this, rbDraw);
        }

        private void rbZoom_PopupOpen(object sender, EventArgs e)
        {
            CloseAllRibbonPopupsExeptOne(rbZoom);
            CheckRibbonPopupShouldBeOpen(this, rbZoom);
        }

        private void atPages_AfterCellEdit(object sender, CellEditEventArgs e)
        {
            string text = e.NewText;
            Node node = e.Cell.Parent;
            // Rejects a name already used by another node; the edited node itself is skipped, and
            // == is case-sensitive, so with pages "A" and "B", renaming B to "A" is cancelled but
            // "a" is accepted.
            foreach (Node node2 in atPages.Nodes)
            {
                if (node2 != node && node2.Text == text)
                {
                    e.Cancel = true;
                    break;
                }
            }

            // Only an accepted edit reaches RenameTab, which also updates the tab text and the
            // drawing name.
            if (e.Cancel == false)
            {
                RenameTab((SuperTabItem)node.Tag, text);
            }
        }

        private void biSnapRemove_Click(object sender, EventArgs e)
        {
            // Same toggle pattern as biSnapHLines_Click, but it checks biRemoveSnap and switches
            // the shared snap plugin to delete mode.
            if (biRemoveSnap.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
                return;
            }

            if (_pluginToDeactivate != null)
            {
                _pluginToDeactivate.SetActive(false);
            }

            _pluginToDeactivate = _snapLineAndPointPlugin;
            _snapLineAndPointPlugin.SetDeleteMode(true);
            _snapLineAndPointPlugin.SetActive(true);
        }

        private void biDrawLine_Click(object sender, EventArgs e)
        {
            _drawLinePlugin.SetActive(true);
        }

        private void propertyGrid1_Resize(object sender, EventArgs e)
        {
            PropertyGridHelper.AutoSizeSplitter(propertyGrid);
        }

        private void biCoordinateSystem_Click(object sender, EventArgs e)
        {
            // The presenter and the viewer both get the button's checked state, and the scene is
            // redrawn to show or hide the axes.
            _presenter.SetCoordSystem(biCoordinateSystem.Checked);
            hGraphicsViewerControl.ShowCoordinateSystem = biCoordinateSystem.Checked;
            hGraphicsViewerControl.RefreshScene();
        }

        private void biDrawPolyline_Click(object sender, EventArgs e)
        {
            _drawPolylinePlugin.SetActive(true);
        }

        private void contextMnAtPagesCopy_Click(object sender, EventArgs e)
        {
            // With the tree focused the selected pages are copied; otherwise the copy applies to
            // the selected drawing object.
            if (atPages.Focused)
            {
                CopyMultiplePages();

                _isCut = false;
            }
            else
            {
                CopySelectedObject();
            }
        }

        private void contextMnAtPagesPaste_Click(object sender, EventArgs e)
        {
            PasteMultiplePages(() =>
            {
                // Page data is pasted at the tree's selected index; if the clipboard has none
                // under this key, an object is pasted with a null position and the view is redrawn
                // and zoomed to fit.
                if (Clipboard.ContainsData("CCS_DRAWING_INFORMATION"))
                {
                    _presenter.PasteTabsFromClipboardOnIndex(Clipboard.GetData("CCS_DRAWING_INFORMATION") as
                        HN_ClipboardDrawingInformation, atPages.SelectedIndex);
                }
                else
                {
                    System.Drawing.PointF? pos = null;
                    PasteObject(pos);
                    hGraphicsViewerControl.RefreshScene();
                    hGraphicsViewerControl.ZoomAll();
                }
            });
        }

        private void contextMnAtPagesDelete_Click(object sender, EventArgs e)
        {
            string _messageBoxContent = _deleteMessageBoxContent; //single delete
            if (atPages.SelectedNodes.Count > 1)
            {
                _messageBoxContent = _deleteFewMessageBoxContent; //single vs few delete messages
            }

            if (MessageBox.Show(_messageBoxContent, _deleteMessageBoxTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RemoveSelectedPages();
            }
        }

        private void contextMnAtPagesCut_Click(object sender, EventArgs e)
        {
            if (atPages.Focused)
            {
                _isCut = true;
                CopyMultiplePages();
            }
        }

        private void contextMnAtPagesInsert_Click(object sender, EventArgs e)
        {
            // The new scene is created at the selected page's index through the presenter, which
            // is expected to add its tab and node.
            int index = atPages.SelectedIndex;
            _presenter.CreateNewSceneOnIndex(index);
            hGraphicsViewerControl.Refresh();
        }

        /// <summary>
        /// Swaps two pages in place. Example: src at index 1 and dst at 3 swap tabs 1 and 3, swap
        /// nodes 1 and 3, select index 3 in both controls and call UpdateSceneOrder(1, 3).
        /// </summary>
        private void swapTabPages(SuperTabItem src, SuperTabItem dst)
        {
            // Both indices are read before any change, because after the first assignment IndexOf
            // would find the tabs at their new places.
            int srcIndex = mainTabStrip.Tabs.IndexOf(src); int dstIndex = mainTabStrip.Tabs.IndexOf(dst);
            // The nodes are copied before the swap so each slot receives its own node instance
            // when the two assignments overwrite the originals.
            Node srcNode = atPages.Nodes[srcIndex].Copy(); Node dstNode = atPages.Nodes[dstIndex].Copy();
            mainTabStrip.Tabs[dstIndex] = src; mainTabStrip.Tabs[srcIndex] = dst;
            atPages.Nodes[dstIndex] = srcNode; atPages.Nodes[srcIndex] = dstNode;
            mainTabStrip.SelectedTabIndex = dstIndex;
            atPages.SelectedIndex = dstIndex;
            // The presenter gets the same swap so the scene order matches the tab and node order.
            _presenter.UpdateSceneOrder(srcIndex, dstIndex);
        }

        private void atPages_DragDrop(object sender, DragEventArgs e)
        {
            // Records the tree selection after a drop as the last drag index.
            dragIndex = atPages.SelectedIndex;
        }

        private void mainTabStrip_DragOver(object sender, DragEventArgs e)
        {
            // Layout and tree painting are suspended while tabs may be swapped and resumed at the
            // end, so each drag-over repaints once.
            atPages.Parent.SuspendLayout();
            atPages.BeginUpdate();
            SuperTabItem sti = (SuperTabItem)e.Data.GetData(typeof(SuperTabItem));
            var pointedTab = mainTabStrip.getPointedTab();
            if (pointedTab != null)
            {
                // Only the tab that was clicked before the drag can be moved; it is swapped with
                // the tab under the cursor on each drag-over, so it steps across the strip as the
                // cursor passes other tabs.
                if (sti == mainTabStrip.GetPreClicedTab())
                {
                    e.Effect = DragDropEffects.Move;
                    if (pointedTab != sti)
                    {
                        swapTabPages(sti, pointedTab);
                    }
                }
            }

            atPages.EndUpdate();
            atPages.Parent.ResumeLayout(true);
        }

        private void atPages_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            // Dragged nodes are handled in index order, so earlier nodes move first and the checks
            // below can refer to the previous node.
            var items = e.Nodes.OrderBy(n => n.Index);
            if (e.NewParentNode != null)
            {
                // Dropping onto a node would nest it as a child; pages form a flat list, so such a
                // drop is cancelled.
                e.Cancel = true; // Disable child nodes
                return;
            }

            // Only the tabs are moved here, by adjacent swaps; e.Cancel stays false, so the tree
            // moves the nodes itself, and UpdateSceneOrder is called for each swap.
            mainTabStrip.Parent.SuspendLayout(); mainTabStrip.BeginUpdate();
            int offset = 0;
            for (int i = 0; i < items.Count(); i++)
            {
                dragIndex = atPages.Nodes.IndexOf(items.ElementAt(i));
                // Forward move, traced for one node (i = 0) at index 1 with InsertPosition 4 and 5
                // pages: offsetIndex is 1 and the loop swaps tabs 1-2, 2-3, 3-4, leaving the tab
                // at index 4.
                if (e.InsertPosition > dragIndex)
                {
                    int offsetIndex = atPages.Nodes.IndexOf(items.ElementAt(i)) - i;
                    for (int a = 0; a < (e.InsertPosition - dragIndex) + i; a++)
                    {
                        // The loop stops at the last tab rather than indexing past the end of the
                        // strip.
                        if (offsetIndex + (a + 1) >= atPages.Nodes.Count)
                        {
                            break;
                        }

                        SuperTabItem src = (SuperTabItem)mainTabStrip.Tabs[offsetIndex + a];
                        SuperTabItem dst = (SuperTabItem)mainTabStrip.Tabs[offsetIndex + (a + 1)];
                        int srcIndex = mainTabStrip.Tabs.IndexOf(src); int dstIndex = mainTabStrip.Tabs.IndexOf(dst);
                        mainTabStrip.Tabs[dstIndex] = src; mainTabStrip.Tabs[srcIndex] = dst;
                        mainTabStrip.SelectedTabIndex = dstIndex;
                        _presenter.UpdateSceneOrder(srcIndex, dstIndex);
                    }

                    // offset counts the nodes that moved forward so the backward branch can
                    // subtract them from its step count.
                    offset++;
                }
                else
                {
                    int start = dragIndex;
                    // Backward move, traced for one node (i = 0) at index 4 with InsertPosition 1:
                    // the loop runs 4 - 1 - 0 - 1 = 2 times, swapping tabs 4-3 and 3-2.
                    for (int a = 0; a < dragIndex - e.InsertPosition - (i - offset) - 1; a++)
                    {
                        if (start - (a + 1) < 0)
                        {
                            break;
                        }

                        SuperTabItem src = (SuperTabItem)mainTabStrip.Tabs[start - a], dst = (SuperTabItem)mainTabStrip.Tabs[start - (a + 1)];
                        int srcIndex = mainTabStrip.Tabs.IndexOf(src), dstIndex = mainTabStrip.Tabs.IndexOf(dst);
                        mainTabStrip.Tabs[dstIndex] = src; mainTabStrip.Tabs[srcIndex] = dst;
                        SuperTabItem checker = null;
                        if (i - 1 >= 0)
                        {
                            checker = (SuperTabItem)items.ElementAt(i - 1).Tag;
                        }

                        // In a multi-node drag a tab stops when it reaches the previous dragged
                        // node's tab, so the group keeps its order.
                        if (checker == dst)
                        {
                            break;
                        }

                        mainTabStrip.SelectedTabIndex = dstIndex;
                        _presenter.UpdateSceneOrder(srcIndex, dstIndex);
                    }
                }
            }

            mainTabStrip.EndUpdate(); mainTabStrip.Parent.ResumeLayout();
        }

        private void tbLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening the additional-articles page reloads the article list into its picker; on
            // any tab switch both picker selections are cleared.
            if (tbLeft.SelectedTab.Name == "tpAdditional")
            {
                _presenter.PopulateBSWithAdditionalArticles(false);
                dlg_WU_AdditionalArticlesPicker1.SetItemListForAdditional(_presenter.GetAdditionalPickerController().GetAdditionalList());
                _presenter.GetDrawingPickerController().GetDrawingTypesModel().SelectedItem = null;
                _presenter.GetDrawingPickerController().GetDrawingTypesModel().SelectedAdditionalItem = null;
            }
            else
            {
                _presenter.GetDrawingPickerController().GetDrawingTypesModel().SelectedItem = null;
                _presenter.GetDrawingPickerController().GetDrawingTypesModel().SelectedAdditionalItem = null;
            }
        }

        private void biDrawRectangle_Click(object sender, EventArgs e)
        {
            _drawRectanglePlugin.SetActive(true);
        }

        private void biHatchMode_OnPatternButtonClick(object sender, EventArgs e)
        {
            // Each pattern button carries its HN_HatchItem in Tag; the hatch plugin is given that
            // item before it is activated.
            ButtonItem patternToActivateOnOpening = (ButtonItem)sender;
            HN_HatchItem hatchItem = (HN_HatchItem)patternToActivateOnOpening.Tag;

            _hatchPlugin.Activate(hatchItem);
            _hatchPlugin.SetActive(true);
        }

        private void biHatchMode_OnLoadHatchButtonClick(object sender, EventArgs e)
        {
            // Active tools are stopped before the modal hatch editor opens.
            _presenter.DeactivateTools();

            var editor = new Dlg_WU_HatchEditor();
            editor.SetEditableDbId(true);
            var emptyForm = new Dlg_WF_EmptyForm(editor, "Hatch editor");
            var model = new HN_HatchModel();

            // The controller links the model and the editor while the dialog is shown and is
            // disposed when the block ends; on OK the model is appended to the database.
            using (var controller = new HN_HatchController(model, editor))
            {
                if (emptyForm.ShowDialog() == DialogResult.OK)
                {
                    var hatchItem = _presenter.AppendHatchToDatabase(model);
                    // A null result from the presenter adds nothing to the gallery.
                    if (hatchItem != null)
                    {
                        biHatchMode.AddHatchToGallery(hatchItem);
                    }
                }
            }
            // The dialog form is disposed only after the controller, since ShowDialog does not
            // dispose the form when it closes.
            emptyForm.Dispose();
        }

        private void biFillet_Click(object sender, EventArgs e)
        {
            // The radius is copied from the button before the plugin is switched on or off, so a
            // newly activated fillet uses the current value.
            _filletPlugin.SetRadius(biFillet.GetRadius());
            ActivateOrDeactivatePlugin(_filletPlugin);
        }

        /// <summary>
        /// Keeps the fillet radius in step while the radius on the button is edited.
        /// </summary>
        private void BiFillet_OnRadiusChanged(double radius)
        {
            _filletPlugin.SetRadius(radius);
        }

        private void atPagesContextMenu_Opened(object sender, EventArgs e)
        {
            // Marks the menu as open; atPages_Click clears the mark.
            isAtPagesContextMenuOpened = true;

            // Searches from this control up the parent chain for a GraphicsForm; this control is
            // one, so its own timer is restarted with Stop then Start.
            Control parent = this;
            while (parent != null && !(parent is GraphicsForm))
                parent = parent.Parent;

            if (parent is GraphicsForm graphicsForm)
            {
                graphicsForm.HoribleTimerByFred.Stop();
                graphicsForm.HoribleTimerByFred.Start();
            }
        }

        private void biDrawCircle_Click(object sender, EventArgs e)
        {
            _drawCirclePlugin.SetActive(true);
        }

        private void biConstrLines_Click(object sender, EventArgs e)
        {
            _presenter.CallInsertSnappingGrid();
        }

        private void biRenderMode_Click(object sender, EventArgs e)
        {
            // Before switching render mode, all tools are stopped and the recorded plugin is
            // switched off and forgotten, so a later tool click does not switch it off again.
            _presenter.DeactivateTools();

            if (_pluginToDeactivate != null)
            {
                _pluginToDeactivate.SetActive(false);
                _pluginToDeactivate = null;
            }
            SetDefaultPluginStates();

            _presenter.ToggleRenderMode();

            hGraphicsViewerControl.RefreshScene();
        }

        private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            // A value changed in the property grid may change the drawing, so the scene is
            // redrawn.
            hGraphicsViewerControl.RefreshScene();
        }

        private void biZoomAll_Click(object sender, EventArgs e)
        {
            // The zoom buttons leave the zoom work to the presenter.
            _presenter.CallZoomAll();
        }

        private void biZoomIn_Click(object sender, EventArgs e)
        {
            _presenter.CallZoomIn();
        }

        private void biZoomOut_Click(object sender, EventArgs e)
        {
            _presenter.CallZoomOut();
        }
    }
}
