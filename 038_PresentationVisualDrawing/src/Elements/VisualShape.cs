// VisualShape.cs

using System;
using System.Collections.Generic;
using System.Linq;

using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

using Presentation.VisualDrawing.Events;
using Presentation.VisualDrawing.Graphics;


namespace Presentation.VisualDrawing.Elements
{
    /// <summary>
    /// Base class for all visual shape type drawing elements
    /// </summary>
    public abstract class VisualShape : VisualDrawingElement {
        //
        // ---------------------------------------------------------------------
        // statics, friend constsnts
        // ---------------------------------------------------------------------
        //
        private const string Name = "Shape";

        /// <summary>
        /// HitPoint, CurveIndex, HoleIndex and HoleCurveIndex are internal constants, and
        /// CurveIndex and HoleIndex share the value 1.
        /// </summary>
        internal const int HitPoint = 0;
        internal const int CurveIndex = 1;
        internal const int HoleIndex = 1;
        internal const int HoleCurveIndex = 2;

        //
        // ---------------------------------------------------------------------
        // fields
        // ---------------------------------------------------------------------
        //

        // -- fill --
        protected bool mFilled = true;

        // -- outline --
        protected bool mShowContour = true;

        // -- identifiers --
        protected bool mIsInvisibleFillSelectable;

        // -- elements --
        protected List<VisualCurve> mMainContour;

        // -- elements --
        protected List<List<VisualCurve>> mHoles;

        //
        // ---------------------------------------------------------------------
        // properties
        // ---------------------------------------------------------------------
        //

        // -- fill --
        public bool Filled {
            // Only toggles the flag. DrawImpl reads it on the next draw to decide whether the
            // segmented main contour is passed to FillPoly.
            get => mFilled;
            set => mFilled = value;
        }

        // -- outline --
        public bool ShowContour {
            // Only toggles the flag. DrawImpl reads it to decide whether the same vertex list is
            // also passed to DrawLines as an outline.
            get => mShowContour;
            set => mShowContour = value;
        }

        // -- elements --
        public IEnumerable<VisualCurve> MainContour {
            // Exposes the live internal list, so its curves are still in the shape's local space.
            // Use GetMainContourInWorld for world-space copies.
            get => mMainContour;
        }

        // -- elements --
        public IEnumerable<List<VisualCurve>> Holes {
            get => mHoles;
        }

        // -- elements --
        public IEnumerable<List<VisualCurve>> Contours {
            get {
                // Yields the main contour first and then each hole in list order. Because the
                // iterator is lazy, mHoles is read again on every enumeration.
                yield return mMainContour;

                foreach (var hole in mHoles) {
                    yield return hole;
                }
            }
        }

        // -- elements --
        public int HoleCount {
            // Counts hole lists. It says nothing about how many curves each hole holds.
            get => mHoles.Count;
        }


        // -- elements --
        public int MainContourVertexCount {
            // Returns the number of curves in the main contour list, not a count of segmented
            // vertices.
            get => mMainContour.Count;
        }

        public List<VisualCurve> GetMainContourInWorld() {
            var mainContour = new List<VisualCurve>();

            foreach (var curve in mMainContour) {
                // Each curve is cloned so that the stored local-space curve is left untouched. The
                // clone's Parent is cleared before it is moved into world space with the
                // local-to-world transform.
                var curveInWorld = (VisualCurve) curve.Clone();
                curveInWorld.Parent = null;

                // transform to world coords
                curveInWorld.ExecuteTransform(ref mTransform);

                mainContour.Add(curveInWorld);
            }

            // Returns a new list on every call. Changing it does not affect the shape.
            return mainContour;
        }

        public List<VisualCurve> GetHole(int i) {
            var transformedHole = new List<VisualCurve>();

            // The List indexer throws ArgumentOutOfRangeException when i is outside
            // 0..HoleCount-1.
            foreach (var curve in mHoles[i]) {
                var curveInWorld = (VisualCurve) curve.Clone();
                // Detaches the clone from this shape, then maps it from local to world space just
                // as GetMainContourInWorld does.
                curveInWorld.Parent = null;

                // transform to world coords
                curveInWorld.ExecuteTransform(ref mTransform);

                transformedHole.Add(curveInWorld);
            }

            return transformedHole;
        }

        public List<List<VisualCurve>> GetHoles() {
            var holes = new List<List<VisualCurve>>();

            for (var i = 0; i < mHoles.Count; i++) {
                // Builds world-space copies of all holes by calling GetHole once per index,
                // keeping the stored order.
                holes.Add(GetHole(i));
            }

            return holes;
        }


