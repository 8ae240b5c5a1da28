/*
 * Finds the group that directly holds a given element by searching a scene-graph tree depth first
 * from a starting group.
 */
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;

namespace Presentation.StaticConstruction.View3d
{
    static class ElemTreeHelper
    {
        /// <summary>
        /// Returns null when the element is the start group itself or when no group in the subtree
        /// holds it. A direct holder that is not a StaticGraphElement also yields null, so the
        /// search moves on to later siblings.
        /// </summary>
        public static StaticGraphElement GetParent(GraphElement element, GraphElement searchGroup)
        {
            if (element == searchGroup)
            {
                return null; //Could create a cloop
            }
            if (GroupContains(element, searchGroup))
            {
                return searchGroup as StaticGraphElement;
            }
            foreach (GraphElement child in searchGroup.Children)
            {
                GraphElement node = GetParent(element, child);
                if (node != null)
                {
                    return node as StaticGraphElement;
                }
            }
            return null;
        }

        static bool GroupContains(GraphElement element, GraphElement group)
        {
            foreach (GraphElement child in group.Children)
            {
                if (child == element)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
