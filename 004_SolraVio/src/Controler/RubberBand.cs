/*
 * Draws a screen-space selection rectangle as four line segments in the 3D scene and turns it into
 * a picking volume. InitRubberband starts a drag and adds the lines under a new scene node,
 * UpdateRubberband moves the end corner and reshapes them, GetIntersectedElements sorts the
 * corners and picks inside the pyramid they span, and ClearRubberband detaches the node. Update
 * and Clear do nothing until Init has created that node.
 */
using Framework3D.VirtualDatabase;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolraVio.Controler
{
    public class RubberBand
    {
        #region Private fields

        /// <summary>
        /// Screen pixel corners of the drag; Start is the press point, End follows the pointer, and
        /// they stay unordered until GetIntersectedElements sorts them.
        /// </summary>
        private Point rubberBandStart;
        private Point rubberBandEnd;

        /// <summary>
        /// Parent of the four edges; non-null exactly while a rectangle exists, which is what Init
        /// and Clear test.
        /// </summary>
        private GraphElement rbRoot;
        private Line rbLine0;
        private Line rbLine1;
        private Line rbLine2;
        private Line rbLine3;

        private bool lassoInUse;

        #endregion Private fields

        #region Properties

        public FrameworkScene Scene
        {
            get;
            private set;
        }

        #endregion Properties

        #region Constructors
        public RubberBand(FrameworkScene scene)
        {
            this.Scene = scene;
        }

        #endregion Constructors

        #region Set/Get
        public bool LassoInUse
        {
            get
            {
                return lassoInUse;
            }
            set
            {
                lassoInUse = value;
            }
        }
        public Point RubberBandStart
        {
            get
            {
                return rubberBandStart;
            }
            set
            {
                rubberBandStart = value;
            }
        }
        public Point RubberBandEnd
        {
            get
            {
                return rubberBandEnd;
            }
            set
            {
                rubberBandEnd = value;
            }
        }
        #endregion Set/Get

        #region Public methods
        /// <summary>
        /// True only while a drag is active and the pointer has left the start pixel, so a plain
        /// click does not count.
        /// </summary>
        public bool isInuse()
        {
            return LassoInUse && RubberBandStart != RubberBandEnd;
        }
        #region Rubber Band
        /// <summary>
        /// Ignored while a rectangle already exists. Start and End both become the given point, so
        /// all four corners coincide until Update moves End.
        /// </summary>
        public void InitRubberband(Point coordinates)
        {
            if (rbRoot == null)
            {
                LassoInUse = true;

                Kernel.dotnet.SceneGraph.Picking.Ray rbOriginaltopLeftRay, rbOriginaltopRightRay, rbOriginalbottomLeftRay, rbOriginalbottomRightRay;
                vec3 p1, p2, p3, p4;

                RubberBandStart = RubberBandEnd = coordinates;
                // Top-right takes End.X with Start.Y, and bottom-left takes Start.X with End.Y.
                rbOriginaltopLeftRay = Scene.Camera.Cast(RubberBandStart);
                rbOriginaltopRightRay = this.Scene.Camera.Cast(new Point(RubberBandEnd.X, RubberBandStart.Y));
                rbOriginalbottomRightRay = this.Scene.Camera.Cast(RubberBandEnd);
                rbOriginalbottomLeftRay = this.Scene.Camera.Cast(new Point(RubberBandStart.X, RubberBandEnd.Y));

                // Each corner sits one unit along its camera ray from the ray origin, not on the
                // model.
                p1 = rbOriginaltopLeftRay.Origin + rbOriginaltopLeftRay.Direction * 1f;
                p2 = rbOriginaltopRightRay.Origin + rbOriginaltopRightRay.Direction * 1f;
                p3 = rbOriginalbottomRightRay.Origin + rbOriginalbottomRightRay.Direction * 1f;
                p4 = rbOriginalbottomLeftRay.Origin + rbOriginalbottomLeftRay.Direction * 1f;

                rbLine0 = new Line(p1, p2, new vec4(1f, 0.5f, 0f, 1f));
                rbLine1 = new Line(p2, p3, new vec4(1f, 0.5f, 0f, 1f));
                rbLine2 = new Line(p3, p4, new vec4(1f, 0.5f, 0f, 1f));
                rbLine3 = new Line(p4, p1, new vec4(1f, 0.5f, 0f, 1f));

                rbRoot = new GraphElement();
                rbRoot.Children.Add(rbLine0);
                rbRoot.Children.Add(rbLine1);
                rbRoot.Children.Add(rbLine2);
                rbRoot.Children.Add(rbLine3);

                Scene.Root.Children.Add(rbRoot);
                Scene.Invalidate(rbRoot);
            }
        }
        /// <summary>
        /// Only End changes; the existing lines are reshaped in place and each is invalidated so
        /// the scene redraws it.
        /// </summary>
        public void UpdateRubberband(Point coordinates)
        {
            if (LassoInUse && rbRoot != null)
            {
                Kernel.dotnet.SceneGraph.Picking.Ray rbOriginaltopLeftRay, rbOriginaltopRightRay, rbOriginalbottomLeftRay, rbOriginalbottomRightRay;
                vec3 p1, p2, p3, p4;

                RubberBandEnd = coordinates;

                rbOriginaltopLeftRay = Scene.Camera.Cast(RubberBandStart);
                rbOriginaltopRightRay = Scene.Camera.Cast(new Point(RubberBandEnd.X, RubberBandStart.Y));
                rbOriginalbottomRightRay = Scene.Camera.Cast(RubberBandEnd);
                rbOriginalbottomLeftRay = Scene.Camera.Cast(new Point(RubberBandStart.X, RubberBandEnd.Y));

                p1 = rbOriginaltopLeftRay.Origin + rbOriginaltopLeftRay.Direction * 1f;
                p2 = rbOriginaltopRightRay.Origin + rbOriginaltopRightRay.Direction * 1f;
                p3 = rbOriginalbottomRightRay.Origin + rbOriginalbottomRightRay.Direction * 1f;
                p4 = rbOriginalbottomLeftRay.Origin + rbOriginalbottomLeftRay.Direction * 1f;

                    rbLine0.SetLine(p1, p2);
                    rbLine1.SetLine(p2, p3);
                    rbLine2.SetLine(p3, p4);
                    rbLine3.SetLine(p4, p1);

                Scene.Invalidate(rbLine0);
                Scene.Invalidate(rbLine1);
                Scene.Invalidate(rbLine2);
                Scene.Invalidate(rbLine3);
            }
        }
        /// <summary>
        /// Postrender runs before the children are cleared and the node detached; nulling rbRoot
        /// lets a later Init build a new rectangle.
        /// </summary>
        public void ClearRubberband()
        {
            if (rbRoot != null)
            {
                LassoInUse = false;
                rbRoot.Postrender();
                rbRoot.Children.Clear();
                Scene.Root.Children.Remove(rbRoot);
                rbRoot = null;
            }
        }
        /// <summary>
        /// The whole argument is replaced by the drag direction: true when End lies right of Start.
        /// Start and End are rewritten as min/max corners and stay that way after the call.
        /// </summary>
        public List<GraphElement> GetIntersectedElements(bool whole)
        {
            List<GraphElement> results = new List<GraphElement>();
            Point newTopLeft = RubberBandStart;
            whole = RubberBandEnd.X > RubberBandStart.X;

            RubberBandStart = new Point(Math.Min(newTopLeft.X, RubberBandEnd.X), Math.Min(newTopLeft.Y, RubberBandEnd.Y));
            RubberBandEnd = new Point(Math.Max(newTopLeft.X, RubberBandEnd.X), Math.Max(newTopLeft.Y, RubberBandEnd.Y));

            // A zero-width or zero-height rectangle is widened by one pixel. Example: Start
            // (50,40), End (20,40) gives whole false, corners (20,40) and (50,40), then End
            // becomes (50,41).
            if (RubberBandStart.X == RubberBandEnd.X)
            {
                RubberBandEnd = new Point(RubberBandEnd.X + 1, RubberBandEnd.Y);
            }
            if (RubberBandStart.Y == RubberBandEnd.Y)
            {
                RubberBandEnd = new Point(RubberBandEnd.X, RubberBandEnd.Y + 1);
            }

            Kernel.dotnet.SceneGraph.Picking.Pyramid lasso = Scene.Camera.Cast(RubberBandStart, RubberBandEnd);
            results = Scene.Pick(lasso, whole);
            return results;
        }

        #endregion Rubber Band

        #endregion Public methods

    }
}
