/*
 * Pairs two NodeXml trees row by row, so that a left and a right version of the same XML can be
 * shown side by side, tagged and merged. buildDualNodeXml and compareNodeXml copy both roots into
 * one DualNodeXml. compareRecNode then walks both trees by child index. At each level,
 * createChildDualNodeCompare builds one child row per index and pads the shorter source child list
 * with blank placeholder NodeXml nodes, so the input trees are changed in place. MergeNodeXml
 * resolves a row toward one side, and createResult rebuilds a NodeXml tree from the left-hand
 * fields. IsSelected and IsExpanded raise PropertyChanged for data binding.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Kernel.dotnet.MergeDataType {
    public class DualNodeXml : INotifyPropertyChanged {
        private bool _isSelected;
        /// <summary>
        /// Starts true (see initFlagsPropertyChanged), so new rows begin expanded.
        /// </summary>
        private bool _isExpanded;

        /// <summary>
        /// Builds the whole paired tree in one call. Both argument trees gain placeholder children
        /// wherever their child lists differ, so pass copies if the originals must stay unchanged.
        /// </summary>
        public static DualNodeXml buildDualNodeXml(NodeXml treeLeft, NodeXml treeRight)
        {
            DualNodeXml dualNode = new DualNodeXml();

            dualNode.compareNodeXml(treeLeft, treeRight);
            return dualNode;
        }

        public DualNodeXml()
        {
            ValueLeft   = "";
            TextLeft    = "";
            TagLeft     = TagNodeXml.None;

            ValueRight  = "";
            TextRight   = "";
            TagRight    = TagNodeXml.None;

            Type        = TypeNodeXml.None;

            Parent      = null;
            Children    = new ObservableCollection<DualNodeXml>();

            initFlagsPropertyChanged();
        }

        /// <summary>
        /// Left-side copy of a source node's Text and Value. On placeholder rows these are the
        /// blank strings made by NodeXml.createEmpytNode.
        /// </summary>
        public string       ValueLeft   { get; set; }
        public string       TextLeft    { get; set; }
        public TagNodeXml   TagLeft     { get; set; }

        public string       ValueRight  { get; set; }
        public string       TextRight   { get; set; }
        public TagNodeXml   TagRight    { get; set; }

        /// <summary>
        /// Shared by both sides. Whichever of setNodeFieldLeft or setNodeFieldRight runs last sets
        /// it, and the compare code always calls the right one second.
        /// </summary>
        public TypeNodeXml  Type        { get; set; }

        public DualNodeXml  Parent      { get; set; }
        public ObservableCollection<DualNodeXml> Children { get; set; }

        /// <summary>
        /// Row tag used for display and merging: a Remove on either side wins, otherwise TagLeft.
        /// Compare gives Modified to both sides together and always pairs Add with Remove, so the
        /// result is None, Modified or Remove.
        /// </summary>
        public TagNodeXml   Tag
        {
            get
            {
                if (TagLeft == TagNodeXml.Remove || TagRight == TagNodeXml.Remove)
                {
                    return TagNodeXml.Remove;
                }

                return TagLeft;
            }
        }
        /// <summary>
        /// Data (CDATA) rows show a fixed label in place of their text; TextRightDisplay below does
        /// the same.
        /// </summary>
        public string       TextLeftDisplay
        {
            get
            {
                if (Type == TypeNodeXml.DataBalise)
                {
                    return "DATA VALUE";
                }

                return TextLeft;
            }
        }
        public string       TextRightDisplay
        {
            get
            {
                if (Type == TypeNodeXml.DataBalise)
                {
                    return "DATA VALUE";
                }

                return TextRight;
            }
        }

        /// <summary>
        /// Joins TextLeft from the root down with slashes, e.g. root "a" with child "b" gives
        /// "a/b". A left placeholder contributes its run of spaces.
        /// </summary>
        public string           getPath()
        {
            if (Parent == null)
            {
                return TextLeft;
            }
            else
            {
                return Parent.getPath() + "/" + TextLeft;
            }
        }
        /// <summary>
        /// Lists the direct children as "index - TextLeft", e.g. "0 - item".
        /// </summary>
        public List<string>     getChidren()
        {
            List<string> lChildrenNames = new List<string>();

            for (int i = 0; i < Children.Count; i++)
            {
                lChildrenNames.Add(i.ToString() + " - " + Children[i].TextLeft);
            }

            return lChildrenNames;
        }

        public bool             isBalise()
        {
            return TypeNodeXml.Balise == Type;
        }
        public bool             isValueBalise()
        {
            return TypeNodeXml.ValueBalise == Type;
        }
        public bool             isValueAttribute()
        {
            return TypeNodeXml.ValueAttribute == Type;
        }

        public override string  ToString()
        {
            return "[" + getLevel().ToString() + "]\"" + TextLeft + "\":\"" + ValueLeft + "\" | \"" + TextRight + "\":\"" + ValueRight + "\"";
        }

        /// <summary>
        /// Appends this row to the parent's Children without leaving any earlier parent, so call it
        /// once per row. Passing null only clears Parent.
        /// </summary>
        public void             setParent(DualNodeXml parent)
        {
            Parent = parent;
            if (Parent != null)
            {
                Parent.Children.Add(this);
            }
        }
        /// <summary>
        /// Detaches this row from its parent; a root row is left as is. IndexOf compares references
        /// here, since Equals is not overridden.
        /// </summary>
        public void             removeNode()
        {
            if (Parent != null)
            {
                Parent.Children.RemoveAt(Parent.Children.IndexOf(this));
                Parent = null;
            }
        }

        /// <summary>
        /// Copies one source node's fields into the left side with the given tag; the row keeps no
        /// reference to the NodeXml itself.
        /// </summary>
        public void             setNodeFieldLeft (NodeXml node, TagNodeXml tag = TagNodeXml.None)
        {
            TextLeft  = node.Text;
            ValueLeft = node.Value;
            Type      = node.Type;
            TagLeft   = tag;
        }
        public void             setNodeFieldRight(NodeXml node, TagNodeXml tag = TagNodeXml.None)
        {
            TextRight  = node.Text;
            ValueRight = node.Value;
            Type       = node.Type;
            TagRight   = tag;
        }

        /// <summary>
        /// Counts ancestors by passing level+1 up the Parent chain: a root gives 0, a grandchild of
        /// the root gives 2.
        /// </summary>
        public int              getLevel(int level = 0)
        {
            if (Parent != null)
            {
                level = Parent.getLevel(level+1);
            }

            return level;
        }

        /// <summary>
        /// Records the path from the root as child indexes, innermost first, ending with 0 for the
        /// root itself. E.g. the third child of the root's second child gives [2, 1, 0].
        /// GetNodeXmlIndex reads this list back from the end.
        /// </summary>
        public List<int>        GetNodeXmlListIndex()
        {
            List<int> lIndex = new List<int>();
            DualNodeXml workingSelectedItem = this;

            while (workingSelectedItem.Parent != null)
            {
                lIndex.Add(workingSelectedItem.Parent.Children.IndexOf(workingSelectedItem));
                workingSelectedItem = workingSelectedItem.Parent;
            }

            lIndex.Add(0);

            return lIndex;
        }
        /// <summary>
        /// Follows an index path made by GetNodeXmlListIndex and must be called on the root. The
        /// final 0 is skipped and the rest is read from the end: for [2, 1, 0] it takes
        /// Children[1], then that row's Children[2]. An index out of range stops the walk and
        /// returns the deepest row reached, and a one-entry list returns this row.
        /// </summary>
        public DualNodeXml      GetNodeXmlIndex(List<int> lIndex)
        {
            DualNodeXml workingSelectedItem = this;

            int index = lIndex.Count - 2;

            if (index >= 0)
            {
                if (lIndex[index] < Children.Count)
                {
                    workingSelectedItem = Children[lIndex[index]];
                }
                else
                {
                    // Forcing index to 0 makes the decrement below end the walk at this row.
                    index = 0;
                }

                --index;

                for (; index >= 0; --index)
                {
                    if (lIndex[index] < workingSelectedItem.Children.Count)
                    {
                        workingSelectedItem = workingSelectedItem.Children[lIndex[index]];
                    }
                    else
                    {
                        // Setting index to 0 lets the loop's decrement end the walk at the current
                        // row.
                        index = 0;
                    }
                }
            }

            return workingSelectedItem;
        }

        /// <summary>
        /// Resolves this row toward the chosen side. If that side is a placeholder (tag Remove),
        /// the row is detached and true is returned. Otherwise a tagged row copies the chosen
        /// side's Text and Value onto the other side, clears both tags and returns false. Type and
        /// children are not touched. E.g. srcLeft with left Add "b" and right Remove copies "b" to
        /// the right.
        /// </summary>
        public bool             MergeNodeXml(bool srcLeft)
        {
            bool modif = false;
            TagNodeXml src = TagLeft;

            if (!srcLeft)
            {
                src = TagRight;
            }

            if (src == TagNodeXml.Remove)
            {
                removeNode();
                modif = true;
            }
            else
            {
                switch (Tag)
                {
                    case TagNodeXml.None:
                    {
                        break;
                    }

                    case TagNodeXml.Modified:
                    case TagNodeXml.Add:
                    // Reached when the other side holds the placeholder, so the chosen side's real
                    // content fills it.
                    case TagNodeXml.Remove:
                    {
                        if (srcLeft)
                        {
                            TextRight = TextLeft;
                            ValueRight = ValueLeft;
                        }
                        else
                        {
                            TextLeft = TextRight;
                            ValueLeft = ValueRight;
                        }

                        TagLeft = TagNodeXml.None;
                        TagRight = TagNodeXml.None;
                        break;
                    }
                }
            }

            return modif;
        }


        private void             initFlagsPropertyChanged()
        {
            _isSelected = false;
            _isExpanded = true;
        }

        /// <summary>
        /// Both flags raise PropertyChanged only when the value actually changes.
        /// </summary>
        public bool             IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        public bool             IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    OnPropertyChanged("IsExpanded");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Rebuilds a NodeXml tree from the left-hand fields. The root is always copied. Each child
        /// whose TagLeft is Remove is skipped together with its whole subtree, so placeholder rows
        /// still on the left are left out.
        /// </summary>
        public NodeXml createResult()
        {
            NodeXml node = createNode();

            createRecNode(node);

            return node;
        }

        /// <summary>
        /// Copies Type as stored on the row, which the compare takes from the right-side node.
        /// </summary>
        private NodeXml createNode()
        {
            NodeXml node = new NodeXml
            {
                Value = ValueLeft,
                Text  = TextLeft,
                Type  = Type
            };

            return node;
        }

        /// <summary>
        /// Depth-first: each kept child is added to node and then filled from its own children, so
        /// order is preserved.
        /// </summary>
        private void createRecNode(NodeXml node)
        {
            for (int i = 0; i < Children.Count; ++i)
            {
                if (Children[i].TagLeft != TagNodeXml.Remove)
                {
                    NodeXml oNode = Children[i].createNode();

                    node.AddChild(oNode);
                    Children[i].createRecNode(oNode);
                }
            }
        }
        /// <summary>
        /// Copies both roots into this row with no tags, then compares recursively. Both trees are
        /// modified: placeholders are inserted so that each pair of child lists ends up the same
        /// length.
        /// </summary>
        public void compareNodeXml(NodeXml nodeLeft, NodeXml nodeRight)
        {
            this.setNodeFieldLeft(nodeLeft);
            this.setNodeFieldRight(nodeRight);

            compareRecNode(nodeLeft, nodeRight);
        }
        /// <summary>
        /// Marks both sides Modified when the values differ and both texts are non-blank after
        /// trimming. Placeholder text is all spaces, so placeholder rows keep their Add and Remove
        /// tags.
        /// </summary>
        public void compareRecNode(NodeXml nodeLeft, NodeXml nodeRight)
        {
            if (nodeLeft.Value != nodeRight.Value && nodeLeft.Text.Trim() != "" && nodeRight.Text.Trim() != "")
            {
                TagLeft = TagNodeXml.Modified;
                TagRight = TagNodeXml.Modified;
            }

            if (nodeLeft.Children.Count > 0 || nodeRight.Children.Count > 0)
            {
                this.createChildDualNodeCompare(nodeLeft, nodeRight);
                // createChildDualNodeCompare has padded both source lists to at least
                // Children.Count, so indexing them with the row's child indexes stays in range.
                for (int i = 0; i < Children.Count; ++i)
                {
                    Children[i].compareRecNode(nodeLeft.Children[i], nodeRight.Children[i]);
                }
            }
        }

        /// <summary>
        /// Aligns two child lists by position; the longer is "big" (right on a tie). Where Text
        /// matches, the two children are paired. Where Text differs, a blank copy of the small-side
        /// child is inserted into the big list, so the big-side child shifts to the next index.
        /// Past the small list's end, blank copies of big-side children are appended to it. The
        /// placeholder side is tagged Remove and the real side Add. E.g. left [a, b] and right [a,
        /// c] yield rows a|a, b|blank, blank|c.
        /// </summary>
        private void createChildDualNodeCompare(NodeXml nodeLeft, NodeXml nodeRight)
        {
            NodeXml nodeChildBig   = nodeRight;
            NodeXml nodeChildSmall = nodeLeft;

            if (nodeLeft.Children.Count < nodeRight.Children.Count)
            {
                nodeChildBig   = nodeLeft;
                nodeChildSmall = nodeRight;
            }

            int i = 0;
            // The bound is re-read on every pass, so placeholders inserted into the big list
            // extend the loop.
            for (; i < nodeChildBig.Children.Count; ++i)
            {
                DualNodeXml dualNode = new DualNodeXml();

                // Each row is attached before its fields are set, which keeps Children in the same
                // order as the padded source lists.
                dualNode.setParent(this);
                if (i < nodeChildSmall.Children.Count)
                {
                    if (nodeChildSmall.Children[i].Text != nodeChildBig.Children[i].Text)
                    {
                        NodeXml emptyNode = NodeXml.createEmpytNode(nodeChildSmall.Children[i]);

                        nodeChildBig.InsertChild(emptyNode, i);

                        if (nodeChildBig == nodeLeft)
                        {
                            dualNode.setNodeFieldLeft(emptyNode, TagNodeXml.Remove);
                            dualNode.setNodeFieldRight(nodeChildSmall.Children[i], TagNodeXml.Add);
                        }
                        else
                        {
                            dualNode.setNodeFieldLeft(nodeChildSmall.Children[i], TagNodeXml.Add);
                            dualNode.setNodeFieldRight(emptyNode, TagNodeXml.Remove);
                        }
                    }
                    else
                    {
                        if (nodeChildBig == nodeLeft)
                        {
                            dualNode.setNodeFieldLeft(nodeChildBig.Children[i]);
                            dualNode.setNodeFieldRight(nodeChildSmall.Children[i]);
                        }
                        else
                        {
                            dualNode.setNodeFieldLeft(nodeChildSmall.Children[i]);
                            dualNode.setNodeFieldRight(nodeChildBig.Children[i]);
                        }
                    }
                }
                else
                {
                    NodeXml emptyNode = NodeXml.createEmpytNode(nodeChildBig.Children[i]);

                    emptyNode.setParent(nodeChildSmall);

                    if (nodeChildSmall == nodeLeft)
                    {
                        dualNode.setNodeFieldLeft(emptyNode, TagNodeXml.Remove);
                        dualNode.setNodeFieldRight(nodeChildBig.Children[i], TagNodeXml.Add);
                    }
                    else
                    {
                        dualNode.setNodeFieldLeft(nodeChildBig.Children[i], TagNodeXml.Add);
                        dualNode.setNodeFieldRight(emptyNode, TagNodeXml.Remove);
                    }
                }
            }

            if (nodeChildSmall.Children.Count > nodeChildBig.Children.Count)
            {
                for (; i < nodeChildSmall.Children.Count; ++i)
                {
                    NodeXml emptyNode = NodeXml.createEmpytNode(nodeChildSmall.Children[i]);

                    emptyNode.setParent(nodeChildBig);

                    DualNodeXml dualNode = new DualNodeXml();
                    dualNode.setParent(this);

                    if (nodeChildBig == nodeLeft)
                    {
                        dualNode.setNodeFieldLeft(emptyNode, TagNodeXml.Remove);
                        dualNode.setNodeFieldRight(nodeChildSmall.Children[i], TagNodeXml.Add);
                    }
                    else
                    {
                        dualNode.setNodeFieldLeft(nodeChildSmall.Children[i], TagNodeXml.Add);
                        dualNode.setNodeFieldRight(emptyNode, TagNodeXml.Remove);
                    }
                }
            }
        }
    }
}
