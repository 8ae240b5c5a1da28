// The views of the wireframe's elements that the framework (numbering, static calculation,
// virtual database) works through; WireframeVertex, WireframeEdge, WireframeFace and
// WireframeAddonInfill implement them.
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Framework
{
    public interface IWireframeVertex
    {
        Vect3 Coords { get; }
        ObjectId EditId { get; }
    }

    public interface IWireframeEdge
    {
        ObjectId EditId { get; }
    }

    public interface IWireframeFace
    {
        ObjectId EditId { get; }
    }

    public interface IWireframeAddonInfill
    {
    }

    public interface IIndexedWireframeObjects
    {
    }
}
