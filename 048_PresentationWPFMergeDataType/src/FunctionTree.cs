/*
 * Static helpers cast an object to DualNodeXml or TreeViewItem with as, returning null for any
 * other type.
 */
using System;
using System.Windows.Controls;

namespace Presentation.WPF.MergeDataType
{
    internal class FunctionTree
    {
        /* Caste */
        public static Kernel.dotnet.MergeDataType.DualNodeXml castDualNodeXml(Object o) { return (o as Kernel.dotnet.MergeDataType.DualNodeXml); }
        public static TreeViewItem castTreeViewItem(Object o) { return (o as TreeViewItem); }

    }
}
