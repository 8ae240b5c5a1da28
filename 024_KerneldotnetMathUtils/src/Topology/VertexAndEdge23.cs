/*
 * Specializes the untyped graph interfaces for 2D and 3D, with coordinates on vertices and typed
 * end points on edges.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;

namespace Kernel.dotnet.MathUtils.Topology
{
    public interface IVertex2 : IGraphVertex
    {
        Vect2 Position { get; }

        /// <summary>
        /// The new members hide the base ones, so implementers must supply both versions.
        /// </summary>
        new IEnumerable<IEdge2> Edges { get; }
    }

    public interface IEdge2 : IGraphEdge
    {
        new IVertex2 StartVertex { get; }
        new IVertex2 EndVertex { get; }
    }

    public interface IVertex3 : IGraphVertex
    {
        Vect3 Coords { get; }
    }

    public interface IEdge3 : IGraphEdge
    {
        new IVertex3 StartVertex { get; }
        new IVertex3 EndVertex { get; }
    }

}
