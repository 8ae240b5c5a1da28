/*
 * Supplies a comparer that never reports two keys as equal, so sorted collections built with it
 * keep entries whose keys compare equal, plus a container of vertex and edge dictionaries and a
 * list of name and integer pairs whose virtual getters return the live collections, not copies.
 */
using Kernel.dotnet.Framework;
using System;
using System.Collections.Generic;

namespace Framework3D
{
    /// <summary>
    /// Compare(x, x) also yields 1, so an equal key always sorts after the existing one instead of
    /// being rejected as a duplicate.
    /// </summary>
    internal class DuplicateKeyComparer<TKey> : IComparer<TKey> where TKey : IComparable
    {
        public int Compare(TKey x, TKey y)
        {
            int result = x.CompareTo(y);
            if (result == 0)
                return 1; // Handle equality as beeing greater
            else
                return result;
        }
    }

    public class IndexedWireframeObjects : IIndexedWireframeObjects
    {
        /// <summary>
        /// The three dictionaries map each vertex or edge to an int array; nothing here sets or
        /// checks the array lengths.
        /// </summary>
        public Dictionary<IWireframeVertex, int[]> IndexedVertices = new Dictionary<IWireframeVertex, int[]>();
        public Dictionary<IWireframeEdge, int[]> IndexedEdges = new Dictionary<IWireframeEdge, int[]>();
        public Dictionary<IWireframeEdge, int[]> EdgesPositions = new Dictionary<IWireframeEdge, int[]>();
        public List<Tuple<string, int>> Variables = new List<Tuple<string, int>>();

        /// <summary>
        /// Returns the field itself, so changes made through the result show up in the object and
        /// in any later call.
        /// </summary>
        public virtual Dictionary<IWireframeVertex, int[]> GetIndexedVertices()
        {
            return IndexedVertices;
        }
        public virtual Dictionary<IWireframeEdge, int[]> GetIndexedEdges()
        {
            return IndexedEdges;
        }
        public virtual Dictionary<IWireframeEdge, int[]> GetEdgesPositions()
        {
            return EdgesPositions;
        }
        public virtual List<Tuple<string, int>> GetVariables()
        {
            return Variables;
        }
    }


}
