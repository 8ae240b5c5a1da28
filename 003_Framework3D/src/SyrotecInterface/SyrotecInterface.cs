/*
 * CutEdge bundles a wireframe edge with a GlmSharp transform matrix, a level and group IDs;
 * ExecutedSceneElements holds a scene graph root.
 */
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Framework3D.SyrotecInterface
{
    public struct CutEdge
    {
        public WireframeEdge edge;
        public GlmSharp.mat4 transformMatrix;
        public int level;
        public List<int> groupIDs;

        public CutEdge(WireframeEdge Edge, GlmSharp.mat4 Matrix, int Level, int GroupID)
        {
            edge = Edge;
            transformMatrix = Matrix;
            level = Level;
            // The list starts with the single given ID; since List is a reference type, copies of
            // this struct share it.
            groupIDs = new List<int>();
            groupIDs.Add(GroupID);
        }
    }

    public class ExecutedSceneElements
    {
        public GraphElement Root;
    }
}
