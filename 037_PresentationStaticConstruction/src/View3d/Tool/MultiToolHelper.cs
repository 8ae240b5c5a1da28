/*
 * Looks up specific elements inside the multitools held by a ViewToolsManager. Each method fetches
 * the tool registered under a view tool type and, if it is a MultiTool, takes the element stored
 * under an element type and casts it. Each returns null when the tool is missing, is not a
 * MultiTool, lacks that element, or holds an element of another class.
 */
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Dialog.Control;

namespace Presentation.StaticConstruction.View3d.Tool
{
    internal static class MultiToolHelper
    {
        public static PointLoadTool GetPointLoadTool(ViewToolsManager manager)
        {
            var tool = manager.GetTool(ViewToolType.PointLineLoad) as MultiTool;
            if (tool != null && tool.Tools.TryGetValue(MultiToolElementType.PointLoad, out MultiToolElement pointLoadtool))
            {
                return pointLoadtool as PointLoadTool;
            }
            return null;
        }

        public static LineLoadTool GetLineLoadTool(ViewToolsManager manager)
        {
            var tool = manager.GetTool(ViewToolType.PointLineLoad) as MultiTool;
            if (tool != null && tool.Tools.TryGetValue(MultiToolElementType.LineLoad, out MultiToolElement pointLoadtool))
            {
                return pointLoadtool as LineLoadTool;
            }
            return null;
        }

        public static SupportEditTool GetSupportEditTool(ViewToolsManager manager)
        {
            var tool = manager.GetTool(ViewToolType.geometryEdit) as MultiTool;
            if (tool != null && tool.Tools.TryGetValue(MultiToolElementType.SupportsEdit, out MultiToolElement pointLoadtool))
            {
                return pointLoadtool as SupportEditTool;
            }
            return null;
        }
    }
}
