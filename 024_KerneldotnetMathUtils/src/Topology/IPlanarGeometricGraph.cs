/*
 * Declares a planar graph exposing IVertex2F vertices and IEdge2F edges with their counts, and an
 * extension that also tells whether an edge lies on the contour.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;

namespace Kernel.dotnet.MathUtils.Topology
{
    public interface IPlanarGeometricGraphF
    {
        IEnumerable<IVertex2F> Vertices { get; }
        IEnumerable<IEdge2F> Edges { get; }

        int VertexCount { get; }
        int EdgeCount { get; }
    }

    public interface IPlanarGeometricGraphExtF : IPlanarGeometricGraphF
    {
        bool IsContourEdge(IEdge2F edge);
    }
}
