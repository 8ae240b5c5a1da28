// The application manager of the main window: it holds the tree of permanent data, jobs and
// orders that Dlg_WF_Main shows, the object being edited and its form, the current data type and
// the view modes, and runs the commands of the window on them. Written from its callers in 007_Ccs
// (the forms, the tree nodes and the edited objects); where a command reaches the database it goes
// through the edited objects, which go through the native kernel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ccs;
using DevComponents.AdvTree;

public unsafe partial class HN_Manager : IDisposable
{
    private Dlg_WF_Main m_pDlgMain;
    private HN_EditedObject m_pCurrentEditedObject;
    private HN_List m_pCurrentList;
    private HN_Group m_pRootGroup, m_pUserGroup, m_pRecycleBinGroup, m_pDataNotInAnyGroup;
    private HN_CopyPaster m_pCopyPaster;
    private HN_IPA_Manager m_pIpaManager;
    private HN_Translation m_pTranslation;
    private int m_iProgress;

    public HN_Manager()
    {
        TreeViewMode = E_TREE_VIEW_MODE.TVM_CATEGORY;
        ShowModeType = E_SHOW_MODE_TYPE.SMT_SINGLEVIEW;
        SaveShowModeType = ShowModeType;
        EventOnCurrentObject = true;
        m_pCurrentList = new HN_List(this);
    }

    /// <summary>Leaves the edited object without saving and releases the lists (the main window does this on closing).</summary>
    public void Dispose()
    {
        m_pCurrentEditedObject = null;
        EmbededForm = null;
        m_pCopyPaster?.Reset();
        m_pCurrentList?.Dispose();
        m_pTranslation?.Dispose();
        m_pTranslation = null;
    }

    // ---------------------------------------------------------------- window and its parts
    public Form DlgMain { get { return m_pDlgMain; } set { m_pDlgMain = value as Dlg_WF_Main; } }
    public AdvTree TreeViewGroup { get { return m_pDlgMain?.TreeViewGroup; } }
    public Panel PanelEditListContainer { get { return m_pDlgMain?.PanelEditListContainer; } }
    public ImageListGetter PermanentDataIconList { get { return m_pDlgMain?.PermanentDataIconList; } }
    public ImageListGetter IconList16x16 { get { return m_pDlgMain?.IconList16x16; } }
    public ImageListGetter IconList22x20 { get { return m_pDlgMain?.IconList22x20; } }
    public HN_Translation Translation { get { return m_pTranslation ?? (m_pTranslation = new HN_Translation("WF_MAIN")); } }
    public HN_CopyPaster CopyPaster { get { return m_pCopyPaster ?? (m_pCopyPaster = new HN_CopyPaster(this)); } }
    public HN_IPA_Manager IpaManager() { return m_pIpaManager ?? (m_pIpaManager = new HN_IPA_Manager(this)); }
    public void AddRibbonTab(DevComponents.DotNetBar.RibbonTabItem ribbonTab) { m_pDlgMain.AddRibbonTab(ribbonTab); }
    public void AddRibbonTab(HDialogs.Drawing.IRibbonTab ribbonTab) { m_pDlgMain.AddRibbonTab(ribbonTab); }
    public void RemoveRibbonTab(DevComponents.DotNetBar.RibbonTabItem ribbonTab) { m_pDlgMain.RemoveRibbonTab(ribbonTab); }
    public void RemoveRibbonTab(HDialogs.Drawing.IRibbonTab ribbonTab) { m_pDlgMain.RemoveRibbonTab(ribbonTab); }
    public void UpdateVisibleButtons() { m_pDlgMain?.UpdateVisibleButtons(); }
    public void CursorWait() { if (m_pDlgMain != null) m_pDlgMain.Cursor = Cursors.WaitCursor; }
    public void CursorDefault() { if (m_pDlgMain != null) m_pDlgMain.Cursor = Cursors.Default; }

