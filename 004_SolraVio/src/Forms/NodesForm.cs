/*
 * Shows the node types on top of the main form's NodeTypes stack in a list box, and hosts a
 * NodeParameterControl for the vertex selected in the 3D view. InitDialog pushes the framework's
 * root node types, and Push and Pop swap which list is shown. Selection events from the main form
 * update the parameter control, the selected list entry and whether Apply and Delete are enabled.
 * Copy and cut put the selected types on the system clipboard under "Boxit". A paste inserts them
 * after the last selected entry, and after a cut it removes the originals from the list they were
 * cut from. Types whose name starts with "---" are never copied, cut or exported.
 */
using Framework3D.VirtualDatabase;
using SolraVio.Managers;
using SolraVio.Tools;
using Kernel.dotnet;
using Kernel.dotnet.Controls;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Framework3D.SyrotecInterface;
using SolraVio.Properties;
using Presentation.Winforms.GraphicControls;
using System.Text.RegularExpressions;
using SolraVio.Precompute;
using Kernel.dotnet.Utils;
using DevComponents.DotNetBar.Controls;
using System;
using SharpDX;
using GlmSharp;

namespace SolraVio.Forms
{
    public partial class NodesForm : UserControl
    {
        /// <summary>
        /// Owning main form; it supplies the NodeTypes stack, Framework3D, selectTool and the
        /// element selection used throughout.
        /// </summary>
        private MainForm MainForm;

        /// <summary>
        /// Entries picked by the last Cut; while non-empty, the next paste is a move, so names are
        /// kept and the entries are removed from refListToCutFrom afterwards. Every copy action
        /// clears it.
        /// </summary>
        private List<NodeTypeItem> toCut = new List<NodeTypeItem>();
        private System.Guid m_PartSelected;

        private NodeParameterControl nodeParameterControl;

        /// <summary>
        /// Optional callback raised after an export to the type clipboard, with
        /// ClipboardType.NodeType; it is skipped when null.
        /// </summary>
        public Action<ClipboardType> UpdateTypeClipboardUI;

        /// <summary>
        /// MainForm is assigned before InitializeParametersArea because the NodeParameterControl is
        /// built with it.
        /// </summary>
        public NodesForm(MainForm mainForm)
        {
            InitializeComponent();
            // Replaces the designer's default item factory so every list entry is a NodeTypeItem,
            // which each cast to NodeTypeItem in this class relies on.
            lb_nodes.Factory = new ListBoxItemFactory<NodeTypeItem>();
            MainForm = mainForm;
            m_PartSelected = System.Guid.Empty;
            this.InitializeParametersArea(ElementTypeEnum.NODE);
            bt_SelectAllNode.Text = "";
            H_Translate hTrans = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
            Translate(hTrans);
            TranslationControlEvents.AddMouseTranslationEvent(this);

        }



        public void InvalidateItems()
        {
            lb_nodes.InalidateItems();
            lb_nodes.Invalidate();
        }

        /// <summary>
        /// Push and Pop work as a pair: the list box always shows MainForm.NodeTypes.Peek(), so
        /// after Pop it shows the previous list again.
        /// </summary>
        public void Push(NodeTypeReferenceList nodetypes)
        {
            MainForm.NodeTypes.Push(nodetypes);
            lb_nodes.Objects = MainForm.NodeTypes.Peek();
            InvalidateItems();
        }

        public void Pop()
        {
            MainForm.NodeTypes.Pop();
            lb_nodes.Objects = MainForm.NodeTypes.Peek();
            InvalidateItems();
        }

        /// <summary>
        /// lb_nodes.Objects stays null until this first Push, and ElementSelected expects it to
        /// hold a NodeTypeReferenceList.
        /// </summary>
        public void InitDialog()
        {
            Push(Framework3D.NodeTypes);
            bt_SelectAllNode.Visible = true;

            this.nodeParameterControl.InitDialog();
        }



        public Framework3D.VirtualDatabase.Framework Framework3D
        {
            get { return MainForm.Framework3D; }
        }


        private void ccsDataGridViewType_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The selected nodes are read before the edges are invalidated, then the same elements are
        /// selected again through the main form.
        /// </summary>
        private void ccsCheckBoxRealisticView_CheckedChanged(object sender, EventArgs e)
        {
            List<WireframeElement> elements = this.ListSelectedElements(ElementTypeEnum.NODE);
            this.Framework3D.Wireframe.EdgesInvalidate();
            MainForm.SelectElements(elements);
        }

