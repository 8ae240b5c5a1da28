/*
 * Event handlers for the main ribbon form: they route tree-view selection, context-menu and ribbon
 * commands to the shared Manager object, which holds the edited object, the view modes and the
 * embedded editor. Tree selection runs through BeforeSelect, which applies the multi-selection
 * rules and may cancel, and then through AfterSelect, which makes the chosen node's object current
 * and synchronizes the dialogs. Each job ribbon command first calls SetDatatoExecution to copy the
 * embedded job editor's screen data into the in-memory job, then forwards the click to that
 * editor. The search box handlers fill and act on suggestions, and InitData runs the start-up
 * sequence. The field m_ClickedOnCheckBox links SetDatatoExecution to BeforeSelect.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Linq;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.WpfRibbon;
using DevComponents.AdvTree;
using ConstructionExport;
using Kernel.dotnet;
using Kernel.dotnet.HWindLoad;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.Winforms;
using Presentation.Winforms.PrintControl;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.CustomControls;
using Presentation.Winforms.ReportGenerator;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.GraphicPanel.GlobalControl;
using Presentation.Winforms.GraphicPanel.GraphicPanelProfile;
using Presentation.Winforms.GraphicPanel.GraphicPanelAntiPinch;
using Presentation.Winforms.Misc;
using HColorSetting;
using Hdialogs;
using JalnoVia;
using Language.GlobalResource;
using ValidationRuleProperties;
using ValidationResourceProperties;
using Presentation.WPF.MergeDataType;
using Azure;


namespace Ccs
{
  public partial class Dlg_WF_Main : RibbonForm 
  {
    //New
    private void New_JobItem_FromFile_Click(System.Object sender, System.EventArgs e)
    {
      // Nothing happens unless the pending edit validates.
      if (InvokeValidation())
      {
        // With no node selected, the first root node is selected so that the creation has a
        // context.
        if (TreeViewGroup.SelectedNode == null)
        {
          TreeViewGroup.SelectedNode = TreeViewGroup.Nodes[0];
        }
        CreateJobItem(E_OBJECT_CREATION_MODE.OCM_FROM_FILE);
      }
    }

    #region ZM Evenement pour clic droit

    private void ReplaceStandardConstructionByGeneral_Click(System.Object sender, System.EventArgs e)
    {
      if (InvokeValidation())
      {
        // Single() throws unless exactly one object is selected, so this menu entry relies on a
        // single selection.
        HN_Item ModelSelected = (HN_Item)Manager.GetSelectionAsFlatList().Single();
        string jobNumber = ModelSelected.JobNumber;
        string itemNumber= ModelSelected.ItemNumber;
        // For a job outside embedded-form mode, the job and item numbers are read first. After
        // EditCurrentObject the item is looked up again by those numbers, and the replacement uses
        // the instance that was found.
        if ((m_CurrentObjectType == CCS_pt_type.CCS_OT_JOB) && (Manager.TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM))
        {
          Manager.EditCurrentObject();
          ModelSelected = Manager.FindJobItemByNumber(jobNumber, itemNumber);
        }
        Manager.ReplaceJobItem(ModelSelected, E_OBJECT_CREATION_MODE.OCM_GENERATION);
      }
      GC.KeepAlive(this);
    }
    private void ReplaceByCopy_Click(System.Object sender, System.EventArgs e)
    {
      if (InvokeValidation())
      {
        // Same flow as the generation replacement, but the new item is created by copying.
        HN_Item ModelSelected = (HN_Item)Manager.GetSelectionAsFlatList().Single();
        string jobNumber = ModelSelected.JobNumber;
        string itemNumber = ModelSelected.ItemNumber;
        if ((m_CurrentObjectType == CCS_pt_type.CCS_OT_JOB) && (Manager.TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM))
        {
          Manager.EditCurrentObject();
          ModelSelected = Manager.FindJobItemByNumber(jobNumber, itemNumber);
        }
        Manager.ReplaceJobItem(ModelSelected, E_OBJECT_CREATION_MODE.OCM_COPY);
      }
      GC.KeepAlive(this);
    }
    private void ReplaceFromFile_Click(System.Object sender, System.EventArgs e)
    {
      if (InvokeValidation())
      {
        // The selection is read as a construction. In the job branch it is cast to HN_Item to get
        // its numbers, and that cast throws if the construction is not an item.
        HN_Construction ModelSelected = (HN_Construction)Manager.GetSelectionAsFlatList().Single();
        if ((m_CurrentObjectType == CCS_pt_type.CCS_OT_JOB) && (Manager.TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM))
        {
          HN_Item ItemCol = (HN_Item)ModelSelected;
          string jobNumber = ItemCol.JobNumber;
          string itemNumber = ItemCol.ItemNumber;
          Manager.EditCurrentObject();
          ModelSelected = Manager.FindJobItemByNumber(jobNumber, itemNumber);
        }
        Manager.ReplaceJobItemFromFile(ModelSelected);
      }
      GC.KeepAlive(this);
    }

    private void BT_ListView_Click(object sender, EventArgs e)
    {
      if (InvokeValidation())
      {
        // Switches to list view, then refreshes the ribbon buttons for the new layout.
        Manager.ClickOnViewListMode();
        UpdateVisibleButtons();
      }
    }

    #endregion

    #region ZM Evenement pour la consultation multi item

    private void ContMenuTreeViewGroup_BeforeSelect(object sender, AdvTreeNodeCancelEventArgs e)
    {
      // SetDatatoExecution clears this flag before it selects the job node in code, so that
      // selection is not swallowed here. While the flag is set, the next selection is cancelled
      // once and the flag is reset.
      if (m_ClickedOnCheckBox)
      {
        m_ClickedOnCheckBox = false;
        e.Cancel = true;
        return;
      }

      // The list view is marked for refresh by default. The multiview check below can turn this
      // off when the main dialog's data would not change.
      Manager.ShouldRefreshListView = true;
      if ((e.Node == null) || (TreeViewGroup.SelectedNode == null))
      {
        GC.KeepAlive(this);
        return;
      }

      // Multi-selection rules apply only when the embedded form holds valid data and
      // multi-selection is on. Otherwise the selection goes straight to the exit-current-object
      // step below.
      if (Manager.IsEmbededFormDataValidated &&
        Manager.MultiSelectionEnabled)
      {
        HN_TreeNode wSelectedNode = (HN_TreeNode)(e.Node);
        // Code-driven selection while Ctrl is held adds the node to the selection and mirrors it
        // in the linked groups. The move of the current node is cancelled.
        if (e.Action == eTreeAction.Code)
        {
          if (Control.ModifierKeys == Keys.Control)
          {
            wSelectedNode.Selected = true;
            Manager.ApplySameObjectSelectionInLinkedGroups(wSelectedNode);
            e.Cancel = true;
          }
        }
        else if (Control.MouseButtons == MouseButtons.Right)
        {
          // A right-click on an unselected node replaces the selection with that node. A
          // right-click on a node that is already selected cancels, so an existing multi-selection
          // stays in place for the context menu.
          if (!wSelectedNode.Selected)
          {
            Manager.DeselectAllNodes(false);
            wSelectedNode.Selected = true;
          }
          else
          {
            e.Cancel = true;
          }
        }
        else if (Control.ModifierKeys == Keys.Control)
        {
          HN_TreeNode wCurrentNode = (HN_TreeNode)(TreeViewGroup.SelectedNode);
          // Ctrl+click selects the range between the current node and the clicked node, but only
          // when neither node is a job or a job part list. Otherwise the clicked node is
          // unselected. Both cases cancel the move of the current node.
          if ((wSelectedNode.TypeObject != CCS_pt_type.CCS_OT_JOB) &&
              (wCurrentNode.TypeObject != CCS_pt_type.CCS_OT_JOB) &&
              (wSelectedNode.TypeObject != CCS_pt_type.CCS_OT_JOB_PART_LIST) &&
              (wCurrentNode.TypeObject != CCS_pt_type.CCS_OT_JOB_PART_LIST))
          {
            wSelectedNode.Selected = true;
            Manager.SetSelectionFromTo(wSelectedNode, wCurrentNode);
            Manager.ApplySameObjectSelectionInLinkedGroups(wSelectedNode);
          }
          else
          {
            wSelectedNode.Selected = false;
            Manager.ApplySameObjectSelectionInLinkedGroups(wSelectedNode);
          }
          e.Cancel = true;
        }
        else if (Control.ModifierKeys == Keys.Shift)
        {
          //we test if the node are at the same level node considering
          //the recycle bin as a specific group
          HN_TreeNode wCurrentNode = (HN_TreeNode)(TreeViewGroup.SelectedNode);
          // Shift+click toggles only the clicked node. Both nodes need parents, and the toggle
          // applies only when they share a parent group or neither parent is the recycle bin. A
          // node in the bin and a node outside it cannot be combined.
          if ((wSelectedNode.Parent != null) && (wCurrentNode.Parent != null))
          {
            if ((wSelectedNode.Parent.ItemData == wCurrentNode.Parent.ItemData) ||
              ((wSelectedNode.Parent.ItemData != Manager.RecycleBinGroup) &&
              (wCurrentNode.Parent.ItemData != Manager.RecycleBinGroup)))
            {
              wSelectedNode.Selected = (wSelectedNode.Selected) ? false : true;
              Manager.ApplySameObjectSelectionInLinkedGroups(wSelectedNode);
            }
          }
          e.Cancel = true;
        }
        else
        {
          // A plain click drops every other selection and keeps only the clicked node.
          Manager.DeselectAllNodes(false);
          wSelectedNode.Selected = true;
        }
      }

      if (!e.Cancel)
      {
        //get current node
        HN_TreeNode wCurrentNode = (HN_TreeNode)(TreeViewGroup.SelectedNode);
        // get other node
        HN_TreeNode wSelectedNode = (HN_TreeNode)(e.Node);
        // control display mode
        if ((Manager.ShowModeType == E_SHOW_MODE_TYPE.SMT_MULTIVIEW) &&
          (Manager.TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM))
        {
          // In multiview outside embedded-form mode, a move between siblings leaves the list view
          // alone, because it shows data of the shared parent. The exception is when the current
          // node is a group item.
          if (wCurrentNode.Parent == wSelectedNode.Parent)
          {
            // No need to refresh the main dialog, because it display data concerning the Parent
            if (wCurrentNode.ItemData.TypeObject != CCS_pt_type.CCS_OT_GROUP_ITEM)
            {
              Manager.ShouldRefreshListView = false;
            }
          }
        }
        //Verifier la suppression
        if ((wCurrentNode.ItemData != wSelectedNode.ItemData) &&
          (Manager.ShowModeType == E_SHOW_MODE_TYPE.SMT_SINGLEVIEW))
        {
          // In single view, moving to a different object first exits the current one, with the
          // save prompt suppressed during the exit. A validation error cancels the move and keeps
          // the user on the invalid object. Otherwise the old node is unselected. The flag is
          // cleared afterwards in both cases.
          Manager.DoNotAskToSavePD = true;
          if (Manager.TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM)
          {
            E_EDIT_VALID wExitCurrentReturnCode = Manager.ExitCurrent();
            if (wExitCurrentReturnCode == E_EDIT_VALID.EV_ERROR_ON_VALIDATION)
            {
              e.Cancel = true;
            }
            else
            {
              wCurrentNode.Selected = false;
            }
          }
          else
          {
            // A new, not yet saved object is exited without saving its data. An existing object is
            // saved on exit.
            bool wSaveData = (Manager.CurrentEditedObjectIsNew) ? false : true;
            E_EDIT_VALID wExitCurrentReturnCode = Manager.ExitCurrentObject(wSaveData);

            if (wExitCurrentReturnCode == E_EDIT_VALID.EV_ERROR_ON_VALIDATION)
            {
              e.Cancel = true;
            }
            else
            {
              wCurrentNode.Selected = false;
            }
          }
          Manager.DoNotAskToSavePD = false;
        }

        GC.KeepAlive(this);
      }
      else
      {
        GC.KeepAlive(this);
      }
    }

    private void ContMenuTreeViewGroup_AfterSelect(object sender, AdvTreeNodeEventArgs e)
    {
      HN_TreeNode wSelectedNode = (HN_TreeNode)(e.Node);
      // The work runs only when the Manager reports that events on the current object are enabled.
      // The node's object becomes the edited object before the linked groups, the dialogs and the
      // buttons are synchronized from it.
      if ((wSelectedNode != null) && (Manager.EventOnCurrentObject))
      {
        //store the data
        Manager.CurrentEditedObject = wSelectedNode.ItemData;
        //Change the color in selected nodes
        Manager.ApplySameObjectSelectionInLinkedGroups(wSelectedNode);
        if ((Manager.ShowModeType == E_SHOW_MODE_TYPE.SMT_MULTIVIEW) &&
          (Manager.TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM))
        {
          // In multiview outside embedded-form mode, a selection made in the tree marks the edit
          // as not coming from the main list.
          Manager.EditFromMainList = false;
        }
        //Synchronize Property grid and add button
        Manager.SynchronizeDialogs(wSelectedNode);
        // Update the batton in the menu
        UpdateVisibleButtons();
      }
      else
      {
        // When the event is skipped and the current type is job, the job ribbon category is
        // repainted instead.
        if (m_CurrentObjectType == CCS_pt_type.CCS_OT_JOB)
        {
          _RB_Category_Job_2.BeginUpdate();
          _RB_Category_Job_2.Refresh();
          _RB_Category_Job_2.EndUpdate();
        }
        GC.KeepAlive(this);
      }
    }

    private void ContMenuTreeViewGroup_AfterDeselect(object sender, AdvTreeNodeEventArgs e)
    {
      HN_TreeNode wSelectedNode = (HN_TreeNode)(e.Node);
      if (wSelectedNode != null)
      {
        // The deselection is mirrored in the linked groups, so the same object is unselected
        // wherever it appears.
        Manager.ApplySameObjectSelectionInLinkedGroups(wSelectedNode);
        GC.KeepAlive(this);
      }
    }
    #endregion

    private void splitContainer1_Panel2_DoubleClick(object sender, EventArgs e)
    {
      // A double-click on the right panel opens the current object for editing.
      Manager.EditCurrentObject();
      UpdateVisibleButtons();
    }

    private void Dlg_WF_Main_Deactivate(object sender, EventArgs e)
    {
      // The tree's popup menu is closed when the form loses activation, so it does not stay open
      // over other windows.
      if (MI_PopUpMenuTreeView.Displayed)
      {
        MI_PopUpMenuTreeView.ClosePopup();
      }
      GC.KeepAlive(this);
    }

    private void ContMenuTreeViewGroup_DoubleClick(object sender, EventArgs e)
    {
      // The work is posted with BeginInvoke, so it runs on the UI thread after the current tree
      // event has finished.
      MFCallBack wDoubleClickCallBack = new MFCallBack(ContMenuTreeViewGroup_DoDoubleClick);
      this.BeginInvoke(wDoubleClickCallBack);
    }

    private void ContMenuTreeViewGroup_DoDoubleClick()
    {
      HN_TreeNode wSelectedNode = TreeViewGroup.SelectedNode as HN_TreeNode;
      if (wSelectedNode == null)
      {
        GC.KeepAlive(this);
        return;
      }
      // Double-click behaviour depends on the mode. In embedded-form mode only job items react, by
      // triggering the item editor's framework button. In category mode a job goes through the
      // normal Edit command. In the other modes every node except jobs and group items is opened
      // for editing.
      Manager.CurrentEditedObject = wSelectedNode.ItemData;
      if (Manager.TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM)
      {
        if (wSelectedNode.TypeObject == CCS_pt_type.CCS_OT_JOB_ITEM)
        {
          Dlg_WU_Item wJobEditor = Manager.EmbededForm as Dlg_WU_Item;
          if(wJobEditor == null)
          {
            GC.KeepAlive(this);
            return;
          }
          wJobEditor.OnFrameworkButtonClick(null, null);
          GC.KeepAlive(this);
        }
      }
      else if ((Manager.TreeViewMode == E_TREE_VIEW_MODE.TVM_CATEGORY) && 
        (wSelectedNode.TypeObject == CCS_pt_type.CCS_OT_JOB))
      {
        Edit_Click(null, null);
      }
      else if ((wSelectedNode.TypeObject != CCS_pt_type.CCS_OT_JOB) &&
        (wSelectedNode.TypeObject != CCS_pt_type.CCS_OT_GROUP_ITEM))
      {
        Manager.EditCurrentObject();
        UpdateVisibleButtons();
      }
    }

    private void MI_MailJournal_Click(object sender, EventArgs e)
    {
      // Deferred through BeginInvoke, like the tree double-click.
      MFCallBack wOutPutCallBack = new MFCallBack(MI_MailJournal_DoClick);
      this.BeginInvoke(wOutPutCallBack);
    }

    private void MI_CallAlvetec_Click(object sender, EventArgs e)
    {
      MFCallBack wCallBack = new MFCallBack(MI_CallAlvetec_DoClick);
      this.BeginInvoke(wCallBack);
    }

    private void MI_GeneralOptions_Click(object sender, EventArgs e)
    {
      // After the general options are edited, the database label and the browser are refreshed so
      // they reflect any changed settings.
      Manager.EditOptionGeneralSetting();
      SetLocalLabelDatabase();
      RefreshBrowser();
    }

    #region Ccs

    private void New_JobItem_StandardConstructionBySequence_Click(object sender, EventArgs e)
    {
      if (InvokeValidation())
      {
        // Outside embedded-form mode the current object is opened for editing before the new job
        // item is created.
        if (Manager.TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM)
        {
          Manager.EditCurrentObject();
        }
        if (TreeViewGroup.SelectedNode == null)
        {
          TreeViewGroup.SelectedNode = TreeViewGroup.Nodes[0];
        }
        Manager.NewJobItem(E_OBJECT_CREATION_MODE.OCM_STANDARD_FROM_SEQUENCE);
        UpdateVisibleButtons();
      }
    }

    private void OnPermanentDataSelected(object sender, EventArgs e)
    {
      ButtonItem wButtonItem = (ButtonItem)sender;
      // The button's Tag holds the numeric value of the permanent-data type to show. int.Parse
      // throws if the Tag is not an integer.
      CCS_pt_type wNewType = (CCS_pt_type)int.Parse(wButtonItem.Tag.ToString());
      if (InvokeValidation())
      {
        if (Manager.ShowModeType == E_SHOW_MODE_TYPE.SMT_SINGLEVIEW)
        {
          if (InvokeValidation())
          {
            // In single view the current object is exited first, and a validation error stops the
            // switch. A new object is exited without saving.
            bool wSaveData = (Manager.CurrentEditedObjectIsNew) ? false : true;
            if (Manager.ExitCurrentObject(wSaveData) == E_EDIT_VALID.EV_ERROR_ON_VALIDATION)
            {
              GC.KeepAlive(this);
              return;
            }
          }
        }
        
        // Focus returns to the tree after the switch so keyboard navigation continues there.
        SelectPermanentDataType(wNewType, true);
        this.TreeViewGroup.Focus();
      }
      GC.KeepAlive(this);
    }

    private void MI_LengthArticles_Click(object sender, EventArgs e)
    {
      // Opens the length articles without the validation and exit steps used for the other
      // permanent-data types, and passes false as the second argument instead of true.
      SelectPermanentDataType(CCS_pt_type.CCS_OT_LENGTH, false);
      this.TreeViewGroup.Focus();
      GC.KeepAlive(this);
    }
    #endregion

    private void MI_DI_PLM_PieceArticleDescription_Click(object sender, EventArgs e)
    {
      // The using block disposes the PLM dialog once its modal session ends.
      using (Dlg_WF_InterfacePLM wInterfacePLMMembrane = new Dlg_WF_InterfacePLM("WF_DI_PLM"))
      {
        wInterfacePLMMembrane.ShowDialog();
      }
      GC.KeepAlive(this);
    }

    private void contextMenuBar1_PopupShowing(object sender, EventArgs e)
    {
      // Before the context menu opens in embedded-form mode, the edited object is saved, unless it
      // is the job itself, so the menu's commands work on stored data.
      if (Manager.TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM)
      {
        if (Manager.CurrentEditedObject != null)
        {
          if (Manager.CurrentEditedObject.TypeObject != CCS_pt_type.CCS_OT_JOB)
          {
            Manager.CurrentEditedObject.Save();
          }
        }
      }
      GC.KeepAlive(this);
    }

    private void PopupMenuClose(object sender, EventArgs e)
    {
      ButtonItem wButtonItem = MI_MenuEdit;
      // When the Edit or New menu closes, the items of both menus are enabled again.
      if ((sender == wButtonItem) || (sender == this.MI_MenuItemNew))
      {
        SetMenuItemsEnabled(wButtonItem, true);
        SetMenuItemsEnabled(this.MI_MenuItemNew, true);
      }
    }

    #region Job

    /// <summary>
    /// Every job ribbon command below follows this pattern. SetDatatoExecution returns true only on
    /// paths where the embedded form is a Dlg_WU_Job, so the cast that follows is non-null there.
    /// On false the command does nothing.
    /// </summary>
    private void MI_JobOptimization_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobOptimization_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobCalculationJob_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCalculationJob_Click(sender, e);
      }
      GC.KeepAlive(this);
    }
    
    #region Elements PLM
    private void MI_JobSpreadingEnforcement_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobSpreadingEnforcement_Click(sender, e);
      }
      GC.KeepAlive(this);
    }
    #endregion
    private void MI_JobEstimate_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobEstimate_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobPrintData_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobPrintData_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobCostListSupplier_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCostListSupplier_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobCostListSupplierPerItem_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCostListSupplierPerItem_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobOutputDXF_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobOutputDXF_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobCalculationJobItem_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCalculationJobItem_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobCreateOrder_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCreateOrder_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobOutputDrawing_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobOutputDrawing_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobOfferLevel_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobOfferLevel_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobCalculationPreview_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCalculationPreview_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobCalculationPrint_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCalculationPrint_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobCalculationExport_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCalculationExport_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobPartList_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobPartList_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobGlassPerItem_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobGlassPerItem_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobPrintSumList_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobPrintSumList_Click(sender, e);
      }

      GC.KeepAlive(this);
    }


    private void MI_JobSumListsCustom_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobSumListsCustom_Click(sender, e);
      }

      GC.KeepAlive(this);
    }



    private void MI_JobCuttingListSettings_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCuttingListSettings_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    /// <summary>
    /// The 2D cutting list entry forwards to the editor's 2D cutting list print handler.
    /// </summary>
    private void MI_Job2DCuttingList_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_Job2DCuttingListPrint_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobCuttingListPrint_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCuttingListPrint_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobSawExport_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobSawExport_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobJobPartList_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobJobPartList_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobLORRETORExport_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobLORRETORExport_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobLORRETORResult_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobLORRETORResult_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobLORRETORCreate_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobLORRETORCreate_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobProfileDrawings_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobProfileDrawings_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobLabelsMachiningData_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobLabelsMachiningData_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobMachineLabels_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobMachineLabels_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobERPSettings_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobERPSettings_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobERPExport_Click(object sender, EventArgs e)
    {
      //Sauvegarde des donnes de l'embedded Form to Object
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobERPExport_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_Erp_Sql_Export_Click(object sender, EventArgs e)
    {
      //Sauvegarde des donnes de l'embedded Form to Object
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_Erp_Sql_Export_Click(sender, e);
      }
      GC.KeepAlive(this);
    }

    private void MI_JobInstallationOverview_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobInstallationOverview_Click(sender, e);
      }

      GC.KeepAlive(this);
    }
    #region Elements PLM
    private void MI_JobEPD_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobEPD_Click(sender, e);
      }

      GC.KeepAlive(this);
    }
    private void MI_JobStaticsResult_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobStaticsResult_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobFwk3DStaticsResult_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobFwk3DStaticsResult_Click(sender, e);
      }

      GC.KeepAlive(this);
    }
    
    private void MI_JobUVResult_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobUVResult_Click(sender, e);
      }

      GC.KeepAlive(this);
    }
    

    private void MI_JobCEDeclaration_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCEDeclaration_Click(sender, e);
      }

      GC.KeepAlive(this);
    }

    private void MI_JobCELabels_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobCELabels_Click(sender, e);
      }

      GC.KeepAlive(this);
    }
    #endregion

    #region ZM Evenement pour la recherche
    private void ccsSearchBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The typed text is kept in m_ccsSearchBox_Text before the chosen suggestion is acted on.
      CcsAutoCompleteTextBox wSearchCombo = (CcsAutoCompleteTextBox)sender;
      m_ccsSearchBox_Text = wSearchCombo.Text;
      //call recherche rapide
      CcsAutoCompleteTextBoxItem wItem = wSearchCombo.AutoCompleteSuggestionList[wSearchCombo.SelectIndex];
      // A history entry is reopened through EditItemFromHistory. Other entries are opened by name
      // through EditByEnter. Entries added by the update handler below carry the object code as
      // their first value.
      if (wItem.IsFromHistory)
      {
        EditItemFromHistory(wItem.Name);
      }
      else
      {
        Manager.EditByEnter(wItem.Name);
      }
      GC.KeepAlive(this);
    }

    // As the article picker fills its box: the codes of the tree's objects that hold the text,
    // each once, shown as "code - description" cut at 40 characters.
    private void ccsSearchBox_AutoCompleteUpdate(object sender, EventArgs e)
    {
      CcsAutoCompleteTextBox wSearchCombo = (CcsAutoCompleteTextBox)sender;
      // Group objects are skipped. Empty text matches nothing, and String.Contains is
      // case-sensitive. Distinct lists an object once even when several tree nodes point to it.
      // Suggestions are added to the existing list without clearing it first.
      foreach (HN_EditedObject wObject in Manager.AllNodes(TreeViewGroup.Nodes).Select(n => n.ItemData).Where(o => !(o is HN_Group) && wSearchCombo.Text != "" && o.Code.Contains(wSearchCombo.Text)).Distinct())
      {
        string wText = wObject.Code + " - " + wObject.Description;
        // Example: for code "ABC-123" the prefix "ABC-123 - " is 10 characters, so only the first
        // 30 characters of the description survive before "..." is appended.
        wSearchCombo.AutoCompleteSuggestionList.Add(new CcsAutoCompleteTextBoxItem(wObject.Code, wText.Length > 40 ? wText.Substring(0, 40) + "..." : wText, -1, false));
      }
      GC.KeepAlive(this);
    }
    #endregion

    private void MI_DeleteConstructionPicturesCache_Click(object sender, EventArgs e)
    {
        // "cache.db" is a relative path, so it is resolved against the process's current
        // directory. The delete runs only when the file exists there.
        if (File.Exists("cache.db"))
        {
            File.Delete("cache.db");
        }
        GC.KeepAlive(this);
    }

    #endregion

    private void Edit_Click_DoClick()
    {
      if (InvokeValidation())
      {
        Manager.EditCurrentObject();
        // When the application has mode 6, the active ribbon tab is rebuilt. The visible buttons
        // are updated in either case.
        if (Program.HasApplicationMode(Program.GetCurrentInstance(), 6))
        {
          UpdateRibbonTab(GetCurrentRibbonActiveTab());
        }
        else
        {
          UpdateVisibleButtons();
        }
        UpdateVisibleButtons();
      }
    }

    private void MI_JobMachineManagement_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobMachineManagement_Click(sender, e);
        // After machine management, the machine sub-items in the menu are rebuilt so they show the
        // updated machines.
        refreshmachinesSubItems();       
      }
    }

    private void MI_JobOptimizeMachineManagement_Click(object sender, EventArgs e)
    {
      if (SetDatatoExecution())
      {
        (Manager.EmbededForm as Dlg_WU_Job).MI_JobOptimizeMachineManagement_Click(sender, e);
      }
      GC.KeepAlive(this);
    }
    
    private string GetJobDocumentPath()
    {
      // Returns null unless the edited object is a job. In that case it returns the job directory
      // from HN_Utils.
      string pathJob = null;
      if (Manager.CurrentEditedObject is HN_Job)
      {
        pathJob = HN_Utils.getPathJobDirectory();
      }
      GC.KeepAlive(this);
      return pathJob;
    }

    private void BTN_SortGroup_Click(System.Object sender, System.EventArgs e)
    {
      // The selected node may be null when nothing is selected, and it is passed to the sort as it
      // is.
      HN_TreeNode NodeSelected = (HN_TreeNode)(TreeViewGroup.SelectedNode);
      Manager.SortGroupById(NodeSelected);
      GC.KeepAlive(this);
    }

    private void MI_PopUpMenuTreeView__PopupOpen(object sender, PopupOpenEventArgs e)
    {
      // The popup menu's items are checked against the current selection each time it opens.
      CheckPopUpMenu(Manager.GetSelection());
      GC.KeepAlive(this);
    }

    private bool SetDatatoExecution()
    {
        // Returns false outside embedded-form mode. Callers then skip the job command.
        if (Manager.TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM)
        {
          TreeViewGroup.Focus();

          // Focus moves to the tree first. A failed validation of the embedded form stops the
          // command.
          if (!Manager.IsEmbededFormDataValidated)
          {
            GC.KeepAlive(this);
            return false;
          }

          // SaveControlsToObjects()
          // automatic copy screen datas into in-memory object attributes.
          // CurrentJob.WritePropertyToCCSObject() to record data change in in-memory object and activate autosave.
          if (!(Manager.EmbededForm is Dlg_WU_Job))
          {
            // When the embedded form is not the job editor, the root node is selected if it holds
            // the job. The form is then checked again, and the data is saved and true returned
            // only if it is now the job editor. Otherwise the method falls through to false.
            HN_TreeNode TreeNodeJob = (HN_TreeNode)(TreeViewGroup.Nodes[0]);

            if (TreeNodeJob != null && TreeNodeJob.ItemData.TypeObject == CCS_pt_type.CCS_OT_JOB)
            {
              // This flag is cleared first because BeforeSelect cancels a selection while it is
              // set.
              m_ClickedOnCheckBox = false;
              TreeViewGroup.SelectedNode = TreeNodeJob;

              if (Manager.EmbededForm is Dlg_WU_Job)
              {
                (Manager.EmbededForm as Dlg_WU_Job).SaveControlsToObjects();
                (Manager.EmbededForm as Dlg_WU_Job).CurrentJob.WritePropertyToCCSObject();
                GC.KeepAlive(this);
                return true;
              }
            }
          }
          else
          {
              (Manager.EmbededForm as Dlg_WU_Job).SaveControlsToObjects();
              (Manager.EmbededForm as Dlg_WU_Job).CurrentJob.WritePropertyToCCSObject();
              GC.KeepAlive(this);
              return true;
          }

        }

        return false;
    }

    private void InitData()
    {
      // Job items show their description first only when the application mode version is 1.
      Manager.JobItemDescriptionFirst = (Program.GetApplicationModeVersion() == 1) ? true : false;
      FillComboboxPermanentData();
      // Dorretec entry points take their own start-up path. This skips crash recovery and the
      // initial permanent-data selection.
      if (Program.IsDorretecEntryPoint(Program.GetEntryPoint()))
      {
        EnterDorretecLogicNGMode();
      }
      else
      {
        // Order matters on restore. The crashed job is restored before the permanent-data type is
        // selected, and the permanent data is restored after that selection.
        bool wRestoreOldSession = Program.GetRestoreSession(Program.GetMasterSettings());
        if (wRestoreOldSession)
        {
          RestoreJobAfterCrash();
        }

        //Ne pas passer dans cette méthode si en mode direct
        if (!Program.IsDirectMode(Program.GetMasterSettings()))
        {
          // Direct mode skips this selection and instead opens the current object for editing
          // after the main menu is built.
          SelectPermanentDataType(m_CurrentObjectType, true);
        }

        if (wRestoreOldSession)
        {
          RestorePermanentDataAfterCrash();
        }
      }
      InitMainMenu();
      //Si ouverture du modeDirect
      if (Program.IsDirectMode(Program.GetMasterSettings()))
      {
        Manager.EditCurrentObject();
      }
      else
      {
          using (Dlg_WF_LoadAutoSave wAutoSaveDialog = new Dlg_WF_LoadAutoSave(Manager))
          {
              // Outside direct mode, older backup files are always deleted. The autosave dialog is
              // shown, with its warning panel, only when a restore-session file is pending.
              wAutoSaveDialog.DeleteOlderBackupFile();
              if (Program.HasRestoreSessionPendingFile(Program.GetMasterSettings()))
              {
                  wAutoSaveDialog.ActiveWarningPanel();
                  wAutoSaveDialog.ShowDialog();
              }
          }
      }

      // The database update check and the license check come last, after the data and menus are
      // set up.
      CheckDataBaseUpdates();
      CheckLicenseStatus();
    }

  }

}
