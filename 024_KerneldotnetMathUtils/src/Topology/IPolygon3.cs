#if true
using System.Collections;
using System.Collections.Generic;

namespace Kernel.dotnet.MathUtils.Topology
{
    public interface IPolygon3
    {
        IVertex3 this[int index] { get; set; }
        IEnumerator Vertices { get; }
        int VertexCount { get; }
        int AllVertexCount { get; }
        int HoleCount { get; }
        IEdge3 GetEdge(int p_index);
        void AddVertex(IVertex3 p_vertex);
        void RemoveVertex(int p_index);
        IPolygon3 GetHole(int p_index);
        List<IPolygon3> Holes { get; }
    }
}
#endif
