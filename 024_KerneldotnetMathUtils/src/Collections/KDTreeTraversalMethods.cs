/*
 * Declares the delegate type for a function that walks a KDTree and yields its nodes through an
 * enumerator.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;

namespace Kernel.dotnet.MathUtils.Collections
{
    public delegate IEnumerator<KDTreeNode<TPosition, T>> KDTreeTraversalMethod<T, TPosition>(KDTree<TPosition, T> tree) where TPosition : IVector, new();
}
