/*
 * Answers position-to-vertex lookups for one wireframe group. It keeps its own list of the group's
 * vertices and a map keyed by coordinates under the model's approximate comparer. While the map is
 * marked synchronized, lookups go through the map; otherwise they fall back to a linear distance
 * scan of the list. Adding a vertex updates both structures, removing one clears the map, and
 * Update rebuilds the map from the list.
 */
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Collections;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe.Queries
{
    public class AdvancedQueryExecutor : IWireframeQueryExecutor
    {
        public WireframeGroup OwnerGroup { get; }

        private readonly VectorMap<Vect3, WireframeVertex> VertexMap;
        private readonly List<WireframeVertex> VertexList;
        private ApproximateComparer DefaultApx;

        /// <summary>
        /// True only while VertexMap holds the entries rebuilt from VertexList; FindVertex picks
        /// its lookup path from this flag.
        /// </summary>
        private bool vertexMapSynchronized;

        public AdvancedQueryExecutor(WireframeGroup ownerGroup)
        {
            this.OwnerGroup = ownerGroup;
            this.DefaultApx = WireframeModel.Apx;
           
            VertexMap = new VectorMap<Vect3, WireframeVertex>(DefaultApx);

            // Snapshot of the group's vertices at construction; later additions and removals
            // arrive through AddVertex and RemoveVertex.
            VertexList = ownerGroup.Verts.ToList();

            // The flag starts false, so this builds the map from the snapshot right away.
            Update();
        }

        private void RebuildVertexMap()
        {
            this.VertexMap.Clear();
            foreach (var v in VertexList)
            {
                // Vertices whose coordinates the comparer treats as equal collapse to one key, and
                // the later one in the list wins.
                this.VertexMap[v.Coords] = v;
            }

            this.vertexMapSynchronized = true;
        }

        public WireframeVertex FindVertex(Vect3 position)
        {
            if (this.vertexMapSynchronized)
            {
                WireframeVertex found;
                if (!VertexMap.TryGetValue(position, out found))
                    return null;
                return found;
            }
            else
            {
                // Returns the first vertex whose distance to position the comparer treats as zero,
                // or null when none does.
                return VertexList.FirstOrDefault(v => DefaultApx.IsZero(Vect3.Distance(v.Coords, position)));
            }
        }

        public void Update()
        {
            if (!this.vertexMapSynchronized)
            {
                RebuildVertexMap();
            }
        }

        public void AddVertex(WireframeVertex pVertex)
        {
            VertexList.Add(pVertex);
            this.VertexMap[pVertex.Coords] = pVertex;
        }

        public void RemoveVertex(WireframeVertex pVertex)
        {
            VertexList.Remove(pVertex);
            VertexMap.Clear();
            // An empty list leaves nothing to index, so the cleared map already matches it;
            // otherwise lookups scan linearly until Update rebuilds the map.
            this.vertexMapSynchronized = VertexList.Count == 0;
        }

        public void Invalidate()
        {
            vertexMapSynchronized = false;
        }
    }
}
