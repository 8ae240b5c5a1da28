/*
 * Stores positions with attached data in a k-d tree and answers nearest-neighbour queries. Add
 * walks down from the root, comparing one coordinate per level, and hangs the new node under the
 * last node on that path with the next axis. Nearest descends the same way, then backtracks into
 * the other subtree only when the splitting plane lies closer than the best node so far.
 * Coordinates and the dimension count come from KDTreePositionComparer. The tree is never
 * rebalanced, so its shape depends on insertion order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    /// <summary>
    /// A k-d tree of positions with data: each level splits on the next axis, smaller coordinates
    /// to the left. Distances come from the given function (squared distance by default).
    /// </summary>
    public class KDTree<TPosition, TData> : IEnumerable<KDTreeNode<TPosition, TData>> where TPosition : IVector, new()
    {
        /// <summary>
        /// This also measures the distance to each splitting plane, so pruning compares values of
        /// the same kind as node distances.
        /// </summary>
        private readonly Func<TPosition, TPosition, double> _distance;

        public KDTreeNode<TPosition, TData> Root { get; private set; }

        public int Count { get; private set; }

        public KDTree() : this(KDTreePositionComparer<TPosition>.SquaredDistance) { }

        public KDTree(Func<TPosition, TPosition, double> distanceFunc)
        {
            _distance = distanceFunc;
        }

        public KDTreeNode<TPosition, TData> Add(TPosition position, TData value)
        {
            var node = new KDTreeNode<TPosition, TData> { Position = position, Value = value };
            // Counted before placement. Duplicate positions are added as separate nodes.
            Count++;
            if (Root == null)
            {
                Root = node;
                return node;
            }
            var current = Root;
            while (true)
            {
                // A strictly smaller coordinate goes left, so an equal one goes right. Nearest
                // uses the same test and so follows the same path.
                bool left = Coord(position, current.Axis) < Coord(current.Position, current.Axis);
                var next = left ? current.Left : current.Right;
                if (next == null)
                {
                    // Axes cycle: in three dimensions, a child of an axis-2 node splits on axis 0.
                    node.Axis = (current.Axis + 1) % KDTreePositionComparer<TPosition>.Dimensions;
                    if (left) current.Left = node;
                    else current.Right = node;
                    return node;
                }
                current = next;
            }
        }

        public KDTreeNode<TPosition, TData> Nearest(TPosition position)
        {
            double distance;
            return Nearest(position, out distance);
        }

        /// <summary>
        /// The node nearest to position and its distance; null and infinity for an empty tree.
        /// </summary>
        public KDTreeNode<TPosition, TData> Nearest(TPosition position, out double distance)
        {
            KDTreeNode<TPosition, TData> best = null;
            distance = double.PositiveInfinity;
            // Starting from infinity, the first node visited always becomes the best.
            Nearest(Root, position, ref best, ref distance);
            return best;
        }

        private void Nearest(KDTreeNode<TPosition, TData> node, TPosition position, ref KDTreeNode<TPosition, TData> best, ref double bestDistance)
        {
            if (node == null) return;
            double d = _distance(position, node.Position);
            // The strict comparison keeps the first node found among equal distances.
            if (d < bestDistance)
            {
                best = node;
                bestDistance = d;
            }
            bool left = Coord(position, node.Axis) < Coord(node.Position, node.Axis);
            Nearest(left ? node.Left : node.Right, position, ref best, ref bestDistance);
            // The far side can only hold a nearer node if the splitting plane is nearer.
            IVector onPlane = position;
            onPlane.SetCoord(node.Axis, Coord(node.Position, node.Axis));
            // Example with the default squared distance: the query has x 5, the node splits x at
            // 3, and the best so far is 9. The plane point is 4 away, which is less than 9, so the
            // other side is searched.
            if (_distance(position, (TPosition)onPlane) < bestDistance)
                Nearest(left ? node.Right : node.Left, position, ref best, ref bestDistance);
        }

        private static double Coord(TPosition position, int axis)
        {
            return KDTreePositionComparer<TPosition>.GetCoord(position, axis);
        }

        public IEnumerator<KDTreeNode<TPosition, TData>> GetEnumerator()
        {
            // Enumerates nodes in the order KDTreeTraversal.PreOrder yields them.
            return KDTreeTraversal.PreOrder(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
