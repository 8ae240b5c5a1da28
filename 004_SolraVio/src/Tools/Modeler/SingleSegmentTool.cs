/*
 * Places segments in the modeler. Mouse moves and wheel turns preview the segments found under the
 * cursor, with a dimension, and a left click adds them and applies the tool. A left click that
 * finds no segment, or Escape, hands control to the select tool through ChangeToSelectTool.
 */
using SolraVio.Controler;
using SolraVio.Forms.Dimensions;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Windows.Forms;

namespace SolraVio.Tools.Modeler
{
    internal class SingleSegmentTool : AbsModelerTool
    {
        public Action DoubleclickOnNothing;

        public Action<object, MouseEventArgs, object> ChangeToSelectTool;

        public SingleSegmentTool(MainForm mainform, WireframeGroup group, Framework3D.VirtualDatabase.FrameworkScene scene, Camera camera, ModelerSegmentOrientation orientation, bool cutSegmentOnly = false)
          : base(mainform, group, scene, camera, orientation)
        {
            // With cutSegmentOnly set, the base tool's segment search is limited to a face.
            this.LimitedToFace = cutSegmentOnly;
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return false;
            if (this.GetSegments(e.Location))
            {
                this.AddSegments();
                this.OnApplyed();
                return true;
            }
            // The picked edges, dimension locks or dimensions are passed on, so the select tool
            // can act on what was clicked.
            object objs = this.picker.RetrieveTypes<WireframeEdge, DimensionLock, Dimension>();
            Action<object, MouseEventArgs, object> andRaiseSelectTool = this.ChangeToSelectTool;
            if (andRaiseSelectTool != null)
                andRaiseSelectTool(sender, e, objs);
            return false;
        }

        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            // Returning the ClearFeedback result forces a redraw when stale feedback was removed,
            // even though no new segment was found.
            bool needsRedraw = this.ClearFeedback();
            if (this.GetSegments(e.Location))
            {
                if (this.DrawFeedBackSegments())
                    this.DrawFeedbackDimension();
                return true;
            }
            return needsRedraw;
        }

        /// <summary>
        /// Delegates so the preview follows the cursor after a zoom.
        /// </summary>
        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            return this.OnMouseMove(sender, e);
        }

        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                this.Scene.Camera.Focus(Scene, Scene.Root);
                return true;
            }
            Action doubleclickOnNothing = this.DoubleclickOnNothing;
            if (doubleclickOnNothing != null)
                doubleclickOnNothing();
            return true;
        }

        public override bool OnKeyPress(object sender, Keys e)
        {
            if (e == Keys.Escape)
            {
                Action<object, MouseEventArgs, object> andRaiseSelectTool = this.ChangeToSelectTool;
                if (andRaiseSelectTool != null)
                    andRaiseSelectTool(sender, null, null);
            }
            return base.OnKeyPress(sender, e);
        }
    }
}
