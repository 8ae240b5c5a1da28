/*
 * A wireframe group whose model constructor binds it to that model and takes its id from the
 * model's group id provider.
 */
using Kernel.dotnet.Wireframe.Serialization;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeConstructionGroup : WireframeGroup
    {
        public WireframeConstructionGroup() : base()
        {
        }

        public WireframeConstructionGroup(WireframeModel wireframe) : base()
        {
            Model = wireframe;
            IntID = wireframe.GroupIdProvider.NewId();
        }
    }
}