    public void OpenProgressBar(int max)
    {
        m_iProgress = 0;
        if (m_pDlgMain?.ProgressBar == null) return;
        m_pDlgMain.ProgressBar.Maximum = Math.Max(max, 0);
        m_pDlgMain.ProgressBar.Value = 0;
        m_pDlgMain.ProgressBar.Visible = true;
    }

    public void IncrementProgressBar(int step)
    {
        m_iProgress += step;
        if (m_pDlgMain?.ProgressBar != null)
            m_pDlgMain.ProgressBar.Value = Math.Min(m_iProgress, m_pDlgMain.ProgressBar.Maximum);
    }

    public void CloseProgressBar() { if (m_pDlgMain?.ProgressBar != null) m_pDlgMain.ProgressBar.Visible = false; }

    // ---------------------------------------------------------------- state
    public CCS_pt_type DataTypeObjectComboIndex { get; set; }
    public E_TREE_VIEW_MODE TreeViewMode { get; set; }
    public E_SHOW_MODE_TYPE ShowModeType { get; set; }
    public E_SHOW_MODE_TYPE SaveShowModeType { get; set; }
    public bool EventOnCurrentObject { get; set; }
    public bool IsEmbededFormDataValidated { get; set; }
    public bool CurrentEditedObjectIsNew { get; set; }
    public bool EditingMainGroup { get; set; }
    public bool EditFromMainList { get; set; }
    public bool DoNotAskToSavePD { get; set; }
    public bool CollapseStarted { get; set; }
    public bool ShouldRefreshListView { get; set; }
    public bool MultiSelectionEnabled { get; set; }
    public bool JobItemDescriptionFirst { get; set; }
    public string LastJob { get; set; }
    public int CurrentTabIndexPieceArticleDialog { get; set; }
    public Control EmbededForm { get; set; }
    public HN_ListObject EmbededListRoot { get; set; }
    public HN_List CurrentList { get { return m_pCurrentList; } }
    public HN_Group RootGroup { get { return m_pRootGroup; } set { m_pRootGroup = value; } }
    public HN_Group UserGroup { get { return m_pUserGroup; } set { m_pUserGroup = value; } }
    public HN_Group RecycleBinGroup { get { return m_pRecycleBinGroup; } set { m_pRecycleBinGroup = value; } }
    public HN_Group DataNotInAnyGroup { get { return m_pDataNotInAnyGroup; } set { m_pDataNotInAnyGroup = value; } }
    public int IsAccessImplemMode() { return 0; }
    public int ContainsDirectXpress() { return 0; }

    public HN_EditedObject CurrentEditedObject
    {
        get { return m_pCurrentEditedObject; }
        set { m_pCurrentEditedObject = value; }
    }

    public HN_Job CurrentEditedJob { get { return GetCurrentEditedJob(); } }

    /// <summary>The job being edited: the current object, or the job that holds it.</summary>
    public HN_Job GetCurrentEditedJob()
    {
        for (Node node = TreeViewGroup?.SelectedNode; node != null; node = node.Parent)
            if (node is HN_TreeNode tn && tn.ItemData is HN_Job job)
                return job;
        return m_pCurrentEditedObject as HN_Job;
    }

    // ---------------------------------------------------------------- tree
    public void ClearTreeView() { TreeViewGroup?.Nodes.Clear(); }

    public void FillTreeViewAll()
    {
        ClearTreeView();
        foreach (HN_EditedObject item in m_pCurrentList)
            TreeViewGroup.Nodes.Add(new HN_TreeNode(item));
    }

    public IEnumerable<HN_TreeNode> AllNodes(NodeCollection nodes)
    {
        foreach (Node node in nodes)
        {
            if (node is HN_TreeNode tn) yield return tn;
            foreach (var child in AllNodes(node.Nodes)) yield return child;
        }
    }

