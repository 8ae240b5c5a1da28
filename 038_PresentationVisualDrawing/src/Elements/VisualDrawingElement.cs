using System;
using System.Linq;
using System.Collections.Generic;

using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Utils;

using Presentation.VisualDrawing.Graphics;
using Presentation.VisualDrawing.Events;
using System.Diagnostics;
using System.Xml;

namespace Presentation.VisualDrawing.Elements
{
	/// <summary>
	/// Base class for visual drawing elements.
	/// </summary>
	public abstract class VisualDrawingElement
	{
		/// <summary>
		/// Geometry change type enumeration.
		/// </summary>
		protected enum GeometryChange
		{
			/// <summary>
			/// Changes in the model affecting geometry.
			/// </summary>
			Semantic,
			/// <summary>
			/// Changes triggered by geometry transforms.
			/// </summary>
			Transform
		}

		/// <summary>
		/// Get whether the element is a primitive.
		/// </summary>
		public abstract bool IsPrimitive { get; }

		/// <summary>
		/// Perform the device specific drawing of the element.
		/// </summary>
		/// <param name="pDevice">Drawing device.</param>
		public abstract void DrawImpl( VisualDrawingDevice pDevice );

		/// <summary>
		/// Collect elements of segmentation with derivative precision [in device pixels].
		/// </summary>
		/// <param name="vertices">List of polyline vertices [in model coordinates].</param>
		/// <param name="pDeviceZoom">Device zoom.</param>
		protected internal abstract void CollectSegmentation( List<Vect2> vertices, double pDeviceZoom );

		/// <summary>
		/// Collect elements of segmentation with derivative precision [in device pixels].
		/// </summary>
		/// <param name="vertices">List of polyline vertices [in model coordinates].</param>
		/// <param name="pDeviceZoom">Device zoom.</param>
		/// <param name="renderTransform">The transform matrix that allows to calculate the pixel size in model coordinates.</param>
		protected internal abstract void CollectSegmentation( List<Vect2> vertices, double pDeviceZoom, ref Matrix3x3 renderTransform );

		/// <summary>
		/// Moves the element in the specified direction by its length.
		/// </summary>
		/// <param name="pDv">The direction to move this element and its components given by pDv modulus.</param>
		/// <param name="pHit">The Hit object to move.</param>
		public abstract void Move( Vect2 pDv, Hit pHit );

		/// <summary>
		/// Perform the actual snapping process on this element and yields the null element if nothing is to be snapped.
		/// </summary>
		/// <param name="pPoint">Search point in world coordinates.</param>
		/// <param name="pSnapRange">Range for snapping in world coordinates.</param>
		/// <param name="pDevice">Visual drawing device.</param>
		/// <returns>Snapping result.</returns>
		protected abstract SnapResult SnapImpl( Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice );

		/// <summary>
		/// Return the closest snapping point on a straight line to this drawing element.
		/// </summary>
		/// <param name="pLine">Line in world coordinates.</param>
		/// <param name="pTarget">Target point to snap to.</param>
		/// <param name="pSnapRange">Search range in world coordinates.</param>
		/// <param name="pSnapPoint">Closest snap point in world coordinates.</param>
		/// <returns>true if snap point was found, false otherwise.</returns>
		protected abstract bool SnapImpl( Line2 pLine, Vect2 pTarget, double pSnapRange, ref Vect2 pSnapPoint );

		/// <summary>
		/// Creates a new drawing element clone to this element which cannot be added to the same drawing database.
		/// </summary>
		/// <returns>New drawing element cloned from this element.</returns>
		public abstract VisualDrawingElement Clone();

		/// <summary>
		/// Check whether the point is over any point of this element or its decomposition.
		/// </summary>
		/// <param name="pP">Search point in world coordinates.</param>
		/// <param name="pDevice">Visual drawing device.</param>
		/// <returns>Hit object</returns>
		protected abstract Hit PickImpl( Vect2 pP, VisualDrawingDevice pDevice );

		/// <summary>
		/// Check whether the rectangle intersects this element or its decomposition.
		/// </summary>
		/// <param name="pRect">The search area.</param>
		/// <param name="pStrict">If true the object must be completely inside the rectangle to be picked.</param>
		/// <param name="pDevice">Visual drawing device.</param>
		/// <returns>Hit object</returns>
		protected abstract Hit PickImpl( Rectangle pRect, bool pStrict, VisualDrawingDevice pDevice );

