/*
 * Six scene-graph elements in front and back pairs: an ID, a thickness and a Comp.
 */
using Kernel.dotnet.SceneGraph;

namespace Framework3D.VirtualDatabase
{
    public struct InfillInfo
    {
        public GraphElement FrontID;
        public GraphElement BackID;
        public GraphElement FrontThickness;
        public GraphElement BackThickness;
        public GraphElement FrontComp;
        public GraphElement BackComp;
    }
}