        /// <summary>
        /// Only a real selection changes the class label; a deselection or a null vertex leaves it
        /// unchanged.
        /// </summary>
        public void ElementSelectedInVertexTab(bool bSel, WireframeVertex Vertex)
        {
            if (bSel && Vertex != null)
            {
                nodeParameterControl.LabelClass = InterfClass.syrotecInterface.GetClassName((int)Vertex.NodeClass, ElementTypeEnum.NODE);
            }
        }

        /// <summary>
        /// Computed by OnSelectionChanged and handed to each item as it is created in
        /// lb_nodes_ItemInitialized, so items made later match the current state.
        /// </summary>
        private bool bt_ApplyEnabled;

        /// <summary>
        /// A non-vertex element reaches the parameter control as null. For a vertex, the first
        /// displayed type whose Name equals vertex.NodeTypeName is selected and scrolled to; with
        /// no match, the list selection is left as it was.
        /// </summary>
        public void ElementSelected(WireframeElement pElement)
        {
            nodeParameterControl.Node = pElement as WireframeVertex;
            nodeParameterControl.UpdateControl();
            WireframeVertex vertex = pElement as WireframeVertex;
            if (vertex != null)
            {
                NodeTypeReferenceList types = lb_nodes.Objects as NodeTypeReferenceList;
                NodeTypeReferencePtr mytype = null;
                foreach (NodeTypeReferencePtr t in types)
                {
                    if (t.Name == vertex.NodeTypeName)
                    {
                        mytype = t;
                        break;
                    }
                }
                if (mytype != null)
                {
                    lb_nodes.SelectObjectItem(mytype, true);
                    lb_nodes.FocusOnItem(mytype);
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Apply is enabled unless the frame is locked and some selected vertex is not a joint, has
        /// exactly two edges, and one of them is a frame first, intermediate, last or shadow edge.
        /// For example, on a locked frame a vertex with 2 edges, one EDGE_FRAME_FIRST, disables
        /// Apply, while a vertex with 3 edges never does.
        /// </summary>
        public void OnSelectionChanged(List<WireframeElement> elements)
        {
            bt_ApplyEnabled = true;
            if (Framework3D.FrameLocked)
            {
                foreach (WireframeElement element in elements)
                {
                    WireframeVertex vertex = element as WireframeVertex;
                    if (vertex != null && !vertex.IsJointNode && vertex.Edges.Count() == 2)
                    {

                        foreach (WireframeEdge edge in vertex.Edges)
                        {
                            if ((int)edge.EdgeClass == (int)FrameClassEnum.EDGE_FRAME_FIRST ||
                                (int)edge.EdgeClass == (int)FrameClassEnum.EDGE_FRAME_INTERMEDIATE ||
                                (int)edge.EdgeClass == (int)FrameClassEnum.EDGE_FRAME_LAST ||
                                (int)edge.EdgeClass == (int)FrameClassEnum.EDGE_SHADOW)
                            {
                                bt_ApplyEnabled = false;
                                break;
                            }
                        }
                    }
                    // Stops scanning the remaining elements once one has disabled Apply.
                    if (bt_ApplyEnabled == false)
                    {
                        break;
                    }
                }
            }
            // The same flag drives the flip buttons, the Apply button of every item and the Delete
            // button.
            nodeParameterControl.UpdateFlipNodeButtons(bt_ApplyEnabled);
            this.setAllButtonApply(bt_ApplyEnabled);
            pbtnDelete.Enabled = bt_ApplyEnabled;
            Invalidate();
           
        }

        public void ElementDeselected(WireframeElement pElement)
        { 
            nodeParameterControl.UpdateControl();
        }

        /// <summary>
        /// Runs once from the constructor; the new control fills p_parameters.
        /// </summary>
        internal void InitializeParametersArea(ElementTypeEnum eType)
        {
            this.nodeParameterControl = new NodeParameterControl(MainForm)
            {
                Dock = DockStyle.Fill,
            };
            this.p_parameters.Controls.Add(nodeParameterControl);
        }

        private void buttonSelectAllType_Click(object sender, EventArgs e)
        {
            SelectAllType();
        }

        /// <summary>
        /// Only the first selected entry is used. OnApplyed still runs when that entry has no
        /// NodeType, as long as something is selected.
        /// </summary>
        private void SelectAllType()
        {
            if (lb_nodes.SelectedItem.Count > 0)
            {
                NodeTypeItem item = (lb_nodes.SelectedItem[0] as NodeTypeItem);
                if (item != null && item.NodeType != null)
                {
                    SelectAll(item.NodeType);
                }
                MainForm.selectTool.OnApplyed();
            }
        }

        /// <summary>
        /// Candidates are the current infill group's vertices when the selected covering face lies
        /// in an infill grid, and the wireframe root vertices otherwise. The old selection is
        /// cleared first. Vertices without a type are picked only for a "---" type; for example,
        /// selecting "---" picks untyped vertices, while "Bolt" picks those whose type name is
        /// "Bolt".
        /// </summary>
        internal void SelectAll(NodeTypeReferencePtr nType)
        {
            HashSet<WireframeVertex> nodes;
            if (MainForm.GridDimensionTool.SelectedCoveringFace.IsIntoInfillGrid())
            {
                nodes = new HashSet<WireframeVertex>((MainForm.GridDimensionTool.OperationGroup as WireframeInfillGroup)?.Verts);
            }
            else
            {
                nodes = new HashSet<WireframeVertex>(MainForm.Framework3D.Wireframe.RootVerts);
            }

            MainForm.selectTool.DeselectAll();
            List<GraphElement> graphElements = new List<GraphElement>();
            foreach (WireframeVertex vert in nodes)
            {
                if (vert.NodeType == null)
                {
                    if (nType.Name.StartsWith("---"))
                    {
                        graphElements.Add(vert.SceneNode);
                    }
                }
                else if (vert.NodeType.Name == nType.Name)
                {
                    graphElements.Add(vert.SceneNode);
                }
            }
            MainForm.selectTool.Select(graphElements);
        }


        /// <summary>
        /// Returns a new list filled from selectTool.SelectedNodes; the element type argument does
        /// not change the result.
        /// </summary>
        internal List<WireframeElement> ListSelectedElements(ElementTypeEnum eType)
        {
            List<WireframeElement> elts = new List<WireframeElement>();
            elts.AddRange(this.MainForm.selectTool.SelectedNodes);
            return elts;
        }

        /// <summary>
        /// Clearing toCut turns the next paste into a copy with unique names. When every selected
        /// type starts with "---", the clipboard keeps its previous content.
        /// </summary>
        public void tsmi_copy_Click(object sender, EventArgs e)
        {
            toCut.Clear();
            List<IClippable> types = new List<IClippable>();
            foreach (ListBoxItem item in lb_nodes.SelectedItem)
            {
                if (!(item as NodeTypeItem).NodeType.Name.StartsWith("---"))
                {
                    types.Add((item as NodeTypeItem).NodeType);
                }
            }
            if (types.Count > 0)
            {
                Clipboard.SetData("Boxit", new ClipboardBuffer(types));
            }
        }
        /// <summary>
        /// Copies the node type to the clipboard.
        /// </summary>
        public void CopyType(NodeTypeReferencePtr itemType)
        {
            // A single copied type also makes the next paste a copy rather than a move.
            toCut.Clear();
            Clipboard.SetData("Boxit", new ClipboardBuffer(itemType));
        }

        /// <summary>
        /// Index 0 never receives pasted types. The buffer is walked backwards and each type is
        /// inserted at the same index, which keeps clipboard order: pasting [A,B,C] at 3 inserts C,
        /// then B before it, then A, giving A,B,C at 3 to 5. Entries that are not
        /// NodeTypeReferencePtr are skipped.
        /// </summary>
        private void appendAt(int index)
        {
            index = Math.Max(1, index);
            // insert N items from the end of the clipboard
            ClipboardBuffer buf = (ClipboardBuffer)Clipboard.GetData("Boxit");
            List<IClippable> lstitemtype = (List<IClippable>)buf;

            for (int n = lstitemtype.Count - 1; n >= 0; n--)
            {
                if (lstitemtype[n] is NodeTypeReferencePtr)
                {

                    NodeTypeReferencePtr item = (NodeTypeReferencePtr)lstitemtype[n];

                    item.IsUsed = false; // Init flag isused
                    // Only a copy is renamed; a cut moves the type, so its name stays.
                    if (toCut.Count == 0)
                    {
                        MakeTypeNameUnique(item);
                    }
                    // The model object is rebuilt against the current framework before the type
                    // joins the shown list.
                    item.UpdateModelObject(Framework3D.CFramework);
                    MainForm.NodeTypes.Peek().Insert(index, item);
                    lb_nodes.SelectObjectItem(item, true);
                    lb_nodes.FocusOnItem(item);
                    lb_nodes.Parent.Focus();
                }
            }
            // Finishes a cut by removing the originals; after a copy this does nothing.
            PasteEvent();
        }

        /// <summary>
        /// Appends several type nodes to this group.
        /// </summary>
        public void tsmi_appendBuffer_Click(object sender, EventArgs e)
        {
            AppendBuffer();
        }
        ///<summary>
        ///Appends several type nodes to this group.
        ///</summary>
        public void AppendBuffer()
        {
            if (Clipboard.ContainsData("Boxit"))
            {
                int index = -1;
                // Insertion goes after the last selected entry in list order: selections at
                // positions 2 and 5 give index 6.
                foreach (NodeTypeItem item in lb_nodes.SelectedItem)
                {
                    // insert N items after the last selected item
                    index = Math.Max(MainForm.NodeTypes.Peek().IndexOf(item.NodeType) + 1, index);
                }
                // No selection leaves -1, so the types go to the end.
                if (index < 0)
                {
                    // or append at the end of the list
                    index = MainForm.NodeTypes.Peek().Count;
                }
                appendAt(index);
                InvalidateItems();
            }
        }

        /// <summary>
        /// Appends several type nodes to this group and places them at the end of the list.
        /// </summary>
        public void tsmi_appendBufferEnd_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsData("Boxit"))
            {
                int index = MainForm.NodeTypes.Peek().Count;
                appendAt(index);
            }
        }

        /// <summary>
        /// The cut types stay visible until a paste removes them. The source list is remembered
        /// even when nothing could be cut.
        /// </summary>
        public void tsmi_Cut_Click(object sender, EventArgs e)
        {
            toCut.Clear();
            List<IClippable> types = new List<IClippable>();
            foreach (ListBoxItem item in lb_nodes.SelectedItem)
            {
                if (!(item as NodeTypeItem).NodeType.Name.StartsWith("---"))
                {
                    toCut.Add((item as NodeTypeItem));
                    types.Add((item as NodeTypeItem).NodeType);
                }
            }
            refListToCutFrom = MainForm.NodeTypes.Peek();
            if (types.Count > 0)
            {
                Clipboard.SetData("Boxit", new ClipboardBuffer(types));
            }
        }

        private NodeTypeReferenceList refListToCutFrom = null;

        /// <summary>
        /// When the last clipboard action was a cut, undo/redo diffs are cleared, each cut type is
        /// removed from the list it was cut from, and toCut and the system clipboard are emptied,
        /// so the same cut cannot be pasted twice.
        /// </summary>
        private void PasteEvent()
        {
            if (toCut.Count > 0)
            {
                this.MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
                foreach (NodeTypeItem item in toCut)
                {
                    refListToCutFrom.Remove(item.NodeType);
                }
                toCut.Clear();
                Clipboard.Clear();
            }
        }


        /// <summary>
        /// Each text comes from the translation table by control and number; the tooltips carry
        /// their own fallback text.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            tsmi_cut.Text = aTranslation.Get(this.tsmi_cut, 376); // Cut
            tsmi_copy.Text = aTranslation.Get(this.tsmi_copy, 138); // Copy
            tsmi_paste.Text = aTranslation.Get(this.tsmi_paste, 255); // Paste
            tsmi_copyToClipboard.Text = aTranslation.Get(this.tsmi_copyToClipboard, 556); // Copy to clipboard
            lb_parameters.Text = aTranslation.Get(this.lb_parameters, 5); // Nodes
            tt_tooltip.SetToolTip(this.pbtnDelete, aTranslation.Get(390, "__Delete selected nodes"));
            tt_tooltip.SetToolTip(this.bt_SelectAllNode, aTranslation.Get(391, "__Select all nodes with this type"));
        }

