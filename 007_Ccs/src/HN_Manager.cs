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
    private HN_GroupList m_pGroupList;
    private CCS_pt_type m_eDataType;
    private HN_CopyPaster m_pCopyPaster;
    private HN_IPA_Manager m_pIpaManager;
    private HN_Translation m_pTranslation;
    private int m_iProgress;
    // The job opened in the job's view of the tree (TVM_EMBEDED_FORM).
    private HN_Job m_pOpenJob;

    public HN_Manager()
    {
        TreeViewMode = E_TREE_VIEW_MODE.TVM_CATEGORY;
        ShowModeType = E_SHOW_MODE_TYPE.SMT_SINGLEVIEW;
        SaveShowModeType = ShowModeType;
        EventOnCurrentObject = true;
        IsEmbededFormDataValidated = true;
        m_pCurrentList = new HN_List(this);
    }

    /// <summary>Leaves the edited object without saving and releases the lists (the main window does this on closing).</summary>
    public void Dispose()
    {
        m_pCurrentEditedObject = null;
        EmbededForm = null;
        m_pCopyPaster?.Reset();
        m_pCurrentList?.Dispose();
        m_pGroupList?.Dispose();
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
    /// <summary>The kind that the tree shows; choosing another kind loads its records and groups.</summary>
    public CCS_pt_type DataTypeObjectComboIndex
    {
        get { return m_eDataType; }
        set
        {
            // The kind chosen again leaves the job's view for the kind's records.
            if (m_eDataType == value && TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM) return;
            m_eDataType = value;
            LoadCurrentDataType();
        }
    }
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
    /// <summary>Takes every node out of the tree; each node leaves its object's list of nodes.</summary>
    public void ClearTreeView()
    {
        if (TreeViewGroup == null) return;
        while (TreeViewGroup.Nodes.Count > 0)
        {
            var node = TreeViewGroup.Nodes[TreeViewGroup.Nodes.Count - 1];
            if (node is HN_TreeNode tn) tn.RemoveNode(this);
            else node.Remove();
        }
    }

    /// <summary>
    /// The tree of the current kind: the root group with the groups and records it links (the user
    /// group among them), the recycle bin, and the records of the kind that no group links. In the
    /// job's view, the open job with its phases and items, the object selected before staying so.
    /// </summary>
    public void FillTreeViewAll()
    {
        HN_EditedObject selected = (TreeViewGroup?.SelectedNode as HN_TreeNode)?.ItemData;
        ClearTreeView();
        if (TreeViewGroup == null) return;
        if (TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM && m_pOpenJob != null)
        {
            TreeViewGroup.Nodes.Add(JobNode(m_pOpenJob));
            TreeViewGroup.Nodes[0].ExpandAll();
            bool events = EventOnCurrentObject;
            EventOnCurrentObject = false;
            SelectNode(SearchNode(TreeViewGroup.Nodes, selected) ?? (HN_TreeNode)TreeViewGroup.Nodes[0]);
            EventOnCurrentObject = events;
            return;
        }
        m_pOpenJob = null;
        if (m_pRootGroup == null)
        {
            foreach (HN_EditedObject item in m_pCurrentList)
                TreeViewGroup.Nodes.Add(new HN_TreeNode(item));
            return;
        }
        var linked = new HashSet<HN_EditedObject>();
        TreeViewGroup.Nodes.Add(GroupNode(m_pRootGroup, linked, new HashSet<HN_Group>()));
        TreeViewGroup.Nodes.Add(GroupNode(m_pRecycleBinGroup, linked, new HashSet<HN_Group>()));
        m_pDataNotInAnyGroup.SetHPObject(Module1.CreateTypedCCSPtObject(CCS_pt_type.pt_type_group, null));
        foreach (HN_EditedObject item in m_pCurrentList)
            if (!linked.Contains(item)) m_pDataNotInAnyGroup.InsertAt(item, -1, "");
        if (m_pDataNotInAnyGroup.Count() > 0)
            TreeViewGroup.Nodes.Add(GroupNode(m_pDataNotInAnyGroup, linked, new HashSet<HN_Group>()));
        TreeViewGroup.Nodes[0].Expand();
    }

    // The node of a group with the nodes of what it links: its groups (each once on a path) and the
    // records of the current kind.
    private HN_TreeNode GroupNode(HN_Group group, HashSet<HN_EditedObject> linked, HashSet<HN_Group> path)
    {
        var node = new HN_TreeNode(group);
        path.Add(group);
        H_GroupElementList* elements = Elements(group);
        for (int i = 0; elements != null && i < elements->size(); i++)
        {
            string code = elements->getCode(i);
            HN_EditedObject item = elements->getElementType(i) == CCS_pt_type.pt_type_group ? m_pGroupList?[code] : m_pCurrentList[code];
            if (item == null || item.TypeObject != elements->getElementType(i) || path.Contains(item as HN_Group)) continue;
            node.Nodes.Add(item is HN_Group sub ? GroupNode(sub, linked, path) : new HN_TreeNode(item));
            linked.Add(item);
        }
        path.Remove(group);
        return node;
    }

    // The job's node with a node for each of its phases and items, an item of a phase under the
    // phase's node.
    private static HN_TreeNode JobNode(HN_Job job)
    {
        var node = new HN_TreeNode(job);
        var phases = new Dictionary<HN_Phase, HN_TreeNode>();
        foreach (HN_EditedObject child in job.JobItemList)
        {
            var childNode = new HN_TreeNode(child);
            if (child is HN_Phase phase) phases[phase] = childNode;
            HN_Phase parent = (child as HN_Item)?.Phase;
            (parent != null && phases.ContainsKey(parent) ? phases[parent] : node).Nodes.Add(childNode);
        }
        return node;
    }

    // ---------------------------------------------------------------- the current kind's records and groups
    /// <summary>
    /// Loads the records and the groups of the current kind from the kernel and fills the tree. The
    /// kind's root group ("ZENVORIA/" and the kind's main group name), user group ("K/" and the
    /// name) and recycle bin ("K/BIN/" and the name) are made, as the kind's first ones, when the
    /// kernel holds none. The object being edited stays the one its form shows.
    /// </summary>
    private void LoadCurrentDataType()
    {
        CloseJob();
        ClearTreeView();
        var list = new HN_List(m_eDataType, this);
        list.InitList();
        HN_EditedObject edited = m_pCurrentEditedObject;
        if (edited != null && list[edited.Code] is HN_EditedObject fresh && fresh.TypeObject == edited.TypeObject)
        {
            int i = list.IndexOf(fresh);
            list.RemoveAt(i);
            list.Insert(i, edited);
            fresh.Dispose();
        }
        if (edited != null) m_pCurrentList.Remove(edited);
        m_pCurrentList.Dispose();
        m_pCurrentList = list;
        m_pGroupList?.Dispose();
        m_pRootGroup = m_pUserGroup = m_pRecycleBinGroup = m_pDataNotInAnyGroup = null;
        m_pGroupList = null;
        if (HN_PermanentDataListItem.PermanentDataItemList.IndexByID(m_eDataType) >= 0)
        {
            m_pGroupList = HN_GroupList.GetContent(this, m_eDataType);
            m_pGroupList.OpenAllGroup();
            string name = HN_PermanentDataListItem.PermanentDataItemList.MainGroupName(m_eDataType);
            string description = HN_PermanentDataListItem.PermanentDataItemList.MainGroupDefaultDescription(m_eDataType);
            m_pUserGroup = MainGroup("K/" + name, description, null);
            m_pRootGroup = MainGroup("ZENVORIA/" + name, description, m_pUserGroup);
            m_pRecycleBinGroup = MainGroup("K/BIN/" + name, "Recycle bin", null);
            m_pDataNotInAnyGroup = new HN_Group("", "Not in any group", "", this);
        }
        FillTreeViewAll();
    }

    // A main group of the kind: the one the kernel holds, else a new one (linking the first group given).
    private HN_Group MainGroup(string code, string description, HN_Group first)
    {
        HN_Group group = m_pGroupList.op_Subscript(code);
        if (group != null) return group;
        group = new HN_Group(code, description, "", this);
        NewRecord(group, CCS_pt_type.pt_type_group);
        if (first != null && group.OpenCCSObjectFromDB(true) == E_DB_ACCESS.OK)
        {
            group.InsertAt(first, -1, "");
            group.InternalSave();
        }
        group.OpenCCSObjectFromDB(true);
        m_pGroupList.Add(group);
        return group;
    }

    // The kernel's new record of the kind for the object, stored under its code.
    private void NewRecord(HN_EditedObject item, CCS_pt_type type)
    {
        if (item.GetHPObject() == null) item.SetHPObject(Module1.CreateTypedCCSPtObject(type, null));
        Module1.SavePermanentData(item.TypeObject, item.Code, item.Description, item.GetHPObject() != null ? item.GetHPObject() : Module1.CreateTypedCCSPtObject(type, null));
        item.InitDataAfterCreate();
    }

    // The group that the selected node is, or that holds it; the root group when none (or the bin).
    private HN_Group SelectedGroup()
    {
        var node = TreeViewGroup?.SelectedNode as HN_TreeNode;
        HN_Group group = node?.ItemData as HN_Group ?? node?.Parent?.ItemData as HN_Group;
        return group == null || group == m_pRecycleBinGroup || group == m_pDataNotInAnyGroup || IsInRecycleBin(group) ? m_pRootGroup : group;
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
            HN_Group group = node.Parent?.ItemData as HN_Group ?? m_pRootGroup;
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
        return Elements(m_pRecycleBinGroup) != null && item != null && m_pRecycleBinGroup.Contains(item, true);
    }

    public bool IsInRecycleBin(List<HN_TreeNode> nodes) { return nodes.Any(n => IsInRecycleBin(n.ItemData)); }

    /// <summary>The node selected: its text refreshed; in the job's view, its object's form shown in place of the one shown.</summary>
    public void SynchronizeDialogs(HN_TreeNode node)
    {
        if (node == null) return;
        RefreshTextNode(TreeViewGroup.Nodes, node.ItemData);
        if (TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM) EditCurrentObject();
        else if (ShouldRefreshListView) ShowListForm();
    }
    public void ApplySameObjectSelectionInLinkedGroups(HN_TreeNode node)
    {
        if (node?.ItemData == null) return;
        foreach (var n in node.ItemData.TreeNodeList) n.Selected = node.Selected;
    }

    // ---------------------------------------------------------------- current object
    /// <summary>Opens the selected node's object for editing and shows its form.</summary>
    public void EditCurrentObject()
    {
        // The main group (EditRoot, a group's tab) is the root group, else the selected node's object.
        HN_EditedObject target = EditingMainGroup && m_pRootGroup != null ? m_pRootGroup : (TreeViewGroup?.SelectedNode as HN_TreeNode)?.ItemData;
        if (target == null) return;
        // A job is opened in the job's view; an object of the open job whose form is shown stays.
        if (target is HN_Job job && (job != m_pOpenJob || TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM))
            OpenJob(job);
        else if (TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM && target == m_pCurrentEditedObject && EmbededForm != null && EmbededForm == target.LocalForm)
            return;
        if (m_pCurrentEditedObject != null && m_pCurrentEditedObject != target)
            ExitCurrentObject(!CurrentEditedObjectIsNew);
        m_pCurrentEditedObject = target;
        // The record's tab (its kind and code) is selected first: its page is the panel of the
        // record's form, which is enabled when the record is open for writing. The phases and
        // items of the open job are edited in the job's tab.
        HN_EditedObject record = m_pOpenJob ?? target;
        var pdTabControl = m_pDlgMain?.GetPDTabControl();
        if (pdTabControl != null)
        {
            bool events = EventOnCurrentObject;
            EventOnCurrentObject = false;
            pdTabControl.AddPermanentData((int)record.TypeObject, record.Code, record.GetImageIndex());
            EventOnCurrentObject = events;
        }
        bool editable = target.Edit() == E_DB_ACCESS.DB_AC_READ_WRITE && !target.ReadOnly();
        target.InitAndEnableLocalForm(editable);
        EmbededForm = target.LocalForm as Control;
        IsEmbededFormDataValidated = true;
        if (pdTabControl != null) target.LocalForm?.InsertFormInPanel();
        m_pDlgMain?.UpdateVisibleButtons();
    }

    // The job's view: the job opened (another one closed first), its record read with its items,
    // the tree showing it with its phases and items, the job selected.
    private void OpenJob(HN_Job job)
    {
        if (m_pOpenJob != job) CloseJob();
        if (m_pCurrentEditedObject != null && m_pCurrentEditedObject != job)
            ExitCurrentObject(!CurrentEditedObjectIsNew);
        if (TreeViewMode != E_TREE_VIEW_MODE.TVM_EMBEDED_FORM) SaveShowModeType = ShowModeType;
        // The job's view is the single view (its node selected edited in its form), whichever mode
        // it is opened from (none edited, after a kind's tab); leaving it restores that mode.
        ShowModeType = E_SHOW_MODE_TYPE.SMT_SINGLEVIEW;
        TreeViewMode = E_TREE_VIEW_MODE.TVM_EMBEDED_FORM;
        m_pOpenJob = job;
        job.OpenCCSObjectFromDB(false);
        FillTreeViewAll();
        bool events = EventOnCurrentObject;
        EventOnCurrentObject = false;
        SelectNode((HN_TreeNode)TreeViewGroup?.Nodes[0]);
        EventOnCurrentObject = events;
    }

    // Leaves the job's view: the object of the job being edited is left, the job saved and
    // closed, the tree's view and show mode back to those of the kind's records.
    private void CloseJob()
    {
        HN_Job job = m_pOpenJob;
        if (job == null) return;
        if (m_pCurrentEditedObject != null && m_pCurrentEditedObject != job)
            ExitCurrentObject(!CurrentEditedObjectIsNew);
        m_pOpenJob = null;
        m_pCurrentEditedObject = job;
        ExitCurrentObject(true);
        TreeViewMode = E_TREE_VIEW_MODE.TVM_CATEGORY;
        ShowModeType = SaveShowModeType;
    }

    /// <summary>After a change of the open job's phases and items: its tree again, the object given selected and edited.</summary>
    public void RefreshJobTree(HN_EditedObject edited)
    {
        if (TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM) FillTreeViewAll();
        SelectNodeFromObject(edited, true);
    }

    public E_EDIT_VALID ExitCurrentObject() { return ExitCurrentObject(true); }

    /// <summary>Leaves the edited object, saving it first when asked; the form's validation can refuse.</summary>
    public E_EDIT_VALID ExitCurrentObject(bool save)
    {
        if (m_pCurrentEditedObject == null) return E_EDIT_VALID.VALID;
        // The open job stays open while the forms of its phases and items are shown: leaving its
        // form writes what the form shows into it.
        if (m_pCurrentEditedObject == m_pOpenJob)
        {
            SaveCurrentObject();
            m_pCurrentEditedObject = null;
            EmbededForm = null;
            return E_EDIT_VALID.VALID;
        }
        var result = m_pCurrentEditedObject.Exit(save);
        if (result == E_EDIT_VALID.EV_ERROR_ON_VALIDATION || result == E_EDIT_VALID.VALID_CANCEL)
            return result;
        if (save) StoreEdited();
        if (TreeViewGroup != null) RefreshTextNode(TreeViewGroup.Nodes, m_pCurrentEditedObject);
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
        StoreEdited();
        CurrentEditedObjectIsNew = false;
        if (TreeViewGroup != null) RefreshTextNode(TreeViewGroup.Nodes, m_pCurrentEditedObject);
    }

    // The kernel keeps the saved record under its code with its description (the record's object
    // already holds its values).
    private void StoreEdited()
    {
        Module1.SavePermanentData(m_pCurrentEditedObject.TypeObject, m_pCurrentEditedObject.Code, m_pCurrentEditedObject.Description, m_pCurrentEditedObject.GetHPObject());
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
    /// <summary>
    /// Creates a new object of the type (a form text in the report modes) with the kernel's new
    /// record, stored under a new code; it is linked in the selected group (the root group) and its
    /// node put under that group's node. Null when the type has no object.
    /// </summary>
    public HN_TreeNode CreatePermanentData(CCS_pt_type type, E_OBJECT_CREATION_MODE mode, string name = "")
    {
        HN_EditedObject item = NewObject(type, mode, name ?? "");
        if (item == null) return null;
        NewRecord(item, type);
        // a job from a file: read from the file that the user picks; none (nor its record) when refused
        if (mode == E_OBJECT_CREATION_MODE.E_OCM_FROMFILE && item is HN_Job job && !job.ReadFromFile())
        {
            Module1.DeletePermanentData(type, item.Code);
            return null;
        }
        return AddToTree(item, SelectedGroup());
    }

    private HN_EditedObject NewObject(CCS_pt_type type, E_OBJECT_CREATION_MODE mode, string name)
    {
        // The report creation modes make a form text: a WYSIWYG report or an ASCII form.
        HN_EditedObject item = mode == E_OBJECT_CREATION_MODE.E_OCM_WYSIWYG || mode == E_OBJECT_CREATION_MODE.E_OCM_ASCII
            ? new HN_FormLanguageText("", name, mode == E_OBJECT_CREATION_MODE.E_OCM_WYSIWYG, this)
            : HN_EditedObjectFactory.CreateInstance(type, "", name, this);
        if (item != null) item.Code = NextCode(item.TypeObject);
        return item;
    }

    // The first free code of the kind: its number and a running number.
    private string NextCode(CCS_pt_type type)
    {
        int n = 1;
        string code;
        while (m_pCurrentList[code = ((int)type).ToString("D3") + n.ToString("D5")] != null || Module1.PermanentDataCodeExists(type, code)) n++;
        return code;
    }

    // The object goes into the list when it is of the current kind (a group into the groups), is
    // linked in the group and gets a node under the group's nodes (at the top without groups).
    private HN_TreeNode AddToTree(HN_EditedObject item, HN_Group group)
    {
        if (item is HN_Group created && m_pGroupList != null) { created.OpenCCSObjectFromDB(true); m_pGroupList.Add(created); }
        else m_pCurrentList.Add(item);
        var node = new HN_TreeNode(item);
        if (group != null && HN_DataController.CreateLink(new List<HN_EditedObject> { item }, group, -1).Count > 0)
        {
            group.OpenCCSObjectFromDB(true);
            foreach (var groupNode in group.TreeNodeList) groupNode.Nodes.Add(groupNode == group.TreeNodeList[0] ? node : new HN_TreeNode(item));
        }
        else TreeViewGroup?.Nodes.Add(node);
        return node;
    }

    public HN_TreeNode CreatePermanentDataOrder(HN_Order order) { return order == null ? null : AddToTree(order, SelectedGroup()); }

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
        if (node == null) return;
        if (job == null)
        {
            NewPermanentDataFromCopy(node);
            return;
        }
        var phase = node.ItemData as HN_Phase ?? node.Parent?.ItemData as HN_Phase;
        int index = node.ItemData is HN_Phase || node.ItemData is HN_Job ? 0 : node.Index + 1;
        CopyPaster.NewFromCopy(job, phase, index);
    }

    // Permanent data pasted: new records of the kernel, copies of the copied ones (their groups
    // aside), in the group pasted into.
    private void NewPermanentDataFromCopy(HN_TreeNode node)
    {
        if (!CopyPaster.CanNewFromCopy) return;
        HN_Group group = ShouldPasteInsideGroup(node) ? (HN_Group)node.ItemData : node.Parent?.ItemData as HN_Group ?? m_pRootGroup;
        foreach (var source in CopyPaster.ObjectsToCopyWithParents.Values.SelectMany(v => v).Where(i => !(i is HN_Group)).ToList())
        {
            string code = NextCode(source.TypeObject);
            if (Module1.CopyPermanentData(source.TypeObject, source.Code, code) == null) continue;
            HN_EditedObject copy = HN_EditedObjectFactory.CreateInstance(source.TypeObject, code, source.Description, this);
            if (copy != null) AddToTree(copy, group);
        }
        Regroup();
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
        var group = inside ? (HN_Group)node.ItemData : node.Parent?.ItemData as HN_Group ?? m_pRootGroup;
        if (group == null) return;
        CopyPaster.Paste(group, inside ? 0 : node.Index + 1);
        UnStrikeNodes();
        Regroup();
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

    /// <summary>Deletes the record (the object asks first) with its links in the groups; a job's phase or item leaves its job.</summary>
    public void DeleteObject(HN_EditedObject item)
    {
        if (item == null || !item.Delete()) return;
        if (item is HN_Item || item is HN_Phase) item.DeleteDatabase();
        if (m_pGroupList != null)
            foreach (HN_Group group in m_pGroupList.Cast<HN_Group>().Where(g => Elements(g) != null && g.ContainsObject(item.Code, item.TypeObject)).ToList())
                HN_DataController.Remove(new List<HN_EditedObject> { item }, group);
        m_pGroupList?.OpenAllGroup();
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
                // the orders that the split made, as IsUnSplitPossible finds them (the split's list goes with its edit); the lines moved to one go back to the order
                order.OpenCCSObjectFromDB(false);
                foreach (var sub in m_pCurrentList.OfType<HN_Order>().Where(o => o != order && o.SplitOrderType == SPLIT_ORDER_TYPE_T.SPLITTED && o.ParentIdCodeP().Code == order.Code).ToList())
                {
                    sub.OpenCCSObjectFromDB(false);
                    DeleteObject(sub);
                    if (m_pCurrentList.IndexOf(sub) < 0 && order.GetOrder() != null && sub.GetOrder() != null) Module1.H_OrderNew_Accumulate(order.GetOrder(), sub.GetOrder());
                }
                order.SplittedOrdersArray.Clear();
                order.SplitOrderType = SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT;
                order.SaveCCSObjectToDB(true);
            }
        }
    }

    // Group membership is the groups' records: an object is linked into a group by the group's
    // record, and the tree shows the records. After a change the groups are opened again and the
    // tree filled again, with the selection kept.
    private List<HN_EditedObject> Members(HN_Group group)
    {
        var members = new List<HN_EditedObject>();
        H_GroupElementList* elements = Elements(group);
        for (int i = 0; elements != null && i < elements->size(); i++)
        {
            HN_EditedObject item = elements->getElementType(i) == CCS_pt_type.pt_type_group ? m_pGroupList?[elements->getCode(i)] : m_pCurrentList[elements->getCode(i)];
            if (item != null) members.Add(item);
        }
        return members;
    }

    // The links of the group, read from its record (a group that its edit closed is opened again).
    private static H_GroupElementList* Elements(HN_Group group)
    {
        if (group == null) return null;
        group.OpenCCSObjectFromDB(true);
        return group.Group;
    }

    private void Regroup()
    {
        string path = GetPathToSelectedNode();
        m_pGroupList?.OpenAllGroup();
        FillTreeViewAll();
        SelectNodeFromPath(path);
    }

    private void MoveLinks(List<HN_EditedObject> items, HN_Group source, HN_Group target)
    {
        if (source != null && target != null && items.Count > 0) HN_DataController.Move(items, source, target, -1, false);
    }

    /// <summary>The selected objects (groups of the kind's own aside) go from their groups into the recycle bin.</summary>
    public void SendToRecycleBin(Dictionary<HN_Group, List<HN_EditedObject>> selection)
    {
        foreach (var pair in selection)
            MoveLinks(pair.Value.Where(i => i != m_pRootGroup && i != m_pUserGroup && i != m_pRecycleBinGroup && i != m_pDataNotInAnyGroup).ToList(), pair.Key, m_pRecycleBinGroup);
        Regroup();
    }
    public void SendToRecycleBinFromRoot() { SendToRecycleBin(GetSelection()); }
    public void RestoreLinks(List<HN_EditedObject> items) { MoveLinks(Members(m_pRecycleBinGroup).Where(items.Contains).ToList(), m_pRecycleBinGroup, m_pRootGroup); Regroup(); }
    public void RestoreAllFromBin() { MoveLinks(Members(m_pRecycleBinGroup), m_pRecycleBinGroup, m_pRootGroup); Regroup(); }
    /// <summary>The records of the kind that no group links are linked into the root group.</summary>
    public void RestoreOrphans()
    {
        var orphans = Members(m_pDataNotInAnyGroup);
        if (orphans.Count == 0) return;
        HN_DataController.CreateLink(orphans, m_pRootGroup, -1);
        Regroup();
    }
    public void DeleteLinkFromRecycleBin(List<HN_EditedObject> items) { HN_DataController.Remove(Members(m_pRecycleBinGroup).Where(items.Contains).ToList(), m_pRecycleBinGroup); Regroup(); }
    /// <summary>Deletes the records that the recycle bin links (the window has asked already).</summary>
    public void EmptyRecycleBin()
    {
        foreach (var item in Members(m_pRecycleBinGroup).Where(i => !(i is HN_Group)))
        {
            item.DoNotAskToDelete = true;
            DeleteObject(item);
        }
        Regroup();
    }
    public void DeleteExistingLinks(HN_Group group) { HN_DataController.Remove(Members(group), group); Regroup(); }
    /// <summary>Removes from the group the links of its objects (its sub-groups stay).</summary>
    public void CleanUpGroupOfNotUserData(HN_Group group) { HN_DataController.Remove(Members(group).Where(i => !(i is HN_Group)).ToList(), group); Regroup(); }
    public void CleanUpGroupOfNotUserData(bool doIt) { if (doIt) CleanUpGroupOfNotUserData(m_pUserGroup); }

    /// <summary>The group of the node (the node's own group, else the group holding it) in the order of its codes.</summary>
    public void SortGroupById(HN_TreeNode node)
    {
        HN_Group group = node?.ItemData as HN_Group ?? node?.Parent?.ItemData as HN_Group;
        H_GroupElementList* elements = Elements(group);
        if (elements == null) return;
        var sorted = new List<Tuple<string, CCS_pt_type>>();
        while (elements->size() > 0)
        {
            sorted.Add(Tuple.Create(elements->getCode(0), elements->getElementType(0)));
            elements->removeAt(0);
        }
        foreach (var element in sorted.OrderBy(e => e.Item1, StringComparer.CurrentCulture))
            elements->insert(elements->size(), element.Item1, element.Item2);
        group.InternalSave();
        Regroup();
    }

    public void MoveUp() { Move(-1); }
    public void MoveDown() { Move(1); }

    // The selected object takes the place of its neighbour in the group that holds it.
    private void Move(int step)
    {
        var node = TreeViewGroup?.SelectedNode as HN_TreeNode;
        HN_Group group = node?.Parent?.ItemData as HN_Group;
        H_GroupElementList* elements = Elements(group);
        if (elements == null) return;
        for (int i = 0; i < elements->size(); i++)
        {
            if (elements->getCode(i) != node.ItemData.Code || elements->getElementType(i) != node.ItemData.TypeObject) continue;
            if (i + step < 0 || i + step >= elements->size()) return;
            elements->removeAt(i);
            elements->insert(i + step, node.ItemData.Code, node.ItemData.TypeObject);
            break;
        }
        group.InternalSave();
        Regroup();
    }

    // ---------------------------------------------------------------- jobs
    public void LoadJobFromFile() { GetCurrentEditedJob()?.LoadJobFromFile(); }
    public void SaveJobToFile() { GetCurrentEditedJob()?.SaveJobToFile(); }
    public void SaveItemToFile() { m_pCurrentEditedObject?.SaveItemToFile(); }
    public void NewJobItem(E_OBJECT_CREATION_MODE mode) { GetCurrentEditedJob()?.NewJobItem(mode); }
    public void NewPhase() { GetCurrentEditedJob()?.NewPhase(); }
    public void ReplaceJobItem(HN_EditedObject model, E_OBJECT_CREATION_MODE mode) { GetCurrentEditedJob()?.ReplaceJobItem(model, mode); }
    public void ReplaceJobItemFromFile(HN_EditedObject model) { GetCurrentEditedJob()?.ReplaceJobItemFromFile(model); }
    public HN_Item FindJobItemByNumber(string jobNumber, string itemNumber)
    {
        var job = m_pCurrentList[jobNumber] as HN_Job;
        return job?.JobItemList[itemNumber];
    }

    /// <summary>F7 and the item form's construction button: the kernel executes the construction of the job item being edited; its node follows.</summary>
    public void ExecuteConstruction()
    {
        if (!(m_pCurrentEditedObject is HN_Item item)) return;
        item.UpdateConstruction();
        item.CheckJobItemIcon();
    }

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
    /// <summary>Loads the current kind again (F5): its records and groups as the kernel holds them now (in the job's view, the job's tree).</summary>
    public void ResetCurrentDataType() { if (TreeViewMode == E_TREE_VIEW_MODE.TVM_EMBEDED_FORM) FillTreeViewAll(); else LoadCurrentDataType(); }
    public void ClickOnViewListMode() { ShowModeType = ShowModeType == E_SHOW_MODE_TYPE.SMT_MULTIVIEW ? E_SHOW_MODE_TYPE.SMT_SINGLEVIEW : E_SHOW_MODE_TYPE.SMT_MULTIVIEW; ShowListForm(); }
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
