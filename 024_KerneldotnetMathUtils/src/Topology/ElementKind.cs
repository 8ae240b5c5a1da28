using System;

namespace Kernel.dotnet.MathUtils.Topology
{
    /// <summary>
    /// Intended to conveniently represent all three topological elements and maybe some combinations of it, especially to be used as a collection flag.
    /// </summary>
    [Flags]
    public enum ElementKind
    {
        Undefined = 0,
        Vertex = 1 << 0,
        Edge = 1 << 1,
        Face = 1 << 2,
        /// <summary>
        /// Union of every element kind; Undefined stays zero.
        /// </summary>
        All = Vertex | Edge | Face,
    }
}
