// VisualSymbol.cs

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

using Presentation.VisualDrawing.Events;
using Presentation.VisualDrawing.Graphics;


namespace Presentation.VisualDrawing.Elements
{
    /// <summary>
    /// Drawing element grouping a collection of child elements under one transform
    /// </summary>
    public class VisualSymbol : VisualDrawingElement {
        //
        // ---------------------------------------------------------------------
        // constants and statics
        // ---------------------------------------------------------------------
        //
        private const string Name = "Symbol";

        //
        // ---------------------------------------------------------------------
        // fields
        // ---------------------------------------------------------------------
        //

        // -- fields --
        protected VisualDrawingElementCollection mCollection;

        //
        // ---------------------------------------------------------------------
        // properties
        // ---------------------------------------------------------------------
        //
        public VisualDrawingElementCollection Collection => mCollection;


        /// <summary>
        /// A symbol is a container of child elements, so it never reports itself as primitive.
        /// </summary>
        public override bool IsPrimitive {
            get => false;
        }

        public override VisualDrawingDatabase OwnerDrawing {
            get => base.OwnerDrawing;

            set {
                // The owning drawing is passed down to every child element first.
                base.OwnerDrawing = value;

                foreach (var element in mCollection) {
                    element.OwnerDrawing = value;
                }

                // When the symbol is attached to a drawing, the tag resource is completed if it is
                // missing a brush or a font. A solid brush is built from the pen color of the
                // existing tag resource, or from the element resource when there is none, paired
                // with a 10-point Arial font.
                if (value != null) {
                    // create tag resource
                    if (TagResource == null || !TagResource.HasBrush || !TagResource.HasFont) {
                        // base it on the pen if available
                        var tagPen = TagResource?.VBasicPen ?? mResource.VBasicPen;
                        var tagBrush = new VisualBrush(tagPen.Color, VisualBrush.FillStyles.Solid);
                        var tagFont = new VisualFont("Arial", 10.0, false, false, false);

                        // The resource is obtained through the drawing's factory cache rather than
                        // built directly.
                        TagResource = value.Factory.GetCachedVisualResource(tagPen, tagBrush,
                                                                            tagFont);
                    }
                }
            }
        }

        public override bool IsSelectable {
            get => base.IsSelectable;

            set {
                // Also sets the flag on every element in the collection.
                base.IsSelectable = value;

                foreach (var element in mCollection) {
                    element.IsSelectable = value;
                }
            }
        }

        public VisualGraphicsResource TagResource { get; set; }

        // -- identifiers --
        public string Tag { get; set; }

        public string BlockName { get; set; }

        //
        // ---------------------------------------------------------------------
        // constructor
        // ---------------------------------------------------------------------
        //
        protected VisualSymbol(Guid pId) : base(pId) { }

        /// <summary>
        /// Delegates to the full constructor with an empty element sequence, giving an empty
        /// collection.
        /// </summary>
        protected internal VisualSymbol(Guid pId,
                                        Guid pLayerId,
                                        int pDrawingPriority,
                                        VisualDrawingElement pParent,
                                        Matrix3x3 pTransform,
                                        VisualGraphicsResource pRsc)
            : this(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, Enumerable.Empty<VisualDrawingElement>()) { }

        protected internal VisualSymbol(Guid pId,
                                        Guid pLayerId,
                                        int pDrawingPriority,
                                        VisualDrawingElement pParent,
                                        Matrix3x3 pTransform,
                                        VisualGraphicsResource pRsc,
                                        IEnumerable<VisualDrawingElement> pElements)
            : base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc) {
            // create collection type fields!
            mCollection = new VisualDrawingElementCollection(IdProvider.Provider.NewGuid());
            // The handler is attached before the initial elements are added, so each of them also
            // passes through CheckChildAtAdd.
            mCollection.ElementAdded += ElementAdded;

            foreach (var element in pElements) {
                mCollection.AddElement(element);
            }

            // The tag resource starts as the element resource. The OwnerDrawing setter may later
            // replace it when it lacks a brush or a font.
            TagResource = pRsc;
        }

