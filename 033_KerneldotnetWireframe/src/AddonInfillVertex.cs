/*
 * Pairs a wireframe vertex with a 2D offset that starts at zero.
 */
namespace Kernel.dotnet.Wireframe
{
    public class AddonInfillVertex
    {
        public WireframeVertex vertex;
        public GlmSharp.vec2 offset = GlmSharp.vec2.Zero;

        public AddonInfillVertex(WireframeVertex vert)
        {
            vertex = vert;
        }
    }
}