        /// <summary>
        /// Each new item gets the main form, the shared context menu and the current Apply state.
        /// </summary>
        private void lb_nodes_ItemInitialized(object sender, EventArgs e)
        {
            NodeTypeItem item = sender as NodeTypeItem;
            if (item != null)
            {
                item.MainForm = this.MainForm;
                item.ContextMenuStrip = this.lb_nodes.ItemContextMenuStrip;
                item.SetApply_Enabled(this.bt_ApplyEnabled);
            }
        }

        #region Menu_Actions
        /// <summary>
        /// The new type joins the list only when the edit dialog returns true.
        /// </summary>
        private void lb_nodes_AddItemClick(object sender, EventArgs e)
        {
            NodeTypeReferencePtr nodeType = new NodeTypeReferencePtr();
            if (InterfClass.syrotecInterface.Edit(this.Framework3D.CFramework, nodeType))
            {
                lb_nodes_AddItem(nodeType);
            }
        }

        /// <summary>
        /// The model object is invalidated and rebuilt before insertion. As in AppendBuffer, the
        /// type goes after the last selected entry or at the end, and never at index 0. The list
        /// box is not refreshed here.
        /// </summary>
        private void lb_nodes_AddItem(NodeTypeReferencePtr nodeType)
        {
            nodeType.InvalidateModelObject();
            nodeType.UpdateModelObject(Framework3D.CFramework);
            int index = -1;
            foreach (NodeTypeItem item in lb_nodes.SelectedItem)
            {
                // insert N items after the last selected item
                index = Math.Max(MainForm.NodeTypes.Peek().IndexOf(item.NodeType) + 1, index);
            }
            if (index < 0)
            {
                // or append at the end of the list
                index = MainForm.NodeTypes.Peek().Count;
            }
            index = Math.Max(1, index);
            MainForm.NodeTypes.Peek().Insert(index, nodeType);
        }

