/*
 * Small pair and triplet types used as dictionary or set keys through IEquatable and GetHashCode.
 * UnorderedPair treats (a, b) and (b, a) as equal. Int32Pair, Int32PairC and Int32Triplet compare
 * field by field, so order matters. Their Ordered helpers put the smaller value first, letting
 * callers normalise a pair before using it as a key. Int32PairC holds the same data as Int32Pair
 * but is a class, so it is passed by reference and can be null.
 */
using System;

namespace Kernel.dotnet.MathUtils.Collections
{
    public struct UnorderedPair<T> : IEquatable<UnorderedPair<T>>
    {
        public T First, Second;
        public UnorderedPair(T first, T second)
        {
            First = first; Second = second;
        }
        public override int GetHashCode()
        {
            // XOR does not depend on order: (3, 5) and (5, 3) both hash to 6, which agrees with
            // the swapped-order equality below.
            return First.GetHashCode() ^ Second.GetHashCode();
        }
        public bool Equals(UnorderedPair<T> other)
        {
            // First must not be null, because Equals is called on it.
            return (First.Equals(other.First) && Second.Equals(other.Second)) || (First.Equals(other.Second) && Second.Equals(other.First));
        }
    }
    public struct Int32Pair : IEquatable<Int32Pair>
    {
        public int First, Second;
        public Int32Pair(int first, int second)
        {
            First = first; Second = second;
        }
        public override int GetHashCode()
        {
            // (1, 2) and (2, 1) share hash 3 but are not equal. They only collide in hashing.
            return First ^ Second;
        }
        public bool Equals(Int32Pair other)
        {
            return First == other.First && Second == other.Second;
        }
        public static Int32Pair Ordered(int a, int b)
        {
            if (a < b)
            {
                return new Int32Pair(a, b);
            }
            return new Int32Pair(b, a);
        }

        public override string ToString()
        {
            return $"({First},{Second})";
        }
    }

    public class Int32PairC : IEquatable<Int32PairC>
    {
        public int First, Second;
        public Int32PairC(int first, int second)
        {
            First = first; Second = second;
        }
        public override int GetHashCode()
        {
            return First ^ Second;
        }
        /// <summary>
        /// other must not be null, because its fields are read directly.
        /// </summary>
        public bool Equals(Int32PairC other)
        {
            return First == other.First && Second == other.Second;
        }
        public static Int32PairC Ordered(int a, int b)
        {
            if (a < b)
            {
                return new Int32PairC(a, b);
            }
            return new Int32PairC(b, a);
        }

        public override string ToString()
        {
            return $"({First},{Second})";
        }
    }
    /// <summary>
    /// A triplet [ a , b , c ] that can be sorted
    /// can be used instead of Tuple&lt;int,int,int&gt;.
    /// </summary>
    public struct Int32Triplet : IEquatable<Int32Triplet>
    {
        public int A, B, C;
        public Int32Triplet(int a, int b, int c)
        {
            A = a; B = b; C = c;
        }
        public override int GetHashCode()
        {
            // All three fields are combined in the hash. Because Equals checks A, B and C in
            // order, (1, 2, 3) differs from (3, 2, 1).
            return Utils.HashCodeUtil.Hash(A, B, C);
        }
        public bool Equals(Int32Triplet other)
        {
            return A == other.A && B == other.B && C == other.C;
        }
    }
}
