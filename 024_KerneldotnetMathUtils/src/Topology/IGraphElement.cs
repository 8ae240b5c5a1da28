using System.Collections.Generic;

namespace Kernel.dotnet.MathUtils.Topology
{
    /// <summary>
    /// If the type of the dimension of the element is not relevant to the context, you can use these interfaces.
    /// </summary>
    public interface IGraphVertex
    {
        /// <summary>
        /// Edges at this vertex, with their count.
        /// </summary>
        IEnumerable<IGraphEdge> Edges { get; }
        int EdgeCount { get; }
    }

    /// <summary>
    /// Edge that links two vertices.
    /// </summary>
    public interface IGraphEdge
    {
        IGraphVertex StartVertex { get; }
        IGraphVertex EndVertex { get; }
    }
}
