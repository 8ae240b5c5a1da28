/*
 * Converts between native scene-graph element pointers and managed wrappers, picking the wrapper
 * subclass from the native element's kind, and orders element-distance pairs by distance.
 */
using System;

partial class Module1
{
    /// <summary>
    /// Sorts ascending by the float, and its signature fits a Comparison delegate for List.Sort.
    /// </summary>
    internal static int CompareByDistance(Tuple<Kernel.dotnet.SceneGraph.GraphElement, float> a, Tuple<Kernel.dotnet.SceneGraph.GraphElement, float> b)
    {
        return a.Item2.CompareTo(b.Item2);
    }

    internal unsafe static Kernel.dotnet.SceneGraph.GraphElement WrapGraphElement(global::SceneGraph.GraphElement** element)
    {
        // The argument is a pointer to an element pointer and is dereferenced once; any kind other
        // than these three gets the base GraphElement wrapper.
        switch (GetElementType(*element))
        {
            case global::SceneGraph.GraphElement_Type.Mesh_kind:
                return new Kernel.dotnet.SceneGraph.Mesh(*element);
            case global::SceneGraph.GraphElement_Type.Edge_kind:
                return new Kernel.dotnet.SceneGraph.Edge(*element);
            case global::SceneGraph.GraphElement_Type.ExecutionInfill_kind:
                return new Kernel.dotnet.SceneGraph.ExecutionInfill(*element);
            default:
                return new Kernel.dotnet.SceneGraph.GraphElement(*element);
        }
    }

    internal unsafe static global::SceneGraph.GraphElement* ElementPointer(Kernel.dotnet.SceneGraph.GraphElement elem)
    {
        return elem.ToPointer();
    }
}
