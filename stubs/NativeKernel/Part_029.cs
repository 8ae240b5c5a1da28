// Stand-in for the native C++ scene graph of the CAD kernel (SceneGraph::* objects, the picking ray
// and pyramid, the matrix stack layout and the Module1 entry points that 029_KerneldotnetSceneGraph
// calls). The kernel is not rebuilt: the objects are opaque blocks, the picking shapes and the
// matrix stack carry the values the managed scene graph works with, and the setters keep nothing.
using System;
using System.Runtime.InteropServices;
using GlmSharp;

namespace SceneGraph
{
    public enum GraphElement_Type
    {
        GraphElement_kind,
        Mesh_kind,
        Edge_kind,
        ExecutionInfill_kind
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct GraphElement { public GraphElement_Type Kind; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Mesh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Node { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Grid { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Infill { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct InfillBase { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Line { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct SGLineGroup { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct SGShape { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct SGPolygon { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Polyline { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Pyramid { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Sphere { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Treatment { }

    namespace Picking
    {
        /// <summary>A picking ray: origin and unit direction, in world space.</summary>
        public struct Ray
        {
            public vec3 Origin;
            public vec3 Direction;
        }

        /// <summary>A picking volume: up to six planes (normal, offset); a point is inside when
        /// dot(normal, p) + offset is not negative for every plane.</summary>
        public struct Pyramid
        {
            public vec4 P0, P1, P2, P3, P4, P5;
            public int PlaneCount;
        }
    }
}

/// <summary>Native layouts of the kernel's math types.</summary>
public static class MathLayouts
{
    /// <summary>The matrix stack handed down a picking walk: the transform from the current
    /// element's parent to world space.</summary>
    public struct ef
    {
        public mat4 Transform;
        public bool Set;

        public mat4 Matrix => Set ? Transform : mat4.Identity;
    }
}

partial class Module1
{
    private static unsafe bool* NewFlag() { bool* p = (bool*)Marshal.AllocHGlobal(1); *p = false; return p; }

    /// <summary>Native flags shared by all nodes (coordinates shown) and all infills (normals shown).</summary>
    internal static unsafe bool* gut = NewFlag();
    internal static unsafe bool* gus = NewFlag();

    /// <summary>Full turn and start angle of the generated round outlines (slotted hole, rounded rectangle).</summary>
    internal static double gdn = 2d * Math.PI;
    internal static double gdo = Math.PI / 2d;

    internal static unsafe global::SceneGraph.GraphElement_Type GetElementType(global::SceneGraph.GraphElement* element)
    {
        return element == null ? global::SceneGraph.GraphElement_Type.GraphElement_kind : element->Kind;
    }

    internal static unsafe void izg(global::SceneGraph.Node* node, bool isProminent) { }
    internal static unsafe void iya(global::SceneGraph.Grid* grid, global::SceneGraph.GraphElement* element) { }
    internal static unsafe void ixw(global::SceneGraph.InfillBase* infill) { }
    internal static unsafe void iyi(global::SceneGraph.Infill* infill, bool visible) { }
    internal static unsafe void iyh(global::SceneGraph.Infill* infill, bool visible) { }
    internal static unsafe void iyg(global::SceneGraph.Infill* infill, bool visible) { }
    internal static unsafe void jam(global::SceneGraph.SGLineGroup* group, global::SceneGraph.Line* line) { }
    internal static unsafe void jat(global::SceneGraph.SGShape* shape, global::SceneGraph.SGPolygon* polygon) { }
}
