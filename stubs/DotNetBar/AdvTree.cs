// Stand-in for DevComponents AdvTree (AdvTree, Node, NodeCollection, Cell, ColumnHeader, NodeConnector and the
// tree event args): a tree of Node objects shown in a real WinForms TreeView; selection, expanding,
// checking, label editing, clicks and drag-and-drop of the TreeView are raised as the AdvTree events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class ColumnWidth
    {
        public int Absolute { get; set; }
        public int Relative { get; set; }
        public bool AutoSize { get; set; }
        public bool AutoSizeMinHeader { get; set; }
    }

    public class ColumnHeader : Component
    {
        public string Text { get; set; } = "";
        public string Name { get; set; }
        public object Tag { get; set; }
        public ColumnWidth Width { get; } = new ColumnWidth();
        public int MinimumWidth { get; set; }
        public bool Editable { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool ShowToolTips { get; set; }
        public bool SortingEnabled { get; set; }
        public bool StretchToFill { get; set; }
        public bool DoubleClickAutoSize { get; set; }
        public Color CellsBackColor { get; set; }
        public string DataFieldName { get; set; }
        public eColumnImageAlignment ImageAlignment { get; set; }
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        public void AddRange(ColumnHeader[] columns) { foreach (ColumnHeader c in columns) Add(c); }
    }

    public class CellImages
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A cell of a node; the first cell holds the node's text.</summary>
    public class Cell
    {
        private string text = "";

        public Cell() { }
        public Cell(string text) { this.text = text ?? ""; }

        public Node Parent { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Editable { get; set; } = true;
        /// <summary>
        /// A check box on any cell but the first is never drawn; AdvTree shows a check box per
        /// cell.
        /// </summary>
        public bool CheckBoxVisible { get; set; }
        public bool Checked { get; set; }
        public eCellPartAlignment CheckBoxAlignment { get; set; }
        public eCellPartAlignment ImageAlignment { get; set; }
        /// <summary>Where the cell shows in the tree: the first cell at the node's text, the others after it.</summary>
        public Rectangle Bounds
        {
            get
            {
                if (Parent == null) return Rectangle.Empty;
                Rectangle r = Parent.Bounds;
                Font font = Parent.View.TreeView?.Font ?? Control.DefaultFont;
                int x = r.X;
                foreach (Cell c in Parent.Cells)
                {
                    int w = c == Parent.Cells[0] ? TextRenderer.MeasureText(c.Text, font).Width : TextRenderer.MeasureText("   " + c.Text, font).Width;
                    if (c == this) return new Rectangle(x, r.Y, w, r.Height);
                    x += w;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>The node's check box, left of the first cell, when the tree shows check boxes.</summary>
        public Rectangle CheckBoxBounds
        {
            get
            {
                if (Parent == null || Parent.Cells[0] != this || Parent.View.TreeView == null || !Parent.View.TreeView.CheckBoxes) return Rectangle.Empty;
                Rectangle r = Parent.Bounds;
                return new Rectangle(r.X - 16, r.Y + (r.Height - 13) / 2, 13, 13);
            }
        }
        public string Tooltip { get; set; }
        public ElementStyle StyleNormal { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public CellImages Images { get; } = new CellImages();
        /// <summary>
        /// The hosted control is only stored and never placed in the tree, whereas AdvTree shows it
        /// inside the cell.
        /// </summary>
        public Control HostedControl { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Parent?.UpdateView(); }
        }
    }

    public class CellCollection : Collection<Cell>
    {
        private readonly Node owner;
        internal CellCollection(Node owner) { this.owner = owner; }

        public void AddRange(Cell[] cells) { foreach (Cell c in cells) Add(c); }

        protected override void InsertItem(int index, Cell item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.UpdateView();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.UpdateView();
        }
    }

    /// <summary>The child nodes of a node or of the tree; kept in step with the TreeView.</summary>
    public class NodeCollection : CollectionBase
    {
        private readonly Node owner;
        private readonly AdvTree tree;

        public NodeCollection() { }
        internal NodeCollection(Node owner) { this.owner = owner; }
        internal NodeCollection(AdvTree tree) { this.tree = tree; }

        public Node this[int index] => (Node)List[index];
        public Node this[string name]
        {
            get
            {
                foreach (Node n in List) if (n.Name == name) return n;
                return null;
            }
        }
        public int Add(Node node) => List.Add(node);
        public void AddRange(Node[] nodes) { foreach (Node n in nodes) List.Add(n); }
        public void Insert(int index, Node node) => List.Insert(index, node);
        public void Remove(Node node) => List.Remove(node);
        public bool Contains(Node node) => List.Contains(node);
        public int IndexOf(Node node) => List.IndexOf(node);
        public void CopyTo(Node[] array, int index) => List.CopyTo(array, index);

        /// <summary>Puts the nodes in the order of their text.</summary>
        public void Sort()
        {
            Node[] nodes = new Node[Count];
            List.CopyTo(nodes, 0);
            Array.Sort(nodes, (a, b) => string.Compare(a.Text, b.Text, StringComparison.CurrentCulture));
            foreach (Node n in nodes) List.Remove(n);
            foreach (Node n in nodes) List.Add(n);
        }

        /// <summary>The nodes, searching the children too when asked, whose Name is key.</summary>
        public Node[] Find(string key, bool searchAllChildren)
        {
            List<Node> found = new List<Node>();
            Collect(this, key, searchAllChildren, found);
            return found.ToArray();
        }

        private static void Collect(NodeCollection nodes, string key, bool deep, List<Node> found)
        {
            foreach (Node n in nodes)
            {
                if (n.Name == key) found.Add(n);
                if (deep) Collect(n.Nodes, key, true, found);
            }
        }

        private TreeNodeCollection Views => owner != null ? owner.View.Nodes : tree?.View.Nodes;

        protected override void OnInsert(int index, object value)
        {
            if (!(value is Node)) throw new ArgumentException("Node expected");
            ((Node)value).Remove();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            Node n = (Node)value;
            n.Parent = owner;
            n.Owner = this;
            Views?.Insert(index, n.View);
            if (n.Expanded) n.View.Expand();
            AdvTree t = owner != null ? owner.TreeControl : tree;
            if (t != null && n.CheckBoxVisible) t.View.CheckBoxes = true;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Node n = (Node)value;
            AdvTree t = n.TreeControl;
            n.View.Remove();
            n.Parent = null;
            n.Owner = null;
            t?.Forget(n);
        }

        protected override void OnClear()
        {
            AdvTree t = owner != null ? owner.TreeControl : tree;
            foreach (Node n in List) { n.Parent = null; n.Owner = null; t?.Forget(n); }
            Views?.Clear();
        }
    }

    /// <summary>A node of an AdvTree.</summary>
    public class Node : Component
    {
        internal readonly TreeNode View = new TreeNode();
        internal NodeCollection Owner;
        private bool expanded, enabled = true, checkBoxVisible, visible = true;

        public Node()
        {
            View.Tag = this;
            Cells = new CellCollection(this);
            Nodes = new NodeCollection(this);
            Cells.Add(new Cell());
        }

        public Node(string text) : this() { Text = text; }

        public Node(string text, ElementStyle style) : this(text) { Style = style; }

        public CellCollection Cells { get; }
        public NodeCollection Nodes { get; }
        public Node Parent { get; internal set; }
        public string Name { get { return View.Name; } set { View.Name = value; } }
        public object Tag { get; set; }
        public object DataKey { get; set; }
        /// <summary>
        /// The style is only stored and nothing is drawn with it; the same holds for the other
        /// ElementStyle properties of nodes, cells and the tree. AdvTree paints nodes with these
        /// styles.
        /// </summary>
        public ElementStyle Style { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public object ContextMenu { get; set; }
        public string Tooltip { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
        /// <summary>
        /// The TreeView draws only ImageList images chosen by index, so an Image set here never
        /// appears, unlike AdvTree, which draws it.
        /// </summary>
        public Image Image { get { return Cells[0].Images.Image; } set { Cells[0].Images.Image = value; } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; ShowImage(); } }
        /// <summary>The image shown while the node is expanded (-1: its ImageIndex).</summary>
        public int ImageExpandedIndex { get { return imageExpandedIndex; } set { imageExpandedIndex = value; ShowImage(); } }
        private int imageIndex = -1, imageExpandedIndex = -1;
        private void ShowImage() { View.ImageIndex = View.SelectedImageIndex = expanded && imageExpandedIndex >= 0 ? imageExpandedIndex : imageIndex; }
        /// <summary>
        /// Not checked before label editing starts or ends here, whereas AdvTree refuses to edit a
        /// node that is not editable.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool FullRowBackground { get; set; }
        public eCellLayout CellLayout { get; set; }
        public eCellPartAlignment CellPartLayout { get; set; }
        public eHorizontalAlign VerticalCellLayoutAlignment { get; set; }
        public bool NodesColumnsHeaderVisible { get; set; }
        public ColumnHeaderCollection NodesColumns { get; } = new ColumnHeaderCollection();
        public eExpandButtonType ExpandVisibility { get; set; }
        public bool IsEditing => View.IsEditing;
        public bool HasChildNodes => Nodes.Count > 0;
        public int Index => Owner != null ? Owner.IndexOf(this) : -1;
        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public Node NextNode => Owner != null && Index + 1 < Owner.Count ? Owner[Index + 1] : null;
        public Node PrevNode => Owner != null && Index > 0 ? Owner[Index - 1] : null;
        public string FullPath => Parent == null ? Text : Parent.FullPath + (TreeControl?.PathSeparator ?? "\\") + Text;
        public Rectangle Bounds => View.Bounds;

        public AdvTree TreeControl => (View.TreeView?.Parent) as AdvTree;

        public string Text
        {
            get { return Cells[0].Text; }
            set { Cells[0].Text = value; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (value) View.Expand(); else View.Collapse();
                ShowImage();
            }
        }

        public bool Checked
        {
            get { return Cells[0].Checked; }
            set { Cells[0].Checked = value; if (View.Checked != value) View.Checked = value; }
        }

        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            // Turns on check boxes for the whole TreeView, so once any node asks for one, every
            // node shows a check box; AdvTree shows one only on nodes that ask for it.
            set { checkBoxVisible = value; if (value && TreeControl != null) TreeControl.View.CheckBoxes = true; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; View.ForeColor = value ? Color.Empty : SystemColors.GrayText; }
        }

        public bool Visible
        {
            get { return visible; }
            // The flag is only stored and the node stays in the TreeView, whereas in AdvTree a
            // node that is not visible is not shown.
            set { visible = value; }
        }

        public bool IsSelected => Selected;

        public bool Selected
        {
            get { return TreeControl != null && TreeControl.SelectedNodes.Contains(this); }
            set
            {
                AdvTree t = TreeControl;
                if (t == null) return;
                if (value) t.SelectNode(this, eTreeAction.Code, t.MultiSelect);
                else t.Deselect(this, eTreeAction.Code);
            }
        }

        /// <summary>Called when the tree selects or deselects this node.</summary>
        protected internal virtual void OnSelected(eTreeAction action) { }
        protected internal virtual void OnDeselected(eTreeAction action) { }

        /// <summary>The cell at a point of the tree (the check box counts as the first cell).</summary>
        public Cell GetCellAt(int x, int y)
        {
            foreach (Cell c in Cells)
                if (c.Bounds.Contains(x, y) || c.CheckBoxBounds.Contains(x, y)) return c;
            return null;
        }

        public void Expand() => Expanded = true;
        public void Expand(eTreeAction action) => Expanded = true;
        public void Collapse() => Expanded = false;
        public void Toggle() => Expanded = !Expanded;
        public void ExpandAll() { Expanded = true; foreach (Node n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { foreach (Node n in Nodes) n.CollapseAll(); Expanded = false; }
        public void EnsureVisible() => View.EnsureVisible();
        public void Remove() => Owner?.Remove(this);
        public void Remove(eTreeAction action) => Remove();
        public void BeginEdit() { if (TreeControl != null) { TreeControl.View.LabelEdit = true; View.BeginEdit(); } }
        public void EndEdit(bool cancel) => View.EndEdit(cancel);
        public override string ToString() => Text;

        public Node Copy()
        {
            Node n = (Node)Activator.CreateInstance(GetType());
            n.Text = Text;
            n.Name = Name;
            n.Tag = Tag;
            n.ImageIndex = ImageIndex;
            for (int i = 1; i < Cells.Count; i++) n.Cells.Add(new Cell(Cells[i].Text));
            foreach (Node c in Nodes) n.Nodes.Add(c.Copy());
            return n;
        }

        /// <summary>The node's line in the TreeView: its cells' texts.</summary>
        internal void UpdateView()
        {
            // All cells share one TreeView label joined by three spaces (for example "Name   12
            // mm"), rather than being laid out in separate columns under the headers as AdvTree
            // does.
            string s = Cells.Count > 0 ? Cells[0].Text : "";
            for (int i = 1; i < Cells.Count; i++)
                if (!string.IsNullOrEmpty(Cells[i].Text)) s += "   " + Cells[i].Text;
            if (View.Text != s) View.Text = s;
        }

        internal void SyncExpanded(bool value) { expanded = value; ShowImage(); }
    }

    /// <summary>The selected nodes of a tree: adding or removing a node selects or deselects it.</summary>
    public class SelectedNodeCollection : IEnumerable<Node>
    {
        private readonly AdvTree tree;
        private readonly List<Node> list;
        internal SelectedNodeCollection(AdvTree tree, List<Node> list) { this.tree = tree; this.list = list; }

        public int Count => list.Count;
        public Node this[int index] => list[index];
        public bool Contains(Node node) => list.Contains(node);
        public int IndexOf(Node node) => list.IndexOf(node);
        public void Add(Node node) => Add(node, eTreeAction.Code);
        public void Add(Node node, eTreeAction action) => tree.SelectNode(node, action, true);
        public void AddRange(Node[] nodes) { foreach (Node n in nodes) Add(n); }
        public void Remove(Node node) => tree.Deselect(node, eTreeAction.Code);
        public void Remove(Node node, eTreeAction action) => tree.Deselect(node, action);
        public void Clear() => tree.ClearSelection(eTreeAction.Code);
        public IEnumerator<Node> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        /// <summary>The selected nodes as a node collection (taken at the time of the call).</summary>
        public static implicit operator NodeCollection(SelectedNodeCollection selected)
        {
            NodeCollection nodes = new NodeCollection();
            foreach (Node n in selected.list) nodes.Add(n);
            return nodes;
        }
    }

    public class NodeConnector
    {
        public NodeConnector() { }
        public NodeConnector(int lineWidth, eNodeConnectorType type) { LineWidth = lineWidth; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; } = 1;
        public DashStyle DashStyle { get; set; }
    }

    public enum DashStyle { Solid, Dash, Dot }
    public enum eNodeConnectorType { Line, Curve }

    public class ElementStyleCollection : Collection<ElementStyle>
    {
        public void AddRange(ElementStyle[] styles) { foreach (ElementStyle s in styles) Add(s); }
        public ElementStyle this[string name]
        {
            get
            {
                foreach (ElementStyle s in this) if (s.Name == name) return s;
                return null;
            }
        }
    }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; }
        public Node Node { get; }
    }

    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node) { }
        public bool Cancel { get; set; }
    }

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(eTreeAction action, Cell cell) { Action = action; Cell = cell; }
        public eTreeAction Action { get; }
        public Cell Cell { get; }
    }

    public class AdvTreeCellBeforeCheckEventArgs : AdvTreeCellEventArgs
    {
        public AdvTreeCellBeforeCheckEventArgs(eTreeAction action, Cell cell) : base(action, cell) { }
        public bool Cancel { get; set; }
    }

    public class TreeNodeMouseEventArgs : MouseEventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int delta, int x, int y) : base(button, clicks, x, y, delta) { Node = node; }
        public Node Node { get; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, eTreeAction action, string newText) { Cell = cell; Action = action; NewText = newText; }
        public Cell Cell { get; }
        public eTreeAction Action { get; }
        public string NewText { get; set; }
        public bool Cancel { get; set; }
    }

    public class TreeDragDropEventArgs : AdvTreeNodeCancelEventArgs
    {
        public TreeDragDropEventArgs(eTreeAction action, Node[] nodes, Node oldParent, Node newParent, int insertPosition)
            : base(action, nodes.Length > 0 ? nodes[0] : null)
        {
            Nodes = nodes;
            OldParentNode = oldParent;
            NewParentNode = newParent;
            InsertPosition = insertPosition;
        }
        public Node[] Nodes { get; }
        public Node OldParentNode { get; }
        public Node NewParentNode { get; set; }
        public int InsertPosition { get; set; }
        public DragDropEffects Effect { get; set; } = DragDropEffects.Move;
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
    public delegate void AdvTreeCellBeforeCheckEventHandler(object sender, AdvTreeCellBeforeCheckEventArgs e);
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);

    /// <summary>A tree of nodes, shown in a TreeView that fills it.</summary>
    public class AdvTree : Control, ISupportInitialize
    {
        internal readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = BorderStyle.None };
        private readonly List<Node> selection = new List<Node>();
        private bool syncing;
        private int updating;

        /// <summary>How far each level of nodes is indented, in pixels.</summary>
        public int Indent
        {
            get { return View.Indent; }
            set { View.Indent = value; }
        }

        public AdvTree()
        {
            Nodes = new NodeCollection(this);
            SelectedNodes = new SelectedNodeCollection(this, selection);
            SelectedNodes = new SelectedNodeCollection(this, selection);
            Controls.Add(View);
            View.BeforeSelect += (s, e) =>
            {
                if (syncing) return;
                Node n = e.Node?.Tag as Node;
                AdvTreeNodeCancelEventArgs a = new AdvTreeNodeCancelEventArgs(Action(e.Action), n);
                if (n != null && !n.Enabled) { e.Cancel = true; return; }
                BeforeNodeSelect?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            View.AfterSelect += (s, e) =>
            {
                // With MultiSelect and Ctrl held, the node joins the selection list, but the
                // TreeView highlights only its own single selected node, so earlier selected nodes
                // are not drawn as selected, unlike AdvTree.
                if (!syncing && e.Node?.Tag is Node n)
                    SelectNode(n, Action(e.Action), MultiSelect && (ModifierKeys & Keys.Control) != 0, false);
            };
            View.BeforeExpand += (s, e) => Cancelable(BeforeExpand, e);
            View.BeforeCollapse += (s, e) => Cancelable(BeforeCollapse, e);
            View.AfterExpand += (s, e) => { ((Node)e.Node.Tag).SyncExpanded(true); AfterExpand?.Invoke(this, new AdvTreeNodeEventArgs(Action(e.Action), (Node)e.Node.Tag)); };
            View.AfterCollapse += (s, e) => { ((Node)e.Node.Tag).SyncExpanded(false); AfterCollapse?.Invoke(this, new AdvTreeNodeEventArgs(Action(e.Action), (Node)e.Node.Tag)); };
            View.BeforeCheck += (s, e) =>
            {
                AdvTreeCellBeforeCheckEventArgs a = new AdvTreeCellBeforeCheckEventArgs(Action(e.Action), ((Node)e.Node.Tag).Cells[0]);
                BeforeCheck?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            View.MouseDown += (s, e) =>
            {
                if (View.GetNodeAt(e.X, e.Y)?.Tag is Node n) NodeMouseDown?.Invoke(this, new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            };
            View.AfterCheck += (s, e) =>
            {
                Node n = (Node)e.Node.Tag;
                if (n.Checked == e.Node.Checked) return;
                n.Cells[0].Checked = e.Node.Checked;
                AfterCheck?.Invoke(this, new AdvTreeCellEventArgs(Action(e.Action), n.Cells[0]));
            };
            View.NodeMouseClick += (s, e) => NodeClick?.Invoke(this, new TreeNodeMouseEventArgs((Node)e.Node.Tag, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            View.NodeMouseDoubleClick += (s, e) => NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs((Node)e.Node.Tag, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            View.AfterLabelEdit += (s, e) =>
            {
                Node n = (Node)e.Node.Tag;
                CellEditEventArgs a = new CellEditEventArgs(n.Cells[0], eTreeAction.Keyboard, e.Label ?? n.Text);
                BeforeCellEditComplete?.Invoke(this, a);
                e.CancelEdit = true;
                if (a.Cancel || e.Label == null) return;
                n.Text = a.NewText;
                AfterCellEdit?.Invoke(this, a);
            };
            View.ItemDrag += (s, e) => { if (DragDropEnabled) View.DoDragDrop(e.Item, DragDropNodeCopyEnabled ? DragDropEffects.Move | DragDropEffects.Copy : DragDropEffects.Move); };
            View.DragOver += (s, e) => e.Effect = DragDropEnabled && e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
            View.DragDrop += (s, e) => Drop(e);
            View.AllowDrop = true;
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.MouseClick += (s, e) => OnMouseClick(e);
            View.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            View.MouseDown += (s, e) => OnMouseDown(e);
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseMove += (s, e) => OnMouseMove(e);
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.Enter += (s, e) => OnEnter(e);
            View.Leave += (s, e) => OnLeave(e);
        }

        public NodeCollection Nodes { get; }
        public ColumnHeaderCollection Columns { get; } = new ColumnHeaderCollection();
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleSelected { get; set; }
        public ElementStyle CellStyleSelected { get; set; }
        public ElementStyle ColumnStyleNormal { get; set; }
        public ElementStyle ColumnsBackgroundStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public bool SelectionBox { get; set; } = true;
        public Size ExpandButtonSize { get; set; }
        public eSelectionStyle SelectionBoxStyle { get; set; }
        public string LicenseKey { get; set; }
        public bool MultiSelect { get; set; }
        public eMultiSelectRule MultiSelectRule { get; set; }
        /// <summary>
        /// Maps to the TreeView's label editing, which edits the node's whole line as one label;
        /// AdvTree edits each cell on its own.
        /// </summary>
        public bool CellEdit { get { return View.LabelEdit; } set { View.LabelEdit = value; } }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public bool HotTracking { get { return View.HotTracking; } set { View.HotTracking = value; } }
        public bool FullRowSelect { get { return View.FullRowSelect; } set { View.FullRowSelect = value; } }
        public bool HideSelection { get { return View.HideSelection; } set { View.HideSelection = value; } }
        public string PathSeparator { get { return View.PathSeparator; } set { View.PathSeparator = value; } }
        public ImageList ImageList { get { return View.ImageList; } set { View.ImageList = value; } }
        public bool DoubleClickTogglesNode { get; set; } = true;
        public bool GridColumnLineResizeEnabled { get; set; }
        public Color GridLinesColor { get; set; }
        public Color TileGroupLineColor { get; set; }
        public Size TileSize { get; set; }
        public int ExpandWidth { get; set; }
        public eExpandButtonType ExpandButtonType { get; set; }
        /// <summary>
        /// These images for expand buttons and check boxes are stored but never drawn; the TreeView
        /// uses its own glyphs.
        /// </summary>
        public Image ExpandButtonImage { get; set; }
        public Image ExpandImage { get; set; }
        public Image ExpandImageCollapse { get; set; }
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public bool ColumnsVisible { get; set; } = true;
        /// <summary>
        /// Grid lines, row lines and tile settings are stored but not drawn.
        /// </summary>
        public bool GridRowLines { get; set; }
        public bool GridColumnLines { get; set; }
        public bool SelectionPerCell { get; set; }
        public bool ExpandButtonVisible { get { return View.ShowPlusMinus; } set { View.ShowPlusMinus = value; } }
        public Control Display => View;
        public Display.NodeTreeDisplay NodeDisplay { get; } = new Display.NodeTreeDisplay();
        public bool AllowUserToReorderColumns { get; set; }
        public Size AutoScrollMinSize { get; set; }

        /// <summary>The scroll position, kept as the node at the top of the view (Y = -row * row height).</summary>
        public Point AutoScrollPosition
        {
            get { return new Point(0, View.TopNode?.Tag is Node n ? -GetNodeFlatIndex(n) * View.ItemHeight : 0); }
            set
            {
                Node n = GetNodeByFlatIndex(Math.Abs(value.Y) / Math.Max(1, View.ItemHeight));
                if (n != null) View.TopNode = n.View;
            }
        }
        public bool IsUpdateSuspended => updating > 0;

        public Node SelectedNode
        {
            get { return selection.Count > 0 ? selection[0] : null; }
            set { if (value == null) ClearSelection(eTreeAction.Code); else SelectNode(value, eTreeAction.Code, false); }
        }

        public int SelectedIndex
        {
            get { return SelectedNode == null ? -1 : GetNodeFlatIndex(SelectedNode); }
            set { SelectedNode = GetNodeByFlatIndex(value); }
        }

        public SelectedNodeCollection SelectedNodes { get; }

        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeDeselect;
        public event EventHandler SelectionChanged;
        public event AdvTreeNodeCancelEventHandler BeforeExpand;
        public event AdvTreeNodeCancelEventHandler BeforeCollapse;
        public event AdvTreeNodeEventHandler AfterExpand;
        public event AdvTreeNodeEventHandler AfterCollapse;
        public event AdvTreeCellEventHandler AfterCheck;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event TreeNodeMouseEventHandler NodeMouseDown;
        public event AdvTreeCellBeforeCheckEventHandler BeforeCheck;
        public event CellEditEventHandler BeforeCellEditComplete;
        public event CellEditEventHandler AfterCellEdit;
        public event TreeDragDropEventHandler BeforeNodeDrop;
        public event TreeDragDropEventHandler AfterNodeDrop;

        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; View.BackColor = value; } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; View.ForeColor = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; View.Font = value; } }
        public override ContextMenuStrip ContextMenuStrip { get { return base.ContextMenuStrip; } set { base.ContextMenuStrip = value; View.ContextMenuStrip = value; } }

        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();

        public void BeginUpdate() { updating++; View.BeginUpdate(); }
        public void EndUpdate() { EndUpdate(true); }
        /// <summary>
        /// performLayout is ignored, so the TreeView does the same whether it is true or false.
        /// </summary>
        public void EndUpdate(bool performLayout) { if (updating > 0) { updating--; View.EndUpdate(); } }
        public void RefreshItems() => View.Refresh();
        public void ExpandAll() { foreach (Node n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { foreach (Node n in Nodes) n.CollapseAll(); }

        public Node GetNodeAt(int x, int y) => View.GetNodeAt(x, y)?.Tag as Node;
        public Node GetNodeAt(Point p) => GetNodeAt(p.X, p.Y);

        /// <summary>The position of a node when all nodes are counted in display order.</summary>
        public int GetNodeFlatIndex(Node node)
        {
            int i = 0;
            foreach (Node n in Flat(Nodes))
            {
                if (n == node) return i;
                i++;
            }
            return -1;
        }

        public Node GetNodeByFlatIndex(int index)
        {
            if (index < 0) return null;
            foreach (Node n in Flat(Nodes))
                if (index-- == 0) return n;
            return null;
        }

        public Node FindNodeByName(string name)
        {
            foreach (Node n in Flat(Nodes)) if (n.Name == name) return n;
            return null;
        }

        public Node FindNodeByText(string text)
        {
            foreach (Node n in Flat(Nodes)) if (n.Text == text) return n;
            return null;
        }

        public Node FindNodeByDataKey(object key)
        {
            foreach (Node n in Flat(Nodes)) if (Equals(n.DataKey, key)) return n;
            return null;
        }

        private static IEnumerable<Node> Flat(NodeCollection nodes)
        {
            foreach (Node n in nodes)
            {
                yield return n;
                foreach (Node c in Flat(n.Nodes)) yield return c;
            }
        }

        /// <summary>
        /// Nodes are only cleared and not disposed, despite the name.
        /// </summary>
        public void ClearAndDisposeAllNodes() => Nodes.Clear();

        internal void SelectNode(Node node, eTreeAction action, bool add, bool moveView = true)
        {
            if (moveView)
            {
                AdvTreeNodeCancelEventArgs a = new AdvTreeNodeCancelEventArgs(action, node);
                BeforeNodeSelect?.Invoke(this, a);
                if (a.Cancel) return;
            }
            if (!add)
            {
                if (selection.Count == 1 && selection[0] == node) return;
                foreach (Node old in selection.ToArray())
                    if (old != node) Deselect(old, action, false);
            }
            if (!selection.Contains(node)) selection.Add(node);
            if (moveView && View.SelectedNode != node.View)
            {
                syncing = true;
                View.SelectedNode = node.View;
                syncing = false;
            }
            node.OnSelected(action);
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs(action, node));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void ClearSelection(eTreeAction action)
        {
            if (selection.Count == 0) return;
            foreach (Node n in selection.ToArray()) Deselect(n, action, false);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void Deselect(Node node, eTreeAction action, bool notify = true)
        {
            if (!selection.Remove(node)) return;
            if (View.SelectedNode == node.View) { syncing = true; View.SelectedNode = null; syncing = false; }
            node.OnDeselected(action);
            AfterNodeDeselect?.Invoke(this, new AdvTreeNodeEventArgs(action, node));
            if (notify) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A removed node leaves the selection.</summary>
        internal void Forget(Node node)
        {
            foreach (Node n in selection.ToArray())
                if (n == node || IsChildOf(n, node)) Deselect(n, eTreeAction.Code);
        }

        private static bool IsChildOf(Node n, Node parent)
        {
            for (Node p = n.Parent; p != null; p = p.Parent) if (p == parent) return true;
            return false;
        }

        private eTreeAction Action(TreeViewAction a)
        {
            switch (a)
            {
                case TreeViewAction.ByMouse: return eTreeAction.Mouse;
                case TreeViewAction.ByKeyboard: return eTreeAction.Keyboard;
                case TreeViewAction.Expand: return eTreeAction.Expand;
                case TreeViewAction.Collapse: return eTreeAction.Collapse;
                default: return eTreeAction.Code;
            }
        }

        private void Cancelable(AdvTreeNodeCancelEventHandler handler, TreeViewCancelEventArgs e)
        {
            AdvTreeNodeCancelEventArgs a = new AdvTreeNodeCancelEventArgs(Action(e.Action), (Node)e.Node.Tag);
            handler?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }

        private void Drop(DragEventArgs e)
        {
            if (!DragDropEnabled || !(e.Data.GetData(typeof(TreeNode)) is TreeNode dragged) || !(dragged.Tag is Node node)) return;
            Point p = View.PointToClient(new Point(e.X, e.Y));
            Node target = GetNodeAt(p.X, p.Y);
            if (target == node || target != null && IsChildOf(target, node)) return;
            NodeCollection into = target != null ? target.Nodes : Nodes;
            // A dropped node is always placed after the last child of the target, or after the
            // last top-level node when there is no target, unlike AdvTree, which lets a node be
            // dropped between nodes. Only one node is dragged at a time.
            TreeDragDropEventArgs a = new TreeDragDropEventArgs(eTreeAction.Mouse, new[] { node }, node.Parent, target, into.Count);
            BeforeNodeDrop?.Invoke(this, a);
            if (a.Cancel) return;
            NodeCollection dest = a.NewParentNode != null ? a.NewParentNode.Nodes : Nodes;
            Node moved = (e.Effect & DragDropEffects.Copy) != 0 && (ModifierKeys & Keys.Control) != 0 ? node.Copy() : node;
            if (moved == node) node.Remove();
            dest.Insert(Math.Min(a.InsertPosition, dest.Count), moved);
            AfterNodeDrop?.Invoke(this, a);
        }
    }
}

namespace DevComponents.AdvTree.Display
{
    /// <summary>How the tree is drawn: the nodes' offset in the control (none, the view scrolls itself).</summary>
    public class NodeTreeDisplay
    {
        public Point Offset => Point.Empty;
    }

    public static class NodeDisplay
    {
        /// <summary>The bounds of a node in its tree, moved by offset.</summary>
        public static Rectangle GetNodeRectangle(eNodeRectanglePart part, Node node, Point offset)
        {
            // The part argument is ignored and the whole node's bounds are returned, whereas
            // DotNetBar returns the rectangle of the requested part.
            Rectangle r = node.Bounds;
            r.Offset(offset);
            return r;
        }
    }
}
