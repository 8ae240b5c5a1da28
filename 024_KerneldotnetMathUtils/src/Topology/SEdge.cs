/*
 * Edge joining two SVertex wrappers, exposed as both IEdge2 and IGraphEdge; its constructor
 * registers the edge with both endpoints, so each vertex's edge list stays in step with the edges
 * built.
 */
namespace Kernel.dotnet.MathUtils.Topology
{
    internal class SEdge<TVertex> : IEdge2, IGraphEdge where TVertex : IVertex2
    {
        readonly SVertex<TVertex> _v1;
        readonly SVertex<TVertex> _v2;
        public bool Found;

        public SEdge(SVertex<TVertex> v1, SVertex<TVertex> v2)
        {
            _v1 = v1;
            _v2 = v2;

            v1.AddEdgeLink(this);
            v2.AddEdgeLink(this);
        }

        public IVertex2 StartVertex => _v1;

        public IVertex2 EndVertex => _v2;

        IGraphVertex IGraphEdge.EndVertex => _v2;

        IGraphVertex IGraphEdge.StartVertex => _v1;
    }
}
