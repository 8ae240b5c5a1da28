/*
 * A List of node–distance pairs under its own name. One constructor creates an empty list; the
 * other passes an initial capacity to List.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    public class KDTreeNodeList<TPosition, TData> : List<KDTreeNodeDistance<TPosition, TData>> where TPosition : IVector, new()
    {
        public KDTreeNodeList(): base()
        {
        }

        public KDTreeNodeList(int capacity) : base(capacity)
        {
        }
    }
}
