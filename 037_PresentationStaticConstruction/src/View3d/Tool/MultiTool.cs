/*
 * Combines several tool elements under one view tool. MultiTool holds them in a dictionary keyed
 * by element type and forwards each start, stop, mouse, key and wheel event to them before calling
 * the base ViewTool handler, whose result it returns. Start and stop reach every element, while
 * input events reach only elements whose Enabled flag is true. Each MultiToolElement reaches the
 * scene, the 3D control, screen projection and commits through the MultiTool passed to its
 * constructor.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.Winforms.GraphicPanel;

namespace Presentation.StaticConstruction.View3d.Tool
{
    public abstract class MultiToolElement
    {
        protected MultiTool _multitool;

        public MultiToolElement(MultiToolElementType type, MultiTool multitool)
        {
            Type = type;
            _multitool = multitool;
        }

        public MultiToolElementType Type { get; protected set; }

        /// <summary>
        /// Every element commits through the same multitool call.
        /// </summary>
        public void CommitChanges()
        {
            _multitool.CommitChanges();
        }

        protected abstract void OnEnabledChanged(bool enabled);

        /// <summary>
        /// Assigning the current value again does not call OnEnabledChanged.
        /// </summary>
        public virtual bool Enabled
        {
            get => enabled;
            set
            {
                if (value == enabled) return;
                enabled = value;
                OnEnabledChanged(value);
            }
            
        }

        /// <summary>
        /// Read from the multitool on each access rather than cached.
        /// </summary>
        protected virtual Scene Scene
        {
            get 
            { 
                return _multitool.GetScene(); 
            }
        }

        protected virtual StaticCalculation3DControl Control
        {
            get
            {
                return _multitool.GetControl();
            }
        }

        /// <summary>
        /// Gets the position on screen from 3d position (where 3d position is on an actual structure)
        /// </summary>
        /// <param name="positionOnStructure">The position on structure</param>
        public Vect2 GetPositionOnScreen(Vect3 positionOnStructure)
        {
            // Converts the 3D point with SConv.Vect before projecting it through the multitool.
            return _multitool.GetPositionOnScreen(SConv.Vect(positionOnStructure));
        }

        /// <summary>
        /// Gets the interesction Point on Lineand point that is ortogonal to that line. Line is defined by in 3d reprezented by point and direction.
        /// Point to intersect in 2d space defines point closest to the existing line in 3d space
        /// </summary>
        /// <param name="linePoint">Linear space 3d point</param>
        /// <param name="lineDirection">Direction of the line</param>
        /// <param name="pointToIntersect">The vector representation of the point we want to intersect with it's orthgonal</param>
        public Vect2F GetIntersectionPointOfLineAndPoint(Vect2F linePoint, Vect2F lineDirection, Vect2F pointToIntersect)
        {
            return ViewTool.GetIntersectionPointOfLineAndPoint(linePoint, lineDirection, pointToIntersect);
        }

        /// <summary>
        /// Get 3d point on another 3d point by distance
        /// </summary>
        /// <param name="start">Start point</param>
        /// <param name="end">End point</param>
        /// <param name="distance">The distance</param>
        public Vect3 GetPointOnLine(Vect3 start, Vect3 end, double distance)
        {
           return ViewTool.GetPointOnLine(start, end, distance);
        }

        /// <summary>
        /// The default handlers do nothing, so an element overrides only the events it reacts to.
        /// </summary>
        public virtual void OnToolStart()
        {

        }

        public virtual void OnToolStop()
        {
            
        }

        public virtual void OnLeftButtonUp(Vect2F pMousepos)
        {
        }
        public virtual void OnMouseMove(Vect2F mousepos, System.Windows.Forms.MouseButtons buttons)
        {
        }
        public virtual void OnLeftButtonDown(Vect2F mousepos)
        {
        }

        public virtual void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
        }

        public virtual void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
        }

        public virtual void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        public virtual void OnDoubleClick(Vect2F mousepos)
        {
        }

        public virtual void OnMouseWheel(int delta)
        {
        }

        /// <summary>
        /// Backing field for Enabled, so elements start enabled.
        /// </summary>
        protected bool enabled = true;
    }

    public class MultiTool : ViewTool
    {
        private StaticCalculation3DControl _control;

        public MultiTool(Scene scene, StaticCalculation3DControl control) : base(scene, control)
        {
            // Holds one element per type, and forwarding order follows the dictionary's
            // enumeration, which does not keep insertion order.
            Tools = new ConcurrentDictionary<MultiToolElementType, MultiToolElement>();
            _control = control;
        }

        public StaticCalculation3DControl GetControl()
        {
            return _control;
        }

        public Scene GetScene()
        {
            return Scene;
        }

        public ConcurrentDictionary<MultiToolElementType, MultiToolElement> Tools { get; private set; }

        /// <summary>
        /// Every registered element is started, whether enabled or not.
        /// </summary>
        public override void OnToolStart()
        {
            foreach(var tool in Tools.Values)
            {
                tool.OnToolStart();
            }
        }

        /// <summary>
        /// Every registered element is stopped, whether enabled or not.
        /// </summary>
        public override void OnToolStop()
        {
            foreach (var tool in Tools.Values)
            {
                tool.OnToolStop();
            }
        }

        /// <summary>
        /// Each enabled element sees the event, but the return value comes only from the base
        /// handler, so elements cannot mark an event as handled.
        /// </summary>
        public override bool OnLeftButtonUp(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnLeftButtonUp(mousepos);
            }
            return base.OnLeftButtonUp(mousepos);
        }

        public override bool OnLeftButtonDown(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnLeftButtonDown(mousepos);
            }
            return base.OnLeftButtonDown(mousepos);
        }

        public override bool OnMouseMove(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos, System.Windows.Forms.MouseButtons buttons)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnMouseMove(mousepos, buttons);
            }
            return base.OnMouseMove(mousepos, buttons);
        }

        public override bool OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnKeyDown(e);
            }
            return base.OnKeyDown(e);
        }

        public override bool OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnKeyUp(e);
            }
            return base.OnKeyUp(e);
        }

        public override bool OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnKeyPress(e);
            }
            return base.OnKeyPress(e);
        }

        public override bool OnDoubleClick(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnDoubleClick(mousepos);
            }
            return base.OnDoubleClick(mousepos);
        }

        public override bool OnMouseWheel(int delta)
        {
            foreach (var tool in Tools.Values)
            {
                if (tool.Enabled) tool.OnMouseWheel(delta);
            }
            return base.OnMouseWheel(delta);
        }
    }
}
