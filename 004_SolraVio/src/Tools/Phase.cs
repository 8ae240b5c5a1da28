using SolraVio.Controler;
using Framework3D.VirtualDatabase;
using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Treatment.Base_tools3D.Element_Info;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Tools
{
    /// <summary>
    /// Defines the opperation during the capitole creation
    /// </summary>
    public enum Phase
    {
        /// <summary>
        /// Mirrors SelectionMode, with extra stages FaceDivision and Static; Node is the default
        /// value.
        /// </summary>
        Node,
        Edge,
        ColinearEdge,
        Infill,
        FaceDivision,
        Static,
        AddonInfill
    }
}
