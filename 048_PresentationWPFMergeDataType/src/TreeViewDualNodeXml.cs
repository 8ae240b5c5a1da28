/*
 * Keeps two WPF TreeViews, left and right, in step with a tree of paired XML nodes held by a
 * TreeHistoryDualNode. buildTreeDualNodeXml pairs two NodeXml trees and calls updateTreeView,
 * which rebuilds the view, resizes the container slots, recounts differences and depth, and
 * expands every node. The order of FlatNodes is the shared index: ViewsItemsLeft and
 * ViewsItemsRight hold, at the same position, the TreeViewItem containers showing each flat node.
 * Those containers are registered as they are found or forced into existence, and they are dropped
 * when their DataContext changes. Navigation walks FlatNodes for tags other than Match, while
 * merges and the final result also go through the full tree (FlatNodesAll, DualNodeAll). The
 * converters at the end turn a node's tags and kind into colour and font strings for bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Kernel.dotnet.MergeDataType;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Presentation.WPF.MergeDataType
{
    /// <summary>
    /// Both container lists are kept the same length as FlatNodes by purgeViewItem after every
    /// rebuild; isGeneratingContainer and purgeViewItem index both lists with one counter and rely
    /// on this.
    /// </summary>
    class TreeViewDualNodeXml
    {
        /// <summary>
        /// Set to true only by buildTreeDualNodeXml; until then isGeneratingContainer reports
        /// false.
        /// </summary>
        public bool isValid { get; set; }
        public bool isCheckDiff { get; set; }
        public bool isCheckComment { get; set; }

        /// <summary>
        /// Same index as FlatNodes; a null slot means no container is registered for that node.
        /// </summary>
        private List<TreeViewItem> ViewsItemsLeft { get; set; }                     // View and Item of Left XML

        private List<TreeViewItem> ViewsItemsRight { get; set; }                    // View and Item of Right XML

        private TreeView ViewLeft { get; set; }                                     // Left View

        private TreeView ViewRight { get; set; }                                    // Right View

        /// <summary>
        /// Count of FlatNodes whose Tag is not Match, recomputed by updateNbDiff after rebuilds and
        /// merges.
        /// </summary>
        public int NumberDiff { get; set; }                                         // Nb Diff

        /// <summary>
        /// Computed as the largest getLevel(0) + 1 over expanded nodes that have children, and 0
        /// when there is none.
        /// </summary>
        public int Level { get; set; }                                              // Rec Level (only expanded nodes)

        /// <summary>
        /// Null until buildTreeDualNodeXml runs; almost every member dereferences it, so those
        /// calls fail before a tree is built.
        /// </summary>
        public TreeHistoryDualNode TreeHistoryDualNode { get; set; }

        //####################### Constructor #######################


        public TreeViewDualNodeXml()
        {
            this.ViewsItemsLeft = new List<TreeViewItem>();
            this.ViewsItemsRight = new List<TreeViewItem>();
            this.NumberDiff = 0;
            this.Level = 0;
            this.ViewLeft = null;
            this.ViewRight = null;
            this.TreeHistoryDualNode = null;
            isCheckDiff = false;
            isCheckComment = false;
            this.isValid = false;
        }


        //####################### Part : Browsing #######################


        //####################### Get node #######################

        public String getRootPath()
        {
            return this.TreeHistoryDualNode.root.getPath();
        }

        public List<String> getChildrenRootPath()
        {
            return this.TreeHistoryDualNode.root.getChidren();
        }


        //####################### functions #######################


        public void buildTreeDualNodeXml(Kernel.dotnet.MergeDataType.NodeXml treeLeft, Kernel.dotnet.MergeDataType.NodeXml treeRight, TreeView left, TreeView right)
        {
            this.ViewLeft = left;
            this.ViewRight = right;

            // Pairs both trees into one DualNodeXml and wraps it in a new history, replacing any
            // earlier tree and view state.
            this.TreeHistoryDualNode = new TreeHistoryDualNode(Kernel.dotnet.MergeDataType.DualNodeXml.buildDualNodeXml(treeLeft, treeRight));
            
            isValid = true;
            // Must follow, so that the container slots are sized to the new FlatNodes before any
            // index lookup.
            updateTreeView();
        }



        //####################### Flat Node #######################

        public int CountFlatNodes()
        {
            return this.TreeHistoryDualNode.FlatNodes.Count;
        }

        /// <summary>
        /// Returns -1 when the node is not part of the current flat view.
        /// </summary>
        public int getIndexFlat(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            return this.TreeHistoryDualNode.FlatNodes.IndexOf(node);
        }

        /// <summary>
        /// Changes only a node present in the current view, then recomputes Level; unknown nodes
        /// are ignored.
        /// </summary>
        public void setExpanded(Kernel.dotnet.MergeDataType.DualNodeXml node, bool expanded)
        {
            int index = getIndexFlat(node);
            if(index != -1)
            {
                this.TreeHistoryDualNode.FlatNodes[index].IsExpanded = expanded;
                updateLevel();
            }
        }

        /// <summary>
        /// An out-of-range index does nothing, and the node is selected only when FocusView reports
        /// success.
        /// </summary>
        public void FocusViewIndex(int index, bool isSelected = true)
        {
            if(index >= 0 && index < this.CountFlatNodes() && FocusView(this.TreeHistoryDualNode.FlatNodes[index]))
            {
                this.TreeHistoryDualNode.FlatNodes[index].IsSelected = isSelected;
            }
        }

        /// <summary>
        /// With deleteView, every slot is first emptied and unhooked; both trees are then walked
        /// from their top-level generators to register the containers that exist now.
        /// </summary>
        public void updateAllTreeViewItem(Boolean deleteView = false)
        {
            if(deleteView)
            {
                for (int index = 0; index < this.CountFlatNodes(); index++)
                {
                    deleteViewItem(index);
                }
            }
            updateRecAllTreeViewItem(ViewLeft.ItemContainerGenerator, ViewRight.ItemContainerGenerator);
        }


        //################# Part : Diff - Merge ##################


        public DualNodeXml nextDiff(DualNodeXml nodeSelected = null, bool focus = true)
        {
            // Returns the first node after nodeSelected in FlatNodes whose Tag is not Match,
            // wrapping to firstDiff. For example, with tags [Match, Diff, Match, Missing] and
            // index 1 selected, the scan starts at 2 and returns index 3; with index 3 selected
            // nothing follows, so index 1 is returned.
            DualNodeXml node = null;
            DualNodeXml nodeDiff = null;
            if (nodeSelected != null)
            {
                int index = 0;
                // Because index is advanced even on the match, this loop ends one past the
                // selected node. If the node is absent, index equals the count and the second loop
                // never runs.
                while (index < this.CountFlatNodes() && node == null)
                {
                    if (this.TreeHistoryDualNode.FlatNodes[index] == nodeSelected)
                    {
                        node = this.TreeHistoryDualNode.FlatNodes[index];
                    }
                    index++;
                }
                while(index < this.CountFlatNodes() && nodeDiff == null)
                {
                    if (this.TreeHistoryDualNode.FlatNodes[index].Tag != TagNodeXml.Match)
                    {
                        nodeDiff = this.TreeHistoryDualNode.FlatNodes[index];
                    }
                    index++;
                }
            }
            if (nodeDiff == null) nodeDiff = firstDiff();
            
            return nodeDiff;
        }

        /// <summary>
        /// Returns null when FlatNodes is empty or every node is tagged Match.
        /// </summary>
        public DualNodeXml firstDiff()
        {
            DualNodeXml node = null;
            int index = 0;
            while (index < this.CountFlatNodes() && this.TreeHistoryDualNode.FlatNodes[index].Tag == TagNodeXml.Match)
            {
                index++;
            }
            if(index < this.CountFlatNodes())
            {
                node = this.TreeHistoryDualNode.FlatNodes[index];
            }
            return node;
        }

        /// <summary>
        /// Searches backwards from nodeSelected for a node not tagged Match and falls back to
        /// lastDiff when nothing earlier is found.
        /// </summary>
        public DualNodeXml prevDiff(DualNodeXml nodeSelected = null)
        {
            DualNodeXml node = null;
            DualNodeXml nodeDiff = null;
            if (nodeSelected != null)
            {
                int index = 0;
                // Unlike nextDiff, index stops on the selected node, so the decrement below starts
                // the scan just before it. An absent node leaves index at the count, and the
                // decrement then scans the whole list from its end.
                while (index < this.CountFlatNodes() && node == null)
                {
                    if (this.TreeHistoryDualNode.FlatNodes[index] == nodeSelected)
                    {
                        node = this.TreeHistoryDualNode.FlatNodes[index];
                    }
                    else
                    {
                        index++;
                    }
                }
                index--;
                while (index >= 0 && nodeDiff == null)
                {
                    if (this.TreeHistoryDualNode.FlatNodes[index].Tag != TagNodeXml.Match)
                    {
                        nodeDiff = this.TreeHistoryDualNode.FlatNodes[index];
                    }
                    index--;
                }
            }
            if (nodeDiff == null) nodeDiff = lastDiff();

            return nodeDiff;
        }

        /// <summary>
        /// Returns null when FlatNodes is empty or every node is tagged Match.
        /// </summary>
        public DualNodeXml lastDiff()
        {
            DualNodeXml node = null;
            int index = this.CountFlatNodes() - 1; ;
            while (index >= 0 && this.TreeHistoryDualNode.FlatNodes[index].Tag == TagNodeXml.Match)
            {
                index--;
            }
            if (index >= 0)
            {
                node = this.TreeHistoryDualNode.FlatNodes[index];
            }
            return node;
        }


        /// <summary>
        /// Applies the merge both to the full-tree counterpart, which createResult reads, and to
        /// the node in the current view. The return value comes from the view node's merge.
        /// </summary>
        public bool MergeDualNodeXml(DualNodeXml dual, bool srcLeft)
        {
            // Maps the view node to its pair in the full tree; the result may be null, in which
            // case only the view node is merged.
            DualNodeXml dualAll = this.TreeHistoryDualNode.DualToDualAll(dual);
            if (dualAll != null)
            {
                dualAll.MergeNodeXml(srcLeft);
            }
            bool returnValue = dual.MergeNodeXml(srcLeft);
            this.TreeHistoryDualNode.unsetDiffNode(this.TreeHistoryDualNode.FlatNodesAll.IndexOf(dualAll));
            // When the merge returns true, the node's children are taken out of the flattened
            // lists.
            if (returnValue)
            {
                if (dualAll != null)
                {
                    this.TreeHistoryDualNode.removeChildInFlatNodesAll(dual);
                }
                if (dual != null)
                {
                    this.TreeHistoryDualNode.removeChildInFlatNodes(dual);
                }
            }
            // Merging changes tags and may shrink FlatNodes, so the difference count and Level are
            // recomputed.
            updateNbDiff();
            updateLevel();
            return returnValue;
        }


        //####################### Part : Tree #######################


        //####################### Functions #######################


        public void setExpandedAll(Boolean expanded)
        {
            // Sets every flag first and recomputes Level only once at the end.
            for(int index = 0; index < this.CountFlatNodes(); index++)
            {
                this.TreeHistoryDualNode.FlatNodes[index].IsExpanded = expanded;
            }
            updateLevel();
        }

        /// <summary>
        /// Expands exactly the nodes whose getLevel(0) is below level and collapses the rest. For
        /// example, level 2 expands nodes at 0 and 1, and level 0 collapses all of them.
        /// </summary>
        public void setExpandlevel(int level)
        {
            for(int index = 0; index < this.CountFlatNodes(); index++)
            {
                if(this.TreeHistoryDualNode.FlatNodes[index].getLevel(0) < level)
                {
                    this.TreeHistoryDualNode.FlatNodes[index].IsExpanded = true;
                }
                else
                {
                    this.TreeHistoryDualNode.FlatNodes[index].IsExpanded = false;
                }
            }
            updateLevel();
        }

        private void updateNbDiff()
        {
            this.NumberDiff = 0;
            for (int index = 0; index < this.CountFlatNodes(); index++)
            {
                if (this.TreeHistoryDualNode.FlatNodes[index].Tag != Kernel.dotnet.MergeDataType.TagNodeXml.Match)
                {
                    this.NumberDiff++;
                }
            }
        }

        /// <summary>
        /// Example: expanded nodes with children at getLevel(0) 0 and 2 give Level 3. An expanded
        /// leaf does not count.
        /// </summary>
        private void updateLevel()
        {
            this.Level = 0;
            for(int index = 0; index < this.CountFlatNodes(); index++)
            {
                if(this.TreeHistoryDualNode.FlatNodes[index].IsExpanded && this.TreeHistoryDualNode.FlatNodes[index].Children.Count > 0)
                {
                    int node = this.TreeHistoryDualNode.FlatNodes[index].getLevel(0) + 1;
                    if(this.Level < node)
                    {
                        this.Level = node;
                    }
                }
            }
        }


        //#################### Function : View #####################

        private void purgeViewItem()
        {
            // Unhooks the handler from every registered container before clearing, so discarded
            // containers no longer call back. Both lists are then refilled with one null per flat
            // node, so they line up with the new FlatNodes.
            for (int index = 0; index < this.ViewsItemsLeft.Count; index++)
            {
                if (this.ViewsItemsLeft[index] != null)
                {
                    this.ViewsItemsLeft[index].DataContextChanged -= dataContextChanged;
                }
                if (this.ViewsItemsRight[index] != null)
                {
                    this.ViewsItemsRight[index].DataContextChanged -= dataContextChanged;
                }
            }
            this.ViewsItemsLeft.Clear();
            this.ViewsItemsRight.Clear();
            for (int index = 0; index < CountFlatNodes(); index++)
            {
                this.ViewsItemsLeft.Add(null);
                this.ViewsItemsRight.Add(null);
            }
        }

        /// <summary>
        /// True only when both containers at this index are registered and still bound to that
        /// node; out-of-range indexes give false.
        /// </summary>
        public Boolean isLoadedIndexItem(int index)
        {
            Boolean returnValue = false;
            if(index >= 0 && index < this.CountFlatNodes())
            {
                returnValue = isLoadedViewItem(this.TreeHistoryDualNode.FlatNodes[index]);
            }
            return returnValue;
        }

        public Kernel.dotnet.MergeDataType.NodeXml createResult()
        {
            // The result is built from DualNodeAll, the full tree, not the filtered view, which is
            // why merges must also reach the full-tree pair.
            return this.TreeHistoryDualNode.DualNodeAll.createResult();
        }

        public void DiffView(Boolean isChecked)
        {
            // Each view change below delegates to the history and then rebuilds through
            // updateTreeView, which clears all container slots and expands every node.
            this.TreeHistoryDualNode.updateDiffView(isChecked);
            updateTreeView();
        }

        public void NodeView(DualNodeXml dual)
        {
            // A node at or below the current root's level becomes the view directly. Otherwise the
            // history is rebuilt, and the node is found again by mapping it to the full tree
            // before the rebuild and back with DualAllToDual after it.
            if (dual.getLevel(0) >= this.TreeHistoryDualNode.root.getLevel(0))
            {
                this.TreeHistoryDualNode.updateNodeView(dual);
            }
            else
            {
                DualNodeXml dualAll = this.TreeHistoryDualNode.DualToDualAll(dual);
                this.TreeHistoryDualNode.rebuildDualNode(true);
                this.TreeHistoryDualNode.updateNodeView(this.TreeHistoryDualNode.DualAllToDual(dualAll));
            }
            updateTreeView();
        }

        public void CommentView(Boolean isComment)
        {
            this.TreeHistoryDualNode.updateCommentView(isComment);
            updateTreeView();
        }

        public void NodeViewChildren(int index)
        {
            this.TreeHistoryDualNode.updateNodeViewChildren(index);
            updateTreeView();
        }

        public void NodeViewParent()
        {
            this.TreeHistoryDualNode.updateNodeViewParent();
            updateTreeView();
        }

        public void AllViews()
        {
            this.TreeHistoryDualNode.updateAllViews();
            updateTreeView();
        }

        public void NodeOriginal()
        {
            this.TreeHistoryDualNode.updateOriginal();
            updateTreeView();
        }


        //#################### Functions ####################

        public void updateTreeView()
        {
            // buildNewView must run first so that FlatNodes is current; the slots, counts and
            // Level are all derived from it.
            this.TreeHistoryDualNode.buildNewView();
            this.purgeViewItem();
            this.updateNbDiff();
            this.updateLevel();
            this.setExpandedAll(true);
        }

        /// <summary>
        /// The pair is filed under the index of the left container's DataContext, and the right
        /// container is stored at that same index. The old pair at that index is unhooked first, so
        /// the handler is never attached twice. Nulls, and nodes missing from FlatNodes, are
        /// ignored.
        /// </summary>
        private void setViewItem(TreeViewItem viewItemLeft, TreeViewItem viewItemRight)
        {
            if(viewItemLeft != null && viewItemRight != null) { 
                DualNodeXml dual = FunctionTree.castDualNodeXml(viewItemLeft.DataContext);
                if(dual != null)
                {
                    int index = this.TreeHistoryDualNode.FlatNodes.IndexOf(dual);
                    if (index != -1)
                    {
                        deleteViewItem(index);
                        this.ViewsItemsLeft[index] = viewItemLeft;
                        this.ViewsItemsLeft[index].DataContextChanged += dataContextChanged;
                        this.ViewsItemsRight[index] = viewItemRight;
                        this.ViewsItemsRight[index].DataContextChanged += dataContextChanged;
                    }
                }
            }
        }

        /// <summary>
        /// True when any registered container's generator is still GeneratingContainers. The right
        /// container is checked only when the left slot is empty.
        /// </summary>
        public Boolean isGeneratingContainer()
        {
            Boolean isGenerate = false;
            if (this.isValid)
            {
                int index = 0;
                while (index < this.CountFlatNodes() && !isGenerate)
                {
                    if (this.ViewsItemsLeft[index] != null)
                    {
                        if (this.ViewsItemsLeft[index].ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.GeneratingContainers)
                        {
                            isGenerate = true;
                        }
                    }
                    else
                    {
                        if (this.ViewsItemsRight[index] != null && this.ViewsItemsRight[index].ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.GeneratingContainers)
                        {
                            isGenerate = true;
                        }
                    }
                    index++;
                }
            }
            return isGenerate;
        }



        //################### Functions ##################


        private void dataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Finds the node now held in the container's DataContext and empties that node's slot,
            // so it must be registered again before it is used.
            TreeViewItem item = FunctionTree.castTreeViewItem(sender);
            if(item != null)
            {
                DualNodeXml dual = FunctionTree.castDualNodeXml(item.DataContext);
                if(dual != null)
                {
                    int index = this.TreeHistoryDualNode.FlatNodes.IndexOf(dual);
                    if (index != -1)
                    {
                        this.deleteViewItem(index);
                    }
                }
            }            
        }

        /// <summary>
        /// An out-of-range index is ignored. Handlers are removed before the slots are nulled, so
        /// released containers stop raising dataContextChanged.
        /// </summary>
        private void deleteViewItem(int index)
        {
            if(index >= 0 && index < this.ViewsItemsLeft.Count)
            {
                if (this.ViewsItemsLeft[index] != null)
                {
                    this.ViewsItemsLeft[index].DataContextChanged -= dataContextChanged;
                }
                if (this.ViewsItemsRight[index] != null)
                {
                    this.ViewsItemsRight[index].DataContextChanged -= dataContextChanged;
                }
                this.ViewsItemsLeft[index] = null;
                this.ViewsItemsRight[index] = null;
            }
        }

        /// <summary>
        /// The DataContext comparison rejects containers that a virtualizing panel has reused for
        /// another node.
        /// </summary>
        private Boolean isLoadedViewItem(Kernel.dotnet.MergeDataType.DualNodeXml dual)
        {
            Boolean returnValue = false;
            if(dual != null)
            {
                int index = this.TreeHistoryDualNode.FlatNodes.IndexOf(dual);
                if ( index != -1 && ViewsItemsLeft[index] != null && ViewsItemsRight[index] != null && ViewsItemsLeft[index].DataContext == dual && ViewsItemsRight[index].DataContext == dual)
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns false only when loadViewItem throws. A null or absent node returns true, and so
        /// does a load that still leaves no containers registered, in which case nothing is
        /// scrolled.
        /// </summary>
        private Boolean FocusView(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            if(node != null)
            {
                int index = this.TreeHistoryDualNode.FlatNodes.IndexOf(node);
                if(index != -1)
                {
                    if(isLoadedViewItem(node))
                    {
                        this.ViewsItemsLeft[index].BringIntoView();
                        this.ViewsItemsRight[index].BringIntoView();
                    }
                    else
                    {
                        try
                        {
                            loadViewItem(node);
                        } catch(Exception)
                        {
                            return false;
                        }
                        if (isLoadedViewItem(node))
                        {
                            this.ViewsItemsLeft[index].BringIntoView();
                            this.ViewsItemsRight[index].BringIntoView();
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Walks both trees in parallel by child position, up to the shorter item count. Only
        /// positions whose containers exist on both sides are registered and descended into, and a
        /// null left generator ends the recursion.
        /// </summary>
        private void updateRecAllTreeViewItem(ItemContainerGenerator generatorLeft, ItemContainerGenerator generatorRight)
        {
            // Item left and right
            if (generatorLeft != null)
            {
                for (int index = 0; index < generatorLeft.Items.Count && index < generatorRight.Items.Count; index++)
                {
                    TreeViewItem viewLeft = FunctionTree.castTreeViewItem(generatorLeft.ContainerFromIndex(index));
                    TreeViewItem viewRight = FunctionTree.castTreeViewItem(generatorRight.ContainerFromIndex(index));
                    if (viewLeft != null && viewRight != null)
                    {
                        setViewItem(viewLeft, viewRight);
                        updateRecAllTreeViewItem(viewLeft.ItemContainerGenerator, viewRight.ItemContainerGenerator);
                    }
                }
            }
        }

        /// <summary>
        /// Forces generation along the path to the node in both trees, starting from each tree's
        /// first top-level container. The index list is read from its second-to-last entry down to
        /// entry 0, each entry being a child position one level deeper. For example, [3, 1, 0]
        /// brings child 1 into view and then that child's child 3.
        /// </summary>
        private void loadViewItem(Kernel.dotnet.MergeDataType.DualNodeXml node)
        {
            List<int> indexes = node.GetNodeXmlListIndex();
            TreeViewItem item = FunctionTree.castTreeViewItem(ViewLeft.ItemContainerGenerator.ContainerFromIndex(0));
            TreeViewItem itemOther = FunctionTree.castTreeViewItem(ViewRight.ItemContainerGenerator.ContainerFromIndex(0));
            
            for(int index = indexes.Count - 2; index >= 0 && item != null && itemOther != null; index--)
            {
                // Applying the templates creates the ItemsHost presenter and its panel, which are
                // searched for next.
                item.ApplyTemplate();
                itemOther.ApplyTemplate();
                ItemsPresenter presenterItem = item.Template.FindName("ItemsHost", item) as ItemsPresenter;
                if (presenterItem != null)
                {
                    ItemsPresenter presenterItemOther = itemOther.Template.FindName("ItemsHost", itemOther) as ItemsPresenter;
                    if (presenterItemOther != null)
                    {
                        presenterItem.ApplyTemplate();
                        presenterItemOther.ApplyTemplate();
                        this.setViewItem(item, itemOther);
                        Panel panelItem = (Panel)VisualTreeHelper.GetChild(presenterItem, 0);
                        VirtualizingPanel panelVirtualizingItem = panelItem as VirtualizingPanel;
                        UIElementCollection collectionItem = panelItem.Children;
                        // Makes the virtualizing panel generate the container at this position, so
                        // ContainerFromIndex can return it. If the panel is not virtualizing, the
                        // cast gives null and this call throws, which FocusView turns into false.
                        panelVirtualizingItem.BringIndexIntoViewPublic(indexes[index]);
                        item = FunctionTree.castTreeViewItem(item.ItemContainerGenerator.ContainerFromIndex(indexes[index]));
                        Panel panelItemOther = (Panel)VisualTreeHelper.GetChild(presenterItemOther, 0);
                        panelVirtualizingItem = panelItemOther as VirtualizingPanel;
                        UIElementCollection collectionItemOther = panelItemOther.Children;
                        panelVirtualizingItem.BringIndexIntoViewPublic(indexes[index]);
                        itemOther = FunctionTree.castTreeViewItem(itemOther.ItemContainerGenerator.ContainerFromIndex(indexes[index]));
                    }
                }
            }
            // Registers the target pair, then rebuilds every registration from the containers that
            // exist now.
            this.setViewItem(item, itemOther);
            this.updateAllTreeViewItem(true);
        }

    }



    /// <summary>
    /// Gives the colour name for the left side's tag: Missing is red, Same is green, Diff is
    /// yellow, and Match, other tags or a value that is not a DualNodeXml give white.
    /// </summary>
    public class CBackgroundColorLeft : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String result = "white";
            DualNodeXml dual = value as DualNodeXml;
            if(dual != null) {
                if(dual != null)
                {
                    if (dual.TagLeft == TagNodeXml.Missing)
                    {
                        result = "red";
                    }
                    else if (dual.TagLeft == TagNodeXml.Same)
                    {
                        result = "green";
                    }
                    else if (dual.TagLeft == TagNodeXml.Diff)
                    {
                        result = "yellow";
                    }
                    else if (dual.TagLeft == TagNodeXml.Match)
                    {
                        result = "white";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Throws, so these converters only work in one-way bindings.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// Same mapping as the left converter, applied to TagRight.
    /// </summary>
    public class CBackgroundColorRight : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String result = "white";
            DualNodeXml dual = value as DualNodeXml;
            if (dual != null)
            {
                if (dual != null)
                {
                    if (dual.TagRight == TagNodeXml.Missing)
                    {
                        result = "red";
                    }
                    else if (dual.TagRight == TagNodeXml.Same)
                    {
                        result = "green";
                    }
                    else if (dual.TagRight == TagNodeXml.Diff)
                    {
                        result = "yellow";
                    }
                    else if(dual.TagRight == TagNodeXml.Match)
                    {
                        result = "white";
                    }
                }
            }
            return result;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Returns "bold" when the node answers true to isBalise or isValueBalise, and "normal"
    /// otherwise or for a value that is not a DualNodeXml.
    /// </summary>
    public class CFontWeight : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String result = "normal";
            DualNodeXml dual = value as DualNodeXml;
            if (dual != null)
            {
                if (dual != null) {
                    if (dual.isBalise() || dual.isValueBalise())
                    {
                        result = "bold";
                    }
                }
                return result;
            }
            return result;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Returns "italic" for nodes where isValueAttribute is true, and "normal" otherwise.
    /// </summary>
    public class CFontStyle : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String result = "normal";
            DualNodeXml dual = value as DualNodeXml;
            if (dual != null)
            {
                if (dual != null && dual.isValueAttribute())
                {
                    result = "italic";
                }
            }
            return result;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