        public override bool IsPrimitive {
            get => false;
        }

        public override VisualDrawingDatabase OwnerDrawing {
            get => base.OwnerDrawing;

            set {
                // Passes the owning drawing down to every main-contour and hole curve, so the
                // children always report the same drawing as the shape.
                base.OwnerDrawing = value;

                foreach (var curve in mMainContour) {
                    curve.OwnerDrawing = value;
                }

                foreach (var hole in mHoles) {
                    foreach (var curve in hole) {
                        curve.OwnerDrawing = value;
                    }
                }
            }
        }

        public override bool IsSelectable {
            get => base.IsSelectable;

            set {
                // Also sets the flag on every child curve. This keeps each curve's own selectable
                // state in line with the shape.
                base.IsSelectable = value;

                foreach (var curve in mMainContour) {
                    curve.IsSelectable = value;
                }

                foreach (var contour in mHoles) {
                    foreach (var curve in contour) {
                        curve.IsSelectable = value;
                    }
                }
            }
        }

        //
        // ---------------------------------------------------------------------
        // constructor
        // ---------------------------------------------------------------------
        //
        protected VisualShape(Guid pId) : base(pId) { }

        protected VisualShape(Guid pId,
                              Guid pLayerId,
                              int pDrawingPriority,
                              VisualDrawingElement pParent,
                              Matrix3x3 pTransform,
                              VisualGraphicsResource pRsc)
            : base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc) {
            // -- check --
            VisualValidator.CheckPen(pRsc, "pRsc");
            // The resource must carry both a pen and a brush, because DrawImpl may both fill and
            // outline with it.
            VisualValidator.CheckBrush(pRsc, "pRsc");

            // -- create collection type fields!

            mMainContour = new List<VisualCurve>();
            // The Guid-only constructor does not run these assignments. On that path both lists
            // stay null until Set copies another shape's contours in.
            mHoles = new List<List<VisualCurve>>();

            Transform = pTransform;
        }

        //
        // ---------------------------------------------------------------------
        // methods
        // ---------------------------------------------------------------------
        //
        public void SetMainContour(List<VisualCurve> pContour) {
            // Each incoming curve is treated as being in world space. It is parented, checked by
            // CheckChildAtAdd, and then mapped into local space with the inverse transform.
            foreach (var curve in pContour) {
                curve.Parent = this;
                CheckChildAtAdd(curve);
                curve.ExecuteTransform(ref mInvTransform);
            }

            // The caller's list is adopted by reference, not copied. Later changes to that list
            // change the shape directly.
            mMainContour = pContour;

            // The cached bounding box no longer matches the new geometry, so it is invalidated
            // here.
            InvalidateBoundingBox();
        }

        public void AddHole(List<VisualCurve> pHole) {
            // -- check --
            Validator.Check(pHole, "pHole");
            // The list is stored by reference before its curves are converted. Every hole curve
            // then gets this shape as Parent and is moved into local space with the inverse
            // transform, mirroring SetMainContour.
            mHoles.Add(pHole);

            // -- set parent --
            foreach (var curve in pHole) {
                curve.Parent = this;
                CheckChildAtAdd(curve);

                curve.ExecuteTransform(ref mInvTransform);
            }

            InvalidateBoundingBox();
        }

        public void RemoveHole(List<VisualCurve> pContour) {
            // -- unset parent --
            foreach (var curve in pContour) {
                // Each curve is detached and mapped back to world space with the forward
                // transform, undoing what AddHole did.
                curve.Parent = null;

                curve.ExecuteTransform(ref mTransform);
            }

            // List.Remove compares lists by reference, so only the exact list instance that was
            // added is removed.
            mHoles.Remove(pContour);
            InvalidateBoundingBox();
        }

        public List<VisualCurve> RemoveHole(int i) {
            // -- remember --
            var res = mHoles[i];

            // -- unset parent --
            foreach (var curve in res) {
                curve.Parent = null;

                // The removed hole is converted back to world coordinates before it is returned.
                // The caller gets curves with no Parent, ready to be used on their own.
                curve.ExecuteTransform(ref mTransform);
            }

            // Removing shifts later holes down by one. Hole indices taken earlier, such as from a
            // pick Hit, become stale.
            mHoles.RemoveAt(i);

            InvalidateBoundingBox();

            return res;
        }

