using System.Collections.Generic;
using Presentation.StaticConstruction.Dialog.Control;

namespace Presentation.StaticConstruction.View3d.Tool
{
    /// <summary>
    /// The tools of the 3D view by their type; one of them at most is enabled, as the view's user
    /// tool, and gets the view's events.
    /// </summary>
    public class ViewToolsManager
    {
        private readonly StaticCalculation3DControl _control;
        private readonly Dictionary<ViewToolType, ViewTool> _tools = new Dictionary<ViewToolType, ViewTool>();
        private ViewToolType _activeTool = ViewToolType.None;

        public ViewToolsManager(StaticCalculation3DControl control)
        {
            _control = control;
        }

        /// <summary>
        /// Registers the tool for its type, in place of one registered before.
        /// </summary>
        public void AddTool(ViewToolType type, ViewTool tool)
        {
            _tools[type] = tool;
        }

        /// <summary>
        /// The tool registered for the type, or null.
        /// </summary>
        public ViewTool GetTool(ViewToolType type)
        {
            ViewTool tool;
            return _tools.TryGetValue(type, out tool) ? tool : null;
        }

        public ViewToolType GetActiveToolType()
        {
            return _activeTool;
        }

        /// <summary>
        /// Stops the enabled tool and starts the tool of the type as the view's user tool; a type
        /// with no tool leaves none enabled.
        /// </summary>
        public void EnableTool(ViewToolType type)
        {
            DisableTool();
            ViewTool tool = GetTool(type);
            if (tool == null)
                return;
            _activeTool = type;
            _control.UserTool = tool;
            tool.OnToolStart();
        }

        /// <summary>
        /// Stops the enabled tool and takes it off the view.
        /// </summary>
        public void DisableTool()
        {
            ViewTool tool = GetTool(_activeTool);
            _activeTool = ViewToolType.None;
            if (tool == null)
                return;
            tool.OnToolStop();
            _control.UserTool = null;
        }

        /// <summary>
        /// The point load part of the load tool.
        /// </summary>
        public PointLoadTool GetPointLoadTool()
        {
            MultiTool loads = GetTool(ViewToolType.PointLineLoad) as MultiTool;
            MultiToolElement element;
            if (loads == null || !loads.Tools.TryGetValue(MultiToolElementType.PointLoad, out element))
                return null;
            return element as PointLoadTool;
        }
    }
}