    public HN_TreeNode SearchNode(NodeCollection nodes, HN_EditedObject item, HN_TreeNode exclude = null)
    {
        return AllNodes(nodes).FirstOrDefault(n => n.ItemData == item && n != exclude);
    }

    public HN_TreeNode SearchNodesByCode(NodeCollection nodes, string code, CCS_pt_type type)
    {
        return AllNodes(nodes).FirstOrDefault(n => n.ItemData != null && n.ItemData.Code == code && n.TypeObject == type);
    }

    public void SelectNode(HN_TreeNode node)
    {
        if (node == null || TreeViewGroup == null) return;
        node.Selected = true;
        TreeViewGroup.SelectedNode = node;
    }

    public void SelectNodeFromObject(HN_EditedObject item, bool edit)
    {
        if (TreeViewGroup == null) return;
        var node = SearchNode(TreeViewGroup.Nodes, item, null);
        SelectNode(node);
        if (node != null && edit) EditCurrentObject();
    }

    public void SelectNodeAndRefreshListView(HN_EditedObject item)
    {
        SelectNodeFromObject(item, false);
        ShouldRefreshListView = true;
    }

    public void SelectAllNode(NodeCollection nodes) { foreach (var n in AllNodes(nodes)) n.Selected = true; }

    public void DeselectAllNodes() { DeselectAllNodes(false); }

    public void DeselectAllNodes(bool clearTreeSelection)
    {
        if (TreeViewGroup == null) return;
        foreach (var n in AllNodes(TreeViewGroup.Nodes)) n.Selected = false;
        if (clearTreeSelection) TreeViewGroup.SelectedNode = null;
    }