        /// <summary>
        /// Paste is offered when either clipboard format is present. Export is refused only when
        /// exactly one entry is selected and it starts with "---"; in a larger selection, such
        /// entries are skipped by the export itself.
        /// </summary>
        private void cms_menu_Opening(object sender, CancelEventArgs e)
        {
            MainForm.CheckContextMenuStrip(this, cms_menu, null);
            tsmi_copy.Enabled = lb_nodes.SelectedItem.Count > 0;
            tsmi_cut.Enabled = tsmi_copy.Enabled;
            tsmi_paste.Enabled = Clipboard.ContainsData("Boxit") || Clipboard.ContainsData("ListBoxit");
            bool canExport = true;
            if (lb_nodes.SelectedItem.Count == 1)
            {
                foreach (ListBoxItem item in lb_nodes.SelectedItem)
                {
                    if ((item as NodeTypeItem).NodeType.Name.StartsWith("---"))
                    {
                        canExport = false;
                    }
                }
            }
            tsmi_copyToClipboard.Enabled = tsmi_copy.Enabled && canExport;
        }

        /// <summary>
        /// Removes from the list currently shown, not from the list a cut came from.
        /// </summary>
        public void RemoveItem(NodeTypeReferencePtr item)
        {
            MainForm.NodeTypes.Peek().Remove(item);
        }


