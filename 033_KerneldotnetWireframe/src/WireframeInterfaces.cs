// The views of the wireframe's elements that the framework (numbering, static calculation,
// virtual database) works through; WireframeVertex, WireframeEdge, WireframeFace and
// WireframeAddonInfill implement them.
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Framework
{
    public interface IWireframeVertex
    {
        Vect3 Coords { get; }
    }

    public interface IWireframeEdge
    {
    }

    public interface IWireframeFace
    {
    }

    public interface IWireframeAddonInfill
    {
    }

    public interface IIndexedWireframeObjects
    {
    }
}
