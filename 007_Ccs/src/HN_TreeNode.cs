/*
 * Shows one edited object as a node in a DotNetBar AdvTree. The constructor registers the node in
 * the object's TreeNodeList and sets its text, icon and check box from the object's type and its
 * manager's view mode; disposal takes the node out of that list again. Removal goes depth first,
 * each child being detached and disposed before its parent. ValueText, ValuePath and PathToRank
 * build display and search strings by walking the Parent chain up to the manager's root group.
 * Selected and IsCut swap the node's styles among those supplied by the manager's main dialog.
 */
#pragma warning disable CS8955


using System;
using System.Collections.Generic;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Ccs;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Presentation;
using Presentation.WPF;


public class HN_TreeNode : Node
{
    private HN_EditedObject m_ItemData;
    private CCS_pt_type m_TypeObject;
    private bool m_bSelected;
    private bool m_bIsCut;
    private string m_sGroupToRestore;


    /// <summary>
    /// Check boxes are shown on every node in GROUPS_JOBS_ITEMS mode; otherwise only on jobs and
    /// access keys, and on items while the manager's data type selection is a job or an access key.
    /// </summary>
    public HN_TreeNode(HN_EditedObject item)
    {
        bool fullyConstructed = false;
        try
        {
            // nodes data
            this.m_ItemData = item;
            this.m_TypeObject = item.TypeObject;
            this.m_bSelected = false;
            this.m_bIsCut = false;
            item.TreeNodeList.Add(this);

            // nodes properties
            this.Text = item.NodeText();
            this.ImageIndex = item.GetImageIndexWithLockCheck();

            this.FullRowBackground = true;

            if(item.Manager.TreeViewMode == E_TREE_VIEW_MODE.GROUPS_JOBS_ITEMS)
            {
                this.CheckBoxVisible = true;
            }
            else if(item.TypeObject == CCS_pt_type.CCS_pt_type_AccessKey ||
                    item.TypeObject == CCS_pt_type.CCS_pt_type_Job)
            {
                this.CheckBoxVisible = true;
            }
            else if(item.TypeObject == CCS_pt_type.CCS_pt_type_Item)
            {
                if(item.Manager.DataTypeObjectComboIndex == CCS_pt_type.CCS_pt_type_Job ||
                    item.Manager.DataTypeObjectComboIndex == CCS_pt_type.CCS_pt_type_AccessKey)
                {
                    this.CheckBoxVisible = true;
                }
                else
                {
                    this.CheckBoxVisible = false;
                }
            }
            else
            {
                this.CheckBoxVisible = false;
            }

            fullyConstructed = true;
        }
        finally
        {
            // Releases the base node only; the override, and with it OnDestroy, is bypassed for a
            // node that failed to build.
            if(!fullyConstructed)
            {
                base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// OnDestroy runs only for explicit disposal; the finally blocks make the base node be disposed
    /// even if that cleanup throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if(disposing)
        {
            try
            {
                OnDestroy();  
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
                OnFinalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Takes this node out of its item's TreeNodeList, so ItemData must still be set when the node
    /// is disposed.
    /// </summary>
    private void OnDestroy()
    {
        int pos = this.ItemData.TreeNodeList.IndexOf(this);
        if(pos >= 0)
        {
            this.ItemData.TreeNodeList.RemoveAt(pos);
        }

        OnFinalize();
    }

    private void OnFinalize()
    {
    }


    /// <summary>
    /// Children are removed and disposed first, then this node is detached from its parent; Extract
    /// detaches it and keeps its children.
    /// </summary>
    public void Remove()
    {
        this.RemoveChildren();
        base.Remove();
    }

    public void Extract()
    {
        base.Remove();
    }

    /// <summary>
    /// Always takes the last child, whose Remove takes it out of Nodes, so Count shrinks on each
    /// pass and the loop ends when the collection is empty. Each child clears its own children
    /// first, so the whole subtree is disposed. A child that is not an HN_TreeNode throws
    /// InvalidCastException.
    /// </summary>
    public void RemoveChildren()
    {
        if(this.Nodes.Count > 0)
        {
            do
            {
                HN_TreeNode current = (HN_TreeNode)this.Nodes[this.Nodes.Count - 1];
                current.Remove();
                if(current != null)
                {
                    ((IDisposable)current).Dispose();
                }
            }
            while(this.Nodes.Count > 0);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Walks the collection from the end, so removing an entry does not shift the indices still to
    /// be visited. Only group children are removed here, each clearing its own groups first; other
    /// entries in aCurrentCollection stay.
    /// </summary>
    public void DeleteChildGroupNode(NodeCollection aCurrentCollection, HN_Manager aManager)
    {
        int pos = aCurrentCollection.Count - 1;
        if(pos >= 0)
        {
            do
            {
                HN_TreeNode childNode = (HN_TreeNode)aCurrentCollection[pos];
                {
                    if(childNode.TypeObject == CCS_pt_type.CCS_pt_type_Group)
                    {
                        childNode.RemoveNode(aManager);
                    }
                }
                --pos;
            }
            while(pos >= 0);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// A group first clears its child groups depth first, then Remove drops its remaining children
    /// and detaches it, and finally the node is disposed and leaves its item's node list; it must
    /// not be used afterwards.
    /// </summary>
    public void RemoveNode(HN_Manager aManager)
    {
        if(this.TypeObject == CCS_pt_type.CCS_pt_type_Group)
        {
            DeleteChildGroupNode(this.Nodes, aManager);
        }

        this.Remove();

        if(this != null)
        {
            ((IDisposable)this).Dispose();
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Collapses the direct children and this node only; grandchildren keep their state.
    /// </summary>
    public void CollapseAll()
    {
        foreach(HN_TreeNode childNode in this.Nodes)
        {
            childNode.Collapse();
        }

        this.Collapse();
    }

    public void RefreshText()
    {
        this.Text = this.ItemData.NodeText();

        GC.KeepAlive(this);
    }

    public string GroupToRestore
    {
        get
        {
            return m_sGroupToRestore;
        }
        set
        {
            m_sGroupToRestore = value;
        }
    }


    public HN_EditedObject ItemData
    {
        get
        {
            return m_ItemData ?? null;
        }
        set
        {
            this.m_ItemData = value;
        }
    }

    public CCS_pt_type TypeObject
    {
        get { 
            return this.m_TypeObject; 
        }
        set 
        { 
            this.m_TypeObject = value;
        }
    }

    /// <summary>
    /// Chooses the label by node type: jobs and groups show their code, except the root group,
    /// which shows the node text; phases show id text and number; items join three label/value
    /// pairs, for example "N 3, J 12, Q 5"; other types show the object's code. Empty when no
    /// object is attached.
    /// </summary>
    public string ValueText
    {
        get
        {
            if(this.ItemData != null)
            {
                switch(this.TypeObject)
                {
                case CCS_pt_type.CCS_pt_type_Job:
                    string jobValueText = ((HN_Job)this.ItemData).Code;
                    GC.KeepAlive(this);
                    return jobValueText;
                case CCS_pt_type.CCS_pt_type_Group:
                    if(this.ItemData == this.ItemData.Manager.RootGroup)
                    {
                        return this.Text;
                    }
                    string groupValueText = ((HN_Group)this.ItemData).Code;
                    GC.KeepAlive(this);
                    return groupValueText;
                case CCS_pt_type.CCS_pt_type_Phase:
                    return string.Format("{0} {1}", ((HN_Phase)this.ItemData).PhaseIdText, ((HN_Phase)this.ItemData).PhaseNumber);
                case CCS_pt_type.CCS_pt_type_Item:
                    return string.Format("{0} {1}, {2} {3}, {4} {5}", 
                        ((HN_Item)this.ItemData).ItemNumberText, 
                        ((HN_Item)this.ItemData).ItemNumber, 
                        ((HN_Item)this.ItemData).JobNumberText,
                        ((HN_Item)this.ItemData).JobNumber, 
                        ((HN_Item)this.ItemData).ItemQuantityText,
                        ((HN_Item)this.ItemData).Quantity);
                default:
                    if(this.ItemData != null)
                    {
                        string tmp = this.ItemData.Code;
                        GC.KeepAlive(this);
                        return tmp;
                    }
                    else
                    {
                        return this.Text;
                    }
                }
            }
            return "";
        }
    }

    /// <summary>
    /// Joins ValueText values from the top down with " -&gt; ", stopping at the root group or at a
    /// node without a parent; a job "J1" in group "G" under a root whose text is "Root" gives "Root
    /// -&gt; G -&gt; J1". ItemData must be set on this node and on each ancestor reached.
    /// </summary>
    public string ValuePath
    {
        get
        {
            if(this.ItemData == this.ItemData.Manager.RootGroup)
            {
                GC.KeepAlive(this);
                return this.ValueText;
            }
            if(this.Parent == null)
            {
                return this.ValueText;
            }
            string valuePath = this.Parent.ValuePath + " -> " + this.ValueText;
            GC.KeepAlive(this);
            return valuePath;
        }
    }

    /// <summary>
    /// Builds the code path from this node up to, but not including, the root group. Insert points
    /// and kit articles are skipped, keeping the codes gathered below them; a node with an empty
    /// code drops every code gathered below it. Example: item "I1" under job "J1" gives
    /// "J1 -&gt; I1".
    /// </summary>
    public string PathToRank
    {
        get
        {
            string _codeKeyStr = "";
            HN_TreeNode node = this;

            if(this.ItemData != null)
            {
                // The loop stops at a null parent or before the root group, so the root's code is
                // never included; each ancestor reached must have ItemData.
                do
                {
                    // Holds the path gathered so far from the nodes below.
                    string _prevCodeKey = _codeKeyStr;

                    if(node.TypeObject != CCS_pt_type.CCS_pt_type_InsertPoint &&
                        node.TypeObject != CCS_pt_type.CCS_pt_type_KitDef_Articles)
                    {
                        _codeKeyStr = node.ItemData.Code;
                    }
                    else
                    {
                        // A skipped node passes the gathered path on unchanged; clearing
                        // _prevCodeKey keeps the test below from appending that path to itself.
                        _codeKeyStr = _prevCodeKey;
                        _prevCodeKey = "";
                    }

                    if(_prevCodeKey.Length > 0 && _codeKeyStr != "")
                    {
                        _codeKeyStr += " -> ";
                        _codeKeyStr += _prevCodeKey;
                    }

                    node = node.Parent;
                }
                while(node != null && node.ItemData != node.ItemData.Manager.RootGroup);
            }

            // il restait des double-espaces qui peut poser problème en cas de recherche
            _codeKeyStr = _codeKeyStr.Replace("  ", " ");
            String PathToRank = _codeKeyStr.Trim();

            GC.KeepAlive(this);
            return PathToRank;
        }
    }

    public bool Selected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { 
            return m_bSelected; 
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set 
        {
            // Only kit articles, access keys, jobs, insert points, and items while the manager
            // allows multiple selection can become selected; any other type is forced to false and
            // keeps its style. Deselecting restores the cut style if the node is cut, otherwise
            // the normal one. Setting the current value does nothing.
            if(value != m_bSelected)
            {
                if(this.TypeObject == CCS_pt_type.CCS_pt_type_KitDef_Articles ||
                    this.TypeObject == CCS_pt_type.CCS_pt_type_AccessKey ||
                    this.TypeObject == CCS_pt_type.CCS_pt_type_Job ||
                    this.TypeObject == CCS_pt_type.CCS_pt_type_InsertPoint ||
                    (   this.TypeObject == CCS_pt_type.CCS_pt_type_Item && 
                        this.ItemData.Manager.MultiSelectionEnabled))
                {
                    this.m_bSelected = value;

                    Dlg_WF_Main dlgMain = (Dlg_WF_Main)this.ItemData.Manager.DlgMain;
                    ElementStyle style;
                    if(value)
                    {
                        style = dlgMain.GetNodeSelectedStyle();
                    }
                    else
                    {                                                  
                        if(this.IsCut)
                        {
                            style = dlgMain.GetCutStyle();
                        }
                        else
                        {
                            style = dlgMain.GetNodeStyle();
                        }
                    }
                    this.Style = style;
                }
                else
                {
                    this.m_bSelected = false;
                }
            }
        }
    }

    public bool IsCut
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { 
            return m_bIsCut; 
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set 
        { 
            // Unlike Selected, this applies even when the value is unchanged. A cut node gets the
            // cut style both normally and when selected; otherwise Style and StyleSelected go back
            // to the normal and selected styles.
            this.m_bIsCut = value;

            Dlg_WF_Main dlgMain = (Dlg_WF_Main)this.ItemData.Manager.DlgMain;
            ElementStyle eStyle;
            ElementStyle eStyleSelected;
            if(value)
            {
                eStyleSelected = dlgMain.GetCutStyle();
            }
            else
            {
                eStyleSelected = dlgMain.GetNodeStyle();
            }
            this.Style = eStyleSelected;

            if(value)
            {
                eStyle = dlgMain.GetCutStyle();
            }
            else
            {
                eStyle = dlgMain.GetNodeSelectedStyle();
            }
            this.StyleSelected = eStyle;
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Null at the top of the tree; a parent of any other node class throws InvalidCastException.
    /// </summary>
    new public HN_TreeNode Parent
    {
        get
        {
            return (HN_TreeNode)base.Parent;
        }
    }

    new public string Text
    {
        get
        {
            return base.Text;
        }
        set
        {
            // Equal text is not reassigned, so RefreshText leaves the base node untouched when the
            // item's text has not changed.
            if(base.Text != value)
            {
                base.Text = value;
            }
        }
    }

    public void UpdateIcon()
    {
        // Does nothing when no object is attached.
        if(this.m_ItemData != null)
        {
            this.ImageIndex = this.m_ItemData.GetImageIndexWithLockCheck();
            GC.KeepAlive(this);
        }
    }

}
