using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Utils.Commands;
using Presentation.VisualDrawing.Graphics;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;

namespace Presentation.VisualDrawing
{
	/// <summary>
	/// Base for interactive editing tools. It tracks which mouse buttons are held, snaps the cursor
	/// to geometry or to the grid, and runs batch commands through the application executor.
	/// </summary>
	public abstract class VisualDrawingTool
	{
		#region Delagates & Enums
		public delegate void ApplicationExecute( BatchCommand pAction );
		public enum MouseButtons { Left = 0, Right = 1, Middle = 2, None = 3 };
		/// <summary>
		/// Bit flags, so several buttons can be held at once and each one is set or cleared on its
		/// own.
		/// </summary>
		[FlagsAttribute]
		private enum MouseKeysState { LeftButtonPressed = 0x1, RightButtonPressed = 0x2, MiddleButtonPressed = 0x4 };
		#endregion

		#region Members
		protected ApplicationExecute mApplicationExecute;
		private MouseKeysState mMouseKeysState;
		protected VisualDrawingDatabase mDrawing;
		protected IDrawingControl mControl;
		#endregion

		#region Public properties
		public VisualDrawingDatabase Drawing
		{
			get
			{
				return mDrawing;
			}
			set
			{
				Validator.Check( value , "Drawing property" );
				mDrawing = value;
			}
		}

		public IDrawingControl DrawingControl
		{
			get
			{
				return mControl;
			}
			set
			{
				Validator.Check( value , "Control property" );
				mControl = value;
			}
		}

		public VisualDrawingDevice Device
		{
			get
			{
				return mControl.Device;
			}
		}

		public bool LeftMouseButtonPressed
		{
			get
			{
				return (mMouseKeysState & MouseKeysState.LeftButtonPressed) > 0;
			}
		}
		public bool MiddleMouseButtonPressed
		{
			get
			{
				return (mMouseKeysState & MouseKeysState.MiddleButtonPressed) > 0;
			}
		}

		public bool IsAttached
		{
			get
			{
				return mDrawing != null && mControl != null;
			}
		}

		#region Snapping

		public List<Guid> SnapLayers { get; set; } = new List<Guid>();

		public bool IsSnapEnabled
		{
			get
			{
				return mIsSnapEnabled;
			}
			set
			{
				mIsSnapEnabled = value;
				if( !mIsSnapEnabled ) mSnapResult = SnapResult.Null;
			}
		}

		public bool SnapToGrid
		{
			get
			{
				return mSnapToGrid;
			}
			set
			{
				mSnapToGrid = value;
			}
		}

		public bool ShowSnapFeedback
		{
			get
			{
				return mShowSnapFeedback;
			}
			set
			{
				mShowSnapFeedback = value;
			}
		}

		public double SnapRange
		{
			get
			{
				return mSnapRange;
			}
			set
			{
				mSnapRange = value;
			}
		}

		/// <summary>
		/// Converts the pixel snap range into world units. Only the linear part of the transform is
		/// used, so panning never changes the result. The range is measured along the x axis.
		/// </summary>
		public double SnapRangeInWorld
		{
			get
			{
				// Requires an attached control, otherwise mControl is null.
				return mControl.Device.TransformToWorld.AffineTransformWithoutTranslation( new Vect2( mSnapRange , 0 ) ).Length;
			}
		}

		#endregion

		#endregion

		#region Members
		protected SnapResult mSnapResult = SnapResult.Null;
		protected bool mIsSnapEnabled;
		protected bool mSnapToGrid;
		protected bool mShowSnapFeedback;
		protected double mSnapRange = 5;
		protected Guid mSnapId = Guid.Empty;

		/// <summary>
		/// Raised when the mouse cursor enters a zone where snapping is activated.
		/// </summary>
		public event EventHandler CursorEnteredSnapRange;

		/// <summary>
		/// Raised when the mouse cursor leaves a zone where snapping is activated.
		/// </summary>
		public event EventHandler CursorLeftSnapRange;
		#endregion

		#region Protected properties
		/// <summary>
		/// Check if the tool was snapped.
		/// </summary>
		protected bool Snapped
		{
			get
			{
				return mSnapResult.Type != SnapType.None;
			}
		}

		/// <summary>
		/// Returns the snapped location while a snap is active, otherwise the raw world cursor.
		/// Tools should read this rather than LastMouseposWorld so that snapping takes effect.
		/// </summary>
		protected Vect2 ActualMouseposWorld
		{
			get
			{
				return Snapped ? mSnapResult.Location : mControl.LastMouseposWorld;
			}
		}

		protected Vect2 ActualMouseposCtrl
		{
			get
			{
				// Maps the world position back to pixels, so the value follows the snap target and
				// not the physical cursor.
				return Device.TransformToDevice.HomogeneTransform( ActualMouseposWorld );
			}
		}
		#endregion

		#region Constructor
		protected VisualDrawingTool( ApplicationExecute pAppExec )
		{
			Validator.Check( pAppExec , "pAppExec" );
			mApplicationExecute = pAppExec;
		}