        //
        // ---------------------------------------------------------------------
        // methods
        // ---------------------------------------------------------------------
        //
        private void ElementAdded(VisualDrawingElement pElement) {
            // Runs for every element added to the collection, including elements added later
            // through Collection.
            CheckChildAtAdd(pElement);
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
            // Throws InvalidCastException for non-symbols. The collection is replaced by a deep
            // copy and the ElementAdded handler is hooked to the new collection.
            base.Set(pElement);
            var element = (VisualSymbol) pElement;

            // clone collection
            mCollection = (VisualDrawingElementCollection) element.mCollection.DeepCopy();
            mCollection.ElementAdded += ElementAdded;

            // set parent
            foreach (var child in mCollection) {
                // The deep copy's children are re-pointed at this symbol rather than at the source
                // symbol.
                child.Parent = this;
            }
        }

        public VisualSymbol Copy() {
            // Uses the Guid-only constructor, which leaves mCollection null until Set fills it
            // with a deep copy. The copy always gets a fresh id.
            var res = new VisualSymbol(IdProvider.Provider.NewGuid());
            res.Set(this);

            return res;
        }

        public override VisualDrawingElement Clone() {
            // Cloning a symbol goes through Copy, so clones always get a new id and a deep-copied
            // collection.
            return Copy();
        }

        internal override void SwitchResources(
            Dictionary<VisualGraphicsResource, VisualGraphicsResource> pMap) {
            // Remaps this symbol's own resources through the base call, then recurses into every
            // child element with the same map.
            base.SwitchResources(pMap);

            foreach (var element in mCollection) {
                element.SwitchResources(pMap);
            }
        }

        //
        // methods - drawing & selecting
        //
        public override void DrawImpl(VisualDrawingDevice pDevice) {
            // this transform will be concatenated with the base transform
            Drawing.RenderStack.Push(ref mTransform);

            // Children are drawn while the symbol transform is on the render stack, so their own
            // transforms are combined with it.
            mCollection.Draw(pDevice);

            // are we selected or hovered?
            if (mHovering || mIsSelected) {
                // is our tag filled?
                if (!string.IsNullOrWhiteSpace(Tag)) {
                    // draw tag
                    var renderTransform = Drawing.RenderStack.Value * pDevice.TransformToDevice;
                    // Only the translation part of the combined transform is kept, taken from its
                    // m31 and m32 entries. The tag text is placed at the symbol's origin without
                    // the symbol's rotation or scale.
                    var tagTransform = Matrix3x3.CreateTranslation(renderTransform.m31,
                                                                   renderTransform.m32);

                    // The tag is drawn only when the symbol is hovered or selected and Tag holds
                    // non-blank text. The resource is restored right after the text is drawn.
                    pDevice.SelectResource(TagResource, mIsSelected, mHovering, mIsGrouped,
                                           !mIsSelectable);

                    pDevice.DrawText(Tag, ref tagTransform, 1.0);

                    pDevice.SelectPreviousResource();
                }
            }

            // The pop matches the push at the start of DrawImpl, so sibling elements are drawn
            // without this symbol's transform.
            Drawing.RenderStack.Pop();
        }

        protected internal override void CollectSegmentation(List<Vect2> vertices,
                                                             double pDeviceZoom) {
            throw new NotImplementedException();
        }

        protected internal override void CollectSegmentation(List<Vect2> vertices,
                                                             double pDeviceZoom,
                                                             ref Matrix3x3 renderTransform) {
            throw new NotImplementedException();
        }

        public override XmlNode RenderSvg(XmlDocument pDocument) {
            // create group
            var group = pDocument.CreateElement("g");

            // append children
            foreach (var child in from child in mCollection
                                  let childNode = child.RenderSvg(pDocument)
                                  where childNode != null
                                  select childNode) {
                // Wraps the children's SVG nodes in one "g" group. Children that return null are
                // skipped.
                group.AppendChild(child);
            }

            return group;
        }


        public override void Move(Vect2 pDv, Hit pHit) {
            // -- check --
            Validator.Check(pHit, "pHit");

            // move the symbol as a whole
            ExecuteTransform(Matrix3x3.CreateTranslation(pDv));

            // The whole symbol is translated by pDv, whichever child the hit refers to. pHit is
            // only checked to be non-null.
            InvalidateBoundingBox();
        }

