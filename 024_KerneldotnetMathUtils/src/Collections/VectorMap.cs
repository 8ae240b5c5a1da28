/*
 * A dictionary keyed by vector positions, where a key matches any stored position close enough to
 * it. Entries live in a KDTree. A lookup takes the nearest stored node and accepts it when the
 * distance reported for it is at most Apx.Eps2. A Dictionary of exact positions sits in front as a
 * cache: TryGetValue checks it first and records approximate hits under the queried key, so
 * repeated queries skip the tree. The cache is cleared or rebuilt when a value changes, an entry
 * is removed or the map is cleared. Count, Keys, Values and enumeration all read the tree, not the
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    public class VectorMap<TPosition, TData> : IDictionary<TPosition, TData> where TPosition : IVector, new()
    {
        private KDTree<TPosition, TData> _tree;
        private ApproximateComparer _apx;
        public ApproximateComparer Apx
        {
            get { return _apx; }
        }
        private readonly Dictionary<TPosition, TData> _exactMap = new Dictionary<TPosition, TData>();
        private readonly Func<TPosition, TPosition, double> _distanceFunc;

        /// <summary>
        /// Chosen once per TData: IEquatable&lt;TData&gt;.Equals when TData implements it,
        /// otherwise object.Equals. The indexer setter and Contains use it to compare values.
        /// </summary>
        static readonly Func<TData, TData, bool> DataEquals;

        public VectorMap(ApproximateComparer apx, Func<TPosition, TPosition, double> distanceFunc)
        {
            _apx = apx;
            _distanceFunc = distanceFunc;
            _tree = new KDTree<TPosition, TData>(distanceFunc);
        }

        public VectorMap(ApproximateComparer apx) : this(apx, KDTreePositionComparer<TPosition>.SquaredDistance) { }

        public VectorMap() : this(ApproximateComparer.Default) { }

        /// <summary>
        /// All transformed pairs are copied into a list before Clear replaces the tree. They are
        /// then re-inserted through the indexer, so positions that land within tolerance of each
        /// other merge into one entry that holds the last value written.
        /// </summary>
        public void ApplyTransform(Func<TPosition, TPosition> transform)
        {
            var data = _tree.Select(node => new {node, pos = transform(node.Position)}).Select(t => new Tuple<TPosition, TData>(t.pos, t.node.Value)).ToList();
            Clear();
            foreach (var tuple in data)
                this[tuple.Item1] = tuple.Item2;
        }

        static VectorMap()
        {
            if (typeof(TData).GetInterfaces().Contains(typeof(IEquatable<TData>)))
            {
                DataEquals = ((TData d1, TData d2) => ((IEquatable<TData>)(object)d1).Equals(d2));
                return;
            }
            DataEquals = ((TData d1, TData d2) => d1.Equals(d2));
        }


        /// <summary>
        /// Returns null on an empty tree without searching, and otherwise returns the nearest node
        /// only when it lies within Apx.Eps2.
        /// </summary>
        private KDTreeNode<TPosition, TData> FindNode(TPosition position)
        {
            if (_tree.Count == 0)
            {
                return null;
            }
            double nearestDistance;
            var kdtreeNode = _tree.Nearest(position, out nearestDistance);
            if (nearestDistance <= _apx.Eps2)
                return kdtreeNode;
            return null;
        }

        /// <summary>
        /// No tolerance applies here: the nearest stored value is returned however far away it is.
        /// </summary>
        public TData FindNearest(TPosition position)
        {
            return _tree.Nearest(position).Value;
        }

        /// <summary>
        /// Throws when any stored position is within tolerance of key, not only on an exact
        /// duplicate.
        /// </summary>
        public void Add(TPosition key, TData value)
        {
            if (FindNode(key) != null)
            {
                throw new ArgumentException("An element with the same key already exists");
            }
            _tree.Add(key, value);
            _exactMap[key] = value;
        }

        public bool ContainsKey(TPosition key)
        {
            // The cache is checked first, then the tree search.
            return _exactMap.ContainsKey(key) || FindNode(key) != null;
        }

        public ICollection<TPosition> Keys {
            // A new array of stored positions is made on each call, so later map changes do not
            // show in it.
            get { return _tree.Select(n => n.Position).ToArray(); }
        }

        public bool Remove(TPosition key)
        {
            // Removes the stored node nearest to key, within tolerance.
            var node = FindNode(key);
            if (node == null)
                return false;
            // The tree is rebuilt without the removed node. The new tree uses the distance
            // function given at construction.
            var tree = new KDTree<TPosition, TData>(_distanceFunc);
            // The cache is rebuilt from stored positions only, so queried keys recorded by
            // TryGetValue are dropped.
            _exactMap.Clear();
            foreach (var node1 in _tree)
            {
                if (node1 != node)
                {
                    tree.Add(node1.Position, node1.Value);
                    _exactMap[node1.Position] = node1.Value;
                }
            }
            _tree = tree;
            return true;
        }

        public bool TryGetValue(TPosition key, out TData value)
        {
            if (_exactMap.TryGetValue(key, out value))
                return true;
            var node = FindNode(key);
            if (node != null)
            {
                value = node.Value;
                // Records the queried key so that the next lookup with the same key hits the
                // cache.
                _exactMap[key] = value;
                return true;
            }
            return false;
        }

        public ICollection<TData> Values {
            get { return _tree.Select(n => n.Value).ToArray(); }
        }

        public TData this[TPosition key]
        {
            get
            {
                TData result;
                // A miss throws ArgumentException, not KeyNotFoundException.
                if (!TryGetValue(key, out result))
                {
                    throw new ArgumentException("Value not found at the position!");
                }
                return result;
            }
            set
            {
                // With no stored node in range, a new entry is added. With a node in range and an
                // equal value, nothing changes. Otherwise the node's value is replaced in place,
                // and the node keeps its stored position, not key.
                var node = FindNode(key);
                if (node == null)
                {
                    _tree.Add(key, value);
                    _exactMap[key] = value;
                    return;
                }
                if (DataEquals(node.Value, value))
                {
                    return;
                }
                // Other queried keys cached for this node would still map to the old value, so the
                // whole cache is dropped before the update.
                _exactMap.Clear();
                node.Value = value;
                _exactMap[key] = value;
            }
        }

        public void Add(KeyValuePair<TPosition, TData> item)
        {
            Add(item.Key, item.Value);
        }

        public void Clear()
        {
            _exactMap.Clear();
            // Like Remove, the new tree carries over the distance function.
            _tree = new KDTree<TPosition, TData>(_distanceFunc);
        }

        public bool Contains(KeyValuePair<TPosition, TData> item)
        {
            TData value;
            return TryGetValue(item.Key, out value) && DataEquals(value, item.Value);
        }

        public void CopyTo(KeyValuePair<TPosition, TData>[] array, int arrayIndex)
        {
            // Writes in tree order. The array must have Count free slots from arrayIndex, or the
            // array write throws.
            foreach (var pair in this)
                array[arrayIndex++] = pair;
        }

        public int Count
        {
            get { return _tree.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<TPosition, TData> item)
        {
            // Removes only when the value stored for the key equals item.Value under DataEquals.
            return Contains(item) && Remove(item.Key);
        }

        public IEnumerator<KeyValuePair<TPosition, TData>> GetEnumerator()
        {
            return _tree.Select(n => new KeyValuePair<TPosition, TData>(n.Position, n.Value)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _tree.Select(n => new KeyValuePair<TPosition, TData>(n.Position, n.Value)).GetEnumerator();
        }
    }
}
