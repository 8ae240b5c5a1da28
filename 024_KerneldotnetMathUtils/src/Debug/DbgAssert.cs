/*
 * Provides static assertion checks that throw AssertationFailedException, or an exception the
 * caller supplies, when a condition on booleans, nulls, collections, index ranges or triangle
 * index buffers does not hold. Most methods carry [Conditional("DEBUG")], so calls to them,
 * including the evaluation of their arguments, are removed unless the calling build defines DEBUG.
 * IndicesUnique depends on STRICT_ASSERTATIONS instead, and Invertable runs in every build. Some
 * single-condition overloads call Debugger.Break before throwing, so an attached debugger stops at
 * the failure. The mesh checks read the int array as consecutive triples, one triangle per three
 * indices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Kernel.dotnet.MathUtils.Collections;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Debug
{
    public class DbgAssert
    {
        /// <summary>
        /// Breaks into an attached debugger first, then throws; the default message is used only
        /// when message is null.
        /// </summary>
        [Conditional("DEBUG")]
        public static void True(bool expression, string message = null)
        {
            if (!expression)
            {
                System.Diagnostics.Debugger.Break();
                throw new AssertationFailedException(message ?? "expression must be true!");
            }
        }


        /// <summary>
        /// Lets the caller choose the exception type. exFunc is invoked only on failure, so
        /// building the exception costs nothing when the check passes.
        /// </summary>
        [Conditional("DEBUG")]
        public static void True(bool expression, Func<Exception> exFunc)
        {
            if (!expression)
            {
                System.Diagnostics.Debugger.Break();
                throw exFunc();
            }
        }

        /// <summary>
        /// Passes only if every argument is true; an empty call passes because All on an empty
        /// sequence returns true. Unlike the single-bool overload, it does not break into the
        /// debugger.
        /// </summary>
        [Conditional("DEBUG")]
        public static void True(params bool[] expressions)
        {
            if (!expressions.All(b => b))
            {
                throw new AssertationFailedException("expression must be true!");
            }
        }

        [Conditional("DEBUG")]
        public static void False(bool expression, string message = null)
        {
            if (expression)
            {
                System.Diagnostics.Debugger.Break();
                throw new AssertationFailedException(message ?? "expression must be false!");
            }
        }


        [Conditional("DEBUG")]
        public static void False(bool expression, Func<Exception> exFunc)
        {
            if (expression)
            {
                System.Diagnostics.Debugger.Break();
                throw exFunc();
            }
        }

        /// <summary>
        /// Checks the logical implication p → q, so only p true with q false fails; p=false with
        /// q=false passes.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Implicates(bool p, bool q, string message = null)
        {
            if (p && !q)
            {
                throw new AssertationFailedException(message ?? "Implication (!p || q) must be true!");
            }
        }

        /// <summary>
        /// Throws NullReferenceException rather than AssertationFailedException, so handlers that
        /// catch the assertion type will not see this failure. objName is used only in the message.
        /// </summary>
        [Conditional("DEBUG")]
        public static void NotNull(object obj, string objName = "object")
        {
            if (obj == null)
            {
                throw new System.NullReferenceException(objName + " can not be null!");
            }
        }

        [Conditional("DEBUG")]
        public static void IsNull(object obj, string objName = "object")
        {
            if (obj != null)
            {
                throw new AssertationFailedException(objName + " must be null!");
            }
        }

        /// <summary>
        /// Fails if any argument is null. If a single object[] is passed, its elements are checked
        /// rather than the array itself.
        /// </summary>
        [Conditional("DEBUG")]
        public static void NotNull(params object[] entities)
        {
            if (entities.Any(o => o == null))
            {
                throw new AssertationFailedException("Object can't be null!");
            }
        }

        [Conditional("DEBUG")]
        public static void IsNull(params object[] entities)
        {
            if (entities.Any(o => o != null))
            {
                throw new AssertationFailedException("Object must be null!");
            }
        }

        /// <summary>
        /// Has no Conditional attribute, so it runs in release builds as well; the result rests
        /// entirely on Matrix4F.IsInvertable.
        /// </summary>
        public static void Invertable(Matrix4F matrix, string message = null)
        {
            if (!matrix.IsInvertable)
            {
                throw new AssertationFailedException(message ?? "Must be invertable!");
            }
        }

        /// <summary>
        /// Enumerates entities once and stops at the first element that fails predicate; an empty
        /// sequence passes.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ForAll<T>(IEnumerable<T> entities, Func<T, bool> predicate, string message = null)
        {
            if (!entities.All(predicate))
            {
                throw new AssertationFailedException(message ?? "Predicate must be true for all value!");
            }
        }

        /// <summary>
        /// The range is half-open: with min 0 and max 3, the values 0, 1 and 2 pass and 3 fails.
        /// </summary>
        [Conditional("DEBUG")]
        public static void AllInRange(IEnumerable<int> values, int min, int max, string message = null)
        {
            foreach (var value in values)
            {
                if (value < min || value >= max)
                {
                    throw new AssertationFailedException(message ?? string.Format("value not in range [{0},{1}[", min, max));
                }
            }
        }
        /// <summary>
        /// Array form of the same half-open check, indexing directly instead of enumerating.
        /// </summary>
        [Conditional("DEBUG")]
        public static void AllInRange(int[] values, int min, int max, string message = null)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if(values[i] < min || values[i] >= max)
                {
                    throw new AssertationFailedException(message ?? string.Format("value not in range [{0},{1}[", min, max));
                }
            }
        }

        /// <summary>
        /// Fails only when Count is zero.
        /// </summary>
        [Conditional("DEBUG")]
        public static void NotEmpty<T>(ICollection<T> collection, string message = null)
        {
            if (collection.Count == 0)
            {
                throw new AssertationFailedException(message ?? "Collection must not be empty!");
            }
        }

        /// <summary>
        /// Uses the collection's own Contains, so equality follows that collection's comparer.
        /// </summary>
        [Conditional("DEBUG")]
        public static void NotContains<T>(ICollection<T> collection, T obj, string msg = null)
        {
            if (collection.Contains(obj))
            {
                throw new AssertationFailedException(msg ?? "Object already is already present in " + collection.GetType().Name + "!");
            }
        }
        [Conditional("DEBUG")]
        public static void Contains<T>(ICollection<T> collection, T obj, string msg = null)
        {
            if (!collection.Contains(obj))
            {
                throw new AssertationFailedException(msg ?? "Object not found in " + collection.GetType().Name + "!");
            }
        }

        /// <summary>
        /// Values listed in exceptions are skipped and may repeat freely. For example, indices
        /// {1,-1,2,-1} with exceptions {-1} pass, while {1,2,1} fails on the second 1.
        /// </summary>
        [Conditional("STRICT_ASSERTATIONS")]
        public static void IndicesUnique(int[] indices, string message = null, params int[] exceptions)
        {
            var dict = new Dictionary<int, int>(indices.Length);
            for (int i = 0; i < indices.Length; i++)
            {
                // Every index is compared against all exceptions, so the cost grows with indices ×
                // exceptions.
                bool exception = false;
                foreach (var excep in exceptions)
                {
                    if (indices[i] == excep)
                        exception = true;
                }
                if (!exception)
                {
                    if (!dict.ContainsKey(indices[i]))
                    {
                        dict[indices[i]] = i;
                    }
                    else
                    {
                        throw new AssertationFailedException(message ?? "indices must be unique!");
                    }
                }

            }
        }

        [Conditional("DEBUG")]
        public static void TrianglesUnique(int[] indices, string message = null)
        {
            // Triangles are compared as Int32Triplet keys, so whether a rotated or reordered copy
            // counts as a duplicate depends on Int32Triplet's equality.
            var dict = new Dictionary<Int32Triplet, int>(indices.Length / 3);
            // Expects indices.Length to be a multiple of three; each step reads one triangle.
            for (int i = 0; i < indices.Length; i += 3)
            {
                var triple = new Int32Triplet(indices[i], indices[i + 1], indices[i + 2]);
                if (!dict.ContainsKey(triple))
                {
                    dict[triple] = i;
                }
                else
                {
                    throw new AssertationFailedException(message ?? "triangles must be unique!");
                }
            }
        }

        /// <summary>
        /// Requires each edge, taken in winding order as (a,b), (b,c), (c,a), to occur at most once
        /// across all triangles. For example, triangles (0,1,2) and (0,1,3) both yield edge (0,1),
        /// so the check fails.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ManifoldTopology(int[] indices, string message = null)
        {
            // A capacity of indices.Length fits every entry, since each triangle adds three edges
            // for its three indices.
            var edgeOccurences = new Dictionary<Int32Pair, int>(indices.Length);

            for (int i = 0; i < indices.Length; i += 3)
            {
                var edge1 = new Int32Pair(indices[i], indices[i + 1]);
                var edge2 = new Int32Pair(indices[i + 1], indices[i + 2]);
                var edge3 = new Int32Pair(indices[i + 2], indices[i]);

                CheckEdge(edge1, edgeOccurences, message);
                CheckEdge(edge2, edgeOccurences, message);
                CheckEdge(edge3, edgeOccurences, message);
            }

        }

        /// <summary>
        /// Records the first sighting of an edge with the value 1 and throws on any second
        /// sighting, so a stored value never exceeds 1.
        /// </summary>
        private static void CheckEdge(Int32Pair edge, Dictionary<Int32Pair, int> edgeOccurences, string exceptionMessage)
        {
            int count;
            if (!edgeOccurences.TryGetValue(edge, out count))
            {
                edgeOccurences[edge] = 1;
            }
            else
            {
                throw new AssertationFailedException(exceptionMessage ?? "nonmanifold topology!");
            }
        }


    }
}
