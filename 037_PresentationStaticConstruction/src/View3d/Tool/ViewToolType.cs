/*
 * Tool kinds passed to EnableTool and GetTool. Each of the three non-None tools is enabled on
 * particular wizard steps.
 */
using Kernel.dotnet;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.StaticConstruction.View3d.Tool;

namespace Presentation.StaticConstruction.View3d.Tool
{
    /// <summary>
    /// 3d view tool type
    /// </summary>
    public enum ViewToolType
    {
        None,
        PointLineLoad,
        geometryEdit,
        oneBeamEdit
    };
}
