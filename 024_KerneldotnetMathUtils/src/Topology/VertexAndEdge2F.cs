/*
 * Declares Vect2F vertices and edges outside IGraphVertex and IGraphEdge, so they don't fit code
 * written for those interfaces.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;

namespace Kernel.dotnet.MathUtils.Topology
{
    public interface IVertex2F
    {
        Vect2F Position { get; }

        IEnumerable<IEdge2F> Edges { get; }
        int EdgeCount { get; }
    }

    public interface IEdge2F
    {
        IVertex2F StartVertex { get; }
        IVertex2F EndVertex { get; }
    }
}
