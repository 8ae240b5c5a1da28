/*
 * Plain holder for three settable edge references, with no logic; each stays null until assigned.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe
{
    public class EdgesReferences
    {
        public WireframeEdge edgeGutterReference { get; set; }
        public WireframeEdge edgeRidgeReference { get; set; }
        public WireframeEdge edgeRidgeSymetricalReference { get; set; }
    }

}