    public void SetSelectionFromTo(HN_TreeNode from, HN_TreeNode to)
    {
        var list = AllNodes(TreeViewGroup.Nodes).ToList();
        int a = list.IndexOf(from), b = list.IndexOf(to);
        if (a < 0 || b < 0) return;
        for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) list[i].Selected = true;
    }

    public void ClickOnPreviousNode(HN_TreeNode node) { SelectNode(node); }

    private List<HN_TreeNode> SelectedNodes()
    {
        var list = TreeViewGroup == null ? new List<HN_TreeNode>() : AllNodes(TreeViewGroup.Nodes).Where(n => n.Selected).ToList();
        if (list.Count == 0 && TreeViewGroup?.SelectedNode is HN_TreeNode sel) list.Add(sel);
        return list;
    }

    /// <summary>The selected objects, each under the group whose node holds its node (the root group at the top).</summary>
    public Dictionary<HN_Group, List<HN_EditedObject>> GetSelection()
    {
        var selection = new Dictionary<HN_Group, List<HN_EditedObject>>();
        foreach (var node in SelectedNodes())
        {
            HN_Group group = (node.Parent as HN_TreeNode)?.ItemData as HN_Group ?? m_pRootGroup;
            if (group == null || node.ItemData == null) continue;
            List<HN_EditedObject> items;
            if (!selection.TryGetValue(group, out items)) selection[group] = items = new List<HN_EditedObject>();
            if (!items.Contains(node.ItemData)) items.Add(node.ItemData);
        }
        return selection;
    }

    public IEnumerable<HN_TreeNode> GetSelectionNodes(NodeCollection nodes) { return AllNodes(nodes).Where(n => n.Selected); }
    public List<HN_EditedObject> GetSelectionAsFlatList() { return SelectedNodes().Select(n => n.ItemData).Distinct().ToList(); }
    public int CountSelectNodesSelection() { return SelectedNodes().Count; }
    public void CheckAllNodes() { CheckUncheckSelection(TreeViewGroup.Nodes, true); }

    public void CheckUncheckSelection(NodeCollection nodes, bool value)
    {
        foreach (Node n in nodes) { n.Checked = value; CheckUncheckSelection(n.Nodes, value); }
    }

    public void CheckUncheckSingleNode(Node node, bool value) { node.Checked = value; }
    public void SetCheckBoxOnTreeView(bool value) { foreach (var n in AllNodes(TreeViewGroup.Nodes)) n.CheckBoxVisible = value; }

    public string GetPathToSelectedNode() { return TreeViewGroup?.SelectedNode?.FullPath; }

    public void SelectNodeFromPath(string path)
    {
        if (path == null || TreeViewGroup == null) return;
        SelectNode(AllNodes(TreeViewGroup.Nodes).FirstOrDefault(n => n.FullPath == path));
    }

    public void RefreshTextNode(NodeCollection nodes, HN_EditedObject item)
    {
        if (item == null) return;
        foreach (var n in AllNodes(nodes).Where(n => n.ItemData == item)) n.Text = item.NodeText();
    }

    public string GetParentTextMenuItemNewForTreeView(HN_TreeNode node)
    {
        return node?.Parent is HN_TreeNode parent ? " (" + parent.Text + ")" : "";
    }

    public string GetParentTextMenuItemNewForCompleteList(HN_TreeNode node) { return node == null ? "" : " (" + node.Text + ")"; }

    public bool IsInRecycleBin(HN_EditedObject item)
    {
        return m_pRecycleBinGroup != null && item != null && m_pRecycleBinGroup.Contains(item, true);
    }

    public bool IsInRecycleBin(List<HN_TreeNode> nodes) { return nodes.Any(n => IsInRecycleBin(n.ItemData)); }

    public void SynchronizeDialogs(HN_TreeNode node) { if (node != null) RefreshTextNode(TreeViewGroup.Nodes, node.ItemData); }
    public void ApplySameObjectSelectionInLinkedGroups(HN_TreeNode node)
    {
        if (node?.ItemData == null) return;
        foreach (var n in node.ItemData.TreeNodeList) n.Selected = node.Selected;
    }

    // ---------------------------------------------------------------- current object
    /// <summary>Opens the selected node's object for editing and shows its form.</summary>
    public void EditCurrentObject()
    {
        var node = TreeViewGroup?.SelectedNode as HN_TreeNode;
        if (node?.ItemData == null) return;
        if (m_pCurrentEditedObject != null && m_pCurrentEditedObject != node.ItemData)
            ExitCurrentObject(!CurrentEditedObjectIsNew);
        m_pCurrentEditedObject = node.ItemData;
        m_pCurrentEditedObject.Edit();
        EmbededForm = m_pCurrentEditedObject.LocalForm as Control;
        m_pDlgMain?.UpdateVisibleButtons();
    }

    public E_EDIT_VALID ExitCurrentObject() { return ExitCurrentObject(true); }

    /// <summary>Leaves the edited object, saving it first when asked; the form's validation can refuse.</summary>
    public E_EDIT_VALID ExitCurrentObject(bool save)
    {
        if (m_pCurrentEditedObject == null) return E_EDIT_VALID.VALID;
        var result = m_pCurrentEditedObject.Exit(save);
        if (result == E_EDIT_VALID.EV_ERROR_ON_VALIDATION || result == E_EDIT_VALID.VALID_CANCEL)
            return result;
        RefreshTextNode(TreeViewGroup.Nodes, m_pCurrentEditedObject);
        m_pCurrentEditedObject = null;
        EmbededForm = null;
        CurrentEditedObjectIsNew = false;
        return result;
    }

    public E_EDIT_VALID ExitCurrent() { return ExitCurrentObject(!CurrentEditedObjectIsNew); }

    public void SaveCurrentObject()
    {
        if (m_pCurrentEditedObject == null) return;
        m_pCurrentEditedObject.Save();
        CurrentEditedObjectIsNew = false;
        RefreshTextNode(TreeViewGroup.Nodes, m_pCurrentEditedObject);
    }

    public void EditByEnter(string code)
    {
        var item = m_pCurrentList[code];
        if (item != null) SelectNodeFromObject(item, true);
    }

    public void EditItemFromHistory(NodeCollection nodes, string code, CCS_pt_type type)
    {
        SelectNode(SearchNodesByCode(nodes, code, type));
        EditCurrentObject();
    }

    // ---------------------------------------------------------------- creation and deletion
    /// <summary>Creates a new object of the type (a form text in the report modes), lists it and puts its node in the tree; null when the type has no object.</summary>
    public HN_TreeNode CreatePermanentData(CCS_pt_type type, E_OBJECT_CREATION_MODE mode, string name = "")
    {
        HN_EditedObject item = NewObject(type, mode, name ?? "");
        if (item == null) return null;
        // The kernel makes the new record of the type, which the object then opens and edits.
        if (item.GetHPObject() == null) item.SetHPObject(Module1.CreateTypedCCSPtObject(type, null));
        return AddToTree(item);
    }

    private HN_EditedObject NewObject(CCS_pt_type type, E_OBJECT_CREATION_MODE mode, string name)
    {
        string code = NextCode(type);
        // The report creation modes make a form text: a WYSIWYG report or an ASCII form.
        if (mode == E_OBJECT_CREATION_MODE.E_OCM_WYSIWYG || mode == E_OBJECT_CREATION_MODE.E_OCM_ASCII)
            return new HN_FormLanguageText(code, name, mode == E_OBJECT_CREATION_MODE.E_OCM_WYSIWYG, this);
        switch (type)
        {
            case CCS_pt_type.pt_Job: return new HN_Job(code, name, this);
            case CCS_pt_type.pt_group: return new HN_Group(code, name, "", this);
            case CCS_pt_type.pt_PieceArticle: return new HN_PieceArticle(code, name, CCS_pt_type.CCS_PT_PIECE_ARTICLE, this);
            case CCS_pt_type.SolarProtection: return new HN_SolarProtection(code, name, this);
            case CCS_pt_type.STCO: return new HN_StaticConstruction(code, name, this);
            case CCS_pt_type.mph_material: return new HN_Material(code, name, this);
            case CCS_pt_type.SurfaceFinish: return new HN_Surface(code, name, this);
            case CCS_pt_type.DRAWING: return new HN_Drawing(code, name, this);
            case CCS_pt_type.CCS_pt_Hatch: return new HN_Hatch(code, name, this);
            case CCS_pt_type.pt_DynamicSelection: return new HN_DynamicSelection(code, name, this);
            case CCS_pt_type.CCS_GLASS_TABLE:
            case CCS_pt_type.pt_glass_flat: return new HN_GlassTable(code, name, this, fixed_glazing_article.FROMFFT_GLASS);
            case CCS_pt_type.pt_glass_pane: return new HN_GlassTable(code, name, this, fixed_glazing_article.FROMFFT_PANEL);
            case CCS_pt_type.pt_glass_composite: return new HN_GlassTable(code, name, this, fixed_glazing_article.FROMFFT_COMPOSITE);
            case CCS_pt_type.pt_metalsheet: return new HN_GlassTable(code, name, this, fixed_glazing_article.FROMFFT_METAL_SHEET);
            case CCS_pt_type.pt_Order:
            case CCS_pt_type.pt_order:
                var now = DateTime.Now;
                return new HN_Order(code, null, name, now, now, now, now, "", "", this, "", 0);
        }
        return null;
    }

    private string NextCode(CCS_pt_type type)
    {
        int n = 1;
        while (m_pCurrentList[((int)type).ToString("D3") + n.ToString("D5")] != null) n++;
        return ((int)type).ToString("D3") + n.ToString("D5");
    }

    private HN_TreeNode AddToTree(HN_EditedObject item)
    {
        m_pCurrentList.Add(item);
        var node = new HN_TreeNode(item);
        TreeViewGroup?.Nodes.Add(node);
        return node;
    }

    public HN_TreeNode CreatePermanentDataOrder(HN_Order order) { return order == null ? null : AddToTree(order); }

    public void CreateWFObject(CCS_pt_type type) { CreateAndEditData(type); }

    public void CreateAndEditData(CCS_pt_type type)
    {
        var node = CreatePermanentData(type, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
        if (node == null) return;
        CurrentEditedObjectIsNew = true;
        SelectNode(node);
        EditCurrentObject();
    }

    /// <summary>Paste: new objects copied from the clipboard, into the edited job (and the selected phase) at the selection.</summary>
    public void CreateNewFrom()
    {
        var node = TreeViewGroup?.SelectedNode as HN_TreeNode;
        var job = GetCurrentEditedJob();
        if (job == null || node == null) return;
        var phase = node.ItemData as HN_Phase ?? (node.Parent as HN_TreeNode)?.ItemData as HN_Phase;
        int index = node.ItemData is HN_Phase || node.ItemData is HN_Job ? 0 : node.Index + 1;
        CopyPaster.NewFromCopy(job, phase, index);
    }

    public void Copy() { CopyPaster.Copy(GetSelection()); }

    public void Cut()
    {
        CopyPaster.Cut(GetSelection());
        StrikeNodes();
    }

    /// <summary>Paste link: the clipboard's objects are linked (or, after a cut, moved) into the selected group, after the selected node.</summary>
    public void PasteLink()
    {
        var node = TreeViewGroup?.SelectedNode as HN_TreeNode;
        if (node == null) return;
        bool inside = ShouldPasteInsideGroup(node);
        var group = inside ? (HN_Group)node.ItemData : (node.Parent as HN_TreeNode)?.ItemData as HN_Group ?? m_pRootGroup;
        if (group == null) return;
        CopyPaster.Paste(group, inside ? 0 : node.Index + 1);
        UnStrikeNodes();
    }

    /// <summary>A group node takes the paste inside it when it is expanded or has no children.</summary>
    public static bool ShouldPasteInsideGroup(HN_TreeNode node) { return node != null && node.ItemData is HN_Group && (node.Expanded || node.Nodes.Count == 0); }

    /// <summary>The nodes of the objects being cut are shown in the window's cut style until the cut ends.</summary>
    public void StrikeNodes()
    {
        if (TreeViewGroup == null || m_pDlgMain == null) return;
        var cut = CopyPaster.ObjectsToCopyWithParents.Values.SelectMany(v => v).ToList();
        foreach (var n in AllNodes(TreeViewGroup.Nodes).Where(n => cut.Contains(n.ItemData))) n.Style = m_pDlgMain.GetCutStyle();
    }

    public void UnStrikeNodes()
    {
        if (TreeViewGroup == null || m_pDlgMain == null) return;
        foreach (var n in AllNodes(TreeViewGroup.Nodes).Where(n => n.Style == m_pDlgMain.GetCutStyle())) n.Style = null;
    }

    public void DeleteObject(HN_EditedObject item)
    {
        if (item == null || !item.Delete()) return;
        foreach (var n in item.TreeNodeList.ToList()) n.Remove();
        m_pCurrentList.Remove(item);
        if (m_pCurrentEditedObject == item) { m_pCurrentEditedObject = null; EmbededForm = null; }
    }

    public void DeleteSelectedPD() { foreach (var item in GetSelectionAsFlatList()) DeleteObject(item); }

    /// <summary>Deletes the orders; with unsplit, a split order's sub-orders go and the order stays, no longer split (an order that can't be unsplit stays as it is).</summary>
    public void DeleteOrders(OrderList orders, bool unsplit)
    {
        var list = new List<HN_Order>();
        for (int i = 0; i < orders.Count(); i++) list.Add(orders[i]);
        foreach (HN_Order order in list)
        {
            if (!unsplit) DeleteObject(order);
            else if (order.IsUnSplitPossible())
            {
                foreach (var sub in order.SplittedOrdersArray.Select(o => o.Order).Where(o => o != null && o != order).ToList()) DeleteObject(sub);
                order.SplittedOrdersArray.Clear();
                order.SplitOrderType = SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT;
            }
        }
    }

    // Group membership is shown by the tree: an object is linked into a group by a node under the group's node.
    private IEnumerable<HN_TreeNode> GroupNodes(HN_Group group) { return group == null ? Enumerable.Empty<HN_TreeNode>() : group.TreeNodeList; }
    private IEnumerable<HN_TreeNode> Members(HN_Group group) { return GroupNodes(group).SelectMany(g => g.Nodes.OfType<HN_TreeNode>()).ToList(); }

    private void MoveToGroup(HN_TreeNode node, HN_Group group)
    {
        var target = GroupNodes(group).FirstOrDefault();
        if (node == null || target == null || node == target) return;
        node.Remove();
        target.Nodes.Add(node);
    }

    public void SendToRecycleBin(Dictionary<HN_Group, List<HN_EditedObject>> selection)
    {
        foreach (var pair in selection)
            foreach (var n in Members(pair.Key).Where(n => pair.Value.Contains(n.ItemData)).ToList()) MoveToGroup(n, m_pRecycleBinGroup);
    }
    public void SendToRecycleBinFromRoot() { SendToRecycleBin(GetSelection()); }
    public void RestoreLinks(List<HN_EditedObject> items) { foreach (var n in Members(m_pRecycleBinGroup).Where(n => items.Contains(n.ItemData))) MoveToGroup(n, m_pRootGroup); }
    public void RestoreAllFromBin() { foreach (var n in Members(m_pRecycleBinGroup)) MoveToGroup(n, m_pRootGroup); }
    public void RestoreOrphans() { foreach (var n in Members(m_pDataNotInAnyGroup)) MoveToGroup(n, m_pRootGroup); }
    public void DeleteLinkFromRecycleBin(List<HN_EditedObject> items) { foreach (var n in Members(m_pRecycleBinGroup).Where(n => items.Contains(n.ItemData))) n.Remove(); }
    public void EmptyRecycleBin() { foreach (var n in Members(m_pRecycleBinGroup)) DeleteObject(n.ItemData); }
    public void DeleteExistingLinks(HN_Group group) { foreach (var n in Members(group)) n.Remove(); }
    /// <summary>Removes from the group the links of its objects (its sub-groups stay).</summary>
    public void CleanUpGroupOfNotUserData(HN_Group group) { foreach (var n in Members(group).Where(n => !(n.ItemData is HN_Group)).ToList()) n.Remove(); }
    public void CleanUpGroupOfNotUserData(bool doIt) { if (doIt) foreach (var n in Members(m_pUserGroup).Where(n => !(n.ItemData is HN_Group))) n.Remove(); }

    public void SortGroupById(HN_TreeNode node) { node?.Nodes.Sort(); }

    public void MoveUp() { Move(-1); }
    public void MoveDown() { Move(1); }

    private void Move(int step)
    {
        var node = TreeViewGroup?.SelectedNode;
        if (node == null) return;
        var siblings = node.Parent == null ? TreeViewGroup.Nodes : node.Parent.Nodes;
        int i = siblings.IndexOf(node) + step;
        if (i < 0 || i >= siblings.Count) return;
        siblings.Remove(node);
        siblings.Insert(i, node);
        TreeViewGroup.SelectedNode = node;
    }

    // ---------------------------------------------------------------- jobs
    public void LoadJobFromFile() { m_pCurrentEditedObject?.LoadJobFromFile(); }
    public void SaveJobToFile() { m_pCurrentEditedObject?.SaveJobToFile(); }
    public void SaveItemToFile() { m_pCurrentEditedObject?.SaveItemToFile(); }
    public void NewJobItem(E_OBJECT_CREATION_MODE mode) { GetCurrentEditedJob()?.NewJobItem(mode); }
    public void NewPhase() { GetCurrentEditedJob()?.NewPhase(); }
    public void ReplaceJobItem(HN_EditedObject model, E_OBJECT_CREATION_MODE mode) { GetCurrentEditedJob()?.ReplaceJobItem(model, mode); }
    public void ReplaceJobItemFromFile(HN_EditedObject model) { GetCurrentEditedJob()?.ReplaceJobItemFromFile(model); }
    public HN_Item FindJobItemByNumber(string jobNumber, string itemNumber)
    {
        var job = m_pCurrentList[jobNumber] as HN_Job;
        return job?.JobItemList[itemNumber] as HN_Item;
    }

    /// <summary>F7: the job item being edited runs its construction, as its form's construction button does.</summary>
    public void ExecuteConstruction() { (EmbededForm as Dlg_WU_Item)?.OnExecuteButtonClick(this, EventArgs.Empty); }

    /// <summary>Exports each item of the job to IFC, under the job's number.</summary>
    public void IfcExportJob(HN_Job job)
    {
        if (job == null) return;
        for (int i = 0; i < job.JobItemList.Count; i++)
            if (job.JobItemList.op_Subscript(i) is HN_Item item)
                using (var export = new HN_IfcJobExport()) export.DoExport(item.Construction, item.Description, job.Code);
    }

    public void IfcExportJobItem(HN_Item item)
    {
        if (item == null) return;
        using (var export = new HN_IfcJobExport()) export.DoExport(item.Construction, item.Description, GetCurrentEditedJob()?.Code ?? "");
    }
    public void ResetJobPricingLabelForList(H_Job* job) { ShouldRefreshListView = true; }
    public void RefreshCustomerNameInJobList(string addressCode, string name) { ShouldRefreshListView = true; }

    public void RefreshTextNodeJobItemDescription(NodeCollection nodes)
    {
        foreach (var n in AllNodes(nodes)) if (n.ItemData is HN_Item) n.Text = n.ItemData.NodeText();
    }

    public H_ConstructionCommand* CreateAdditionalArticleCommand(ConstructionCommandType type) { return (H_ConstructionCommand*)NativeHeap.Block(sizeof(H_ConstructionCommand)); }

    // ---------------------------------------------------------------- window commands
    public bool DisplayingRootList { get { return TreeViewGroup?.SelectedNode != null && TreeViewGroup.SelectedNode.Parent == null; } }
    public void ResetCurrentDataType() { DataTypeObjectComboIndex = default(CCS_pt_type); }
    public void ClickOnViewListMode() { ShowModeType = ShowModeType == E_SHOW_MODE_TYPE.SMT_MULTIVIEW ? E_SHOW_MODE_TYPE.SMT_SINGLEVIEW : E_SHOW_MODE_TYPE.SMT_MULTIVIEW; }
    private HP_OrderNumberConfig* m_pOptionsGeneralConfig;
    /// <summary>The general options in their window; the backup settings block is the manager's, kept from one opening to the next.</summary>
    public void EditOptionGeneralSetting()
    {
        if (m_pOptionsGeneralConfig == null) m_pOptionsGeneralConfig = (HP_OrderNumberConfig*)NativeHeap.Block(sizeof(HP_OrderNumberConfig));
        Module1.OptionGeneralSetting(m_pOptionsGeneralConfig);
    }
    public bool CheckModelVersion(HN_EditedObject item) { return true; }
    public void CheckPopUpMenu() { m_pDlgMain?.UpdateVisibleButtons(); }

    public void CheckEnabledMenuItem(string name, DevComponents.DotNetBar.ButtonItem menu, bool enabled)
    {
        foreach (DevComponents.DotNetBar.BaseItem item in menu.SubItems)
            if (item.Name == name) item.Enabled = enabled;
    }
}
