/*
 * Lets a visual object carry one arbitrary value, read and replaced through Data.
 */
using SolraVio.Tools.Modeler;
using Framework3D.Value_objects.Colinear_Edge;
using Framework3D.Value_objects.Infills;
using Framework3D.Wireframe;
using GlmSharp;
using Kernel.dotnet.Wireframe;

namespace SolraVio.VisualObjects
{
    public interface IBindedObject
    {
        object Data { get; set; }
    }
}