        //
        // ---------------------------------------------------------------------
        // overriden methods
        // ---------------------------------------------------------------------
        //

        //
        // set
        // 
        public override void Set(VisualDrawingElement pElement) {
            // -- base --
            base.Set(pElement);

            // The cast throws InvalidCastException when pElement is not a VisualShape.
            var element = (VisualShape) pElement;

            // -- fill --
            mFilled = element.mFilled;

            // -- outline --
            mShowContour = element.mShowContour;

            // -- elements --
            mMainContour = Copy(element.mMainContour);
            // Both contours are deep-copied curve by curve, so the source shape and this shape
            // never share curve instances. The loops below then point each copied curve's Parent
            // at this shape.
            mHoles = Copy(element.mHoles);

            foreach (var curve in mMainContour) {
                curve.Parent = this;
            }

            foreach (var hole in mHoles) {
                foreach (var curve in hole) {
                    curve.Parent = this;
                }
            }
        }

        /// <summary>
        /// Builds new outer and inner lists. Each curve is duplicated through the single-list
        /// overload, which calls Clone on it.
        /// </summary>
        internal static List<List<VisualCurve>> Copy(List<List<VisualCurve>> pListList) {
            var list = new List<List<VisualCurve>>();

            foreach (var innerList in pListList) {
                list.Add(Copy(innerList));
            }

            return list;
        }

        internal static List<VisualCurve> Copy(List<VisualCurve> pList) {
            var list = new List<VisualCurve>();

            foreach (var curve in pList) {
                // Clone returns a base element, so the cast assumes every clone of a VisualCurve
                // is itself a VisualCurve.
                list.Add((VisualCurve) curve.Clone());
            }

            return list;
        }

        // Add geometry editting functions
        // AddVertex - required hit type
        // RemoveVertex - required hit type

        public void AddVertex(Hit pHit) {
            throw new NotImplementedException();
        }

        public bool RemoveVertex(Hit pHit) {
            throw new NotImplementedException();
        }

        public override void DrawImpl(VisualDrawingDevice pDevice) {
            // check if main contour is set
            if (mMainContour == null || mMainContour.Count == 0) {
                // An empty main contour counts as a failure here, not as nothing to draw, so every
                // drawn shape needs at least one curve.
                throw new Exception("VisualShape has no main contour.");
            }

            // Obtain vertices for main curve segmentation
            // No max segment length as we draw full line or shape
            // (we want to look smooth)
            var xverts = new List<Vect2>();

            // We must redefine this transformation because our element
            // is not drawn in its local space, but its childs are always in space of the owner
            // and that is not the way how we want to draw our curves
            var renderTransform = pDevice.TransformToDevice;
            // The m11 entry of the device transform is passed as the zoom for segmentation. Only
            // main-contour curves are segmented, so hole curves are not part of the filled or
            // outlined vertex list.
            CollectSegmentation(xverts, pDevice.TransformToDevice.m11, ref renderTransform);

            // Picks pen and brush variants from the current selected, hovered, grouped and
            // non-selectable state. SelectPreviousResource below restores the earlier resource
            // once drawing is done.
            pDevice.SelectResource(mResource, mIsSelected, mHovering, mIsGrouped, !mIsSelectable);

            if (mFilled) {
                // Fill and outline share one vertex list, so both follow exactly the same polygon.
                pDevice.FillPoly(xverts);
            }

            if (mShowContour) {
                pDevice.DrawLines(xverts);
            }

            pDevice.SelectPreviousResource();
        }

        /// <summary>
        /// Pushing the shape transform first lets each child curve segment itself in the combined
        /// space. The stack is popped after the loop so siblings are unaffected.
        /// </summary>
        protected internal override void CollectSegmentation(List<Vect2> vertices, double pDeviceZoom) {
            // push this transform
            Drawing.RenderStack.Push(ref mTransform);

            for (var i = 0; i < mMainContour.Count; i++) {
                mMainContour[i].CollectSegmentation(vertices, pDeviceZoom);

                // remove connection vertex on shared curves
                if (i < mMainContour.Count - 1) {
                    // Consecutive curves share an end and start point, so the duplicate is
                    // dropped. For example, curves yielding 5 and 4 vertices give 5-1+4 = 8
                    // vertices. The last curve keeps its final vertex.
                    vertices.RemoveAt(vertices.Count - 1);
                }
            }

            // pop this transform
            Drawing.RenderStack.Pop();
        }

