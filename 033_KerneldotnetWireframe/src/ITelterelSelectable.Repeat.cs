/*
 * Declares a single method toggling an implementer's selected state.
 */
using Kernel.dotnet.SceneGraph;

namespace Kernel.dotnet.Wireframe
{
    public interface ITelterelSelectable
    {
        void SetSelected(bool val);
    }
}
