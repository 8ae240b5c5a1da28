using System;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils
{
    /// <summary>
    /// Categorizes points of a polygon chain to statistically salient and superfluous points for the purpose of polygon path simplification.
    /// </summary>
    public class PolygonSimplificationMask
    {
        private readonly Boolean[] _mask;
        private readonly Int32 _simplifiedElementCount;

        private PolygonSimplificationMask(Boolean[] mask, Int32 simplifiedElementCount)
        {
            _mask = mask;
            _simplifiedElementCount = simplifiedElementCount;
        }

        /// <summary>
        /// Creates a new simplification mask for given chain of points.
        /// </summary>
        /// <param name="vertices">The polygon chain of points.</param>
        /// <param name="apx">Approximation comparer.</param>
        /// <returns>The new simplification mask which can be used to simplify the given polygon path.</returns>
        public static PolygonSimplificationMask Create(Vect2[] vertices, ref ApproximateComparer apx)
        {
            var mask = new Boolean[vertices.Length];
            // The first vertex's incoming edge is the closing edge from the last vertex, so vertex
            // 0 can be culled too. An empty array throws here.
            var prev = vertices.First() - vertices.Last();
            prev.Normalize();

            Vect2 current;
            var cullVertexCount = 0;
            for (var i = 0; i < vertices.Length - 1; i++)
            {
                current = vertices[i + 1] - vertices[i];
                current.Normalize();

                // A zero cross product also holds for edges that turn back on themselves, so such
                // spike vertices are culled as well.
                if (apx.IsZero15(Vect2.Cross(prev, current)))
                {
                    mask[i] = true;
                    cullVertexCount++;
                }

                prev = current;
            }

            // Consider the closing edge
            current = vertices.First() - vertices.Last();
            current.Normalize();

            if (apx.IsZero15(Vect2.Cross(prev, current)))
            {
                cullVertexCount++;

                // The last vertex lies on the closing edge.
                mask[mask.Length - 1] = true;
            }

            // The count kept is the vertex count minus the culled vertices; it sizes every output
            // array.
            return new PolygonSimplificationMask(mask, vertices.Length - cullVertexCount);
        }

        /// <summary>
        /// Applies the simplification mask to a given array of points representing a polygon path.
        /// </summary>
        /// <typeparam name="T">Vertex type.</typeparam>
        /// <param name="array">The array containing the vertices.</param>
        /// <returns>Simplified chain of vertices only containing the statistically salient points.</returns>
        public T[] ApplyTo<T>(T[] array)
        {
            // The array must have the same length as the vertices the mask was made from; the mask
            // is indexed per element.
            var cleanArr = new T[_simplifiedElementCount];
            var cleanArrIx = 0;
            for (var i = 0; i < array.Length; i++)
            {
                if (!_mask[i])
                {
                    cleanArr[cleanArrIx] = array[i];
                    cleanArrIx++;
                }
            }

            return cleanArr;
        }

        /// <summary>
        /// Applies the simplification mask to a given list of points representing a polygon path.
        /// </summary>
        /// <typeparam name="T">Vertex type.</typeparam>
        /// <param name="list">The list containing the vertices.</param>
        /// <returns>Simplified chain of vertices only containing the statistically salient points.</returns>
        public T[] ApplyTo<T>(System.Collections.Generic.IList<T> list)
        {
            // Same rule as the array overload: the list length must match the mask.
            var cleanArr = new T[_simplifiedElementCount];
            var cleanArrIx = 0;
            for (var i = 0; i < list.Count; i++)
            {
                if (!_mask[i])
                {
                    cleanArr[cleanArrIx] = list[i];
                    cleanArrIx++;
                }
            }

            return cleanArr;
        }
    }
}
