/*
 * A Windows Forms parts-list view, driven through its BRANEREN_PartsListView members. A presenter
 * calls the Fill and Update methods to load the part tree, the article-type tree, the table types
 * and the grid. User actions reach it as the raise_ events, fired from the handlers wired in
 * InitializeComponent. On Load the form translates its texts, builds the native drawing control
 * over pConstruction, shows the tree view and then calls presenter.BindModelAndView, so
 * SetPresenter must run before the form is shown. _blockEvent is set around programmatic changes
 * so that handlers do not send them back as events.
 */
using Ccs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace Velranex
{
public unsafe partial class Dlg_WF_PartsList : Form, BRANEREN_PartsListView
{
  /// <summary>
  /// Flat index of every node FillPartsListTree creates, so selection updates can find a node by
  /// its Tag without walking the tree.
  /// </summary>
  List<DevComponents.AdvTree.Node> _allPartsListNodes = 
    new List<DevComponents.AdvTree.Node>();

  /// <summary>
  /// Flat index of the article-type leaf nodes only; category header nodes carry no Tag and are not
  /// added.
  /// </summary>
  List<DevComponents.AdvTree.Node> _allCategoryPartsListNodes =
    new List<DevComponents.AdvTree.Node>();

  /// <summary>
  /// While true, the selection, type-combo and accumulated-mode handlers do nothing, so changes
  /// made in code are not reported back to the presenter.
  /// </summary>
  bool _blockEvent = false;
  /// <summary>
  /// Snapshot of the selected nodes taken before a node expands or collapses, and added back to the
  /// selection afterwards.
  /// </summary>
  List<Node> _selectedBeforeExpanded = new List<Node>();


  /// <summary>
  /// Applied to the drawing control on Load and kept in step with the "Show infills numbers"
  /// button.
  /// </summary>
  bool _showInfillsId = true;
  bool _categoryMode = false;

  H_DGPartsListInformation* partsListInformation = null;



  /// <summary>
  /// Handed to the DLG_WU_MFCPart created in MakeMFCControls, so it must be set before Load.
  /// </summary>
  H_Construction* pConstruction = null;

  HN_PartsListPresenter presenter;

  DLG_WU_MFCPart drawingPartMFC;

  /// <summary>
  /// Recursively mirrors the part hierarchy into nodes. A part whose GetOldPart() is null gets no
  /// node, and its children are added to the same collection one level up. For example, a root with
  /// no old part and children A and B yields top-level nodes A and B.
  /// </summary>
  void FillPartsListTree(DevComponents.AdvTree.NodeCollection nodes, HN_PL_Part summaryPart)
  {
    DevComponents.AdvTree.NodeCollection childNodeCollection = nodes;
    if (summaryPart.GetOldPart()!=null)
    {
      DevComponents.AdvTree.Node n = new DevComponents.AdvTree.Node();
      n.Text = summaryPart.GetOldPart().GetText();
      _allPartsListNodes.Add(n);
      nodes.Add(n);
      
      Module1.AddIconToNode(treeViewImageList, n, summaryPart.GetIconIndex());

      n.Tag = summaryPart;
      childNodeCollection = n.Nodes;
    }

    foreach (HN_PL_Part part in summaryPart.GetChildrenParts())
    {
      FillPartsListTree(childNodeCollection, part);
    }
  }

  /// <summary>
  /// Returns flag that indicates if the displayed list is the tree representation or category representaiton
  /// </summary>
  private bool IsCategoryMode()
  {
    return _categoryMode;
  }

  private void SetCategoryMode(bool categoryMode)
  {
    // Also called from Load and from both radio buttons' handlers, always with
    // rbArticleType.Checked.
    _categoryMode = categoryMode;
    if (categoryMode == true)
    {
      partsListTree.Visible = false;
      partsListCategoryTree.Visible = true;
      partsListCategoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
      
    }
    else
    {
      partsListCategoryTree.Visible = false;
      partsListTree.Visible = true;
      partsListTree.Dock = System.Windows.Forms.DockStyle.Fill;
    }
    // The six jump-to-category buttons exist only for the article-type tree, so they are hidden in
    // tree-structure mode.
    tsbProfile.Visible = categoryMode;
    tsbPieceArt.Visible = categoryMode;
    tsbLengthArt.Visible = categoryMode;
    tsbFrame.Visible = categoryMode;
    tsbGlassTable.Visible = categoryMode;
    tsbConstructionArticle.Visible = categoryMode;
  }




  /// <summary>
  /// Part list tree glass selection event
  /// </summary>
  public virtual event PartListTreeSelectionChanged partsListTreeSelectionChanged;
 
  protected virtual void raise_partsListTreeSelectionChanged(List<HN_PL_Part> value0)
  {
      // Copying the delegate to a local first means a handler removed between the null check and
      // the call cannot cause a null invocation; every raise_ method below follows this pattern.
      PartListTreeSelectionChanged handler = partsListTreeSelectionChanged;
      if (handler != null)
      {
          handler(value0);
      }
  }

  /// <summary>
  /// Type of the article tree glass selection event
  /// </summary>
  public virtual event PartListArticleTypeTreeSelectionChanged partListArticleTypeTreeSelectionChanged;
 
  protected virtual void raise_partListArticleTypeTreeSelectionChanged(List<HN_PL_PartTypeContainer> value0)
  {
      PartListArticleTypeTreeSelectionChanged handler = partListArticleTypeTreeSelectionChanged;
      if (handler != null)
      {
          handler(value0);
      }
  }

  /// <summary>
  /// Construction view selection event
  /// </summary>
  public virtual event ConstructionViewSelectionChanged constructionViewSelectionChanged;
 
  protected virtual void raise_constructionViewSelectionChanged(List<IntPtr> value0)
  {
      ConstructionViewSelectionChanged handler = constructionViewSelectionChanged;
      if (handler != null)
      {
          handler(value0);
      }
  }

  /// <summary>
  /// Table type selection event
  /// </summary>
  public virtual event TypeSelectionChanged typeSelectionChanged;
 
  protected virtual void raise_typeSelectionChanged(E_PartListTable value0)
  {
      TypeSelectionChanged handler = typeSelectionChanged;
      if (handler != null)
      {
          handler(value0);
      }
  }

  /// <summary>
  /// Table type visibility event
  /// </summary>
  public virtual event TypeVisibilityChanged typeVisibilityChanged;
 
  protected virtual void raise_typeVisibilityChanged(E_PartListTable value0, bool value1)
  {
      TypeVisibilityChanged handler = typeVisibilityChanged;
      if (handler != null)
      {
          handler(value0,value1);
      }
  }

  /// <summary>
  /// Event with command to close the view - applies or not applies the changes
  /// </summary>
  public virtual event ViewClosed viewClosedEvent;
 
  protected virtual void raise_viewClosedEvent(bool value0)
  {
      ViewClosed handler = viewClosedEvent;
      if (handler != null)
      {
          handler(value0);
      }
  }

  /// <summary>
  /// Command to set the configuration window
  /// </summary>
  public virtual event Action editConfiguration;
 
  protected virtual void raise_editConfiguration()
  {
      Action handler = editConfiguration;
      if (handler != null)
      {
          handler();
      }
  }

  public virtual event Action selectAll;
 
  protected virtual void raise_selectAll()
  {
      Action handler = selectAll;
      if (handler != null)
      {
          handler();
      }
  }

  public virtual event Action deselectAll;
 
  protected virtual void raise_deselectAll()
  {
      Action handler = deselectAll;
      if (handler != null)
      {
          handler();
      }
  }

  public virtual event AcumulatedModeChanged acumulatedModeChanged;
 
  protected virtual void raise_acumulatedModeChanged(bool value0)
  {
      AcumulatedModeChanged handler = acumulatedModeChanged;
      if (handler != null)
      {
          handler(value0);
      }
  }

  public virtual event ItemsOnOutputGridWasRemoved itemsOnOutputGridWasRemoved;
 
  protected virtual void raise_itemsOnOutputGridWasRemoved(List<object> value0)
  {
      ItemsOnOutputGridWasRemoved handler = itemsOnOutputGridWasRemoved;
      if (handler != null)
      {
          handler(value0);
      }
  }

  /// <summary>
  /// Updates the information on the table and fills the table
  /// </summary>
  public virtual void UpdateGridContent(BRANEREN_PartList_Table src)
  {
    // A null table leaves the grid as it was.
    if (src == null) return;
    src.SortRows();
    src.DisplayOnGrid(partsGrid);
    // Turned off after DisplayOnGrid so the grid keeps no new-row line and keyboard deletion; rows
    // are removed through the context menu handler, which reports them first.
    partsGrid.AllowUserToAddRows = false;
    partsGrid.AllowUserToDeleteRows = false;


  }

  public virtual void UpdateTypes(List<BRANEREN_PartList_Table> types, E_PartListTable typeToSelect)
  {
    // With an empty list the combo is left empty, with no selection.
    typesComboBox.Nodes.Clear();
    if (types.Count == 0) return;
    int index = -1;
    int i = 0;
    foreach (BRANEREN_PartList_Table pTable in types)
    {
      DevComponents.AdvTree.Node nodeType = new DevComponents.AdvTree.Node();
      nodeType.Enabled = true;
      nodeType.CheckBoxVisible = true;
      nodeType.Checked = pTable.Visible;
      nodeType.Editable = false;
      nodeType.Text = pTable.GetTranslatedTypeName();
      nodeType.DataKey = pTable;
      typesComboBox.Nodes.Add(nodeType);
      // Remembers the position of the requested type. For example, with types [Profiles, Frames]
      // and typeToSelect Frames, index becomes 1; if several tables share the type, the last one
      // wins.
      if (typeToSelect == pTable.GetTableType())
      {
        index = i;
      }
      i++;

    }
    if (index > -1)
    {
      typesComboBox.SelectedIndex = index;
    }
    else
    {
      // Falls back to the first entry when the requested type is not in the list.
      typesComboBox.SelectedIndex = 0;
    }
  }

  public virtual void UpdateSelectionOnPartListTree(List<HN_PL_Part> partsToSelect)
  {
    // The previous selection is dropped first, so the tree ends up showing exactly the parts
    // passed in.
    partsListTree.SelectedNodes.Clear();
    List<DevComponents.AdvTree.Node> nodesToSelect = new List<DevComponents.AdvTree.Node>();
    foreach (DevComponents.AdvTree.Node node in _allPartsListNodes)
    {
      HN_PL_Part part = (HN_PL_Part)node.Tag;
      if (part != null && partsToSelect.Contains(part) == true)
      {
        // Nodes with children are expanded so their selected subtree is visible.
        if (node.HasChildNodes == true) node.Expand(DevComponents.AdvTree.eTreeAction.Code);
        nodesToSelect.Add(node);
      }
    }
    partsListTree.SelectedNodes.AddRange(nodesToSelect.ToArray());
    // OK can be pressed only while at least one node is selected.
    if (partsListTree.SelectedNodes.Count == 0)
      btnOk.Enabled = false;
    else
      btnOk.Enabled = true;
  }

  public virtual void UpdateSelectionOnArticleTypesTree(List<HN_PL_PartTypeContainer> partsToSelect)
  {
    partsListCategoryTree.SelectedNodes.Clear();
    List<DevComponents.AdvTree.Node> nodesToSelect = new List<DevComponents.AdvTree.Node>();
    foreach (DevComponents.AdvTree.Node node in _allCategoryPartsListNodes)
    {
      HN_PL_PartTypeContainer ptc = (HN_PL_PartTypeContainer)node.Tag;
      if (ptc != null && partsToSelect.Contains(ptc) == true)
      {
        if (node.HasChildNodes == true) node.Expand(DevComponents.AdvTree.eTreeAction.Code);
        nodesToSelect.Add(node);
      }
    }
    partsListCategoryTree.SelectedNodes.AddRange(nodesToSelect.ToArray());
    if (partsListCategoryTree.SelectedNodes.Count == 0)
      btnOk.Enabled = false;
    else
      btnOk.Enabled = true;
  }

  /// <summary>
  /// Marks the construction's graphic objects as the presenter has them selected and redraws the
  /// view; the view's own selection event is not raised, so the choice does not come back.
  /// </summary>
  public virtual unsafe void UpdateSelectionOnConstructionView(List<HN_PL_GraphicRepresentation> graphicRepresentations)
  {
    // Returns when the drawing control does not exist, that is before Load has run MakeMFCControls
    // or after ReleaseResources.
    if (drawingPartMFC == null)
      return;
    foreach (HN_PL_GraphicRepresentation graphic in graphicRepresentations)
      Module1.HG_Base_SetSelected(graphic.GetNativeGraphObject(), graphic.Selected());
    drawingPartMFC.RefreshView();
  }

  public virtual void UpdateAccumulatedMode(bool accumulatedMode)
  {
    // Blocks tsbAcumulatedMode_CheckedChanged so a state set by the presenter is not raised back
    // as acumulatedModeChanged.
    _blockEvent = true;
    tsbAcumulatedMode.Checked = accumulatedMode;
    _blockEvent = false;
  }

  public virtual void FillArticlesTypeTree(HN_PL_PartsTypesContainer partsListTypesContainer)
  {
    // All six category buttons start disabled; a button is enabled only when its type produces a
    // category node below.
    tsbProfile.Enabled = false;
    tsbLengthArt.Enabled = false;
    tsbPieceArt.Enabled = false;
    tsbFrame.Enabled = false;
    tsbGlassTable.Enabled = false;
    tsbConstructionArticle.Enabled = false;
    partsListCategoryTree.Nodes.Clear();
    _allCategoryPartsListNodes.Clear();
    foreach (HN_PL_PartsTypesComposition typeComposition in partsListTypesContainer.GetTypes())
    {
      // Types with no part containers get no category node, so their button stays disabled.
      if(typeComposition.GetPartsContainers().Count == 0) continue;;
      DevComponents.AdvTree.Node categoryNode = new DevComponents.AdvTree.Node();
      categoryNode.Text = typeComposition.Description;
      foreach (HN_PL_PartTypeContainer container in typeComposition.GetPartsContainers())
      {
          DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
          node.Text = container.GetDescription();
          node.Tag = container;
          _allCategoryPartsListNodes.Add(node);
          categoryNode.Nodes.Add(node);
          Module1.AddIconToNode(treeViewImageList, node, container.GetIconIndex());
      }
      partsListCategoryTree.Nodes.Add(categoryNode);
      Module1.AddIconToNode(treeViewImageList, categoryNode, 0);
      // The button's Tag keeps the category node that GoToCategory scrolls to. Types outside these
      // six cases get a node but no button.
      switch (typeComposition.GetType())
      {
        case (E_PartListTable.Profiles):
          tsbProfile.Tag = categoryNode;
          tsbProfile.Enabled = true;
          break;
        case (E_PartListTable.LengthArt):
          tsbLengthArt.Tag = categoryNode;
          tsbLengthArt.Enabled = true;
          break;
        case (E_PartListTable.PieceArt):
          tsbPieceArt.Tag = categoryNode;
          tsbPieceArt.Enabled = true;
          break;
        case (E_PartListTable.Frames):
          tsbFrame.Tag = categoryNode;
          tsbFrame.Enabled = true;
          break;
        case (E_PartListTable.Tables):
          tsbGlassTable.Tag = categoryNode;
          tsbGlassTable.Enabled = true;
          break;
        case (E_PartListTable.ConstructionArticle):
          tsbConstructionArticle.Tag = categoryNode;
          tsbConstructionArticle.Enabled = true;
          break;
      }
    }
    partsListCategoryTree.ExpandAll();
  }

  public virtual void FillCompletePartsListTree(HN_PL_Part completePartListComposition)
  {
    // The flat index is cleared together with the tree so that stale nodes cannot be matched by
    // UpdateSelectionOnPartListTree.
    partsListTree.Nodes.Clear();
    _allPartsListNodes.Clear();
    FillPartsListTree(partsListTree.Nodes, completePartListComposition);
  }

  public virtual bool EditConfiguration(H_PartsListInDGConfiguration* configuration)  
  {
      Dlg_WF_PartsListConfiguration dialog = 
        new Dlg_WF_PartsListConfiguration(configuration);
      // Modal; the result is true only when the configuration dialog closes with OK.
      if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
          return true;
      }
      return false;
  }

  private void Translate()
  {
    // Run from Load; replaces the designer texts of the title, the toolbar buttons, the radio
    // buttons and OK/Cancel with entries from the "WF_PL_EDIT" section, each looked up by number.
    var translate = new HN_Translation("WF_PL_EDIT");
    Text = translate.Get(0, "__Parts list configuration");
    translate.Translate(tsbSelectEdges, 1, "__Select edges");
    translate.Translate(tsbSelectInfills, 2, "__Select infills");
    translate.Translate(tsbResetSelections, 3, "__Reset selections");
    translate.Translate(tsbAcumulatedMode, 24, "__Accumulated Mode");
    translate.Translate(rbTreeStructure, 4, "__Tree structure");
    translate.Translate(rbArticleType, 5, "__Article type");
    translate.Translate(btnDown, 10, "__Switch to next type");
    translate.Translate(btnUp, 11, "__Switch to previous type");
    translate.Translate(tsOptions, 12, "__Options");
    translate.Translate(tsbSelectAll, 22, "__Select all");
    translate.Translate(tsbShowInfills, 23, "__Show infills numbers");
    
    btnOk.Text = translate.Get(20, "__Ok");
    btnCancel.Text = translate.Get(21, "__Cancel");
  }

  /// <summary>The parts list of the construction, with its parts-list information (its configuration and selection).</summary>
  public Dlg_WF_PartsList(H_Construction* construction, H_DGPartsListInformation* information)
  {
    // Stored before InitializeComponent; pConstruction is first used during Load, when the drawing
    // control is created.
    pConstruction = construction;
    partsListInformation = information;
    InitializeComponent();
  }

  public void SetPresenter(HN_PartsListPresenter presenter)
  {
    // Must be set before the form loads, because Load skips BindModelAndView when presenter is
    // null.
    this.presenter = presenter;
  }




   void ClearManagedResources() 
   {
      // Dispose(true) and Dispose(false) both end up in ReleaseResources.
      ReleaseResources();
   }

   private void ReleaseResources()
   {
     _allPartsListNodes.Clear();
     _allCategoryPartsListNodes.Clear();
      _selectedBeforeExpanded.Clear();
      pConstruction = null;
      partsListInformation = null;
      components = null;
      presenter = null;
      // The null-conditional call covers a form disposed before Load created the drawing control.
      drawingPartMFC?.Dispose();
      drawingPartMFC = null;
   }

   /// <summary>
   /// Subscribed to the drawing control's OnSelectedChanged in MakeMFCControls. In edge mode the
   /// model-object list is forwarded, in infill mode the infill list, and the unload-model list
   /// never is. When neither button is checked, as after OnDrawingLostFocus, nothing is raised;
   /// Activated switches back to infill mode.
   /// </summary>
   private void ViewSelectionChanged(List<IntPtr> pSelectedModelObject, List<IntPtr> pSelectedUnloadModelObject, List<IntPtr> pSelectedInfillObject)
  {
    if (tsbSelectEdges.Checked == true)
    {
      raise_constructionViewSelectionChanged(pSelectedModelObject);
    }
    else if (tsbSelectInfills.Checked == true)
    {
      raise_constructionViewSelectionChanged(pSelectedInfillObject);
    }
  }

}
}