        protected internal override void CollectSegmentation(List<Vect2> vertices,
                                                             double pDeviceZoom,
                                                             ref Matrix3x3 rt) {
            // push this transform
            Drawing.RenderStack.Push(ref mTransform);

            for (var i = 0; i < mMainContour.Count; i++) {
                mMainContour[i].CollectSegmentation(vertices, pDeviceZoom, ref rt);

                // In this overload the trailing vertex is removed after every curve, including the
                // last one. Curves yielding 5 and 4 vertices give 4+3 = 7 vertices.
                vertices.RemoveAt(vertices.Count - 1);
            }

            // pop this transform
            Drawing.RenderStack.Pop();
        }


        //
        // methods - drawing & selecting
        //
        public override void Move(Vect2 pdv, Hit pHit) {
            throw new NotImplementedException();
        }


        //
        // --- snapping ---
        //
        protected override SnapResult SnapImpl(Vect2 pPoint, double pSnapRange,
                                               VisualDrawingDevice pDevice) {
            // Main-contour curves are tried before holes, and the first curve that reports a snap
            // wins.
            foreach (var curve in mMainContour) {
                // transform the point using our inverse transform
                var transformedPoint = InverseTransform.HomogeneTransform(pPoint);

                // Curves store local coordinates, so the query point is mapped in with the inverse
                // transform. The snapped location is mapped back with Transform before it is
                // returned.
                var res = curve.Snap(transformedPoint, pSnapRange, pDevice);

                if (res.Type != SnapType.None) {
                    // transform back
                    res.Location = Transform.HomogeneTransform(res.Location);

                    return res;
                }
            }

            foreach (var hole in mHoles) {
                foreach (var curve in hole) {
                    // transform the point using our inverse transform
                    var transformedPoint = InverseTransform.HomogeneTransform(pPoint);

                    var res = curve.Snap(transformedPoint, pSnapRange, pDevice);

                    if (res.Type != SnapType.None) {
                        // transform back
                        res.Location = Transform.HomogeneTransform(res.Location);

                        return res;
                    }
                }
            }

            // Returned when no curve in any contour produced a snap.
            return SnapResult.Null;
        }

        protected override bool SnapImpl(Line2 pLine, Vect2 pTarget, double pSnapRange,
                                         ref Vect2 pSnapPoint) {
            // we currently can't give any snaps
            return false;
        }

        public override SnapResult SnapHotSpotsImpl(Vect2 pPoint, double pSnapRange,
                                                    VisualDrawingDevice pDevice) {
            // -- push both transforms --
            Drawing.PickStack.Push(ref mInvTransform);
            // The inverse transform goes on the pick stack and the forward transform on the render
            // stack. Child hot-spot tests then work in the same combined space. Both stacks are
            // popped in reverse order at the end.
            Drawing.RenderStack.Push(ref mTransform);

            // -- snap only if we are shown and not locked --
            var res = SnapHotSpotsImplCore(pPoint, pSnapRange);

            // The shape's own hot spots take priority. Child curves are only tried when the shape
            // itself gave no result.
            if (res.IsNull) {
                // -- snap all childs --
                foreach (var curve in mMainContour) {
                    // -- snap one --
                    res = curve.SnapHotSpotsImpl(pPoint, pSnapRange, pDevice);

                    if (res.IsNotNull) {
                        break;
                    }
                }

                if (res.IsNull) {
                    foreach (var contour in mHoles) {
                        foreach (var curve in contour) {
                            // -- snap one --
                            res = curve.SnapHotSpotsImpl(pPoint, pSnapRange, pDevice);

                            if (res.IsNotNull) {
                                // This break leaves only the inner loop over one hole's curves.
                                // The check below is needed to stop the outer loop over holes as
                                // well.
                                break;
                            }
                        }

                        if (res.IsNotNull) {
                            break;
                        }
                    }
                }
            }

            // -- pop transforms --
            Drawing.RenderStack.Pop();
            Drawing.PickStack.Pop();

            return res;
        }


        protected override void SelectComponents(bool pVal) {
            foreach (var curve in mMainContour) {
                // Selection state is pushed to every main-contour and hole curve.
                curve.Select(pVal);
            }

            foreach (var contour in mHoles) {
                foreach (var curve in contour) {
                    curve.Select(pVal);
                }
            }
        }

        protected override void HoverComponents(bool pVal) {
            foreach (var curve in mMainContour) {
                // Hover state is pushed to every curve in the same way as selection.
                curve.Hover(pVal);
            }

            foreach (var contour in mHoles) {
                foreach (var curve in contour) {
                    curve.Hover(pVal);
                }
            }
        }