        //
        // --- snapping ---
        //
        protected override SnapResult SnapImpl(Vect2 pPoint, double pSnapRange,
                                               VisualDrawingDevice pDevice) {
            // Elements are tried in collection order, and the first one that snaps wins.
            foreach (var element in mCollection) {
                // transform the point using our inverse transform
                var transformedPoint = InverseTransform.HomogeneTransform(pPoint);

                // The query point is mapped into local space first. The resulting location is
                // mapped back to world space.
                var res = element.Snap(transformedPoint, pSnapRange, pDevice);

                if (res.Type != SnapType.None) {
                    // transform back
                    res.Location = Transform.HomogeneTransform(res.Location);

                    return res;
                }
            }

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
            // Same pattern as VisualShape: inverse transform on the pick stack, forward transform
            // on the render stack, and the symbol's own hot spots are tried before its children.
            Drawing.RenderStack.Push(ref mTransform);

            // -- snap only if we are shown and not locked --
            var res = SnapHotSpotsImplCore(pPoint, pSnapRange);

            if (res.IsNull) {
                // -- snap all childs --
                foreach (var child in mCollection) {
                    // -- snap one --
                    res = child.SnapHotSpotsImpl(pPoint, pSnapRange, pDevice);

                    if (res.IsNotNull) {
                        break;
                    }
                }
            }

            // -- pop transforms --
            Drawing.RenderStack.Pop();
            Drawing.PickStack.Pop();

            return res;
        }


        protected override void SelectComponents(bool pVal) {
            // Selection and hover are delegated to the collection, which applies them to every
            // child.
            mCollection.SelectAll(pVal);
        }

        protected override void HoverComponents(bool pVal) {
            mCollection.HoverAll(pVal);
        }


        //
        // --- picking ---
        //
        protected override Hit PickImpl(Vect2 pPoint, VisualDrawingDevice pDevice) {
            // Takes the first element hit at the point and adds this symbol to the hit's trace.
            // null means nothing was hit.
            var res = mCollection.PickFirst(pPoint, pDevice);

            if (res != null) {
                res.Trace.Push(this);
            }

            return res;
        }

        protected override Hit PickImpl(Rectangle pRect, bool pStrict,
                                        VisualDrawingDevice pDevice) {
            var res = mCollection.Pick(pRect, pStrict, pDevice);

            // Only the first hit of the rectangle pick is returned, with this symbol pushed onto
            // its trace. An empty or null result gives null.
            if (res != null && res.Count > 0) {
                res[0].Trace.Push(this);
                return res[0];
            }

            return null;
        }

        protected override Hit PickImpl(List<Vect2> pPolyVertices, VisualDrawingDevice pDevice) {
            Validator.Check(pPolyVertices, "pPolyVertices");

            throw new NotImplementedException();
        }

        protected internal override void InvalidateBoundingBox(bool pGoUp) {
            base.InvalidateBoundingBox(pGoUp);

            foreach (var element in mCollection) {
                element.InvalidateBoundingBox(false);
            }
        }

        protected override void RecalculateBoundingBoxImpl() {
            // Gathers each child's bounding box by index and unions them.
            var aabbs = new AABB2[mCollection.Count];

            for (var i = 0; i < mCollection.Count; i++) {
                aabbs[i] = mCollection.GetElement(i).BoundingBox;
            }

            mBoundingBox = AABB2.Union(aabbs);
        }

        public override void Accept(IVisualDrawingVisitor visitor) {
            visitor.Visit(this);
        }

        public bool ContainsElement(Guid elementId) {
            // The direct collection is checked first. Otherwise the search recurses into child
            // symbols, stopping at the first one that contains the id.
            return mCollection.Contains(elementId)
                // test recursively on child collections
                || mCollection.OfType<VisualSymbol>().Any(symbol => symbol.ContainsElement(elementId));
        }

        public override string ToString() {
            var stringBuilder = new StringBuilder(Name);

            if (!string.IsNullOrWhiteSpace(Tag)) {
                // With Tag "A1" and BlockName "Door" the result is "Symbol: A1 [Door]". A blank
                // Tag gives "Symbol [Door]".
                stringBuilder.AppendFormat(": {0}", Tag);
            }

            if (!string.IsNullOrWhiteSpace(BlockName)) {
                stringBuilder.AppendFormat(" [{0}]", BlockName);
            }

            return stringBuilder.ToString();
        }

        internal override void DebugUtilCheckParentLinks() {
            // Throws on the first child whose Parent is missing or is not this symbol.
            foreach (var c in mCollection) {
                if (c.Parent == null) {
                    throw new Exception("Parent reference is not set.");
                }

                if (!ReferenceEquals(c.Parent, this)) {
                    throw new Exception("Parent reference is not correct.");
                }
            }
        }
    }
}
