/*
 * An AdvPropertyGrid that finds property rows and their hosted editor controls by property name.
 * Each public lookup first refreshes a name-to-node map, rebuilding it only when SelectedObject
 * differs by reference from the object it was last built for. The rebuild walks the property tree
 * depth-first and collects every PropertyNode. PropertyNodeInfo wraps one node and exposes the
 * control hosted in its cell at index 1 as an IPropertyValueEditor.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;

namespace Velranex
{
    public class VelranexPropertyGrid : AdvPropertyGrid
    {
        public class PropertyNodeInfo
        {
            DevComponents.DotNetBar.PropertyNode _node;

            public PropertyNode Node { get => _node; private set { _node = value; } }

            public IPropertyValueEditor Editor
            {
                get
                {
                    // Returns null when the node has fewer than two cells or the hosted control
                    // does not implement IPropertyValueEditor.
                    if (_node.Cells.Count >= 2)
                    {
                        return _node.Cells[1].HostedControl as IPropertyValueEditor;
                    }
                    return null;
                }
                set
                {
                    IPropertyValueEditor editor = value;
                    if (_node.Cells.Count >= 2)
                    {
                        // A value that is not a Control is stored as null because of the 'as'
                        // cast; with fewer than two cells nothing changes.
                        _node.Cells[1].HostedControl = value as Control;
                    }
                }
            }

            public PropertyNodeInfo(PropertyNode node)
            {
                _node = node;
            }
        }

        /// <summary>
        /// Maps property name to node. Valid only for _prevSelectedObject and rebuilt by
        /// RefreshNodeInfo.
        /// </summary>
        private Dictionary<string, PropertyNodeInfo> _nodeMap;
        /// <summary>
        /// The object the map was last built for, compared by reference.
        /// </summary>
        private object _prevSelectedObject;

        public VelranexPropertyGrid()
            : base()
        {
            _nodeMap = new Dictionary<string, PropertyNodeInfo>();
            _prevSelectedObject = null;
        }

        void RefreshNodeInfo()
        {
            // Reselecting the same instance reuses the existing map and its node references.
            if (SelectedObject == _prevSelectedObject)
            {
                return;
            }

            _nodeMap.Clear();

            if (SelectedObject == null)
            {
                // Reset so that the next non-null selection always rebuilds.
                _prevSelectedObject = null;
                return;
            }

            var nodes = GetPropertyNodes();
            foreach (var node in nodes)
            {
                // Names may repeat across the tree, nested rows included; the first node in
                // pre-order keeps the name.
                if (!_nodeMap.ContainsKey(node.PropertyDescriptor.Name))
                {
                    _nodeMap.Add(node.PropertyDescriptor.Name, new PropertyNodeInfo(node));
                }
            }

            _prevSelectedObject = SelectedObject;
        }

        private void GetPropertyNodesImpl(Node root, List<PropertyNode> results)
        {
            // Pre-order: a node comes before its children, and nodes that are not PropertyNode,
            // such as category rows, are skipped while their children are still visited.
            if (root is PropertyNode)
            {
                results.Add(root as PropertyNode);
            }

            foreach (Node node in root.Nodes)
            {
                GetPropertyNodesImpl(node, results);
            }
        }

        private List<PropertyNode> GetPropertyNodes()
        {
            List<PropertyNode> results = new List<PropertyNode>();

            foreach (Node node in PropertyTree.Nodes)
            {
                GetPropertyNodesImpl(node, results);
            }

            return results;
        }

        public List<PropertyNode> PropertyNodes
        {
            get
            {
                RefreshNodeInfo();
                // Walks the tree again on every call; RefreshNodeInfo only keeps the map current.
                return GetPropertyNodes();
            }
        }

        public PropertyNodeInfo GetPropertyNodeInfo(string name)
        {
            RefreshNodeInfo();
            // Unknown names return null rather than throwing.
            if (_nodeMap.TryGetValue(name, out PropertyNodeInfo results))
            {
                return results;
            }
            return null;
        }

        public IPropertyValueEditor FindEditorOfProperty(string name)
        {
            RefreshNodeInfo();
            if (_nodeMap.TryGetValue(name, out PropertyNodeInfo nodeInfo))
            {
                // May still be null when the row hosts no editor control.
                return nodeInfo.Editor;
            }
            return null;
        }
    }
}
