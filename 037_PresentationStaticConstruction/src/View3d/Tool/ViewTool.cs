using System;
using System.Windows.Forms;
using GlmSharp;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Presentation.StaticConstruction.Dialog.Control;

namespace Presentation.StaticConstruction.View3d.Tool
{
    /// <summary>
    /// A tool of the static construction's 3D view. The view hands it the panel's mouse and key
    /// events, which it turns into left button, move, double click, wheel and key calls in view
    /// coordinates; the static helpers hold the line and plane geometry that the tools share.
    /// Lines are given by two points, and a point counts as on a line within 0.1.
    /// </summary>
    public class ViewTool : Presentation.Winforms.GraphicPanel.Tool
    {
        public ViewTool(Scene scene, StaticCalculation3DControl control)
        {
            Control = control;
        }

        /// <summary>
        /// The scene of the framework that the view shows: a framework that replaces another (a
        /// new shape, a construction read again) brings its own.
        /// </summary>
        protected Scene Scene { get { return Control.Scene; } }

        protected StaticCalculation3DControl Control { get; private set; }

        /// <summary>
        /// Marks the scene changed and redraws the view after the tool has changed the model.
        /// </summary>
        public void CommitChanges()
        {
            Scene.Invalidate(Scene.Root);
            Control.Invalidate();
        }

        public virtual void OnToolStart() { }

        public virtual void OnToolStop() { }

        public virtual bool OnLeftButtonUp(Vect2F mousepos) { return false; }

        public virtual bool OnLeftButtonDown(Vect2F mousepos) { return false; }

        public virtual bool OnMouseMove(Vect2F mousepos, MouseButtons buttons) { return false; }

        public virtual bool OnKeyDown(KeyEventArgs e) { return false; }

        public virtual bool OnKeyUp(KeyEventArgs e) { return false; }

        public virtual bool OnKeyPress(KeyPressEventArgs e) { return false; }

        public virtual bool OnDoubleClick(Vect2F mousepos) { return false; }

        public virtual bool OnMouseWheel(int delta) { return false; }

        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            return e.Button == MouseButtons.Left && OnLeftButtonDown(new Vect2F(e.X, e.Y));
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            return e.Button == MouseButtons.Left && OnLeftButtonUp(new Vect2F(e.X, e.Y));
        }

        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            return OnMouseMove(new Vect2F(e.X, e.Y), e.Button);
        }

        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            return OnDoubleClick(new Vect2F(e.X, e.Y));
        }

        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            return OnMouseWheel(e.Delta);
        }

        public override bool OnKeyPress(object sender, Keys key)
        {
            return OnKeyDown(new KeyEventArgs(key));
        }

        /// <summary>
        /// Where a point of the structure shows in the view, in pixels from its top left corner.
        /// </summary>
        public Vect2 GetPositionOnScreen(vec3 positionOnStructure)
        {
            return GetPositionOnScreen(SConv.Vect(positionOnStructure), Control, Scene.Camera);
        }

        public static Vect2 GetPositionOnScreen(Vect3 position, System.Windows.Forms.Control control, Camera camera)
        {
            vec2 p = camera.ProjectToViewport(SConv.Vect(position));
            return new Vect2(p.x, p.y);
        }

        /// <summary>
        /// The point at the distance from start towards end.
        /// </summary>
        public static Vect3 GetPointOnLine(Vect3 start, Vect3 end, double distance)
        {
            return GetPointOnVector(start, end - start, distance);
        }

        public static vec3 GetPointOnLine(vec3 start, vec3 end, double distance)
        {
            return SConv.Vect(GetPointOnLine(SConv.Vect(start), SConv.Vect(end), distance));
        }

        /// <summary>
        /// The point at the distance from the given point along the direction.
        /// </summary>
        public static Vect3 GetPointOnVector(Vect3 point, Vect3 direction, double distance)
        {
            double length = direction.Length;
            if (length == 0)
                return point;
            return point + direction * (distance / length);
        }

        /// <summary>
        /// True when the point lies on the segment: its distances to both ends add up to the
        /// segment's length within 0.1.
        /// </summary>
        public static bool IsPointOnLine(Vect3 point, Vect3 linePoint1, Vect3 linePoint2)
        {
            return Math.Abs((linePoint1 - point).Length + (linePoint2 - point).Length - (linePoint1 - linePoint2).Length) < 0.1;
        }

        /// <summary>
        /// Distance of the point from the (endless) line through the two points.
        /// </summary>
        public static double GetDistanceFromPointToLine(Vect3 point, Vect3 linePoint1, Vect3 linePoint2)
        {
            Vect3 direction = linePoint2 - linePoint1;
            double length = direction.Length;
            if (length == 0)
                return (point - linePoint1).Length;
            return ((point - linePoint1) | direction).Length / length;
        }

        /// <summary>
        /// The foot of the perpendicular from the point on the line through linePoint along
        /// lineDirection, in the view's plane.
        /// </summary>
        public static Vect2F GetIntersectionPointOfLineAndPoint(Vect2F linePoint, Vect2F lineDirection, Vect2F pointToIntersect)
        {
            float lengthSquared = lineDirection.x * lineDirection.x + lineDirection.y * lineDirection.y;
            if (lengthSquared == 0)
                return linePoint;
            float t = ((pointToIntersect.x - linePoint.x) * lineDirection.x + (pointToIntersect.y - linePoint.y) * lineDirection.y) / lengthSquared;
            return new Vect2F(linePoint.x + lineDirection.x * t, linePoint.y + lineDirection.y * t);
        }

        /// <summary>
        /// The foot of the perpendicular from the point on the line through the two points.
        /// </summary>
        public static Vect3 LinePointIntersection3D(Vect3 lineBegin, Vect3 lineEnd, Vect3 point)
        {
            Vect3 direction = lineEnd - lineBegin;
            double lengthSquared = direction * direction;
            if (lengthSquared == 0)
                return lineBegin;
            return lineBegin + direction * (((point - lineBegin) * direction) / lengthSquared);
        }

        /// <summary>
        /// True when both segments lie on one line: each end of the second lies on the line of the
        /// first within 0.1.
        /// </summary>
        public static bool AreSegmentsInLine(Vect3 begin1, Vect3 end1, Vect3 begin2, Vect3 end2)
        {
            return GetDistanceFromPointToLine(begin2, begin1, end1) < 0.1 && GetDistanceFromPointToLine(end2, begin1, end1) < 0.1;
        }

        /// <summary>
        /// The plane through three points.
        /// </summary>
        public static PlaneF CreatePlane(Vect3 p1, Vect3 p2, Vect3 p3)
        {
            return new PlaneF(p1, p2, p3);
        }

        /// <summary>
        /// The rotation that turns the x axis onto the direction from begin to end.
        /// </summary>
        public static mat3 GetRotationMatrix(vec3 begin, vec3 end)
        {
            vec3 x = new vec3(1f, 0f, 0f);
            vec3 d = (end - begin).NormalizedSafe;
            vec3 axis = vec3.Cross(x, d);
            float sin = axis.Length, cos = vec3.Dot(x, d);
            if (sin < 1e-6f)
                return cos >= 0 ? mat3.Identity : new mat3(new vec3(-1f, 0f, 0f), new vec3(0f, -1f, 0f), new vec3(0f, 0f, 1f));
            return new mat3(mat4.Rotate((float)Math.Atan2(sin, cos), axis / sin));
        }
    }
}