        //
        // --- picking ---
        //
        protected override Hit PickImpl(Vect2 pPoint, VisualDrawingDevice pDevice) {
            // hole counts holes from zero. i is the curve index within the contour currently being
            // scanned.
            var hole = 0;
            var i = 0;

            foreach (var curve in mMainContour) {
                var res1 = curve.Pick(pPoint, pDevice);

                // Only StartGismo and Edge hits from a curve are turned into shape hits. Any other
                // hit type is ignored and the scan moves on to the next curve.
                if (res1 != null) {
                    switch (res1.Type) {
                        case Hit.Types.StartGismo: {
                                var hit = new Hit(curve, Hit.Types.StartGismo, pPoint, i);
                                // Pushing this shape onto the trace records the path from the hit
                                // curve up through its parent.
                                hit.Trace.Push(this);
                                return hit;
                            }
                        case Hit.Types.Edge: {
                                var hit1 = new Hit(curve, Hit.Types.Edge, pPoint, i);
                                hit1.Trace.Push(this);
                                return hit1;
                            }
                    }
                }

                i++;
            }

            foreach (var contour in mHoles) {
                // The curve index restarts for each hole. A hit on the second curve of the third
                // hole gives hole = 2 and i = 1, with the hit type mapped to HoleStartGismo or
                // HoleEdge.
                i = 0;

                foreach (var curve in contour) {
                    var res = curve.Pick(pPoint, pDevice);

                    if (res != null) {
                        switch (res.Type) {
                            case Hit.Types.StartGismo: {
                                    var hit = new Hit(curve, Hit.Types.HoleStartGismo, pPoint, hole, i);
                                    hit.Trace.Push(this);
                                    return hit;
                                }
                            case Hit.Types.Edge: {
                                    var hit = new Hit(curve, Hit.Types.HoleEdge, pPoint, hole, i);
                                    hit.Trace.Push(this);
                                    return hit;
                                }
                        }
                    }

                    i++;
                }

                hole++;
            }

            // null means no curve of any contour was hit.
            return null;
        }

        protected override Hit PickImpl(Rectangle pRect, bool pStrict,
                                        VisualDrawingDevice pDevice) {
            throw new NotImplementedException();
        }

        protected override Hit PickImpl(List<Vect2> pPolyVertices, VisualDrawingDevice pDevice) {
            throw new NotImplementedException();
        }

        protected internal override void InvalidateBoundingBox(bool pGoUp) {
            // Child curves are invalidated with pGoUp set to false. Any upward propagation is left
            // to the base call for this shape.
            base.InvalidateBoundingBox(pGoUp);

            foreach (var curve in mMainContour) {
                curve.InvalidateBoundingBox(false);
            }

            foreach (var contour in mHoles) {
                foreach (var curve in contour) {
                    curve.InvalidateBoundingBox(false);
                }
            }
        }

        /// <summary>
        /// The box is the union of every curve's box, holes included. Hole curves therefore count
        /// toward the result even when they lie inside the main contour.
        /// </summary>
        protected override void RecalculateBoundingBoxImpl() {
            // only consider main contour and holes
            var aabbs = mMainContour.Select(curve => curve.BoundingBox)
                                    .ToList();

            foreach (var contour in mHoles) {
                aabbs.AddRange(contour.Select(curve => curve.BoundingBox));
            }

            mBoundingBox = AABB2.Union(aabbs);
        }

        public override void Accept(IVisualDrawingVisitor visitor) {
            visitor.Visit(this);
        }

        public override string ToString() {
            // Always returns the constant "Shape".
            return Name;
        }

        /// <summary>
        /// Throws on the first curve in either contour whose Parent is null or is a different
        /// object from this shape.
        /// </summary>
        internal override void DebugUtilCheckParentLinks() {
            foreach (var curve in mMainContour) {
                if (curve.Parent == null) {
                    throw new Exception("Parent reference is not set.");
                }

                if (!ReferenceEquals(curve.Parent, this)) {
                    throw new Exception("Parent reference is not correct.");
                }
            }

            foreach (var hole in mHoles) {
                foreach (var curve in hole) {
                    if (curve.Parent == null) {
                        throw new Exception("Parent reference is not set.");
                    }

                    if (!ReferenceEquals(curve.Parent, this)) {
                        throw new Exception("Parent reference is not correct.");
                    }
                }
            }
        }
    }
}
