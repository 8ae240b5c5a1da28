/*
 * Pairs a k-d tree node with a distance so that results can be sorted or compared. Ordering
 * through CompareTo, < and > looks only at the distance. Equality through Equals, ==, != and
 * GetHashCode needs both the same distance and nodes equal by ==. Two entries with equal distances
 * and different nodes therefore compare as 0 yet are not equal. KDTreeNodeList collects these
 * values.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    public struct KDTreeNodeDistance<TPosition, TData> : IComparable, IComparable<KDTreeNodeDistance<TPosition, TData>>, IEquatable<KDTreeNodeDistance<TPosition, TData>> where TPosition : IVector, new()
    {
        private KDTreeNode<TPosition, TData> node;
        private double distance;

        public KDTreeNode<TPosition, TData> Node
        {
            get
            {
                return this.node;
            }
        }

        public double Distance
        {
            get
            {
                return this.distance;
            }
        }

        public KDTreeNodeDistance(KDTreeNode<TPosition, TData> node, double distance)
        {
            this.node = node;
            this.distance = distance;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is KDTreeNodeDistance<TPosition, TData>))
            {
                return false;
            }
            KDTreeNodeDistance<TPosition, TData> kdtreeNodeDistance = (KDTreeNodeDistance<TPosition, TData>)obj;
            // Nodes are compared with ==, and distances with exact double equality.
            return this.node == kdtreeNodeDistance.node && this.distance == kdtreeNodeDistance.distance;
        }

        public override int GetHashCode()
        {
            // Mixes both fields with the usual 17/23 multiply-and-add scheme, so values that are
            // equal under Equals also get equal hashes.
            return (17 * 23 + this.node.GetHashCode()) * 23 + this.distance.GetHashCode();
        }

        public static bool operator ==(KDTreeNodeDistance<TPosition, TData> a, KDTreeNodeDistance<TPosition, TData> b)
        {
            return a.node == b.node && a.distance == b.distance;
        }

        public static bool operator !=(KDTreeNodeDistance<TPosition, TData> a, KDTreeNodeDistance<TPosition, TData> b)
        {
            return a.node != b.node || a.distance != b.distance;
        }

        /// <summary>
        /// The &lt; and &gt; operators ignore the node. No &lt;= or &gt;= is defined.
        /// </summary>
        public static bool operator <(KDTreeNodeDistance<TPosition, TData> a, KDTreeNodeDistance<TPosition, TData> b)
        {
            return a.distance < b.distance;
        }

        public static bool operator >(KDTreeNodeDistance<TPosition, TData> a, KDTreeNodeDistance<TPosition, TData> b)
        {
            return a.distance > b.distance;
        }

        public bool Equals(KDTreeNodeDistance<TPosition, TData> other)
        {
            return this.distance == other.distance && this.node == other.node;
        }

        public int CompareTo(KDTreeNodeDistance<TPosition, TData> other)
        {
            return this.distance.CompareTo(other.distance);
        }

        /// <summary>
        /// The cast is unchecked, so obj must be a boxed KDTreeNodeDistance with the same type
        /// arguments.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.distance.CompareTo(((KDTreeNodeDistance<TPosition, TData>)obj).distance);
        }
    }
}