		/// <summary>
		/// Without an executor from the application, commands run directly and go through no
		/// application-level handling.
		/// </summary>
		protected VisualDrawingTool()
		{
			mApplicationExecute = DefaultExecutor;
		}

		private static void DefaultExecutor( BatchCommand pAction )
		{
			pAction.Execute();
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Resets the tool state; snaps again when snapping is enabled.
		/// Can be overriden to process further "reset" operations.
		/// </summary>
		public virtual void Reset()
		{
			// Snapping again straight away means the stored result matches the current cursor
			// rather than a stale position.
			if( mIsSnapEnabled )
				Snap();
		}

		/// <summary>
		/// Attach the tool to a given drawing/drawingcontrol.
		/// </summary>
		/// <param name="pDrawing"> The drawing. </param>
		/// <param name="pControl"> The drawingcontrol. </param>
		public void Attach( VisualDrawingDatabase pDrawing , IDrawingControl pControl )
		{
			// Both are validated before either field is assigned, so a failed check leaves the
			// previous attachment untouched.
			Validator.Check( pDrawing , "pDrawing" );
			Validator.Check( pControl , "pControl" );

			mDrawing = pDrawing;
			mControl = pControl;

			// Reset runs after both fields are set because Snap needs the drawing and the control.
			Reset();

			OnAttached();
		}

		protected virtual void OnAttached()
		{
		}

		/// <summary>
		/// Release the tool.
		/// </summary>
		public void Release()
		{
			// Reset runs before the fields are cleared, since snapping still dereferences mDrawing
			// and mControl.
			Reset();
			mDrawing = null;
			mControl = null;

			OnReleased();
		}

		protected virtual void OnReleased()
		{
		}

		public override string ToString()
		{
			return GetType().Name;
		}

		public virtual void OnLeftButtonDown( Vect2 pMousepos )
		{
			mMouseKeysState |= MouseKeysState.LeftButtonPressed;
		}

		public virtual void OnLeftButtonUp( Vect2 pMousepos )
		{
			mMouseKeysState &= ~MouseKeysState.LeftButtonPressed;
		}


		public virtual void OnRightButtonDown( Vect2 pMousepos )
		{
			mMouseKeysState |= MouseKeysState.RightButtonPressed;
		}

		public virtual void OnRightButtonUp( Vect2 pMousepos )
		{
			mMouseKeysState &= ~MouseKeysState.RightButtonPressed;
		}


		public virtual void OnMiddleButtonDown( Vect2 pMousepos )
		{
			mMouseKeysState |= MouseKeysState.MiddleButtonPressed;
		}

		public virtual void OnMiddleButtonUp( Vect2 pMousepos )
		{
			mMouseKeysState &= ~MouseKeysState.MiddleButtonPressed;
		}


		/// <summary>
		/// Perform a "double click mouse event".
		/// </summary>
		/// <param name="pMousepos"> The mouse position in pixels. </param>
		public virtual void OnDoubleClick( Vect2 pMousepos )
		{
		}

		/// <summary>
		/// Perform a "move mouse event".
		/// </summary>
		/// <param name="pMousepos"> The mouse position in pixels. </param>
		/// <param name="pButton"> The button pressed. </param>
		public virtual void OnMouseMove( Vect2 pMousepos , MouseButtons pButton )
		{
			// Snapping runs on every move so that ActualMouseposWorld follows the cursor.
			// Overrides should call the base method to keep this.
			if( mIsSnapEnabled )
				Snap();
		}

		public virtual void OnMouseEnter()
		{
		}

		public virtual void OnMouseLeave()
		{
		}

		/// <summary>
		/// Draw the feedback related to the current state of the tool.
		/// </summary>
		public virtual void DrawFeedback()
		{
			if( mShowSnapFeedback )
			{
				DrawSnapFeedback();
			}
		}

		#endregion

		#region Protected inherited methods
		/// <summary>
		/// Draw the feedback related to the current snapping state of the tool.
		/// </summary>
		protected virtual void DrawSnapFeedback()
		{
			// Marker sizes below are in device pixels, so the markers look the same at any zoom.
			var t = mControl.Device.TransformToDevice;
			var pos = t.HomogeneTransform( mSnapResult.Location );
			switch( mSnapResult.Type )
			{
			case SnapType.Grid:
				{
					// Draws a 6x6 pixel box, spanning 3 pixels on each side of the grid point.
					var d = 3;
					Device.DrawAABB( new AABB2( pos + new Vect2( -d , -d ) , pos + new Vect2( d , d ) ) );
				}
				break;
			case SnapType.Edge:
				{
					// Draws a small box with a 12 pixel cross through it.
					var d = 3;
					var l = 6;

					Vect2 left = pos + new Vect2( -l , 0 );
					Vect2 right = pos + new Vect2( +l , 0 );
					Vect2 top = pos + new Vect2( 0 , -l );
					Vect2 bottom = pos + new Vect2( 0 , +l );


					Device.DrawAABB( new AABB2( pos + new Vect2( -d , -d ) , pos + new Vect2( d , d ) ) );
					Device.DrawLine( ref left , ref right );
					Device.DrawLine( ref top , ref bottom );
				}
				break;

			case SnapType.Vertex:
			case SnapType.HotSpot:
				{
					// Vertices and hot spots share one marker: a circle of radius 5 with a 16
					// pixel cross.
					var d = 5;
					var l = 8;

					Vect2 left = pos + new Vect2( -l , 0 );
					Vect2 right = pos + new Vect2( +l , 0 );
					Vect2 top = pos + new Vect2( 0 , -l );
					Vect2 bottom = pos + new Vect2( 0 , +l );

					Device.DrawArc( d , d , 0 , 2.0 * System.Math.PI , ref pos );
					Device.DrawLine( ref left , ref right );
					Device.DrawLine( ref top , ref bottom );
				}
				break;

			case SnapType.None:
				{
					var d = 3;
					// With no snap, a plain box is drawn at the raw cursor, because
					// mSnapResult.Location has no meaning in this case.
					Device.DrawAABB( new AABB2( mControl.LastMouseposCtrl + new Vect2( -d , -d ) , mControl.LastMouseposCtrl + new Vect2( d , d ) ) );
				}
				break;
			}
		}

		/// <summary>
		/// Find the closest object around the given mouse position.
		/// </summary>
		/// <param name="pMousepos"> The mouse position in pixels. </param>
		/// <param name="pButton"> The button pressed. </param>
		protected virtual void Hover( Vect2 pMousepos , MouseButtons pButton )
		{
			// Nothing is picked when no layer is visible.
			if( mDrawing.VisibleLayers.Count > 0 )
				Hover( mDrawing.VisibleLayers , pMousepos , pButton );
		}

		/// <summary>
		/// Find the closest object around the given mouse position.
		/// </summary>
		/// <param name="pLayerIds"> The layers where we will look for hovering objects. </param>
		/// <param name="pMousepos"> The mouse position in pixels. </param>
		/// <param name="pButton"> The button pressed. </param>
		protected virtual void Hover( IEnumerable<Guid> pLayerIds , Vect2 pMousepos , MouseButtons pButton )
		{
			// A middle-button drag leaves the hover state unchanged.
			if( pButton != MouseButtons.Middle )
			{
				// All hover flags are cleared first, so at most one element, the first one picked,
				// is highlighted afterwards.
				mDrawing.HoverAll( false );
				var hit = mDrawing.PickFirst( pMousepos , pLayerIds , mControl.Device );
				if( hit != null )
				{
					mDrawing.HoverElement( hit , true );
				}
			}
		}

		/// <summary>
		/// Snap on the snap layers, or on the visible layers when no snap layer is set.
		/// </summary>
		protected void Snap()
		{
			// An empty SnapLayers list means the snap goes to every visible layer.
			Snap( SnapLayers.Count == 0 ? mDrawing.VisibleLayers : SnapLayers );
		}

		protected void Snap( IEnumerable<Guid> pLayerIds )
		{
			// The snap id is cleared on every call, including while the middle button is held.
			mSnapId = Guid.Empty;
			// While the middle button is held, the previous snap result is kept as it is.
			if( !MiddleMouseButtonPressed )
			{
				var oldSnapResult = SnapImp( pLayerIds );

				// Snapped still reports the previous result here. Comparing it with the new result
				// before the assignment below is what detects entering or leaving the snap range.
				if( !Snapped && oldSnapResult.Type != SnapType.None && CursorEnteredSnapRange != null )
					CursorEnteredSnapRange( this , new EventArgs() );

				if( Snapped && oldSnapResult.Type == SnapType.None && CursorLeftSnapRange != null )
					CursorLeftSnapRange( this , new EventArgs() );

				mSnapResult = oldSnapResult;
			}
		}

		/// <summary>
		/// Snap on the given layers, falling back to the grid when enabled.
		/// </summary>
		/// <param name="pLayerIds"> The layers where to snap. </param>
		/// <returns></returns>
		protected virtual SnapResult SnapImp( IEnumerable<Guid> pLayerIds )
		{
			var gridPoint = Vect2.Zero;
			var isGridClose = false;
			// A grid point only counts when it lies within 3 pixels of the cursor on screen.
			if( mSnapToGrid )
			{
				var closest = mControl.GetClosestGridPoint( mControl.LastMouseposCtrl );
				gridPoint = mControl.Device.TransformToWorld.HomogeneTransform( closest );
				isGridClose = BaseMath.NearZero(closest - mControl.LastMouseposCtrl, 3);
			}

			var result = mDrawing.Snap( mControl.LastMouseposWorld , SnapRangeInWorld , pLayerIds , mControl.Device );
			// Geometry snaps take priority. The grid is only a fallback when nothing in the layers
			// lies within range.
			if( result.Type == SnapType.None && isGridClose )
			{
				result.Type = SnapType.Grid;
				result.Location = gridPoint;
			}

		

			return result;
		}
		#endregion
	}
}
