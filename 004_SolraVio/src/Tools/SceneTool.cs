/*
 * Base for tools that work on a scene; it keeps the scene passed to the constructor, which only
 * this class can replace.
 */
using System.Windows.Forms;
using Kernel.dotnet.SceneGraph;
using Framework3D.VirtualDatabase;
using Presentation.Winforms.GraphicPanel;

namespace SolraVio.Tools
{
    public abstract class SceneTool : Tool
    {
        public FrameworkScene Scene { get; private set; }

        public SceneTool(FrameworkScene scene)
        {
            Scene = scene;
        }
    }
}
