/*
 * Wraps a base vertex, copying its position into Pos2 at construction, and keeps the SEdge objects
 * that touch it, which the SEdge constructor adds through AddEdgeLink. The same edges are exposed
 * as IEdge2 and IGraphEdge.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Topology
{
    internal class SVertex<TBaseVertex> : IVertex2, IGraphVertex where TBaseVertex : IVertex2
    {
        public bool Found;
        public TBaseVertex Vertex;
        public Vect2 Pos2;
        readonly List<SEdge<TBaseVertex>> _edges = new List<SEdge<TBaseVertex>>();

        public SVertex(TBaseVertex vertex)
        {
            Vertex = vertex;
            Pos2 = vertex.Position;
        }

        internal void AddEdgeLink(SEdge<TBaseVertex> edge)
        {
            // Called by the SEdge constructor once per endpoint, so an edge whose two ends are the
            // same vertex is added twice.
            _edges.Add(edge);
        }

        public Vect2 Position => Pos2;
        public IEnumerable<IEdge2> Edges => _edges;
        IEnumerable<IGraphEdge> IGraphVertex.Edges => _edges;
        public int EdgeCount => _edges.Count;
    }
}
