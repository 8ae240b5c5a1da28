/*
 * Represents a drawable straight segment. Its endpoints are stored in parent coordinates and
 * mirrored by a local Transform that maps the unit segment (0,0)-(1,0) onto them. UpdateGeometry
 * keeps the two in step: a Semantic change rebuilds Transform from the endpoints, and a Transform
 * change reads the endpoints back out of it. Picking and snapping map the query point into that
 * local frame, so the vertex and edge tests become comparisons against (0,0), (1,0) and the
 * x-axis. Drawing, bounding box, segmentation and SVG output push the endpoints through whatever
 * the drawing's render stack currently holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.VisualDrawing.Elements
{
    public abstract class VisualLine : VisualCurve
    {
        #region Constants
        private const string Name = "Line";
        #endregion

        /// <summary>
        /// Endpoints in the parent's coordinate system. The vertex setters convert incoming points
        /// into this space, and the vertex getters convert them back out.
        /// </summary>
        protected Vect2 mStart;
        protected Vect2 mEnd;

        #region interface

        public Vect2 StartVertex
        {
            get => GetStartVertex();
            set
            {
                // Builds the pick stack of the parent transforms so the given point is turned into
                // parent coordinates before it is stored. Transform is then rebuilt and the cached
                // bounding box is dropped.
                var ts = new TransformationStack2d(TransformationStack2d.TransformationType.Pick);
                PushParentTransforms(ts);
                mStart = ts.Value.HomogeneTransform(value);
                UpdateGeometry(GeometryChange.Semantic);
                InvalidateBoundingBox();
            }
        }

        public Vect2 EndVertex
        {
            get => GetEndVertex();
            set
            {
                var ts = new TransformationStack2d(TransformationStack2d.TransformationType.Pick);
                PushParentTransforms(ts);
                mEnd = ts.Value.HomogeneTransform(value);
                UpdateGeometry(GeometryChange.Semantic);
                InvalidateBoundingBox();
            }
        }

        /// <summary>
        /// Built from the getters, so both ends are in render space rather than the stored parent
        /// space.
        /// </summary>
        public LineSegment2 Segment => new LineSegment2(StartVertex, EndVertex);

        #endregion



        public override Vect2 GetStartVertex()
        {
            // Maps the stored parent-space point out through the parent render transforms.
            TransformationStack2d ts = new TransformationStack2d(TransformationStack2d.TransformationType.Render);
            PushParentTransforms(ts);
            return ts.Value.HomogeneTransform(mStart);

        }

        public override Vect2 GetEndVertex()
        {
            TransformationStack2d ts = new TransformationStack2d(TransformationStack2d.TransformationType.Render);
            PushParentTransforms(ts);
            return ts.Value.HomogeneTransform(mEnd);

        }

        /// <summary>
        /// The _MCS variants skip any transform and hand back the stored parent-space endpoints as
        /// they are.
        /// </summary>
        public override Vect2 GetStartVertex_MCS() => StartVertexParent;

        public override Vect2 GetEndVertex_MCS() => EndVertexParent;

        internal override Vect2 StartVertexParent => mStart;

        internal override Vect2 EndVertexParent => mEnd;

        protected VisualLine(Guid pId) : base(pId)
        {
        }

        protected VisualLine(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent, Matrix3x3 pTransform, VisualGraphicsResource pRsc, Vect2 pStart, Vect2 pEnd)
            : base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc)
        {
            // Equal endpoints would give v = w = 0 in UpdateGeometry and a degenerate local
            // matrix, so they are rejected before anything is stored.
            if (pStart.ApproximateEquals(pEnd)) throw new Exception("Line with zero length can't be created.");
            mStart = pStart;
            mEnd = pEnd;
            UpdateGeometry(GeometryChange.Semantic);
            // Transform is built from the endpoints first so pTransform is applied on top of it.
            // The two hot spots at (0,0) and (1,0) are the local-space images of start and end.
            ExecuteTransform(ref pTransform);
            AddHotSpot(new VisualHotSpot(new Vect2(0, 0)));
            AddHotSpot(new VisualHotSpot(new Vect2(1, 0)));
        }

        public override void Set(VisualDrawingElement pElement)
        {
            base.Set(pElement);
            // The cast throws if pElement is not a VisualLine.
            VisualLine traits = (VisualLine)pElement;
            mStart = traits.mStart;
            mEnd = traits.mEnd;
        }

        public override List<VisualCurve> Subdivide(Vect2 pPoint)
        {

            // The split point goes through the drawing's current pick stack into this line's
            // parent space. Each clone then gets its own endpoints and its own rebuilt Transform,
            // while everything else is copied from this line.
            var point = Drawing.PickStack.Value.HomogeneTransform(pPoint);

            VisualLine subdividedLine1 = (VisualLine)Clone();
            subdividedLine1.mStart = mStart;
            subdividedLine1.mEnd = point;
            subdividedLine1.UpdateGeometry(GeometryChange.Semantic);

            VisualLine subdividedLine2 = (VisualLine)Clone();
            subdividedLine2.mStart = point;
            subdividedLine2.mEnd = mEnd;
            subdividedLine2.UpdateGeometry(GeometryChange.Semantic);
            return new List<VisualCurve>() { subdividedLine1, subdividedLine2 };

        }

        /// <summary>
        /// A line needs no sampling, so both overloads emit just the two endpoints in render space,
        /// whatever the zoom.
        /// </summary>
        protected internal override void CollectSegmentation(List<Vect2> vertices, double pDeviceZoom)
        {
            vertices.Add(Drawing.RenderStack.Value.HomogeneTransform(mStart));
            vertices.Add(Drawing.RenderStack.Value.HomogeneTransform(mEnd));
        }

        protected internal override void CollectSegmentation(List<Vect2> vertices, double pDeviceZoom, ref Matrix3x3 rt)
        {
            vertices.Add(Drawing.RenderStack.Value.HomogeneTransform(mStart));
            vertices.Add(Drawing.RenderStack.Value.HomogeneTransform(mEnd));
        }

        public override void DrawImpl(VisualDrawingDevice pDevice)
        {
            // Render stack, then device transform, gives device coordinates. The resource is
            // selected with the selection, hover, group and selectable state, and it is restored
            // after drawing.
            Vect2 v = Drawing.RenderStack.Value.HomogeneTransform(mStart);
            v = pDevice.TransformToDevice.HomogeneTransform(v);
            Vect2 w = Drawing.RenderStack.Value.HomogeneTransform(mEnd);
            w = pDevice.TransformToDevice.HomogeneTransform(w);

            pDevice.SelectResource(mResource, mIsSelected, mHovering, mIsGrouped, !mIsSelectable);
            pDevice.DrawLine(ref v, ref w);
            pDevice.SelectPreviousResource();
        }

        public override void Move(Vect2 pDv, Hit pHit)
        {

            // pDv is added in parent space, the space of mStart and mEnd. A start or end gizmo
            // moves one endpoint, an edge hit moves both, and any other hit type changes nothing
            // but still recomputes geometry.
            Validator.Check(pHit, "pHit");

            Vect2 dv = pDv;

            switch (pHit.Type)
            {
                case Hit.Types.StartGismo:
                    mStart.Add(dv);
                    break;
                case Hit.Types.EndGismo:
                    mEnd.Add(dv);
                    break;
                case Hit.Types.Edge:
                    mStart.Add(dv);
                    mEnd.Add(dv);
                    break;
                default:
                    break;
            }
            UpdateGeometry(GeometryChange.Semantic);
            InvalidateBoundingBox();

        }

        protected override SnapResult SnapImpl(Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice)
        {

            // InverseTransform takes the point into the local frame, where the line runs from s1
            // to s2.
            Vect2 pickPoint = InverseTransform.HomogeneTransform(pPoint);
            Vect2 s1 = new Vect2(0, 0);
            Vect2 s2 = new Vect2(1, 0);

            PushParentTransforms(TransformationStack2d.TransformationType.Pick);
            Drawing.PickStack.Push(ref mInvTransform);
            // Converts the snap range into local units through the parent pick transforms plus the
            // inverse transform, measured without translation. Example: a 10-unit line with
            // unscaled parents and range 2 gives r = 0.2. The pushes and pops must stay balanced.
            var r = Vect2.GetLength(Drawing.PickStack.Value.AffineTransformWithoutTranslation(new Vect2(pSnapRange, 0)));
            Drawing.PickStack.Pop();
            PopParentTransforms(TransformationStack2d.TransformationType.Pick);

            // Start is tested before end, so start wins when both are within range on a very short
            // line.
            if (Vect2.Distance(s1, pickPoint) < r)
            {
                return new SnapResult(mId, SnapType.Vertex, Transform.HomogeneTransform(s1));
            }

            if (Vect2.Distance(s2, pickPoint) < r)
            {
                return new SnapResult(mId, SnapType.Vertex, Transform.HomogeneTransform(s2));
            }

            // w has the same length as v, so local y is perpendicular distance divided by line
            // length, and one r works for both axes. The snap lands on the foot point, mapped back
            // with Transform.
            if (Math.Abs(pickPoint.y) < r && pickPoint.x > 0 && pickPoint.x < 1) 
            {                                      
                return new SnapResult(mId, SnapType.Edge, Transform.HomogeneTransform(new Vect2(pickPoint.x, 0)));
            }

            return SnapResult.Null;

        }

        protected override bool SnapImpl(Line2 pLine, Vect2 pTarget, double pSnapRange, ref Vect2 pSnapPoint)
        {

            PushParentTransforms(TransformationStack2d.TransformationType.Pick);
            // Here r stays in parent units, the space of mStart and mEnd, because the inverse
            // transform is not pushed.
            var r = Vect2.GetLength(Drawing.PickStack.Value.AffineTransformWithoutTranslation(new Vect2(pSnapRange, 0)));
            PopParentTransforms(TransformationStack2d.TransformationType.Pick);

            // Intersects this segment with the line through pTarget parallel to pLine.
            Line2 otherLine = new Line2(pTarget, pLine.DirectionVector);
            Intersection intersection = IntersectionUtil.Intersect(new LineSegment2(mStart, mEnd), otherLine);

            if (intersection.IntersectionType == IntersectionType.Point)
            {
                Vect2 pt = intersection.GetVect2();
                double d;
                Vect2 dvInOtherLine = pt - pTarget;
                // d is the multiple of the direction vector from pTarget to the intersection. The
                // y component is used when x is near zero: target (0,0), direction (0,2) and
                // intersection (0,3) give d = 1.5.
                if (!ApproximateComparer.Default.IsZero(otherLine.DirectionVector.x))
                {
                    d = dvInOtherLine.x / otherLine.DirectionVector.x;
                }
                else
                {
                    d = dvInOtherLine.y / otherLine.DirectionVector.y;
                }
                // pSnapPoint is written even when d is out of range and false is returned.
                pSnapPoint = pt;
                if(Math.Abs(d) < r) return true;

            }
            return false;

        }

        protected override Hit PickImpl(Vect2 pPoint, VisualDrawingDevice pDevice)
        {
            Vect2 s1 = new Vect2(0, 0);
            Vect2 s2 = new Vect2(1, 0);
            // Device to world, then the pick stack, takes the point into this line's local frame.
            // The 3-unit device tolerance is scaled the same way.
            Matrix3x3 localTransform = pDevice.TransformToWorld * Drawing.PickStack.Value;
            Vect2 pickPoint = localTransform.HomogeneTransform(pPoint);
            var r = Vect2.GetLength(localTransform.AffineTransformWithoutTranslation(new Vect2(3, 0)));


            // The hit == null checks give priority to start, then end, then edge. The result stays
            // null when nothing is near.
            Hit hit = null;

            if (Vect2.Distance(s1, pickPoint) < r)
            {
                hit = new Hit(this, Hit.Types.StartGismo);
            }

            if (Vect2.Distance(s2, pickPoint) < r && hit == null)
            {
                hit = new Hit(this, Hit.Types.EndGismo);
            }

            if (Math.Abs(pickPoint.y) < r && pickPoint.x > 0 && pickPoint.x < 1 && hit == null)
            {
                hit = new Hit(this, Hit.Types.Edge);
            }

            return hit;
        }

        protected sealed override void UpdateGeometry(GeometryChange pGeometryChange)
        {
            switch (pGeometryChange)
            {
                case GeometryChange.Semantic:
                    Vect2 v = mEnd - mStart;
                    // w is v rotated by a quarter turn, so the local frame is a uniform scale and
                    // rotation. Example: start (2,1), end (5,1) gives v = (3,0) and w = (0,-3),
                    // and Transform maps (0,0) to (2,1) and (1,0) to (5,1).
                    Vect2 w = !ApproximateComparer.Default.IsZero(v.x) ? new Vect2(v.y, -v.x) : new Vect2(-v.y, v.x);
                    Transform = Matrix3x3.CreateTransform(v, w, mStart);
                    break;
                case GeometryChange.Transform:
                    // Inverse of the Semantic case: start comes from the translation row, and end
                    // is start plus the first axis row.
                    mStart.x = Transform.m31;
                    mStart.y = Transform.m32;
                    mEnd.x = mStart.x + Transform.m11;
                    mEnd.y = mStart.y + Transform.m12;
                    break;
                default:
                    // Only Semantic and Transform changes are handled; anything else throws.
                    throw new ArgumentOutOfRangeException("pGeometryChange", "This change in geometry is not defined for VisualLine: " + pGeometryChange.ToString());
            }
        }

        protected override void RecalculateBoundingBoxImpl()
        {
            var start = Drawing.RenderStack.Value.HomogeneTransform(mStart);
            var end = Drawing.RenderStack.Value.HomogeneTransform(mEnd);

            // Per-coordinate min and max of the two render-space endpoints, so a horizontal line
            // gets a zero-height box.
            var min = Vect2.MinCoords(start, end);
            var max = Vect2.MaxCoords(start, end);
            
            mBoundingBox = new AABB2(min, max);
        }

        /// <summary>
        /// Renders this instance.
        /// </summary>
        /// <param name="pDocument">The document.</param>
        public override XmlNode RenderSvg(XmlDocument pDocument)
        {
            // Uses render-space endpoints and a fixed one-unit black stroke, whatever mResource
            // holds.
            Matrix3x3 transform = Drawing.RenderStack.Value;
            Vect2 start = transform.HomogeneTransform(mStart);
            Vect2 end = transform.HomogeneTransform(mEnd);

            XmlElement xmlLine = pDocument.CreateElement("line");
            VisualUtilities.AddAttribute(xmlLine, "x1", start.x);
            VisualUtilities.AddAttribute(xmlLine, "y1", start.y);
            VisualUtilities.AddAttribute(xmlLine, "x2", end.x);
            VisualUtilities.AddAttribute(xmlLine, "y2", end.y);
            VisualUtilities.AddAttribute(xmlLine, "style", "stroke-width:1" + ";stroke:rgb(0,0,0);");
            return xmlLine;
        }

        #region Misc

        public override string ToString()
        {
            // Returns the constant name, with no coordinates.
            return Name;
        }

 
        #endregion

        #region Visitor
        public override void Accept(IVisualDrawingVisitor visitor)
        {
            // Double dispatch: the visitor's VisualLine overload is chosen here.
            visitor.Visit(this);
        }
        #endregion
    }
}
