/*
 * Keeps two trees of DualNodeXml nodes: DualNodeAll, the full tree passed in, and DualNode, a deep
 * copy that buildNewView prunes to what is visible. A pre-order walk flattens both into two pairs
 * of parallel lists. FlatNodes and IndexToAll map each copy node to the full-tree node it came
 * from. FlatNodesAll and FlatViewNodesAll give each full-tree node a view state made of Comment,
 * Diff and View flags. The update methods pick a root in the full tree, clear and re-add View
 * flags through isView and isDifference, then make ancestors visible. Recopying DualNode makes its
 * old nodes stale, so rebuildDualNode recopies and reflattens in one step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Presentation.WPF.MergeDataType
{
    internal class TreeHistoryDualNode
    {
        #region Constructor
        public TreeHistoryDualNode(Kernel.dotnet.MergeDataType.DualNodeXml dual)
        {
            DualNodeAll = dual;
            // DualNode is a separate deep copy, so pruning it with buildNewView leaves DualNodeAll
            // intact.
            DualNode = new Kernel.dotnet.MergeDataType.DualNodeXml();
            copyDualNode(DualNodeAll, DualNode);
            FlatNodes = new List<Kernel.dotnet.MergeDataType.DualNodeXml>();
            IndexToAll = new List<Kernel.dotnet.MergeDataType.DualNodeXml>();
            FlatNodesAll = new List<Kernel.dotnet.MergeDataType.DualNodeXml>();
            FlatViewNodesAll = new List<ViewNodeXml>();
            buildFlatNodes(DualNodeAll, DualNode);
            // Comment marking must run before Diff marking. It overwrites a state with plain
            // Comment, so running it second would erase Diff flags. In this order a tagged node
            // under "Modifications" ends up as CommentDiff.
            initFlatNodesAllViewComment();
            initFlatNodesAllViewDiff();
            setAllViews();

            //Start node DualNodeXml
            root = DualNodeAll;

            //Original copy for the return button
            Kernel.dotnet.MergeDataType.DualNodeXml copyDual = new Kernel.dotnet.MergeDataType.DualNodeXml();
            // This second deep copy means later changes to DualNodeAll never reach the saved
            // entry; updateOriginal rebuilds the tree from index 0.
            copyDualNode(DualNodeAll, copyDual);
            DualNodeXmlHistory = new List<Kernel.dotnet.MergeDataType.DualNodeXml>();
            DualNodeXmlHistory.Add(copyDual);

            DualNodeXmlHistoryView = new List<List<ViewNodeXml>>();

            // With DisplayOnlyComment off, isView and isDifference ignore the states that carry
            // Comment.
            DisplayOnlyComment = false;
            DisplayOnlyDiff = false;
        }
        #endregion

        #region Properties
        /* path */
        public string getPath(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            // Joins TextLeft values from the topmost ancestor down, separated by "/", by recursing
            // through Parent; a root "a" with child "b" gives "a/b".
            string path;
            if (node.Parent == null)
                path = node.TextLeft;
            else
                path = getPath(node.Parent) + "/" + node.TextLeft;

            return path;
        }
        /// <summary>
        /// When true, isView and isDifference also accept the states that carry the Comment flag.
        /// </summary>
        public bool DisplayOnlyComment { get; set; }
        public bool DisplayOnlyDiff { get; set; }


        /* DualAll */
        public Kernel.dotnet.MergeDataType.DualNodeXml DualNodeAll { get; set; }
        /// <summary>
        /// The two lists are parallel: FlatViewNodesAll[i] is the state of FlatNodesAll[i], so
        /// every insert or removal must hit both at the same index.
        /// </summary>
        public List<Kernel.dotnet.MergeDataType.DualNodeXml> FlatNodesAll { get; set; }
        public List<ViewNodeXml> FlatViewNodesAll { get; set; }// Display reduce or not node DualXmlAll
        //Index in DualAll to index in Dual -> verify Diff reduce view
        private List<Kernel.dotnet.MergeDataType.DualNodeXml> IndexToAll { get; set; }

        /* DualNode */
        public Kernel.dotnet.MergeDataType.DualNodeXml DualNode { get; set; }
        /// <summary>
        /// FlatNodes is parallel to IndexToAll: IndexToAll[i] is the full-tree node that
        /// FlatNodes[i] was copied from. DualToDualAll and DualAllToDual rely on this pairing.
        /// </summary>
        public List<Kernel.dotnet.MergeDataType.DualNodeXml> FlatNodes { get; set; }
        /// <summary>
        /// A node of DualNodeAll, not of the copy. It becomes null when updateNodeView gets a node
        /// missing from FlatNodes, or when comment mode starts while CommentNode is null.
        /// </summary>
        public Kernel.dotnet.MergeDataType.DualNodeXml root { get; set; } // Display node DualNode and DualNodeAll

        /// <summary>
        /// The first full-tree node, in pre-order, whose TextLeft is "Modifications"; null until
        /// initFlatNodesAllViewComment finds one.
        /// </summary>
        public Kernel.dotnet.MergeDataType.DualNodeXml CommentNode { get; set; }

        /* Save for return Button and ModeView */
        public List<Kernel.dotnet.MergeDataType.DualNodeXml> DualNodeXmlHistory { get; set; } //Save the series of diff in DualNodeAll
        public List<List<ViewNodeXml>> DualNodeXmlHistoryView { get; set; }// Save the view for DualNodeAll
        #endregion

        #region Methodes
        /// <summary>
        /// A node shows when its state has the View flag, except that states also carrying Comment
        /// show only when DisplayOnlyComment is on. For example, CommentView gives false by default
        /// and true in comment mode. An index outside the list, such as -1 from a failed IndexOf,
        /// gives false.
        /// </summary>
        public bool isView(int index)
        {
            bool isView = false;
            if (index >= 0 && index < FlatViewNodesAll.Count)
            {
                switch (FlatViewNodesAll[index])
                {
                    case ViewNodeXml.None: break;
                    case ViewNodeXml.View: { isView = true; break; }
                    case ViewNodeXml.CommentView: if (!DisplayOnlyComment) break; else { isView = true; break; }
                    case ViewNodeXml.DiffView: { isView = true; break; }
                    case ViewNodeXml.CommentDiffView: if (!DisplayOnlyComment) break; else { isView = true; break; }
                    default: break;
                }
            }

            return isView;
        }

        /// <summary>
        /// Diff, DiffView and View give true. CommentDiff and CommentDiffView give true only when
        /// DisplayOnlyComment is on. None, Comment and CommentView give false, and so does an
        /// out-of-range index.
        /// </summary>
        public bool isDifference(int index)
        {
            bool isView = false;
            if (index >= 0 && index < FlatViewNodesAll.Count)
            {
                switch (FlatViewNodesAll[index])
                {
                    case ViewNodeXml.None: break;
                    case ViewNodeXml.View: { isView = true; break; }
                    case ViewNodeXml.Diff: { isView = true; break; }
                    case ViewNodeXml.DiffView: { isView = true; break; }
                    case ViewNodeXml.CommentDiff: if (!DisplayOnlyComment) break; else { isView = true; break; }
                    case ViewNodeXml.CommentDiffView: if (!DisplayOnlyComment) break; else { isView = true; break; }
                    default: break;
                }
            }

            return isView;
        }

        //Init all View for comment
        private void initFlatNodesAllViewComment()
        {
            bool isContinue = true;
            // The loop stops at the first match, so only one "Modifications" subtree is ever
            // marked.
            for (int i = 0; isContinue && i < FlatNodesAll.Count; i++)
            {
                if (FlatNodesAll[i].TextLeft == "Modifications")
                {
                    FlatViewNodesAll[i] = ViewNodeXml.Comment;
                    CommentNode = FlatNodesAll[i];
                    // The subtree is walked in the copy, so the node is first mapped through
                    // DualAllToDual. Each descendant is then forced to plain Comment, overwriting
                    // whatever state it held.
                    updateChildrenView(DualAllToDual(FlatNodesAll[i]), true);
                    isContinue = false;
                }
            }
        }

        private void initFlatNodesAllViewDiff()
        {
            // Each copy node whose Tag is not none gets the Diff flag added on its full-tree
            // entry. A node with no match gives index -1, which setDiffNode ignores.
            for (int i = 0; i < FlatNodes.Count; i++)
            {
                Kernel.dotnet.MergeDataType.DualNodeXml dual = FlatNodes[i];
                if (dual.Tag != Kernel.dotnet.MergeDataType.TagNodeXml.none)
                {
                    int indexAll = FlatNodesAll.IndexOf(DualToDualAll(dual));
                    //Set Diff the node and his parents
                    setDiffNode(indexAll);
                }
            }
        }

        /// <summary>
        /// Deep-copies the subtree under dualAll into dual. The fields are copied, and each child
        /// becomes a new node whose Parent points at its new parent. Any previous children of dual
        /// are replaced by a fresh collection, and dual's own Parent is not touched.
        /// </summary>
        private void copyDualNode(Kernel.dotnet.MergeDataType.DualNodeXml dualAll,
                                  Kernel.dotnet.MergeDataType.DualNodeXml dual)
        {
            dual.ValueLeft = dualAll.ValueLeft;
            dual.TextLeft = dualAll.TextLeft;
            dual.TagLeft = dualAll.TagLeft;
            dual.ValueRight = dualAll.ValueRight;
            dual.TextRight = dualAll.TextRight;
            dual.TagRight = dualAll.TagRight;
            dual.Type = dualAll.Type;

            dual.Children = new ObservableCollection<Kernel.dotnet.MergeDataType.DualNodeXml>();
            for (int i = 0; i < dualAll.Children.Count; i++)
            {
                Kernel.dotnet.MergeDataType.DualNodeXml child = new Kernel.dotnet.MergeDataType.DualNodeXml();
                child.Parent = dual;
                dual.Children.Add(child);
                copyDualNode(dualAll.Children[i], child);
            }
        }

        /// <summary>
        /// With onlyNode true, the full-tree lists and the view states in them are kept, and only
        /// the copy's mapping is rebuilt. With false, all four lists restart and every state resets
        /// to None.
        /// </summary>
        private void buildFlatNodes(Kernel.dotnet.MergeDataType.DualNodeXml dualAll, 
                                    Kernel.dotnet.MergeDataType.DualNodeXml dual,
                                    bool onlyNode = false)
        {
            if (!onlyNode)
            {
                FlatNodesAll.Clear();
                FlatViewNodesAll.Clear();
            }

            FlatNodes.Clear();
            IndexToAll.Clear();
            buildFlatNodesRecurse(dualAll, dual, onlyNode);
        }

        private void buildFlatNodesRecurse(Kernel.dotnet.MergeDataType.DualNodeXml dualAll,
                                           Kernel.dotnet.MergeDataType.DualNodeXml dual,
                                           bool onlyNode)
        {
            if (!onlyNode)
            {
                FlatNodesAll.Add(dualAll);
                FlatViewNodesAll.Add(ViewNodeXml.None);
            }
                
            FlatNodes.Add(dual);
            IndexToAll.Add(dualAll);
            // The walk pairs child i of dual with child i of dualAll, so both trees must have the
            // same shape, as a fresh copyDualNode gives.
            for (int i = 0; i < dualAll.Children.Count; i++)
                buildFlatNodesRecurse(dualAll.Children[i], dual.Children[i], onlyNode);
        }


        //Rebuild DualNode
        public void rebuildDualNode(bool onlyNode = true)
        {
            // Keeps the DualNode object but replaces every node under it, which undoes any pruning
            // by buildNewView. FlatNodes is rebuilt because the old copies no longer match
            // anything. By default the view states are preserved.
            DualNode.Children.Clear();
            DualNode.Parent = null;
            copyDualNode(DualNodeAll, DualNode);
            buildFlatNodes(DualNodeAll, DualNode, onlyNode);
        }


        public void unsetAllViews()
        {
            // Removes only the View flag from each entry; Comment and Diff stay.
            for (int j = 0; j < FlatViewNodesAll.Count; j++)
                unsetViewNode(j);
        }

        public void setAllViews()
        {
            // Adds the View flag to each entry while keeping the others; for example, CommentDiff
            // becomes CommentDiffView.
            for (int j = 0; j < FlatViewNodesAll.Count; j++)
                setViewNode(j);
        }

        /// <summary>
        /// The four set and unset methods treat a state as a set of Comment, Diff and View flags.
        /// Each adds or removes one flag and leaves the rest, so a repeated call changes nothing
        /// more. Indexes outside the list are ignored.
        /// </summary>
        private void setDiffNode(int index)
        {
            if (index >= 0 && index < FlatViewNodesAll.Count)
            {
                switch (FlatViewNodesAll[index])
                {
                    case ViewNodeXml.Diff: break;
                    case ViewNodeXml.DiffView: break;
                    case ViewNodeXml.CommentDiff: break;
                    case ViewNodeXml.CommentDiffView: break;
                    case ViewNodeXml.None: FlatViewNodesAll[index] = ViewNodeXml.Diff; break;
                    case ViewNodeXml.View: FlatViewNodesAll[index] = ViewNodeXml.DiffView; break;
                    case ViewNodeXml.Comment: FlatViewNodesAll[index] = ViewNodeXml.CommentDiff; break;
                    case ViewNodeXml.CommentView: FlatViewNodesAll[index] = ViewNodeXml.CommentDiffView; break;
                    default: break;
                }
            }
        }

        public void unsetDiffNode(int index)
        {
            // Removes the Diff flag; for example, CommentDiffView becomes CommentView.
            if (index >= 0 && index < FlatViewNodesAll.Count)
            {
                switch (FlatViewNodesAll[index])
                {
                    case ViewNodeXml.None: break;
                    case ViewNodeXml.View: break;
                    case ViewNodeXml.Comment: break;
                    case ViewNodeXml.CommentView: break;
                    case ViewNodeXml.Diff: FlatViewNodesAll[index] = ViewNodeXml.None; break;
                    case ViewNodeXml.DiffView: FlatViewNodesAll[index] = ViewNodeXml.View; break;
                    case ViewNodeXml.CommentDiff: FlatViewNodesAll[index] = ViewNodeXml.Comment; break;
                    case ViewNodeXml.CommentDiffView: FlatViewNodesAll[index] = ViewNodeXml.CommentView; break;
                    default: break;
                }
            }

        }

        private void setViewNode(int index)
        {
            // Adds the View flag; for example, None becomes View and Diff becomes DiffView.
            if (index >= 0 && index < FlatViewNodesAll.Count)
            {
                switch (FlatViewNodesAll[index])
                {
                    case ViewNodeXml.View: break;
                    case ViewNodeXml.DiffView: break;
                    case ViewNodeXml.CommentView: break;
                    case ViewNodeXml.CommentDiffView: break;
                    case ViewNodeXml.None: FlatViewNodesAll[index] = ViewNodeXml.View; break;
                    case ViewNodeXml.Comment: FlatViewNodesAll[index] = ViewNodeXml.CommentView; break;
                    case ViewNodeXml.Diff: FlatViewNodesAll[index] = ViewNodeXml.DiffView; break;
                    case ViewNodeXml.CommentDiff: FlatViewNodesAll[index] = ViewNodeXml.CommentDiffView; break;
                    default: break;
                }
            }
        }

        private void unsetViewNode(int index)
        {
            // Removes the View flag; for example, DiffView becomes Diff.
            if (index >= 0 && index < FlatViewNodesAll.Count)
            {
                switch (FlatViewNodesAll[index])
                {
                    case ViewNodeXml.None: break;
                    case ViewNodeXml.Diff: break;
                    case ViewNodeXml.Comment: break;
                    case ViewNodeXml.CommentDiff: break;
                    case ViewNodeXml.View: FlatViewNodesAll[index] = ViewNodeXml.None; break;
                    case ViewNodeXml.CommentView: FlatViewNodesAll[index] = ViewNodeXml.Comment; break;
                    case ViewNodeXml.DiffView: FlatViewNodesAll[index] = ViewNodeXml.Diff; break;
                    case ViewNodeXml.CommentDiffView: FlatViewNodesAll[index] = ViewNodeXml.CommentDiff; break;
                    default: break;
                }
            }
        }

        private void updateChildrenView(Kernel.dotnet.MergeDataType.DualNodeXml dual, bool isInitComment=false)
        {
            // Recurses over the subtree of the copy node dual, mapping each node to its full-tree
            // entry. During initialisation the entry is forced to plain Comment; otherwise it
            // gains View. Nodes with no mapping are skipped, but their children are still visited.
            int index = FlatNodesAll.IndexOf(DualToDualAll(dual));
            if (index != -1)
            {
                if (isInitComment)
                    FlatViewNodesAll[index] = ViewNodeXml.Comment;
                else
                    setViewNode(index);
            }

            for (int i = 0; i < dual.Children.Count; i++)
                updateChildrenView(dual.Children[i], isInitComment);
        }

        private void updateAllParentView()
        {
            // Every ancestor of a visible node is made visible too, so no shown node is left with
            // a hidden ancestor.
            for (int i = 0; i < FlatNodes.Count; i++)
            {
                Kernel.dotnet.MergeDataType.DualNodeXml dual = FlatNodes[i];
                int indexAll = FlatNodesAll.IndexOf(DualToDualAll(dual));
                if (indexAll != -1 && isView(indexAll))
                {
                    // The index path runs from this node up to the root, innermost first, and is
                    // resolved from its end. Each loop step resolves it from FlatNodes[0] and drops
                    // the first entry, so the next step reaches the parent, marking the ancestors
                    // as visible.
                    List<int> indexList = dual.GetNodeXmlListIndex();
                    while (indexList.Count > 0)
                    {
                        dual = FlatNodes[0].GetNodeXmlIndex(indexList);
                        indexAll = FlatNodesAll.IndexOf(DualToDualAll(dual));
                        if (indexAll != -1)
                            setViewNode(indexAll);
                        indexList.RemoveAt(0);
                    }
                }
            }
        }

        //Update only difference or not
        public void updateDiffView(bool isDiff)
        {
            // With isDiff true, the visible nodes become exactly those isDifference accepts, plus
            // their ancestors, and root is not changed. With false, comment mode is redone if it
            // is active; otherwise the copy is restored. The subtree of the current root is then
            // shown again.
            if (isDiff)
            {
                //Reinit all to ViewNodeXml.None then update to Diff
                unsetAllViews();
                for (int i = 0; i < FlatNodes.Count; i++)
                {
                    int index = FlatNodesAll.IndexOf(DualToDualAll(FlatNodes[i]));
                    // This runs after unsetAllViews, so no state still has View. Only Diff and, in
                    // comment mode, CommentDiff are picked; for example, Diff then becomes
                    // DiffView.
                    if (isDifference(index))
                        setViewNode(index);
                }
                //Update parent to view
                updateAllParentView();
            }
            else
            {
                if (DisplayOnlyComment)
                    updateCommentView(true);
                else
                    /* refresh DualNode*/
                    rebuildDualNode();
                // root can be null here, for example after entering comment mode without a
                // "Modifications" node. In that case the states are left as the previous step set
                // them.
                if (root != null)
                    updateNodeView(DualAllToDual(root));
            }
        }

        public void updateNodeView(Kernel.dotnet.MergeDataType.DualNodeXml dual)
        {
            // Makes the full-tree node behind dual the new root, then shows exactly its subtree
            // plus its ancestors. dual must be in the current FlatNodes; otherwise DualToDualAll
            // returns null and root becomes null.
            if (root != DualToDualAll(dual))
                root = DualToDualAll(dual);

            //Reinit all to ViewNodeXml.None then update
            unsetAllViews();
            //Update child
            updateChildrenView(dual);
            //Update parent
            updateAllParentView();
        }

        /// <summary>
        /// Entering comment mode roots the view at CommentNode, restores the copy and shows the
        /// comment nodes plus their ancestors. Leaving it shows the whole tree through
        /// updateAllViews.
        /// </summary>
        public void updateCommentView(bool isComment)
        {
            unsetAllViews();
            if (isComment)
            {
                DisplayOnlyComment = true;
                root = CommentNode;
                //Update Views
                rebuildDualNode();
                unsetAllViews();
                // Only Comment and CommentDiff gain View. Other nodes show only when
                // updateAllParentView finds them to be ancestors of a comment node.
                for (int i = 0; i < FlatViewNodesAll.Count; i++)
                {
                    if (FlatViewNodesAll[i] == ViewNodeXml.Comment) FlatViewNodesAll[i] = ViewNodeXml.CommentView;
                    if (FlatViewNodesAll[i] == ViewNodeXml.CommentDiff) FlatViewNodesAll[i] = ViewNodeXml.CommentDiffView;
                }
                updateAllParentView();
            }
            else
            {
                updateAllViews();
            }
        }

        public void updateNodeViewChildren(int index)
        {
            // index counts among root's children in the full tree; an out-of-range index does
            // nothing.
            if (index >= 0 && index < root.Children.Count)
                updateNodeView(DualAllToDual(root.Children[index]));                
        }

        public void updateNodeViewParent()
        {
            /* refresh DualNode */
            rebuildDualNode();
            /* refresh View node */
            if (root.Parent != null)
                updateNodeView(DualAllToDual(root.Parent));
        }

        public void updateParent()
        {
            // Unlike updateNodeViewParent, nothing happens here, not even the rebuild, when root
            // is already the whole tree or has no parent.
            if (root != DualNodeAll && root.Parent != null)
            {
                // Refresh DualNode
                rebuildDualNode();

                // Refresh View Node
                updateNodeView(DualAllToDual(root.Parent));
            }
                
        }

        /// <summary>
        /// Leaves comment mode and shows the whole tree. The Comment and Diff flags survive,
        /// because the rebuild keeps the states and setAllViews only adds View.
        /// </summary>
        public void updateAllViews()
        {
            // Display everything
            DisplayOnlyComment = false;
            root = DualNodeAll;

            // Refresh DualNode
            rebuildDualNode();

            // Set all Views
            setAllViews();
        }
        public void updateOriginal()
        {
            // Refresh DualNodeAll
            DualNodeAll = new Kernel.dotnet.MergeDataType.DualNodeXml();
            copyDualNode(DualNodeXmlHistory[0], DualNodeAll);
            DisplayOnlyComment = false;
            root = DualNodeAll;

            // Refresh DualNode
            rebuildDualNode(false);

            // Refresh Difference
            initFlatNodesAllViewComment();
            initFlatNodesAllViewDiff();

            // Set all Views
            setAllViews();
        }

        /* Methode conversion DualXml <-> DualXmlAll */
        public Kernel.dotnet.MergeDataType.DualNodeXml DualToDualAll(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            // Finds the node's position in FlatNodes and returns the IndexToAll entry at that
            // position. The result is null when the node is not in the current copy, such as after
            // pruning or a rebuild.
            Kernel.dotnet.MergeDataType.DualNodeXml nodeAll = null;
            int i = FlatNodes.IndexOf(node);
            if (i != -1)
                nodeAll = IndexToAll[i];

            return nodeAll;
        }
        public Kernel.dotnet.MergeDataType.DualNodeXml DualAllToDual(Kernel.dotnet.MergeDataType.DualNodeXml nodeAll)
        {
            // The reverse lookup: finds nodeAll in IndexToAll and returns the copy at that
            // position, or null when it has none.
            Kernel.dotnet.MergeDataType.DualNodeXml node = null;
            int i = IndexToAll.IndexOf(nodeAll);
            if (i != -1)
                node = FlatNodes[i];

            return node;
        }



        public void removeChildInFlatNodesAll(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            // Removes node and all its descendants from FlatNodesAll, and removes the
            // FlatViewNodesAll entry at the same index so the two lists stay parallel. Children
            // are removed before their parent. The parent's own entry goes after the subtree of
            // its first child, so later loop rounds get -1 and skip it.
            if (node.Children.Count == 0)
            {
                int index = FlatNodesAll.IndexOf(node);
                if (index != -1)
                {
                    FlatViewNodesAll.RemoveAt(index);
                    FlatNodesAll.RemoveAt(index);
                }
            }
            else
            {
                for (int i = 0; i < node.Children.Count; i++)
                {
                    removeChildInFlatNodesAll(node.Children[i]);
                    int index = FlatNodesAll.IndexOf(node);
                    if (index != -1)
                    {
                        FlatViewNodesAll.RemoveAt(index);
                        FlatNodesAll.RemoveAt(index);
                    }
                }
            }
        }
        public void removeChildInFlatNodes(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            // Does the same removal for the copy, keeping FlatNodes and IndexToAll parallel.
            if (node.Children.Count == 0)
            {
                int index = FlatNodes.IndexOf(node);
                if (index != -1)
                {
                    IndexToAll.RemoveAt(index);
                    FlatNodes.RemoveAt(index);
                }
            }
            else
            {
                for (int i = 0; i < node.Children.Count; i++)
                {
                    removeChildInFlatNodes(node.Children[i]);
                    int index = FlatNodes.IndexOf(node);
                    if (index != -1)
                    {
                        IndexToAll.RemoveAt(index);
                        FlatNodes.RemoveAt(index);
                    }                        
                }
            }
        }


        public void buildNewView()
        {
            // Prunes the copy down to what isView accepts. Each hidden node is detached through
            // removeNode and dropped from FlatNodes and IndexToAll together. Nodes with no
            // full-tree entry are kept, and the descendants of a removed node are checked on their
            // own.
            bool isNotDelete;
            for (int i = 0; i < FlatNodes.Count; )
            {
                isNotDelete = true;
                Kernel.dotnet.MergeDataType.DualNodeXml dual = FlatNodes[i];
                int index = FlatNodesAll.IndexOf(DualToDualAll(dual));
                if (index != -1 && !isView(index))
                {
                    dual.removeNode();

                    FlatNodes.RemoveAt(i);
                    IndexToAll.RemoveAt(i);
                    isNotDelete = false;
                }
                // i advances only when nothing was removed, because RemoveAt shifts the next node
                // into position i. For example, removing index 3 moves the old index 4 to 3, and
                // the next round checks it.
                if (isNotDelete) i++;
            }
        }
        #endregion
    }
}