        /// <summary>
        /// The radio button is unchecked after the delete so it does not stay pressed.
        /// </summary>
        private void pbtnDelete_Click(object sender, EventArgs e)
        {
            MainForm.selectTool.DeleteSelected();
            pbtnDelete.Checked = false;
        }

        public void setAllButtonApply(bool enabled)
        {
            foreach (NodeTypeItem item in lb_nodes.ListBoxItems)
            {
                item.BtApplyEnabled = enabled;
            }
        }

        /// <summary>
        /// Collects the PtrName of every displayed entry; MakeTypeNameUnique compares against
        /// these, not against Name.
        /// </summary>
        protected List<string> GetAllTypesNames()
        {
            List<string> result = new List<string>();
            foreach (ListBoxItem item in lb_nodes.ListBoxItems)
            {
                result.Add(((NodeTypeItem)item).NodeType.PtrName);
            }
            return result;
        }

        /// <summary>
        /// A name not yet present is kept. Otherwise a trailing "_digits" (or a bare "_") is
        /// stripped and the lowest free suffix from 1 is appended. With "Bolt" and "Bolt_1"
        /// present, pasting "Bolt" or "Bolt_1" gives "Bolt_2".
        /// </summary>
        protected void MakeTypeNameUnique(NodeTypeReferencePtr typePtr)
        {
            string myBase = typePtr.PtrName;
            HashSet<string> existingNames = new HashSet<string>(this.GetAllTypesNames());
            if (existingNames.Contains(myBase) == false)
            {
                return;
            }
            string pattern = @"_\d*$";
            Regex reg = new Regex(pattern);
            Match result = reg.Match(myBase);
            if (result.Success)
            {
                myBase = myBase.Substring(0, myBase.Length - result.Length);
            }
            int suffixNumber = 1;
            while (existingNames.Contains(myBase + "_" + suffixNumber.ToString()))
            {
                ++suffixNumber;
            }
            typePtr.PtrName = myBase + "_" + suffixNumber.ToString();
        }

