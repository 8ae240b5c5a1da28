/*
 * Base of the vertex, edge and face resources, requiring each to supply equality and a copy.
 */
using System;

namespace Kernel.dotnet.Wireframe.Resources
{
    public abstract class WireframeResource : IEquatable<WireframeResource>
    {
        public abstract bool Equals(WireframeResource other);
        public abstract WireframeResource Clone();
    }
}
