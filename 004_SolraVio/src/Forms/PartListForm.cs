/*
 * Shows the parts of the current 3D framework as a multi-select tree and builds a details control,
 * in the bottom panel, for the tree's primary selected node. UpdateTreeView rebuilds the tree from
 * Framework.PartList and nests each composite pane's children under it. Selection made in the tree
 * reaches the host through the Select3DElement, Deselect3DElement and OnSelectionChanged
 * delegates. SelectInPartListFromDrawing and DeselectInPartListFromDrawing work the other way,
 * finding nodes by part type and ID. The updateDetailsControl flag lets callers pause details
 * rebuilds, and BeforeNodeSelect saves a scroll position that Resize restores while
 * AfterNodeSelect runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Kernel.dotnet.PartList;
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using Kernel.dotnet.Translation;
using Framework3D.GraphicPanels;
using Framework3D.VirtualDatabase;
using DevComponents.AdvTree;

namespace SolraVio.Forms
{
  public partial class PartListForm : UserControl
  {
    /// <summary>
    /// Set only by the MainForm constructor; Framework and PartDetailsControlFactory read it, so
    /// they need that constructor.
    /// </summary>
    MainForm mainForm;
    /// <summary>
    /// Owned here: it is removed from p_details and disposed whenever it is replaced, and again on
    /// dispose.
    /// </summary>
    UserControl currentDetailsControl;
    /// <summary>
    /// Created on the first GetCurrency call, then reused; released in OnDispose.
    /// </summary>
    CurrencyPtr currency;
    /// <summary>
    /// Passed only to LengthPartDetailsControl, so a change shows at the next details rebuild.
    /// </summary>
    bool conciseMode;

    public Framework Framework
    { get { return mainForm.Framework3D; } }
    
    public bool ConciseMode
    {
      set { conciseMode = value; }
    }

    public PartListForm()
    {
      InitializeComponent();
    }

    public PartListForm(MainForm form)
    {
      InitializeComponent();
      mainForm = form;

      H_Translate aTranslation = new H_Translate("FRMW3D");
      Translate(aTranslation);
      Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

      // Any node can join a multi-selection; selection highlights the full row.
      atv_partslist.MultiSelect = true; 
      atv_partslist.MultiSelectRule = eMultiSelectRule.AnyNode;
      atv_partslist.DragDropEnabled = false;
      atv_partslist.SelectionBoxStyle = eSelectionStyle.FullRowSelect;
      atv_partslist.ExpandButtonType = eExpandButtonType.Triangle;

      // Details rebuilds start enabled; see DisableDetailsControlUpdate.
      updateDetailsControl = true;
    }

    private void Translate(H_Translate aTranslation)
    {
      lb_PartList.Text = aTranslation.Get(lb_PartList, 512);

      tt_tooltips.SetToolTip(bt_EditCompletePartList, aTranslation.Get(494, "__Show complete part list"));
    }

    private void bt_EditCompletePartList_Click(object sender, EventArgs e)
    {
      // The complete list is only opened when a part list exists; this control's window handle is
      // passed along.
      if (Framework.PartList != null)
      {
        Framework3D.SyrotecInterface.InterfClass.syrotecInterface.editCompletePartList(Handle);
      }
    }

    public void UpdateTreeView()
    {
      // Clearing first keeps repeated calls from duplicating nodes; with no framework or part list
      // the tree stays empty.
      ClearAdvTreeNodes(atv_partslist);

      if (Framework != null && Framework.PartList != null)
      {
        List<PartPtr> partList = Framework.PartList;

        // Each top-level part becomes a root node, and createNode recurses into composite
        // children.
        foreach (PartPtr part in partList)
        {
          createNode(atv_partslist.Nodes, part);
        }
        atv_partslist.Update();
      }
    }

    bool updateDetailsControl;
    /// <summary>
    /// True only while AfterNodeSelect runs, so a Resize raised meanwhile restores previousScroll.
    /// </summary>
    bool insideAfterNodeSelect = false;
    /// <summary>
    /// Captured in BeforeNodeSelect, just before the selection changes.
    /// </summary>
    System.Drawing.Point previousScroll;

    private void atv_partslist_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
    {
      insideAfterNodeSelect = true;
      // Only mouse, keyboard and code actions expand ancestors and reach Select3DElement; the
      // details rebuild below runs for any action.
      if (e.Action == eTreeAction.Mouse ||
          e.Action == eTreeAction.Keyboard ||
          e.Action == eTreeAction.Code)
      {
        // Walks parent by parent up to a root, expanding each so the selected node is visible.
        Node anode = e.Node.Parent;
        while (anode != null)
        {
          anode.Expand();
          anode = anode.Parent;
        }

        Select3DElement?.Invoke(e.Node, e.Action);
      }

      if (updateDetailsControl)
        PartDetailsControlFactory();
      insideAfterNodeSelect = false;
    }

    /// <summary>
    /// Mirrors AfterNodeSelect for deselection, without the scroll bookkeeping.
    /// </summary>
    private void atv_partslist_AfterNodeDeselect(object sender, AdvTreeNodeEventArgs e)
    {
      if (e.Action == eTreeAction.Mouse ||
          e.Action == eTreeAction.Keyboard ||
          e.Action == eTreeAction.Code)
      {
        Deselect3DElement?.Invoke(e.Node);
      }

      if (updateDetailsControl)
        PartDetailsControlFactory();
    }

    public bool SelectInPartListFromDrawing(part_type partType, uint ID, uint subID = 0)
    {
      return SelectNodeWithID(partType, ID, subID, atv_partslist.Nodes);
    }

    /// <summary>
    /// Depth-first: each node is checked before its children, and the first match is added to
    /// SelectedNodes and ends the search, so an ID present in several nodes selects only the first
    /// in tree order. LENGTH matches when ID is in its IDs list; PANE and PIECE match their single
    /// ID; other types never match, but their children are still searched. Example: PIECE 7 inside
    /// a composite pane fails at the root type check, recurses and matches the child.
    /// </summary>
    private bool SelectNodeWithID(part_type partType, uint ID, uint subID, NodeCollection nodes)
    {
      foreach (Node node in nodes)
      {
        // Every node comes from createNode, so its tag is a PartPtr.
        if ((node.Tag as PartPtr).Type == partType)
        {
          switch ((node.Tag as PartPtr).Type)
          {
            case part_type.LENGTH:
              LengthPartPtr lengthPart = (node.Tag as LengthPartPtr);
              if (lengthPart.IDs.Contains(ID))
              {
                atv_partslist.SelectedNodes.Add(node);
                return true;
              }
              break;
            case part_type.PANE:
              PanePartPtr panePart = (node.Tag as PanePartPtr);
              if (panePart.ID == ID)
              {
                atv_partslist.SelectedNodes.Add(node);
                return true;
              }
              break;
            case part_type.PIECE:
              PiecePartPtr piecePart = (node.Tag as PiecePartPtr);
              if (piecePart.ID == ID)
              {
                atv_partslist.SelectedNodes.Add(node);
                return true;
              }
              break;
          }
        }
        if (node.HasChildNodes)
        {
          if (SelectNodeWithID(partType, ID, subID, node.Nodes))
            return true;
        }
      }

      return false;
    }

    public bool DeselectInPartListFromDrawing(part_type partType, uint ID, uint subID)
    {
      return DeselectNodeWithID(partType, ID, subID, atv_partslist.Nodes);
    }

    /// <summary>
    /// Same search as SelectNodeWithID; it returns true once a matching node is found even if that
    /// node was not selected.
    /// </summary>
    private bool DeselectNodeWithID(part_type partType, uint ID, uint subID, NodeCollection nodes)
    {
      foreach (Node node in nodes)
      {
        if ((node.Tag as PartPtr).Type == partType)
        {
          switch ((node.Tag as PartPtr).Type)
          {
            case part_type.LENGTH:
              LengthPartPtr lengthPart = (node.Tag as LengthPartPtr);
              if (lengthPart.IDs.Contains(ID))
              {
                if (atv_partslist.SelectedNodes.Contains(node))
                  atv_partslist.SelectedNodes.Remove(node);
                return true;
              }
              break;
            case part_type.PANE:
              PanePartPtr panePart = (node.Tag as PanePartPtr);
              if (panePart.ID == ID)
              {
                if (atv_partslist.SelectedNodes.Contains(node))
                  atv_partslist.SelectedNodes.Remove(node);
                return true;
              }
              break;
            case part_type.PIECE:
              PiecePartPtr piecePart = (node.Tag as PiecePartPtr);
              if (piecePart.ID == ID)
              {
                if (atv_partslist.SelectedNodes.Contains(node))
                  atv_partslist.SelectedNodes.Remove(node);
                return true;
              }
              break;
          }
        }
        if (node.HasChildNodes)
        {
          if (DeselectNodeWithID(partType, ID, subID, node.Nodes))
            return true;
        }
      }

      return false;
    }

    /// <summary>
    /// While disabled, selection events no longer rebuild details; they stay stale until the next
    /// event after EnableDetailsControlUpdate or an explicit PartDetailsControlFactory call.
    /// </summary>
    public void DisableDetailsControlUpdate()
    {
      updateDetailsControl = false;
    }

    public void EnableDetailsControlUpdate()
    {
      updateDetailsControl = true;
    }

    /// <summary>
    /// Clears both the single and the multi selection, then drops the details control.
    /// </summary>
    public void ResetNodeSelection()
    {
      atv_partslist.SelectedNode = null;
      atv_partslist.SelectedNodes.Clear();
      ResetCurrentDetailsControl();
    }

    public void ResetCurrentDetailsControl()
    {
      if (currentDetailsControl != null)
      {
        // Removed from the panel before it is disposed.
        p_details.Controls.Remove(currentDetailsControl);
        currentDetailsControl.Dispose();
        currentDetailsControl = null;
      }
    }

    public void GiveFocusBackToPartsList()
    {
      // Focus is only taken when something is selected.
      if (atv_partslist.SelectedNodes.Count > 0)
        atv_partslist.Focus();
    }
    
    /// <summary>
    /// Lazily creates the currency. If creation returns null, an error box is shown and null
    /// returned; the field stays null, so each later call retries and can show the box again.
    /// </summary>
    private CurrencyPtr GetCurrency()
    {
      if (currency == null)
      {
        currency = CurrencyPtr.CreateCurrentCurrency();
        if (currency == null)
        {
          H_Translate aTranslation = new H_Translate("PARTS_LIST");
          MessageBox.Show(aTranslation.Get(241, "__Currency could not be found in the database."),
                          aTranslation.Get(242, "__Error"),
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      return currency;
    }

    /// <summary>
    /// Details follow only SelectedNode, not every multi-selected node; part types without a case,
    /// such as composite panes, leave no details control.
    /// </summary>
    public void PartDetailsControlFactory()
    {
      ResetCurrentDetailsControl();

      if (atv_partslist.SelectedNode != null)
      {
        switch ((atv_partslist.SelectedNode.Tag as PartPtr).Type)
        {
          case part_type.LENGTH:
            currentDetailsControl = new LengthPartDetailsControl(atv_partslist.SelectedNode.Tag as LengthPartPtr, GetCurrency(),
                                                                 conciseMode, mainForm.panel_3D_LORRETORFront, mainForm.cameraLORRETORFront);
            break;
          case part_type.PIECE:
            currentDetailsControl = new PiecePartDetailsControl(atv_partslist.SelectedNode.Tag as PiecePartPtr, GetCurrency());
            break;
          case part_type.FRAME:
            currentDetailsControl = new FramePartDetailsControl(atv_partslist.SelectedNode.Tag as FramePartPtr);
            break;
          case part_type.PANE:
            currentDetailsControl = new PanePartDetailsControl(atv_partslist.SelectedNode.Tag as PanePartPtr, GetCurrency());
            break;
          case part_type.INFILL:
            currentDetailsControl = new InfillPartDetailsControl(atv_partslist.SelectedNode.Tag as InfillPartPtr);
            break;
        }

        if (currentDetailsControl != null)
        {
          currentDetailsControl.Dock = DockStyle.Bottom;
          p_details.Controls.Add(currentDetailsControl);
          atv_partslist.SelectedNode.EnsureVisible();

          // Runs only when the tree is scrolled down and the content's bottom sits above the
          // tree's bottom edge. Example: AutoScrollMinSize.Height 800, Height 598, Y -300 gives
          // 500 < 598, so Y becomes -14 + 598 - 800 = -216.
          if (atv_partslist.AutoScrollPosition.Y < 0)
          {
            if ((atv_partslist.AutoScrollMinSize.Height + atv_partslist.AutoScrollPosition.Y) < atv_partslist.Height)
            {
              if (atv_partslist.AutoScrollMinSize.Height > atv_partslist.Height)
              {
                atv_partslist.AutoScrollPosition = new System.Drawing.Point(atv_partslist.AutoScrollPosition.X, -14 + atv_partslist.Height - atv_partslist.AutoScrollMinSize.Height);
              }
            }
          }
        }
      }
    }

    #region ExecutedMode
    public void ExitExecutedMode()
    {
      // Nodes go first, then the selection and details.
      ClearAdvTreeNodes(atv_partslist);

      ResetNodeSelection();
    }
    #endregion ExecutedMode

    #region VisualElements
    void ClearAdvTreeNodes(AdvTree tree)
    {
      // Each root node is disposed before the collection is cleared.
      foreach (Node node in tree.Nodes)
      {
        node.Dispose();
      }
      tree.Nodes.Clear();
    }

    /// <summary>
    /// One node a part, its line text (tabs widened) as text and the part as tag; a composite
    /// pane's children hang below it.
    /// </summary>
    void createNode(NodeCollection nodes, PartPtr part)
    {
      // Tabs are widened to four spaces; the full text also serves as the tooltip, for rows too
      // narrow to show it.
      Node node = new Node(part.Text.Replace("\t", "    "));
      node.Tag = part;
      node.Tooltip = node.Text;
      nodes.Add(node);
      // Only composite panes have children, built by the same recursion.
      CompositePanePartPtr composite = part as CompositePanePartPtr;
      if (composite != null)
      {
        foreach (PartPtr child in composite.Children)
        {
          createNode(node.Nodes, child);
        }
      }
    }

    #endregion VisualElements

    private void OnDispose(object sender, EventArgs e)
    {
      // Dropping the delegates stops callbacks into the host after disposal.
      Select3DElement = null;
      Deselect3DElement = null;
      if (currency != null)
      {
        currency.Release();
      }

      if (currentDetailsControl != null)
      {
        p_details.Controls.Remove(currentDetailsControl);
        currentDetailsControl.Dispose();
        currentDetailsControl = null;
      }
    }
    
    /// <summary>
    /// Set by the host; each is null-checked before it is invoked.
    /// </summary>
    public Action<Node, eTreeAction> Select3DElement;
    public Action<Node> Deselect3DElement;
    public Action<NodeCollection> OnSelectionChanged;

    private void atv_partslist_SelectionChanged(object sender, EventArgs e)
    {
      // Passes the tree's live SelectedNodes collection, not a copy.
      OnSelectionChanged?.Invoke(atv_partslist.SelectedNodes);
    }

    public NodeCollection SelectedNodes
    {
      get
      {
        // The tree's own collection, so a caller's changes to it change the selection.
        return atv_partslist.SelectedNodes;
      }
    }
    
    private void atv_partslist_Resize(object sender, EventArgs e)
    {
      // Any resize while scrolled down first snaps back to the top.
      if (atv_partslist.AutoScrollPosition.Y < 0)
      {
        atv_partslist.AutoScrollPosition = new System.Drawing.Point(atv_partslist.AutoScrollPosition.X, 0);
      }

      // Runs after the snap, so inside AfterNodeSelect the position from BeforeNodeSelect wins.
      if (insideAfterNodeSelect)
      {
        atv_partslist.AutoScrollPosition = previousScroll;
      }
    }

    private void atv_partslist_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
    {
      previousScroll = new System.Drawing.Point(atv_partslist.AutoScrollPosition.X, atv_partslist.AutoScrollPosition.Y);
    }
  }
}
