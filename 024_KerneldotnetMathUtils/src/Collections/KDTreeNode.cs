/*
 * Holds one node of a k-d tree: a point position of vector type, its splitting axis, an attached
 * value and two child links. A node with neither child counts as a leaf.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    public class KDTreeNode<TPosition, TData>
        where TPosition : IVector, new()
    {
        public int Axis { get; set; }
        public KDTreeNode<TPosition, TData> Left { get; set; }
        public KDTreeNode<TPosition, TData> Right { get; set; }
        public TData Value { get; set; }

        public bool IsLeaf => Left == null && Right == null;

        public TPosition Position {get;set;}

        public override string ToString()
        {
            return Position.ToString();
        }
    }
}
