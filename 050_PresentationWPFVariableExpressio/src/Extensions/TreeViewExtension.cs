/*
 * Walks the WPF visual tree to find enclosing elements, and finds TreeViewItem containers for data
 * items by descending through nested item generators.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Presentation.WPF.VariableExpression.Extensions
{
    public static class TreeViewExtension
    {
        /// <summary>
        /// Starts from the parent of child, so child itself is never returned even when it is a T.
        /// Returns null when no ancestor matches.
        /// </summary>
        public static T FindAncestor<T>(this DependencyObject child) where T : DependencyObject
        {
            while ((child = VisualTreeHelper.GetParent(child)) != null)
            {
                T tchild = child as T;
                if (tchild != null)
                    return tchild;
            }
            return null;
        }

        public static TreeViewItem GetParent(this TreeViewItem item)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(item);



            // Climbs until it reaches either a TreeViewItem or the owning TreeView. For a
            // top-level item the TreeView is reached first, so the cast yields null.
            while (!(parent is TreeViewItem || parent is TreeView))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as TreeViewItem;
        }

        public static TreeViewItem GetTreeViewItem(this ItemContainerGenerator root, object item)
        {
            var treeViewItem = root.ContainerFromItem(item) as TreeViewItem;
            if (treeViewItem != null)
                return treeViewItem;
            // Depth-first search through each generated child container's own generator.
            // Containers that have not been generated are skipped.
            foreach (var subItem in root.Items)
            {
                treeViewItem = root.ContainerFromItem(subItem) as TreeViewItem;
                var searchResult = treeViewItem != null
                                       ? GetTreeViewItem(treeViewItem.ItemContainerGenerator, item)
                                       : null;
                if (searchResult != null)
                    return searchResult;
            }
            return null;
        }
    }
}