        #endregion Menu_Actions

        /// <summary>
        /// Mirrors the enablement that OnSelectionChanged set on the Delete button.
        /// </summary>
        public bool CanDeleteButton()
        {
            return pbtnDelete.Enabled;
        }

        internal void UpdateAllLinkedIcons()
        {
            foreach (ListBoxItem item in lb_nodes.ListBoxItems)
            {
                ((NodeTypeItem)item).UpdateLinkedIcon();
            }
        }

        internal void DeselectAll()
        {
            lb_nodes.DeselectAll();
        }

        /// <summary>
        /// Matches by object reference and acts on the first match only: it selects every element
        /// of that type, then edits it without creating a variant. With no match, nothing happens.
        /// </summary>
        public void SelectAllAndEdit(NodeTypeReferencePtr itemType)
        {
            foreach (ListBoxItem item in lb_nodes.ListBoxItems)
            {
                if (((NodeTypeItem)item).NodeType == itemType)
                {
                    ((NodeTypeItem)item).SelectAllSameType();
                    ((NodeTypeItem)item).SafeEdit(false);
                    return;
                }
            }
        }

        /// <summary>
        /// Entries whose item Name starts with "---" are skipped. The type is applied when the edit
        /// succeeds, or always when no variant is being created; a cancelled variant edit applies
        /// nothing.
        /// </summary>
        public void EditAndApplyForSelection(bool creatingVariant = false)
        {
            for (int i = 0; i < lb_nodes.SelectedItem.Count; i++)
            {
                if (!(lb_nodes.SelectedItem[i] as NodeTypeItem).Name.StartsWith("---"))
                {
                    bool success = (lb_nodes.SelectedItem[i] as NodeTypeItem).SafeEdit(creatingVariant);
                    if (success || !creatingVariant)
                    {
                        (lb_nodes.SelectedItem[i] as NodeTypeItem).ApplyTypeOnSelection();
                    }
                }
            }
        }

        public void ApplySavedSettingsData()
        {
            nodeParameterControl.ApplySavedSettingsData();
        }

        /// <summary>
        /// Copies nodes to a clipboard used for re-use in another project.
        /// Can only copy the searchable types, not the "---" types.
        /// </summary>
        private void tsmi_copyToClipboard_Click(object sender, EventArgs e)
        {
            toCut.Clear();
            NodeTypeReferenceList list = NodeTypeReferenceList.Create();
            foreach (ListBoxItem item in lb_nodes.SelectedItem)
            {
                if (!(item as NodeTypeItem).NodeType.Name.StartsWith("---"))
                {
                    list.Add((item as NodeTypeItem).NodeType);
                }
            }
            list.CopyTypeClipboard();
            list.ClearWithoutDelete();
            list.Release();
            UpdateTypeClipboardUI?.Invoke(ClipboardType.NodeType);
        }

        /// <summary>
        /// Copies the provides node types to the nodetype list, used for sharing type configuration.
        /// </summary>
        public void lb_nodes_AddMultipleItems(NodeTypeReferenceList nodeTypeList)
        {
            foreach (NodeTypeReferencePtr t in nodeTypeList)
            {
                if (t.Name != "---")
                {
                    MainForm.NodeTypes.Peek().CopyClipboard(t);
                    lb_nodes_AddItem(MainForm.NodeTypes.Peek().PasteClipboard());
                }
            }
        }
    }
}