		/// <summary>
		/// Check whether the rectangle intersects this element or its components.
		/// </summary>
		/// <param name="pPolyVertices">The polygon vertices designating the search area in world coordinates.</param>
		/// <param name="pDevice">Visual drawing device.</param>
		/// <returns>Hit object</returns>
		protected abstract Hit PickImpl( List<Vect2> pPolyVertices, VisualDrawingDevice pDevice );

		/// <summary>
		/// Recompute the <see cref="BoundingBox"/> property implementation.
		/// </summary>
		protected abstract void RecalculateBoundingBoxImpl();

		/// <summary>
		/// This event is raised whenever a property related to geometry has changed.
		/// </summary>
		public event VisualElementChangedEventHandler ElementChanged;


		/// <summary>
		/// Get the unique identifier of the element.
		/// </summary>
		/// <remarks>
		/// This identifier is used to link the element to the same one in controller model.
		/// </remarks>
		public Guid Id
		{
			get
			{
				return mId;
			}
		}

		/// <summary>
		/// Get/set the 2d drawing database containing the element.
		/// </summary>
		public virtual VisualDrawingDatabase OwnerDrawing
		{
			get
			{
				return Drawing;
			}

			set
			{
				mDrawing = value;
				InvalidateBoundingBox();
			}
		}

		/// <summary>
		/// Get the containing drawing controller.
		/// </summary>
		protected VisualDrawingDatabase Drawing
		{
			get
			{
				// Accessing Drawing fails fast while the element is detached; some members read
				// mDrawing directly instead and do not get this check.
				if ( mDrawing == null ) {
					throw new InvalidOperationException( "The element is not in a drawing database. " +
						"This is a precondition of this operation. Add the element to a drawing or " +
						"set its OwnerDrawing property." );
				}

				return mDrawing;
			}
		}

		/// <summary>
		/// Get the identifier of the layer containing the element.
		/// </summary>
		public Guid LayerId
		{
			get
			{
				return mLayerId;
			}
		}

		/// <summary>
		/// Get the parent group identifier.
		/// </summary>
		public Guid GroupId
		{
			get
			{
				return mGroupId;
			}
		}

		/// <summary>
		/// Get the drawing priority of the element.
		/// </summary>
		public int DrawingPriority
		{
			get
			{
				return mDrawingPriority;
			}
		}

		/// <summary>
		/// Get the element grouping state.
		/// </summary>
		public bool IsGrouped
		{
			get
			{
				return mIsGrouped;
			}
		}

