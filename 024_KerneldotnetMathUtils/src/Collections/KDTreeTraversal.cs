/*
 * Walks a k-d tree from Root through Left and Right links in breadth-first, pre-order, in-order
 * and post-order. Each method is an iterator that returns an IEnumerator, so no work happens until
 * the first MoveNext, and an empty tree yields nothing. Breadth-first keeps a queue; the other
 * three keep an explicit stack instead of recursing, so tree depth is limited by heap memory, not
 * by the call stack.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    public static class KDTreeTraversal
    {
        public static IEnumerator<KDTreeNode<TPosition, T>> BreadthFirst<T, TPosition>(KDTree<TPosition, T> tree) where TPosition : IVector, new()
        {
            if (tree.Root == null)
            {
                yield break;
            }
            // The queue starts with the root. Each dequeued node is yielded before its children
            // are queued, left then right, which gives level order.
            Queue<KDTreeNode<TPosition, T>> queue = new Queue<KDTreeNode<TPosition, T>>(new KDTreeNode<TPosition, T>[]
            {
                tree.Root
            });
            while (queue.Count != 0)
            {
                KDTreeNode<TPosition, T> node = queue.Dequeue();
                yield return node;
                if (node.Left != null)
                {
                    queue.Enqueue(node.Left);
                }
                if (node.Right != null)
                {
                    queue.Enqueue(node.Right);
                }
            }
        }

        public static IEnumerator<KDTreeNode<TPosition, T>> PreOrder<T, TPosition>(KDTree<TPosition, T> tree) where TPosition : IVector, new()
        {
            if (tree.Root == null)
            {
                yield break;
            }
            
            var stack = new Stack<KDTreeNode<TPosition, T>>();
            var node = tree.Root;
            // A node is yielded when first reached, then the walk goes left. When the left side
            // runs out, the last pushed node is popped and the walk moves to its right child. For
            // root A with children B and C, the order is A, B, C.
            while (stack.Count != 0 || node != null)
            {
                if (node != null)
                {
                    stack.Push(node);
                    yield return node;
                    node = node.Left;
                }
                else
                {
                    node = stack.Pop();
                    node = node.Right;
                }
            }
        }

        public static IEnumerator<KDTreeNode<TPosition, T>> InOrder<T, TPosition>(KDTree<TPosition, T> tree) where TPosition : IVector, new()
        {
            if (tree.Root == null)
            {
                yield break;
            }
            var stack = new Stack<KDTreeNode<TPosition, T>>();
            var node = tree.Root;
            // Pushes down the left side without yielding, yields on pop, then moves right. For A
            // with children B and C, the order is B, A, C.
            while (stack.Count != 0 || node != null)
            {
                if (node != null)
                {
                    stack.Push(node);
                    node = node.Left;
                }
                else
                {
                    node = stack.Pop();
                    yield return node;
                    node = node.Right;
                }
            }
        }

        public static IEnumerator<KDTreeNode<TPosition, T>> PostOrder<T, TPosition>(KDTree<TPosition, T> tree) where TPosition : IVector, new()
        {
            if (tree.Root == null)
            {
                yield break;
            }
            
            Stack<KDTreeNode<TPosition, T>> stack = new Stack<KDTreeNode<TPosition, T>>(new KDTreeNode<TPosition, T>[]
            {
                tree.Root
            });
            // previous is the last node examined. Its relation to the stack top tells whether the
            // walk is moving down or coming back up from a child.
            KDTreeNode<TPosition, T> previous = tree.Root;
            while (stack.Count != 0)
            {
                KDTreeNode<TPosition, T> current = stack.Peek();
                // Moving down: push the left child if any, else the right child, else the top is a
                // leaf and is yielded.
                if (previous == current || previous.Left == current || previous.Right == current)
                {
                    if (current.Left != null)
                    {
                        stack.Push(current.Left);
                    }
                    else if (current.Right != null)
                    {
                        stack.Push(current.Right);
                    }
                    else
                    {
                        yield return stack.Pop();
                    }
                }
                else if (current.Left == previous)
                {
                    if (current.Right != null)
                    {
                        stack.Push(current.Right);
                    }
                    else
                    {
                        yield return stack.Pop();
                    }
                }
                else
                {
                    // Coming back from anything other than the right child means the links no
                    // longer match the walk, so InvalidOperationException is thrown. A trace for A
                    // with children B and C yields B, C, A.
                    if (current.Right != previous)
                    {
                        throw new InvalidOperationException();
                    }
                    yield return stack.Pop();
                }
                previous = current;
            }
        }
    }
}
