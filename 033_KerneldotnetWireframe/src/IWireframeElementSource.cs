/*
 * Exposes a wireframe's elements as one read-only list and as separate vertex, edge and face
 * sequences.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Kernel.dotnet.Wireframe
{
    public interface IWireframeElementSource
    {
        ReadOnlyCollection<WireframeElement> Elements { get; }
        IEnumerable<WireframeVertex> Verts { get; }
        IEnumerable<WireframeEdge> Edges { get; }
        IEnumerable<WireframeFace> Faces { get; }
    }
}