		/// <summary>
		/// Get the selected property.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return mIsSelected;
			}
		}

		/// <summary>
		/// Get the hover property.
		/// </summary>
		public bool Hovering
		{
			get
			{
				return mHovering;
			}
		}
		
		/// <summary>
		/// Get/set the current selectability state of the element.
		/// </summary>
		public virtual bool IsSelectable
		{
			get
			{
				return mIsSelectable;
			}
			set
			{
				mIsSelectable = value;
			}
		}

		/// <summary>
		/// Get/set the current visibility state of the element.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				return mIsVisible;
			}
			set
			{
				// Making the element hidden also clears selectability, and making it visible sets
				// it again; setting the same value leaves selectability unchanged, so an explicit
				// IsSelectable value is overwritten only on a change.
				bool prevVisState = mIsVisible;
				mIsVisible = value;

				if ( prevVisState && !mIsVisible ) {
					mIsSelectable = false;
				}
				else if ( !prevVisState && mIsVisible ) {
					mIsSelectable = true;
				}
			}
		}

		/// <summary>
		/// Get/set the current drawing resource used for drawing. Setting it to null result in using resource set in the containing drawing database.
		/// </summary>
		public VisualGraphicsResource GraphicsResource
		{
			get
			{
				return mResource;
			}
			set
			{
				mResource = value;
			}
		}

		/// <summary>
		/// Get the bounding box of the element in model space.
		/// </summary>
		public AABB2 BoundingBox
		{
			get
			{
				// The box is computed lazily on first read after invalidation.
				if ( !mIsBoundingBoxValid ) {
					RecalculateBoundingBox();
				}
				return mBoundingBox;
			}
		}

		/// <summary>
		/// Get/set the parent element.
		/// </summary>
		internal VisualDrawingElement Parent
		{
			get
			{
				return mParent;
			}
			set
			{
				mParent = value;
			}
		}

		/// <summary>
		/// Get the transformation matrix for this element.
		/// </summary>
		/// <remarks>
		/// This transformation matrix is located in this element only. Grouped elements have their own local transformation to this matrix.
		/// </remarks>
		public Matrix3x3 Transform
		{
			get
			{
				return mTransform;
			}

			protected set
			{
				// The inverse is cached here, so mTransform must be assigned through this setter
				// to keep mInvTransform consistent.
				mTransform = value;
				mInvTransform = mTransform.Inverse;
			}
		}

		/// <summary>
		/// Get inverse transformation matrix for this element.
		/// </summary>
		public Matrix3x3 InverseTransform
		{
			get
			{
				return mInvTransform;
			}
		}

		/// <summary>
		/// Get the collection of hot spots.
		/// </summary>
		public IEnumerable<VisualHotSpot> HotSpots
		{
			get
			{
				return mHotSpots;
			}
		}


		/// <summary>
		/// Set the layer id.
		/// </summary>
		/// <param name="pId">Layer id.</param>
		internal void SetLayerId( Guid pId )
		{
			mLayerId = pId;
		}

		/// <summary>
		/// Set the drawing priority.
		/// </summary>
		/// <param name="pPriority">Drawing priority.</param>
		internal void SetDrawingPriority( int pPriority )
		{
			mDrawingPriority = pPriority;
		}

		/// <summary>
		/// Clear the grouping flag.
		/// </summary>
		internal void UnGroup()
		{
			mIsGrouped = false;
		}


		/// <summary>
		/// Element identifier.
		/// </summary>
		protected Guid mId;

		/// <summary>
		/// Drawing database containing this element.
		/// </summary>
		VisualDrawingDatabase mDrawing;

		/// <summary>
		/// Layer containing this element.
		/// </summary>
		protected Guid mLayerId;

		/// <summary>
		/// Parent group.
		/// </summary>
		protected Guid mGroupId;

		/// <summary>
		/// Timestamp used for determining the drawing order of elements.
		/// </summary>
		protected int mDrawingPriority;

		/// <summary>
		/// Grouping state.
		/// </summary>
		protected bool mIsGrouped;

		/// <summary>
		/// Selection state.
		/// </summary>
		protected bool mIsSelected;

		/// <summary>
		/// Hovering state.
		/// </summary>
		protected bool mHovering;

		/// <summary>
		/// Selectable state: hittest and snapping can be performed.
		/// </summary>
		protected bool mIsSelectable = true;

		/// <summary>
		/// Visibility setting. The element will not be drawn if flase.
		/// </summary>
		protected bool mIsVisible = true;

		/// <summary>
		/// Zoom independence flag. Such an element will be drawn in a constant width independently
		/// from zoom factor of the drawing device.
		/// </summary>
		protected bool mIsZoomIndependent;

		/// <summary>
		/// Pan independence flag. Such an element will be drawn in a stable posiotion in device coordinates
		/// independently from device drawing origin.
		/// </summary>
		protected bool mIsPanIndependent;

		/// <summary>
		/// Local transformation matrix.
		/// </summary>
		protected Matrix3x3 mTransform;


		/// <summary>
		/// Inverse transform matrix.
		/// </summary>
		protected Matrix3x3 mInvTransform;


		/// <summary>
		/// Flag indicating whether the element has a valid bounding box.
		/// This is required for such items which do not add hotspots for selecting,
		/// since those have automatic bounding box management.
		/// </summary>
		protected bool mHaveBoundingBox = true;

		/// <summary>
		/// Bounding box valid indicator.
		/// </summary>
		protected bool mIsBoundingBoxValid;

		/// <summary>
		/// Current bounding box.
		/// </summary>
		protected AABB2 mBoundingBox;

		/// <summary>
		/// Hot spots.
		/// </summary>
		protected List<VisualHotSpot> mHotSpots;

		/// <summary>
		/// Graphics resource.
		/// </summary>
		protected VisualGraphicsResource mResource;

		/// <summary>
		/// Parent element.
		/// </summary>
		protected VisualDrawingElement mParent;

		protected VisualDrawingElement( Guid pId )
		{
			mId = pId;
		}

		/// <summary>
		/// Initializing constructor.
		/// </summary>
		/// <param name="pId">The id of the element to represent model data.</param>
		/// <param name="pLayerId">The id of the layer containing the element.</param>
		/// <param name="pDrawingPriority">Element drawing order.</param>
		/// <param name="pParent">The parent group.</param>
		/// <param name="pTransform">Local transformation matrix.</param>
		/// <param name="pRsc">Graphics resource.</param>
		protected VisualDrawingElement( Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent, Matrix3x3 pTransform, VisualGraphicsResource pRsc )
		{
			// The short constructor skips these checks and leaves mHotSpots null and mTransform
			// unset; derived types using it must set them before use.
			Validator.Check( pId, "pId" );
			Validator.Check( pLayerId, "pLayerId" );
			Validator.Check( pTransform, "pTransform" );

			mId = pId;
			mLayerId = pLayerId;
			mDrawingPriority = pDrawingPriority;
			Transform = pTransform;
			// The hot spot list is created after Transform is set; this constructor leaves the
			// bounding box invalid, so it is computed on first read.
			mHotSpots = new List<VisualHotSpot>();			
			mResource = pRsc;
			mParent = pParent;
		}

		/// <summary>
		/// Check the parent of a child.
		/// </summary>
		/// <param name="pChild">Child element.</param>
		/// <exception cref="Exception">Thrown when the hierarchy is not correct.</exception>
		protected void CheckChildAtAdd( VisualDrawingElement pChild )
		{
			// The owner drawing is passed on before the parent link is checked, so the child
			// receives it even when this method then throws.
			if ( mDrawing != null ) {
				pChild.OwnerDrawing = Drawing;
			}

			if ( pChild.Parent == null ) {
				throw new Exception( "Parent reference is not set." );
			}

			if ( pChild.Parent != this ) {
				throw new Exception( "Parent reference is not correct." );
			}
		}

		/// <summary>
		/// Clones the properties of the supplied element.
		/// </summary>
		/// <param name="pElement">A reference to the element to get properties from.</param>
		/// <remarks>
		/// It is the responsibility of the derived types to call this function whenever cloned.
		/// </remarks>
		public virtual void Set( VisualDrawingElement pElement )
		{
			Validator.Check( pElement, "pElement" );

			mDrawing = pElement.mDrawing;
			mLayerId = pElement.mLayerId;
			mDrawingPriority = pElement.mDrawingPriority;
			mIsSelected = pElement.mIsSelected;
			mHovering = pElement.mHovering;
			mIsSelectable = pElement.mIsSelectable;
			mIsVisible = pElement.mIsVisible;
			mIsZoomIndependent = pElement.mIsZoomIndependent;
			mIsPanIndependent = pElement.mIsPanIndependent;
			mTransform = pElement.mTransform;
			mInvTransform = pElement.mInvTransform;
			mHaveBoundingBox = pElement.mHaveBoundingBox;

			// The cached box is copied, but mIsBoundingBoxValid is not, so the clone recomputes
			// its box on first read.
			mBoundingBox = pElement.mBoundingBox;

			// Hot spots are deep copied so the clone does not share the list with its source; the
			// resource and parent references are shared.
			mHotSpots = VisualUtilities.DeepCopy( pElement.mHotSpots );
			mResource = pElement.mResource;
			mParent = pElement.mParent;
		}

		/// <summary>
		/// Switch the resource with the cloned one in the parameter map.
		/// </summary>
		/// <param name="pMap">The cloned resource map.</param>
		/// <exception cref="Exception">Thrown when the resource cannot be found in the map.</exception>
		internal virtual void SwitchResources( Dictionary<VisualGraphicsResource, VisualGraphicsResource> pMap )
		{
			// A null resource (the drawing database's own) stays null. Every other resource must be
			// present in the map; otherwise this throws and the resource is left unchanged.
			if ( mResource == null )
				return;
			if ( pMap.ContainsKey( mResource ) ) {
				mResource = pMap[mResource];
			}
			else {
				throw new Exception( "Resource not found. " +
					"All used resource object must be added to the drawing database." );
			}
		}

        /// <summary>
        /// Perform a pick operation on the hit location with the supplied device.
        /// </summary>
        /// <param name="pPoint">Hit location in device coordinates.</param>
        /// <param name="pDevice">Device to work with.</param>
        /// <returns>Hit object</returns>
        internal Hit Pick( Vect2 pPoint, VisualDrawingDevice pDevice )
		{
			// The inverse transform is pushed so that PickImpl can map world points into this
			// element's local space; it must be popped again after PickImpl returns.
			mDrawing.PickStack.Push( ref mInvTransform );

			Hit returnValue = PickImpl( pPoint, pDevice );

			mDrawing.PickStack.Pop();

			return returnValue;
		}


		/// <summary>
		/// Perform a pick operation on the rect with the supplied device.
		/// </summary>
		/// <param name="pRect">A 2d rectangle to check hit with.</param>
		/// <param name="pStrict">If true, returns notnull only if this element lies completely inside the pRect.</param>
		/// <param name="pDevice">Device to work with.</param>
        /// <returns>Hit object.</returns>
        /// <summary>
        /// Perform a pick operation on the polygon (device coordinates) with the supplied device.
        /// </summary>
        internal Hit Pick( List<Vect2> pPolyVertices, VisualDrawingDevice pDevice )
        {
            return PickImpl( pPolyVertices, pDevice );
        }

        internal Hit Pick( Rectangle pRect, bool pStrict, VisualDrawingDevice pDevice )
		{
			// The box is read through BoundingBox, so one invalidated since it was last read is
			// recomputed here.
			AABB2 devicePickBox = pDevice.TransformToWorld.HomogeneTransform(
				new AABB2( pRect.TopLeftCorner,
					pRect.TopLeftCorner + pRect.Size ) );
					
			// Strict picking needs full containment of the bounding box, so a box that is not
			// contained is rejected here and a contained one is hit without asking the derived
			// geometry.
			if ( pStrict ) {
				if ( !devicePickBox.Contains( BoundingBox ) ) {
					return null;
				}
				return new Hit( this, Hit.Types.Rectangle );
			} 
			else {
				// A fully contained bounding box is a hit in either mode; only partial overlap is
				// passed to PickImpl for an exact test against the geometry.
				if ( devicePickBox.Contains( BoundingBox ) ) {
					return new Hit( this, Hit.Types.Rectangle );
				}
				else {
					// Disjoint boxes cannot intersect the geometry, so PickImpl is skipped for
					// them.
					if ( !devicePickBox.Intersect( BoundingBox ) ) {
						return null;
					}
				}
			}
			// Reached only in non-strict mode when the boxes overlap partially.
			return PickImpl( pRect, pStrict, pDevice );
		}


		/// <summary>
		/// Select the VisualDrawingElement.
		/// </summary>
		/// <param name="pVal">The new selected value.</param>
		internal void Select( bool pVal )
		{
			// Selecting or deselecting a non-selectable element throws.
			if ( mIsSelectable ) {
				if ( pVal != mIsSelected ) {
					mIsSelected = pVal;
					// Only top-level elements raise the selection event; grouped children change
					// state silently.
					if ( mParent == null ) {
						mDrawing.RaiseElementSelectionEvent( this, mIsSelected );
					}
				}

				// Component selection runs even when the value is unchanged, so the components are
				// kept in sync with this element.
				SelectComponents( pVal );
			}
			else {
				throw new Exception( "This element is not selectable." );
			}
		}


		/// <summary>
		/// Hover the VisualDrawingElement.
		/// </summary>
		/// <param name="pVal">The new hover value.</param>
		internal void Hover( bool pVal )
		{
			// Hovering a non-selectable element is ignored instead of throwing.
			if ( mIsSelectable ) {
				mHovering = pVal;
				HoverComponents( pVal );
			}
		}

		/// <summary>
		/// Recursively Push the parent transforms onto the RenderStack. Besides pushing transforms onto
		/// the stack, all zoom and pan deactivations are performed as well for primitives (which are the leaves.)
		/// </summary>
		public void PushParentTransforms( TransformationStack2d.TransformationType pType )
		{
			if ( mParent != null ) {
				// Recurses first so that the outermost ancestor's transform is pushed first and
				// the direct parent's transform last, composing the transforms from the root down.
				mParent.PushParentTransforms( pType );

				// A Render pass pushes forward transforms onto RenderStack; any other type pushes
				// inverse transforms onto PickStack, and PopParentTransforms must pop the same
				// stack.
				if ( pType == TransformationStack2d.TransformationType.Render ) {
					mParent.PushTransformOn( mDrawing.RenderStack );
				}
				else {
					mParent.PushInverseTransformOn( mDrawing.PickStack );
				}
				// Zoom and pan control is switched off only for primitives; the matching Pop call
				// switches it back on, so both calls must be made in pairs with the same pType.
				if ( IsPrimitive ) {
					if ( mIsZoomIndependent ) {
						mDrawing.RenderStack.ControlZoomEnabled = false;
					}
					if ( mIsPanIndependent ) {
						mDrawing.RenderStack.ControlPanEnabled = false;
					}
				}
			}
		}


		/// <summary>
		/// Recursively Pop the parent transforms from the RenderStack. Besides popping transforms from
		/// the stack, all zoom and pan reactivations are performed as well for primitives (which are the leaves.)
		/// </summary>
		public void PopParentTransforms( TransformationStack2d.TransformationType pType )
		{
			if ( mParent != null ) {
				// Pops in the reverse order of PushParentTransforms: the parent's own parents are
				// handled first here, which mirrors the push recursion where they were pushed
				// first.
				mParent.PopParentTransforms( pType );

				if ( pType == TransformationStack2d.TransformationType.Render ) {
					mDrawing.RenderStack.Pop();
				}
				else {
					mDrawing.PickStack.Pop();
				}
				if ( IsPrimitive ) {
					if ( mIsZoomIndependent ) {
						mDrawing.RenderStack.ControlZoomEnabled = true;
					}
					if ( mIsPanIndependent ) {
						mDrawing.RenderStack.ControlPanEnabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Push this element local tranformation onto the stack.
		/// </summary>
		/// <param name="pStack">Transformation stack to work with.</param>
		public void PushTransformOn( TransformationStack2d pStack )
		{
			pStack.Push( ref mTransform );
		}


		/// <summary>
		/// Push this element inverse local tranformation onto the stack.
		/// </summary>
		/// <param name="pStack">Transformation stack to work with.</param>
		public void PushInverseTransformOn( TransformationStack2d pStack )
		{
			pStack.Push( ref mInvTransform );
		}


		/// <summary>
		/// Recursively Push the parent transforms / inv transforms onto the supplied stack.
		/// </summary>
		/// <param name="pStack">The stack to push transforms or inv transforms.</param>
		public void PushParentTransforms( TransformationStack2d pStack )
		{
			if ( mParent != null ) {
				mParent.PushParentTransforms( pStack );

				// The stack type decides between forward and inverse transforms, so one method
				// serves both render and pick stacks.
				if ( pStack.Type == TransformationStack2d.TransformationType.Render ) {
					mParent.PushTransformOn( pStack );
				}
				else {
					mParent.PushInverseTransformOn( pStack );
				}
			}
		}


		/// <summary>
		/// Recursively Pop the parent transforms / inv transforms from the supplied stack.
		/// </summary>
		/// <param name="pStack">The stack to pop transforms or inv transforms.</param>
		public void PopParentTransforms( TransformationStack2d pStack )
		{
			if ( mParent != null ) {
				// The stack is popped before recursing, so the innermost parent entry is removed
				// first; one entry is popped for each ancestor, matching the count pushed by
				// PushParentTransforms.
				pStack.Pop();
				mParent.PopParentTransforms( pStack );
			}
		}


		/// <summary>
		/// Apply the given transformation to the drawing element. The transform performed in elements local coordinate system,
		/// so all previous transformation are executed first. Use <see cref="ExecutePrimitiveTransform(ref Matrix3x3)"/> for
		/// performing real local transforms of the element.
		/// </summary>
		/// <param name="pTransform">The transformation matrix.</param>
		public void ExecuteTransform( Matrix3x3 pTransform )
		{
			ExecuteTransform( ref pTransform );
		}


		/// <summary>
		/// Apply the given transformation to the drawing element. The transform performed in elements global coordinate system,
		/// so this transform will be applied first. Use <see cref="ExecuteTransform(ref Matrix3x3)"/> for
		/// transforming this element in its parent coordinate system.
		/// </summary>
		/// <param name="pTransform">The transformation matrix.</param>
		public virtual void ExecuteTransform( ref Matrix3x3 pTransform )
		{
			Validator.Check( pTransform, "pTransform" );

			// Post-multiplies, so pTransform acts after the existing transform, in the parent's
			// coordinate system. The setter also recomputes the inverse transform.
			Transform *= pTransform;
			// Geometry is updated before listeners are notified, and the bounding box is
			// invalidated last, so a listener reading BoundingBox may still see the cached box.
			UpdateGeometry( GeometryChange.Transform );
			ElementChanged?.Invoke( this, pTransform );
			InvalidateBoundingBox();
		}


		/// <summary>
		/// Apply the given transformation to the drawing element. The transform performed in elements local coordinate system,
		/// so all previous transformation are executed first. Use <see cref="ExecuteTransform(ref Matrix3x3)"/> for
		/// transforming this element in its parent coordinate system.
		/// </summary>
		/// <param name="pTransform">The transformation matrix.</param>
		public virtual void ExecutePrimitiveTransform( ref Matrix3x3 pTransform )
		{
			Validator.Check( pTransform, "pTransform" );

			// Pre-multiplies, so pTransform acts first, in the element's local coordinate system.
			Transform = pTransform * Transform;
			UpdateGeometry( GeometryChange.Transform );
			ElementChanged?.Invoke( this, pTransform );
			InvalidateBoundingBox();
		}


		/// <summary>
		/// Draw this element if it is visible and intersects the device viewport.
		/// </summary>
		/// <param name="pDevice">Drawing device.</param>
		public void Draw( VisualDrawingDevice pDevice )
		{
			// Zoom and pan are disabled before the visibility check and enabled again afterwards
			// unconditionally, so the stack state is restored even when nothing is drawn.
			if ( mIsZoomIndependent ) {
				mDrawing.RenderStack.ControlZoomEnabled = false;
			}
			if ( mIsPanIndependent ) {
				mDrawing.RenderStack.ControlPanEnabled = false;
			}

			if ( mIsVisible ) {
				// Elements without a viewport are always considered; otherwise those outside the
				// viewport are skipped.
				if ( !pDevice.HasViewPort ||
					BoundingBox.Intersect( pDevice.ViewPort ) ) {
					AABB2 deviceViewBox = pDevice.TransformToDevice.HomogeneTransform( BoundingBox );
					// Skips elements smaller than one device pixel in both width and height; an
					// element with a width or height of at least one pixel is still drawn.
					if ( ( deviceViewBox.Width >= 1.0 ) || ( deviceViewBox.Height >= 1.0 ) ) {
						DrawImpl( pDevice );
					}
				}
			}

			if ( mIsZoomIndependent ) {
				mDrawing.RenderStack.ControlZoomEnabled = true;
			}
			if ( mIsPanIndependent ) {
				mDrawing.RenderStack.ControlPanEnabled = true;
			}
		}


		/// <summary>
		/// Perform a global snapping search with a Point and return the closest result.
		/// </summary>
		/// <param name="pPoint">The point in world coordinates to search around.</param>
		/// <param name="pSnapRange">Size of search area around the search point.</param>
		/// <param name="pDevice">Visual drawing device in use.</param>
		/// <returns>The closest hotspot or geometry SnapResult to the pPoint.</returns>
		public SnapResult Snap( Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice )
		{
			if ( ( !pDevice.HasViewPort ||
				BoundingBox.Intersect( pDevice.ViewPort ) ) ) {
				return SnapImpl( pPoint, pSnapRange, pDevice );
			}
			else {
				return SnapResult.Null;
			}
		}


		/// <summary>
		/// Perform a global snapping search with a Point and return the closest result.
		/// </summary>
		/// <param name="pPointWorld">The point in world coordinates to search around.</param>
		/// <param name="pSnapRange">Size of search area around the search point.</param>
		/// <param name="pDevice">Visual drawing device in use.</param>
		/// <returns>A SnapResult on the hotspot if something was hit, or the null SnapResult.</returns>
		public SnapResult SnapHotSpots( Vect2 pPointWorld, double pSnapRange, VisualDrawingDevice pDevice )
		{
			if ( ( !pDevice.HasViewPort ||
				BoundingBox.Intersect( pDevice.ViewPort ) ) ) {
				return SnapHotSpotsImpl( pPointWorld, pSnapRange, pDevice );
			}
			else {
				return SnapResult.Null;
			}
		}


		/// <summary>
		/// Perform a snapping search with a Point and return the closest result.
		/// </summary>
		/// <param name="pPointWorld">The point to search around in world coordinates.</param>
		/// <param name="pSnapRange">Size of search area around the search point.</param>
		/// <param name="pDevice">The visual drawing device.</param>
		/// <returns>A SnapResult on the hotspot if something was hit, or the null SnapResult.</returns>
		public virtual SnapResult SnapHotSpotsImpl( Vect2 pPointWorld, double pSnapRange, VisualDrawingDevice pDevice )
		{
			// Both stacks are pushed here: PickStack maps the world point into model space, and
			// RenderStack maps a hit hot spot back to world coordinates. They are popped in
			// reverse order.
			Drawing.PickStack.Push( ref mInvTransform );
			Drawing.RenderStack.Push( ref mTransform );

			Vect2 pPointModel = Drawing.PickStack.Value.HomogeneTransform( pPointWorld );
			SnapResult snapResult = SnapHotSpotsImplCore( pPointModel, pSnapRange );

			Drawing.RenderStack.Pop();
			Drawing.PickStack.Pop();

			return snapResult;
		}

		/// <summary>
		/// Perform the base hotspot snapping. 
		/// </summary>
		/// <param name="pPointModel">Search point in model coordinates.</param>
		/// <param name="pSnapRange">Search range in device coordinates.</param>
		/// <returns>Hotspot which is nearest to the search point, or the null result.</returns>
		protected SnapResult SnapHotSpotsImplCore( Vect2 pPointModel, double pSnapRange )
		{
			// Converts the snap range into model units using the linear part of the current
			// inverse transform. For example, with a uniform scale of 2 on the inverse transform,
			// a range of 5 becomes 10.
			double range2 = Vect2.GetLength(
				Drawing.PickStack.Value.AffineTransformWithoutTranslation(
					new Vect2( pSnapRange, 0 ) ) );

			// Returns the first hot spot within range in list order, not the nearest one; the
			// comparison is strict, so a distance equal to the range does not snap.
			foreach ( VisualHotSpot hs in mHotSpots ) {
				if ( Vect2.Distance( pPointModel, hs.Location ) < range2 ) {
					Vect2 world = Drawing.RenderStack.Value.HomogeneTransform( hs.Location );
					return new SnapResult(mId, SnapType.HotSpot, world );
				}
			}
			return SnapResult.Null;
		}


		/// <summary>
		/// Adds a new hot spot to the hot spot repository.
		/// </summary>
		/// <param name="pHotSpot">The new hot spot.</param>
		public void AddHotSpot( VisualHotSpot pHotSpot )
		{
			mHotSpots.Add( pHotSpot );
			InvalidateBoundingBox();
		}


		/// <summary>
		/// Perform component selection. Default implementation does nothing.
		/// </summary>
		/// <param name="pVal">The new selected value.</param>
		protected virtual void SelectComponents( bool pVal )
		{
		}


		/// <summary>
		/// Perform component hovering. Default implementation does nothing.
		/// </summary>
		/// <param name="pVal">The new hover value.</param>
		protected virtual void HoverComponents( bool pVal )
		{
		}

		/// <summary>
		/// Call geometry update on components if geometry change occurs.
		/// </summary>
		/// <param name="pGeometryChange">Change type</param>
		protected virtual void UpdateGeometry( GeometryChange pGeometryChange ) { }


		void InvalidateBoundingBoxUpward()
		{
			// Walks to the root and clears each ancestor's valid flag; this stops only at an
			// element whose mParent is null.
			if ( mParent != null ) {
				mParent.mIsBoundingBoxValid = false;
				mParent.InvalidateBoundingBoxUpward();
			}
		}


		/// <summary>
		/// Invalidates the bounding box, and implicitly, the parent group's bounding box, too.
		/// </summary>
		protected internal void InvalidateBoundingBox()
		{
			InvalidateBoundingBox( true );
		}


		/// <summary>
		/// Invalidates the bounding box, and the parents' bounding boxes too if pGoUp is true.
		/// </summary>
		/// <param name="pGoUp">Signal if the invalidation must go up in hierarchy. This is because the recursion happens when
		/// children notify the parent about the modification.</param>
		protected internal virtual void InvalidateBoundingBox( bool pGoUp )
		{
			// Ancestors must be invalidated because a group's box depends on its children; pGoUp
			// is false when a parent is already invalidating downward, which avoids going back up
			// in a loop.
			if ( pGoUp ) {
				InvalidateBoundingBoxUpward();
			}
			mIsBoundingBoxValid = false;
		}


		/// <summary>
		/// Calculates the bounding box in the model space.
		/// </summary>
		void RecalculateBoundingBox()
		{
			// Records whether the parent transforms were pushed here, so that exactly the same
			// entries are popped afterwards.
			bool isLocalPushedParentTransforms = false;
			// Parent transforms are pushed only when the render stack holds a single entry,
			// meaning no caller has pushed them yet; pushing them again during a draw or pick pass
			// would apply the group transforms twice.
			if ( ( mParent != null ) && ( ( mDrawing.RenderStack.Count == 1 ) ) ) {
				PushParentTransforms( mDrawing.RenderStack );
				isLocalPushedParentTransforms = true;
			}

			RecalculateBoundingBoxImpl();

			if ( isLocalPushedParentTransforms ) {
				PopParentTransforms( mDrawing.RenderStack );
			}
			// Set after the recalculation so that a BoundingBox read inside
			// RecalculateBoundingBoxImpl recomputes instead of returning a stale box.
			mIsBoundingBoxValid = true;
		}


		/// <summary>
		/// Render the element as an SVG node. The default implementation returns null.
		/// </summary>
		/// <param name="pDocument">The parent XML document node.</param>
		/// <returns>The current XML node.</returns>
		public virtual XmlNode RenderSvg( XmlDocument pDocument )
		{
			return null;
		}

		/// <summary>
		/// Runtime check that this part of the tree is up-to-date.
		/// </summary>
		[Conditional( "DEBUG" )]
		internal virtual void DebugUtilCheckParentLinks()
		{
		}

		public virtual void Accept( IVisualDrawingVisitor visitor )
		{
			visitor.Visit( this );
		}
	}
}
