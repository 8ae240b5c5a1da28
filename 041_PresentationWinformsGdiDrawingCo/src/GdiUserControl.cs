/*
 * Shows a VisualDrawingDatabase in a WinForms control by drawing it into an off-screen GDI bitmap,
 * and passes mouse and keyboard input on to attached drawing tools. A world point has the local
 * origin added, is scaled by the zoom with y flipped, and is then shifted by a pixel offset.
 * Panning, wheel zoom, fitting and the scroll bars all change mOffset and mZoom and then call
 * UpdateTransform, which rebuilds both matrices and invalidates. A paint clears the bitmap, draws
 * the grid, the drawing's layers, tool feedback and the origin cross through the GdiDrawingDevice,
 * then copies the bitmap to the screen. Input handlers pass events to a copy of the tool list
 * unless the UI is blocked, and pick calls go straight to the drawing with this control's device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Graphics;
using Rectangle = Kernel.dotnet.MathUtils.Geometry.Rectangle;

namespace Presentation.Winforms.GdiDrawingControl
{
    sealed public class GdiUserControl : UserControl, IDrawingControl
	{
		#region Private members

		/// <summary>
		/// Default clamp range for mZoom, in pixels per world unit; LimitZoom applies whatever the
		/// public limit properties currently hold.
		/// </summary>
		private const double DefaultZoomLowerLimit = 0.01;
		private const double DefaultZoomUpperLimit = 100000.0;
		/// <summary>
		/// Smallest on-screen grid spacing in pixels; with GridSpacing 10 the grid disappears once
		/// mZoom drops below 0.4.
		/// </summary>
		private const double GridLimitThreshold = 4.0;

		private static readonly ILog Log = Kernel.dotnet.Utils.Log.ForClass<GdiUserControl>(true);

		/// <summary>
		/// Tools get input and draw feedback in list order; handlers loop over a copy, so a tool
		/// may add or remove tools while it is being called.
		/// </summary>
		private readonly List<VisualDrawingTool> mTools = new List<VisualDrawingTool>();

		private VisualDrawingDatabase mDrawing;

		/// <summary>
		/// Pixel translation added after scaling; FitInWindowOnAABB and SetOffset solve for it so
		/// that a chosen world point lands on a chosen pixel.
		/// </summary>
		private Vect2 mOffset = Vect2.Zero;
		/// <summary>
		/// Scale in pixels per world unit; x uses +mZoom and y uses -mZoom, so world y grows upward
		/// on screen.
		/// </summary>
		private double mZoom = 1;
		/// <summary>
		/// Added to world coordinates before they are scaled.
		/// </summary>
		private Vect2 mLocalOrigin;
		/// <summary>
		/// Cached inverse of TransformToControl, refreshed only in UpdateTransform; SetOffset
		/// depends on it still describing the previous zoom.
		/// </summary>
		private Matrix3x3 mInvTransform;

		private Vect4 mBackgroundColor = Vect4.White;
		private Vect4 mGridColor;
		private Vect4 mOriginColor;
		private VisualGraphicsResource mGridResource;
		private VisualGraphicsResource mOriginResource;

		/// <summary>
		/// Half-length of each arm of the origin cross in pixels; DrawOrigin divides it by the zoom
		/// so the cross keeps this size on screen.
		/// </summary>
		private double mOriginSize = 3.0; 

		/// <summary>
		/// With 0.1 the fitted box takes 1/1.1 of the window, about 91%.
		/// </summary>
		private double mMargin = 0.1; // Extra margin in bounding sphere fit to window

		/// <summary>
		/// Off-screen bitmap the size of the control, with the Graphics that draws into it;
		/// RecreateBitmap replaces both and resets the device together on resize.
		/// </summary>
		private Bitmap mBitmap;
		private GdiDrawingDevice mDevice;
		private Graphics mGraphics;

		/// <summary>
		/// Modifier keys currently held, kept up to date by OnKeyDown and OnKeyUp even while the UI
		/// is blocked.
		/// </summary>
		private AuxKeys mAuxKeys;

		private readonly ScrollBar mHScrollBar;
		private readonly ScrollBar mVScrollBar;
		private bool mScrollBarsEnabled;
		/// <summary>
		/// Highest Value each bar can reach with its current LargeChange (Maximum - LargeChange +
		/// 1), stored by UpdateScrollBars and reused by the ValueChanged handlers.
		/// </summary>
		private int mHorizontalActualMaxValue;
		private int mVerticalActualMaxValue;

		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor which automatically adds single VisualDrawingTool object to the control.
		/// </summary>
		/// <param name="pTool">VisualDrawingTool object. Must not be null.</param>
		/// <param name="pDrawing">Drawing. Must not be null.</param>
		public GdiUserControl(VisualDrawingTool pTool, VisualDrawingDatabase pDrawing) : this(pDrawing)
        {
            // The chained constructors run first, so mDrawing is already set when AddTool attaches
            // the tool to it.
            Validator.Check(pTool, "pTool parameter");

            AddTool(pTool);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pDrawing">Drawing. Must not be null.</param>
        public GdiUserControl(VisualDrawingDatabase pDrawing)
            : this()
        {
            Validator.Check(pDrawing, "pDrawing parameter");
            mDrawing = pDrawing;
            mDrawing.Changed += OnDrawingChanged;
            // The parameterless constructor has just disabled the scroll bars, so this call
            // changes nothing until they are enabled.
            SetScrollBarMaxValues();
        }

        public GdiUserControl()
        {
            InitializeComponent();

            // Ensure invalidated regions of the control are automatically double buffered:
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // These setters build the pen resources that DrawGrid and DrawOrigin select, so they
            // have to run before the first paint.
            GridColor = new Vect4(0.8, 0.8, 0.8, 1.0);
            OriginColor = new Vect4(0.0, 0.0, 0.0, 0.0);

            // Subscribed before Size is assigned below, so that assignment rebuilds the bitmap and
            // the transform.
            SizeChanged += OnSizeChanged;
            // Creates mDevice before anything can reach UpdateTransform, which dereferences it;
            // the first bitmap uses the 142x133 size set in InitializeComponent.
            RecreateBitmap();

            MinimumSize = new Size(100, 100);
            // Raises OnSizeChanged while the scroll bars are still null, which is why that handler
            // checks them.
            Size = MinimumSize;

            Dock = DockStyle.Fill;
            // The bars are child controls docked over the drawing area; GetBoundingBoxofView
            // subtracts their width and height to find the visible part.
            mHScrollBar = new HScrollBar { Dock = DockStyle.Bottom };
            mHScrollBar.Scroll += HorizontalScrollBar_Scroll;
            mHScrollBar.ValueChanged += mHScrollBar_ValueChanged;
            mVScrollBar = new VScrollBar { Dock = DockStyle.Right };
            mVScrollBar.Scroll += VerticalScrollBar_Scroll;
            mVScrollBar.ValueChanged += mVScrollBar_ValueChanged;
            Controls.Add(mHScrollBar);
            Controls.Add(mVScrollBar);

            // Starts hidden; enabling later does not recompute the ranges, which follow on the
            // next size or drawing change.
            ScrollBarsEnabled = false;
        }
        #endregion // Constructors

        #region Public properties

        public Guid Id { get; } = Guid.NewGuid();

        public double ZoomLowerLimit { get; set; } = DefaultZoomLowerLimit;

		public double ZoomUpperLimit { get; set; } = DefaultZoomUpperLimit;

		public bool ZoomEnabled { get; set; } = true;

		public bool PanEnabled { get; set; } = true;

		public bool ShowGrid { get; set; } = true;

		public double GridSpacing { get; set; } = 10;

		public bool ShowOrigin { get; set; } = true;

		public bool CatchFocus { get; set; } = true;

		public bool DoubleClickFitEnabled { get; set; } = true;

		public Vect2 LastMouseposCtrl { get; private set; } = Vect2.Zero;

        /// <summary>
        /// Maps the last control-space mouse position through the current inverse transform, so it
        /// follows later pans and zooms even when the mouse does not move.
        /// </summary>
        public Vect2 LastMouseposWorld => mInvTransform.HomogeneTransform(LastMouseposCtrl);

        public bool ControlKeyPressed => (mAuxKeys & AuxKeys.Control) > 0;

        public bool ShiftKeyPressed => (mAuxKeys & AuxKeys.Shift) > 0;

        public Vect2 Offset
        {
            get => mOffset;
            set
            {
                mOffset = value;
                // Rebuilds both matrices and invalidates; internal code that writes mOffset fields
                // directly calls UpdateTransform itself.
                UpdateTransform();
            }
        }

        public double Zoom
        {
            get => mZoom; 
            set
            {
                if (mZoom < 0)
                    throw new ArgumentException("Zoom can't be below zero.");

                mZoom = value;
                // Recentres on the middle of the control: SetOffset still sees the old inverse
                // transform, so the world point that was at the centre stays there under the new
                // zoom. The new value does not go through LimitZoom.
                SetOffset(new Vect2(Size.Width * 0.5, Size.Height * 0.5));
            }
        }

        public Vect2 LocalOrigin
		{
			get => mLocalOrigin;
            set
            {
                // Difference between the new and old origin, e.g. (0,0) to (5,-2) gives (5,-2);
                // the drawing and LocalOriginChanged both receive this difference, not the new
                // origin.
                var movement = value - mLocalOrigin;
                mLocalOrigin = value;
                mDrawing.MoveLocalOrigin(movement);
                UpdateTransform();

                LocalOriginChanged?.Invoke(this, movement);
            }
		}

		public Vect4 BackgroundColor
		{
			get => mBackgroundColor; 
            set 
			{ 
				mBackgroundColor = value;
                // Also sets the WinForms BackColor; ClearBackground fills the bitmap from
                // mBackgroundColor itself.
                BackColor = Visual2GdiConverter.Convert(mBackgroundColor);
            }
		}

		public Vect4 GridColor
		{
			get => mGridColor; 
			set
            {
                mGridColor = value;
                // Each set creates a fresh resource with a 1-pixel pen, which DrawGrid selects.
                var pen = new VisualPen(mGridColor, 1, VisualPen.LineStyles.Custom);
                mGridResource = new GdiGraphicsResource();
                mGridResource.SetPen(pen);
            }
        }

		public Vect4 OriginColor
		{
			get => mOriginColor; 
			set
            {
                mOriginColor = value;
                // Same pattern as GridColor, with a 2-pixel pen that DrawOrigin uses.
                var pen = new VisualPen(mOriginColor, 2, VisualPen.LineStyles.Custom);
                mOriginResource = new GdiGraphicsResource();
                mOriginResource.SetPen(pen);
            }
        }

		public double OriginSize
		{
			get => mOriginSize; 
            set
            {
                // Zero is allowed and shrinks the cross to a point.
                if(value < 0)
                    throw new ArgumentException("OriginSize can't be set to a negative value.");

                mOriginSize = value;
            }
        }
		public bool IsUIBlocked { get; private set; }

		public bool ShowStatistics { get; set; }

        public VisualDrawingDatabase Drawing
        {
            get { return mDrawing; }
            set
            {
                Validator.Check(value, "Drawing property");
                // Unsubscribes from the previous drawing so its changes no longer reset the scroll
                // bars here.
                if (mDrawing != null)
                    mDrawing.Changed -= OnDrawingChanged;

                mDrawing = value;
                mDrawing.Changed += OnDrawingChanged;
                SetScrollBarMaxValues();
            }
        }

        public VisualDrawingDevice Device => mDevice;

        /// <summary>
        /// World to windows forms control transformation
        /// </summary>
        public Matrix3x3 TransformToControl { get; private set; }

        /// <summary>
        /// Windows Forms control to world transformation
        /// </summary>
        public Matrix3x3 TransformToWorld => mInvTransform;
        #endregion

        #region Scollbars
        public bool ScrollBarsEnabled
        {
            get
            {
                return mScrollBarsEnabled;
            }
            set
            {
                mScrollBarsEnabled = value;
                mHScrollBar.Enabled = value;
                mHScrollBar.Visible = value;
                mVScrollBar.Enabled = value;
                mVScrollBar.Visible = value;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds new control to the container.
        /// </summary>
        /// <param name="pControl"></param>
        public void AddControl(object pControl)
        {
            // Moves the child up by its own height if it would overflow the bottom, and left by
            // its width if it would overflow the right; e.g. a control 50 high at y=80 in a
            // container 100 high moves to y=30.
            if (pControl is Control control)
            {
                // Set control to float visible
                if (control.Location.Y + control.Height > Height)
                    control.Location = new Point(control.Location.X, control.Location.Y - control.Height);
                if (control.Location.X + control.Width > Width)
                    control.Location = new Point(control.Location.X - control.Width, control.Location.Y);

                Controls.Add(control);

                // Stops OnMouseMove from taking focus, so the added control keeps keyboard input;
                // RemoveControl turns this back on however many added controls remain.
                CatchFocus = false;
            }
            else
                throw new Exception("pControl must be a System.Windows.Forms.Control object.");
        }

        /// <summary>
        /// Removes a control from the container.
        /// </summary>
        /// <param name="pControl"></param>
        public void RemoveControl(object pControl)
        {
            if (pControl is Control control)
            {
                Controls.Remove(control);
                CatchFocus = true;
            }
            else
                throw new Exception("pControl must be a System.Windows.Forms.Control object.");
        }

        /// <summary>
        /// Adds a drawing tool to a collection of tools.
        /// </summary>
        /// <param name="pTool">A drawing tool to add. Must not be null.</param>
        public void AddTool(VisualDrawingTool pTool)
        {
            Validator.Check(pTool, "pTool");
            // Attach runs with the current drawing before the tool joins the list, so a tool added
            // before any drawing is set receives null.
            pTool.Attach(mDrawing, this);
            mTools.Add(pTool); 
        }
        
        /// <summary>
        /// Replaces all tools with pTool.
        /// </summary>
        /// <param name="pTool"></param>
        public void SetOneTool(VisualDrawingTool pTool)
        {
            // Same single tool: nothing is released or reattached.
            if (mTools.Count == 1 && pTool == mTools[0])
                return;
            ClearTools();
            AddTool(pTool);
        }
        
        /// <summary>
        /// Clear all tools.
        /// </summary>
        public void ClearTools()
        {
            // Each tool is released before the list is emptied; this loops over the live list, so
            // Release must not change mTools or the enumeration throws.
            foreach (var tool in mTools)
                tool.Release();
            mTools.Clear();
        }       

        /// <summary>
        /// Moves/zooms view to fit visible drawn shapes in GDI bounding rectangle.
        /// </summary>
        public void FitInWindow()
        {
            // With no visible layer the view stays as it is; otherwise it fits the extent the
            // drawing reports.
            if (mDrawing.HasVisibleLayer)
                FitInWindowOnAABB(mDrawing.GetExtent());
        }

        /// <summary>
        /// Moves/zooms view to fit aabb in GDI bounding rectangle.
        /// </summary>
        /// <param name="aabb"></param>
        private void FitInWindowOnAABB(AABB2 aabb)
        {
            double width = aabb.Width;
            double height = aabb.Height;
            double zoom1 = double.PositiveInfinity;
            double zoom2 = double.PositiveInfinity;
            double zoomOverFit = 1 + mMargin; // effectively the amount of margins to add to the zoom.

            if (!ApproximateComparer.Default.IsZero(width))
                zoom1 = Size.Width / (width * zoomOverFit);
            if (!ApproximateComparer.Default.IsZero(height))
                zoom2 = Size.Height / (height * zoomOverFit);

            // Takes the tighter of the two fits. Example: a 400x300 control and a 100x50 box give
            // zoom1 = 400/110 ≈ 3.64 and zoom2 = 300/55 ≈ 5.45, so 3.64 is used. A zero width or
            // height leaves its zoom at infinity; if both are zero, LimitZoom clamps the result to
            // ZoomUpperLimit.
            mZoom = Math.Min(zoom1, zoom2); // Make sure that GDI bounding rectangle fits into this window
            LimitZoom();

            Vect2 c = aabb.Center;
            // Puts the box centre, plus the local origin, at the control centre. With centre
            // (10,20), zero origin and zoom 3.64 in that 400x300 control, x = -36.4 + 200 = 163.6
            // and y = 72.7 + 150 = 222.7; the double minus comes from the flipped y axis.
            mOffset.x = (-(c.x + mLocalOrigin.x) * mZoom) + Width * 0.5;
            mOffset.y = (-(c.y + mLocalOrigin.y) * -mZoom) + Height * 0.5;
            // The offset fields were written directly, so the matrices stay stale until this call.
            UpdateTransform();
        }
        
        /// <summary>
        /// Blocks all UI events from being processed.
        /// </summary>
        public void BlockUI()
        {
            // Only sets the flag; handlers and RenderBitmap check it, and paints then skip layers
            // and tool feedback but still draw background, grid and origin.
            IsUIBlocked = true;
        }

        /// <summary>
        /// Unblocks UI events.
        /// </summary>
        public void UnblockUI()
        {
            IsUIBlocked = false;
        }

        #region PickVisibleFirst/First

        /// <summary>
        /// Returns the first visible object that has been drawn at given coordinates in
        /// world coordinates,  otherwise returns Hit.Empty. 
        /// </summary>
        /// <param name="pP"></param>
        /// <returns></returns>
        public Hit PickVisibleFirst(Vect2 pP) => mDrawing.PickVisibleFirst(pP, Device);

        /// <summary>
        /// Returns the first object that has been drawn at given coordinates in
        /// world coordinates, otherwise returns Hit.Empty.
        /// </summary>
        /// <param name="pP"></param>
        /// <returns></returns>
        public Hit PickFirst(Vect2 pP) => mDrawing.PickFirst(pP, Device);

        /// <summary>
        /// Returns the first object drawn at pP in x/y coordinates and on pLayerId layer, otherwise returns Hit.Empty.
        /// </summary>
        /// <param name="pP"></param>
        /// <param name="pLayerId"></param>
        /// <returns></returns>
        public Hit PickFirst(Vect2 pP, Guid pLayerId) => mDrawing.PickFirst(pP, pLayerId, Device);

        /// <summary>
        /// Returns the first visible object drawn at pP which is on one of pLayerIds layers.
        /// </summary>
        /// <param name="pP"></param>
        /// <param name="pLayerIds"></param>
        /// <returns></returns>
        public Hit PickFirst(Vect2 pP, IEnumerable<Guid> pLayerIds) => mDrawing.PickFirst(pP, pLayerIds, Device);

        #endregion PickVisibleFirst/First

        #region Pick/PickVisible point
        /// <summary>
        /// Returns all visible objects drawn at given position pP in world coordinates.
        /// </summary>
        /// <param name="pP"></param>
        /// <returns></returns>
        public List<Hit> PickVisible(Vect2 pP) => mDrawing.PickVisible(pP, Device);

        /// <summary>
        /// Returns all objects drawn at given position pP world coordinates.
        /// </summary>
        /// <param name="pP"></param>
        /// <returns></returns>
        public List<Hit> Pick(Vect2 pP) => mDrawing.Pick(pP, Device);

        /// <summary>
        /// Returns all objects drawn on given layer pLayerId and pP in world coordinates.
        /// </summary>
        /// <param name="pP"></param>
        /// <param name="pLayerId"></param>
        /// <returns></returns>
        public List<Hit> Pick(Vect2 pP, Guid pLayerId) => mDrawing.Pick(pP, pLayerId, Device);

        /// <summary>
        /// Returns all visible objects drawn on given layers pLayerIds and pP in world coordinates.
        /// </summary>
        /// <param name="pP"></param>
        /// <param name="pLayerIds"></param>
        /// <returns></returns>
        public List<Hit> Pick(Vect2 pP, IEnumerable<Guid> pLayerIds) => mDrawing.Pick(pP, pLayerIds, Device);

        #endregion Pick/PickVisible point

        #region Pick/PickVisible Rectangle

        /// <summary>
        /// Returns all visible objects fully inside given rectangle.
        /// </summary>
        /// <param name="pRect"></param>
        /// <param name="pStrict"></param>
        /// <returns></returns>
        public List<Hit> PickVisible(Rectangle pRect, bool pStrict) => mDrawing.PickVisible(pRect, pStrict, Device);

        /// <summary>
        /// Returns all visible objects drawn in given rectangle.
        /// </summary>
        /// <param name="pRect"></param>
        /// <param name="pStrict"></param>
        /// <returns></returns>
        public List<Hit> Pick(Rectangle pRect, bool pStrict) => mDrawing.Pick(pRect, pStrict, Device);
        
        /// <summary>
        /// Returns all objects drawn inside given rectangle on layer pLayerId.
        /// </summary>
        /// <param name="pRect"></param>
        /// <param name="pStrict"></param>
        /// <param name="pLayerId"></param>
        /// <returns></returns>
        public List<Hit> Pick(Rectangle pRect, bool pStrict, Guid pLayerId) => mDrawing.Pick(pRect, pStrict, pLayerId, Device);
        
        /// <summary>
        /// Returns all objects drawn inside given rectangle on layers pLayerIds.
        /// </summary>
        /// <param name="pRect"></param>
        /// <param name="pStrict"></param>
        /// <param name="pLayerIds"></param>
        /// <returns></returns>
        public List<Hit> Pick(Rectangle pRect, bool pStrict, IEnumerable<Guid> pLayerIds) => mDrawing.Pick(pRect, pStrict, pLayerIds, Device);

        #endregion Pick/PickVisible Rectangle

        #region Pick/PickVisible Polygon
 
        /// <summary>
        /// Returns all objects inside given polygon pPolyVertices.
        /// </summary>
        /// <param name="pPolyVertices">Polygon points in world coordinates.</param>
        public List<Hit> Pick(List<Vect2> pPolyVertices) => mDrawing.Pick(pPolyVertices, mDrawing.VisibleLayers, Device);

        /// <summary>
        /// Returns all objects inside given polygon pPolyVertices and on layers pLayerIds.
        /// </summary>
        /// <param name="pPolyVertices">Polygon points in world coordinates.</param>
        /// <param name="pLayerIds"></param>
        public List<Hit> Pick(List<Vect2> pPolyVertices, IEnumerable<Guid> pLayerIds) => mDrawing.Pick(pPolyVertices, pLayerIds, Device);

        #endregion Pick/PickVisible Polygon

        /// <summary>
        /// Hides Control.Refresh with a version that only invalidates, so the repaint waits for the
        /// next paint message; callers holding a Control reference still get the base Refresh.
        /// </summary>
        public void Refresh() => Invalidate();

        #endregion

        #region Private methods

        #region Event handlers
        private void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws into the off-screen bitmap first, then copies it unscaled to the top-left
                // corner; an exception in either step is logged and the paint ends without
                // rethrowing.
                RenderBitmap();
                e.Graphics.DrawImageUnscaled(mBitmap, 0, 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        public void RenderBitmap()
        {
           
            #region Camera projection transformation routine
            // Everything between initialise and release draws through the device onto mGraphics,
            // and so onto the bitmap.
            mDevice.InitializeDeviceContext(mGraphics);

            ClearBackground();

            if (ShowGrid)
                DrawGrid();

            // Drawing order sets the stacking: grid under the shapes, tool feedback over them, and
            // the origin cross on top of everything.
            if (!IsUIBlocked)
            {
                // Draw all visible objects in drawing.
                mDrawing?.DrawVisibleLayers(Device);

                // Loops over a copy so a tool can change the tool list from DrawFeedback.
                foreach (var tool in new List<VisualDrawingTool>(mTools))
                {
                    tool.DrawFeedback();
                }
            }

            if (ShowOrigin)
                DrawOrigin();

            mDevice.ReleaseDeviceContext();

            #endregion Graphics pipeline
        }

        private void DrawOrigin()
        {
            // World origin; the public overload draws the cross at any world point.
            DrawOrigin(new Vect2(0, 0));
        }

        public void DrawOrigin(Vect2 pOffset)
		{
			if (Device == null)
				return;

			// Converts the pixel size to world units; e.g. OriginSize 3 at zoom 2 gives ±1.5 world
			// units, which map back to ±3 pixels. At zero zoom the size is used unchanged.
			double size = mOriginSize;
			if (!ApproximateComparer.Default.IsZero(mZoom))
				size /= mZoom;
			// Ends of the two diagonals, so the cross is drawn as an X rather than a +.
			Vect2 pt1 = TransformToControl.HomogeneTransform(new Vect2(-size, -size) + pOffset);
			Vect2 pt2 = TransformToControl.HomogeneTransform(new Vect2( size,  size) + pOffset);
			Vect2 pt3 = TransformToControl.HomogeneTransform(new Vect2(-size,  size) + pOffset);
			Vect2 pt4 = TransformToControl.HomogeneTransform(new Vect2( size, -size) + pOffset);
			// Selects the origin pen only for these two lines, then restores whatever resource was
			// active before.
			Device.SelectResource(mOriginResource);
			Device.DrawLine(ref pt1, ref pt2);
			Device.DrawLine(ref pt3, ref pt4);
			Device.SelectPreviousResource();
		}

        private void OnSizeChanged(object sender, EventArgs e)
        {
            RecreateBitmap();
            // Offset and zoom stay the same, so the world point at the top-left corner stays put
            // while the device viewport is invalidated for the new size.
            UpdateTransform();

            if (mHScrollBar != null && mVScrollBar != null)
            {
                SetScrollBarMaxValues();
            }
        }

        private void RecreateBitmap()
        {
            // Disposes the old bitmap and graphics before replacing them; the device is created
            // once and afterwards only reset to the new size and graphics. The Bitmap constructor
            // throws on a zero width or height, which MinimumSize keeps away.
            mBitmap?.Dispose();
            mBitmap = new Bitmap(Size.Width, Size.Height); 

            mGraphics?.Dispose();
            mGraphics = Graphics.FromImage(mBitmap);

            if(mDevice == null)
                mDevice = new GdiDrawingDevice(mBitmap.Width, mBitmap.Height, mGraphics, this);
            else
                mDevice.Reset(mBitmap.Width, mBitmap.Height, mGraphics);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (IsUIBlocked)
                return;

            // Each button goes to its own tool callback with the position in control pixels; any
            // other button reaches no tool but still triggers a repaint.
            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        foreach (var tool in new List<VisualDrawingTool>(mTools))
                            tool.OnLeftButtonDown(Gdi2VisualConverter.Convert(e.Location));
                        break;
                    }
                case MouseButtons.Right:
                    {
                        foreach (var tool in new List<VisualDrawingTool>(mTools))
                            tool.OnRightButtonDown(Gdi2VisualConverter.Convert(e.Location));
                        break;
                    }
                case MouseButtons.Middle:
                    {
                        foreach (var tool in new List<VisualDrawingTool>(mTools))
                            tool.OnMiddleButtonDown(Gdi2VisualConverter.Convert(e.Location));
                        break;
                    }
            }
            Invalidate();
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (IsUIBlocked)
                return;

            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        foreach (var tool in new List<VisualDrawingTool>(mTools))
                            tool.OnLeftButtonUp(Gdi2VisualConverter.Convert(e.Location));
                        break;
                    }
                case MouseButtons.Right:
                    {
                        foreach (var tool in new List<VisualDrawingTool>(mTools))
                            tool.OnRightButtonUp(Gdi2VisualConverter.Convert(e.Location));
                        break;
                    }
                case MouseButtons.Middle:
                    {
                        foreach (var tool in new List<VisualDrawingTool>(mTools))
                            tool.OnMiddleButtonUp(Gdi2VisualConverter.Convert(e.Location));
                        // A middle drag pans, so the scroll bars are brought back in step once the
                        // button is released rather than on every move.
                        UpdateScrollBars();
                        break;
                    }
            }
            Invalidate();
        }

        private void OnDoubleClick(object sender, EventArgs e)
        {
            if (IsUIBlocked)
                return;

            foreach (var tool in new List<VisualDrawingTool>(mTools))
                tool.OnDoubleClick(Gdi2VisualConverter.Convert(((MouseEventArgs)e).Location));

            // Tools see the double-click first, then the view may be fitted, which sets zoom and
            // offset outright whatever a tool did to them.
            if (DoubleClickFitEnabled)
                FitInWindow();
            Invalidate();
        }
        
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!IsUIBlocked)
            {
                // Takes keyboard focus while the mouse moves over the control so key events reach
                // the tools; turned off while an added child control is present.
                if (CatchFocus)
                    Focus();

                foreach (var tool in new List<VisualDrawingTool>(mTools))
                {
                    // Tools are called before panning changes the transform.
                    tool.OnMouseMove(Gdi2VisualConverter.Convert(e.Location), Gdi2VisualConverter.Convert(e.Button));
                }

                var newMousepos = Gdi2VisualConverter.Convert(e.Location);

                if (e.Button == MouseButtons.Middle && PanEnabled)
                {
                    // Pans by the pixel distance since the last move; e.g. moving from (100,50) to
                    // (110,45) adds (10,-5) to the offset, so the drawing follows the cursor.
                    mOffset += newMousepos - LastMouseposCtrl;
                    UpdateTransform(); // Note: This call invalidates and redraws
                }

                // Stored on every move, not only while panning, so the first drag step starts from
                // the right point.
                LastMouseposCtrl = newMousepos;
            }
            // Runs even while the UI is blocked.
            Refresh();
        }


		private void OnMouseWheel(object sender, MouseEventArgs e)
		{
			if (IsUIBlocked)
				return;

			if (ZoomEnabled)
			{
				// Each 100 units of wheel delta scale by 1.1; a typical notch of 120 gives 1.1^1.2
				// ≈ 1.121 zooming in and ≈ 0.892 zooming out. The clamp runs before SetOffset so
				// the offset is solved for the final zoom.
				mZoom *= Math.Pow(1.1, e.Delta * 0.01);
				LimitZoom();
                // Keeps the world point under the cursor fixed while zooming.
                SetOffset(Gdi2VisualConverter.Convert(e.Location));
                UpdateScrollBars();
            }
		}

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // Set before the blocked check, so wheel zoom works whenever the cursor is inside and
            // stops when it leaves; this replaces any ZoomEnabled value a caller set.
            ZoomEnabled = true;
			if (IsUIBlocked)
				return;

            foreach (var tool in new List<VisualDrawingTool>(mTools))
                tool.OnMouseEnter();
            Invalidate();
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
			if (!IsUIBlocked)
			{
				foreach (var tool in new List<VisualDrawingTool>(mTools))
					tool.OnMouseLeave();
				Invalidate();
			}
			ZoomEnabled = false;
        }

        public void OnKeyDown(object sender, KeyEventArgs e)
		{
            // Modifier flags are updated before the blocked check so they stay matched to the keys
            // actually held.
            if(e.KeyCode == Keys.Menu)
                mAuxKeys |= AuxKeys.Alt;
            if (e.KeyCode == Keys.ControlKey)
                mAuxKeys |= AuxKeys.Control;
            if (e.KeyCode == Keys.ShiftKey)
                mAuxKeys |= AuxKeys.Shift;

            // While blocked, only Escape gets through to the tools; key events reach only tools
            // that are GdiDrawingTool.
            if (IsUIBlocked && e.KeyCode != Keys.Escape)
				return;

			foreach (var tool in new List<VisualDrawingTool>(mTools).OfType<GdiDrawingTool>())
				tool.OnKeyDown(e);
			Invalidate();
		}

        public void OnKeyUp(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Menu)
                mAuxKeys &= ~AuxKeys.Alt;
            if (e.KeyCode == Keys.ControlKey)
                mAuxKeys &= ~AuxKeys.Control;
            if (e.KeyCode == Keys.ShiftKey)
                mAuxKeys &= ~AuxKeys.Shift;

            if (IsUIBlocked && e.KeyCode != Keys.Escape)
				return;

			foreach (var tool in new List<VisualDrawingTool>(mTools).OfType<GdiDrawingTool>())
				tool.OnKeyUp(e);
			Invalidate();
		}

		private void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			if (IsUIBlocked)
				return;

			// Unlike key down and up, key presses are dropped entirely while blocked, Escape
			// included.
			foreach (var tool in new List<VisualDrawingTool>(mTools).OfType<GdiDrawingTool>())
				tool.OnKeyPress(e);
			Invalidate();
		}
		#endregion Event handlers

		/// <summary>
		/// Keeps mZoom between ZoomUpperLimit and ZoomLowerLimit.
		/// </summary>
		private void LimitZoom()
		{
			// Clamps the zoom; if the lower limit is above the upper one, the upper wins because
			// Min is applied last.
			mZoom = Math.Min(Math.Max(mZoom, ZoomLowerLimit), ZoomUpperLimit);
		}

		/// <summary>
		/// Sets translation parameters to original values.
		/// </summary>
		/// <param name="pMousepos"></param>
		private void SetOffset(Vect2 pMousepos)
		{
			// Calculate final offset
			// Offset is changed so that mouse position is center of zoom operation.
			Vect2 transformed = mInvTransform.HomogeneTransform(pMousepos);
			// Solves for the offset that maps the world point back onto pMousepos at the new zoom.
			// mInvTransform still holds the old zoom, so callers must change mZoom first and call
			// this before any UpdateTransform. Example with zero origin: cursor (200,150) over
			// world (10,5) at zoom 4 gives x = 200 - 40 = 160 and y = 150 + 20 = 170.
			mOffset.x = pMousepos.x - (transformed.x + mLocalOrigin.x) * mZoom;
			mOffset.y = pMousepos.y - (transformed.y + mLocalOrigin.y) * - mZoom;
			UpdateTransform();
		}

		/// <summary>
		/// Updates translation transformation parameters.
		/// </summary>
		private void UpdateTransform()
        {
            // Update transformations 
            TransformToControl = Matrix3x3.CreateTransform(new Vect2(mZoom, 0), new Vect2(0, -mZoom), mOffset);
            // Adds the local origin before scaling, so a world point p lands at
            // ((p.x+origin.x)*zoom + offset.x, -(p.y+origin.y)*zoom + offset.y), the form the
            // offset formulas here assume.
            TransformToControl = Matrix3x3.CreateTranslation(mLocalOrigin) * TransformToControl;
            // Cached because mouse-position and grid conversions go through the inverse.
            mInvTransform = TransformToControl.Inverse;

            // Tells the device its viewport changed, then schedules a repaint; the device must
            // already exist.
            mDevice.InvalidateViewPort();

            Invalidate();
        }

        public Vect2 GetClosestGridPoint(Vect2 pPoint)
        {

            Vect2 wPoint = TransformToWorld.HomogeneTransform(pPoint);
            // Rounds each world coordinate to the nearest grid multiple, with halves going up:
            // with spacing 10, x 14 gives 10, 15 gives 20 and -6 gives -10. Both input and result
            // are in control pixels.
            Vect2 newP = new Vect2( (Math.Floor((wPoint.x + GridSpacing * 0.5) / GridSpacing) * GridSpacing),
                                    (Math.Floor((wPoint.y + GridSpacing * 0.5) / GridSpacing) * GridSpacing));

            return TransformToControl.HomogeneTransform(newP);
        }

        /// <summary>
        /// Draws grid
        /// </summary>
        private void DrawGrid()
		{
			if (Device == null)
				return;

			if (mZoom * GridSpacing < GridLimitThreshold) // The grid doesn't get too dense
				return;

			#region GDI version of grid
			Matrix3x3 mat;
            mat = TransformToWorld;

					// The bottom-left corner of the control, since screen y grows downward and
					// world y upward, so min holds the lowest visible world x and y.
					Vect2 min = mat.HomogeneTransform(new Vect2(0, Size.Height));
					// Visible world width and height.
					Vect2 size = new Vect2(Size.Width / mZoom, Size.Height / mZoom);

					// Draw stuff
            Device.SelectResource(mGridResource);

					// Starts at the first multiple at or below the left edge; e.g. min.x -23 with
					// spacing 10 starts at -30, so one line may fall just off-screen. Only world x
					// is converted, and each line spans the full control height.
					for (double x = Math.Floor(min.x / GridSpacing) * GridSpacing; x < min.x + size.x; x += GridSpacing)
					{
						mat = TransformToControl;
						double tx = mat.HomogeneTransform(new Vect2(x, 0)).x;

						Vect2 pt1 = new Vect2(tx, 0);
						Vect2 pt2 = new Vect2(tx, Size.Height);

                        Device.DrawLine(ref pt1, ref pt2);
				}

			// Same for horizontal lines, starting from the lowest visible world y.
			for (double y = Math.Floor(min.y / GridSpacing) * GridSpacing; y < min.y + size.y; y += GridSpacing)
			{
                mat = TransformToControl;
                double ty = mat.HomogeneTransform(new Vect2(0, y)).y;

				Vect2 pt1 = new Vect2(0	 , ty);
				Vect2 pt2 = new Vect2(Size.Width, ty);

                Device.DrawLine(ref pt1, ref pt2);
            }

            Device.SelectPreviousResource();
			#endregion GDI version of grid
		}

		/// <summary>
		/// Clears background from points specified in x/y coordinates.
		/// </summary>
		private void ClearBackground()
		{			
			// Make brush
			var brush = new SolidBrush(Visual2GdiConverter.Convert(mBackgroundColor));

			// Make rectangle
			Graphics g = Graphics.FromHdc(mDevice.Hdc);
			g.FillRectangle(brush, 0, 0, Size.Width, Size.Height); // Use this to validate actual control size: control size may be bigger than visible part.			
			g.Dispose();
		}
        #endregion

        #region Scroll bar methods
        /// <summary>
        /// Fires on every drawing change; the ranges are only recomputed when the bars are enabled.
        /// </summary>
        private void OnDrawingChanged()
        {
            SetScrollBarMaxValues();
        }

        private void SetScrollBarMaxValues()
        {
            if (ScrollBarsEnabled)
            {
                // An empty drawing uses the control's pixel rectangle as the range; otherwise the
                // drawing extent is used.
                SetScrollBars(mDrawing.Count == 0 ? GetBoundingBoxOfMainControl() : GetBoundingBoxOfVisualElements());
            }
        }

        public void SetScrollBars(AABB2 pBounds)
        {
            // Ranges are twice the bounds, leaving half an extent of slack beyond each side; e.g.
            // an extent of 150x80 gives maxima 300 and 160. Only the vertical maximum is compared,
            // so a change in width alone returns here.
            if (mVScrollBar.Maximum == Convert.ToInt32(pBounds.Height * 2))
                return;

            mVScrollBar.Minimum = 0;
            mVScrollBar.Maximum = Convert.ToInt32(pBounds.Height * 2);
            mHScrollBar.Minimum = 0;
            mHScrollBar.Maximum = Convert.ToInt32(pBounds.Width * 2);
            UpdateScrollBars();

        }

        private AABB2 GetBoundingBoxOfMainControl()
        {
            return new AABB2(new Vect2(0, 0), new Vect2(Width, Height));
        }

        private AABB2 GetBoundingBoxOfVisualElements()
        {
            return mDrawing.GetExtent();
        }

        private AABB2 GetBoundingBoxofView()
        {
            // Applies the device's inverse transform to the visible corners, leaving out the area
            // the bars cover; with y flipped, the top-left corner has the larger world y.
            Vect2 min = Device.TransformToWorld.HomogeneTransform(new Vect2(0, 0));
            Vect2 max = Device.TransformToWorld.HomogeneTransform(new Vect2(Width - mVScrollBar.Width, Height - mHScrollBar.Height));

            return new AABB2(min, new Vect2(max.x, max.y)) { };
        }

        private void mHScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // When the thumb fills the track and the value has fallen to 0, puts it back at the
            // stored reachable maximum.
            if (mHScrollBar.LargeChange == mHScrollBar.Maximum + 1 && mHScrollBar.Value == 0)
            {
                mHScrollBar.Value = mHorizontalActualMaxValue;
            }
        }

        private void mVScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (mVScrollBar.LargeChange == mVScrollBar.Maximum + 1 && mVScrollBar.Value == 0)
            {
                mVScrollBar.Value = mVerticalActualMaxValue;
            }
        }

        private void VerticalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Pixels that one world unit spans vertically, made positive because world y is scaled
            // by -zoom; arrow clicks and thumb steps move by whole world units.
            double offset = Math.Abs(Device.TransformToDevice.AffineTransformWithoutTranslation(new Vect2(0, 1)).y);

            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement: // Down arrow click
                    // Arrow clicks shift the view by one world unit and update the bars; thumb
                    // tracking only moves the view and leaves the bar where it is being dragged.
                    mOffset.y += offset;
                    UpdateTransform();
                    UpdateScrollBars();
                    break;

                case ScrollEventType.SmallIncrement: // Up arrow click
                    mOffset.y -= offset;
                    UpdateTransform();
                    UpdateScrollBars();
                    break;

                case ScrollEventType.ThumbTrack: // Thumb wheel (Note: Scroll type must be manually handled)
                    // Equal values mean no movement, so the transform is not rebuilt.
                    if (e.NewValue != e.OldValue)
                    {
                        // Shifts by the thumb movement in world units times pixels per unit; e.g.
                        // at zoom 4, a drag from 50 to 53 changes the offset by -12 pixels.
                        mOffset.y += ((e.OldValue - e.NewValue) * offset);
                        UpdateTransform();
                    }
                    break;
            }
        }

        private void HorizontalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Pixels per world unit along x, taken from the device's transform.
            double offset = Device.TransformToDevice.AffineTransformWithoutTranslation(Vect2.UnitX).x;

            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement: // Left arrow click
                    mOffset.x += offset;
                    UpdateTransform();
                    UpdateScrollBars();
                    break;
                case ScrollEventType.SmallIncrement: // Right arrow click
                    mOffset.x -= offset;
                    UpdateTransform();
                    UpdateScrollBars();
                    break;
                case ScrollEventType.ThumbTrack: // Thumb wheel (Note: Scroll type must be manually handled)
                    if (e.NewValue != e.OldValue)
                    {
                        mOffset.x += ((e.OldValue - e.NewValue) * offset);
                        UpdateTransform();
                    }
                    break;
            }
        }

        private void UpdateScrollBars()
        {
            // The scrollable range is the drawing extent padded by half its width or height on
            // each side; bar values are distances in world units from its left or top edge.
            AABB2 viewBounds = GetBoundingBoxofView();
            double viewWidth = viewBounds.Width;
            double viewHeight = Math.Abs(viewBounds.Height);
            AABB2 elementsBounds = GetBoundingBoxOfVisualElements();
            double boundsWidth = elementsBounds.Width * 2;
            double boundsHeight = elementsBounds.Height * 2;

            // Share of the range that is visible; e.g. a view 60 units wide over a 150-unit extent
            // (300 padded) gives 0.2, so with Maximum 300 the LargeChange is 60 and the reachable
            // maximum 241. An empty extent counts as fully visible.
            double bigHorizontalChange = boundsWidth > 0 ? viewWidth / boundsWidth : 1;
            double bigVerticalChange = boundsHeight > 0 ? viewHeight / boundsHeight : 1;

            // Enforce that handle sizes do not exceed (and so do not flicker) inside the scrollbar control.
            int bigHorizontalChangeSize = Convert.ToInt32(mHScrollBar.Maximum * Math.Min(bigHorizontalChange, 1));
            int bigVerticalChangeSize = Convert.ToInt32(mVScrollBar.Maximum * Math.Min(bigVerticalChange, 1));

            // A LargeChange of Maximum + 1 makes the thumb fill the track and leaves 0 as the only
            // reachable value.
            if (bigHorizontalChange >= 1)
            {
                if (mHScrollBar.LargeChange != mHScrollBar.Maximum + 1)
                {
                    mHScrollBar.LargeChange = mHScrollBar.Maximum + 1;
                }
            }
            else if (mHScrollBar.LargeChange != bigHorizontalChangeSize)
            {
                mHScrollBar.LargeChange = bigHorizontalChangeSize;
            }

            if (bigVerticalChange >= 1)
            {
                if (mVScrollBar.LargeChange != mVScrollBar.Maximum + 1)
                {
                    mVScrollBar.LargeChange = mVScrollBar.Maximum + 1;
                }
            }
            else if (mVScrollBar.LargeChange != bigVerticalChangeSize)
            {
                mVScrollBar.LargeChange = bigVerticalChangeSize;
            }
            // WinForms caps Value at Maximum - LargeChange + 1; these store that cap for the
            // current LargeChange.
            mVerticalActualMaxValue = mVScrollBar.Maximum - (mVScrollBar.LargeChange - 1);
            mHorizontalActualMaxValue = mHScrollBar.Maximum - (mHScrollBar.LargeChange - 1);

            // Check if right element x value is greater that the bounds of the current viewed area.
            if (viewBounds.Min.x < (elementsBounds.Min.x - (elementsBounds.Width / 2)))
            {
                // Change the large change size of scrollbar to max, making it's size 0 and disabling usage of the scrollbar.
                mHScrollBar.LargeChange = mHScrollBar.Maximum + 1;
                // The view is past the left padding, so the thumb fills the track and sits at the
                // start.
                mHScrollBar.Value = mHScrollBar.Minimum;
            }
            else if (viewBounds.Max.x > (elementsBounds.Max.x + (elementsBounds.Width / 2)))
            {
                mHScrollBar.LargeChange = mHScrollBar.Maximum + 1;
                // Past the right padding; the stored cap was computed before LargeChange was
                // raised just above, and is only applied if it lies in range.
                if (mHorizontalActualMaxValue >= mHScrollBar.Minimum && mHorizontalActualMaxValue <= mHScrollBar.Maximum)
                    mHScrollBar.Value = mHorizontalActualMaxValue;

            }
            else
            {
                // Distance of the view's left edge from the padded left edge, rounded to an int; a
                // result out of range leaves Value unchanged.
                int newValue = Convert.ToInt32(viewBounds.Min.x - (elementsBounds.Min.x - (elementsBounds.Width / 2)));
                if (newValue >= mHScrollBar.Minimum && newValue <= mHScrollBar.Maximum)
                    mHScrollBar.Value = newValue;
            }

            // Vertical positions count from the padded top (highest y), so the value grows as the
            // view moves down in world y.
            if (viewBounds.Min.y > (elementsBounds.Max.y + (elementsBounds.Height / 2)))
            {
                mVScrollBar.LargeChange = mVScrollBar.Maximum + 1;
                mVScrollBar.Value = mVScrollBar.Minimum;
            }
            else if (viewBounds.Max.y < (elementsBounds.Min.y - (elementsBounds.Height / 2)))
            {
                mVScrollBar.LargeChange = mVScrollBar.Maximum + 1;
                if (mVerticalActualMaxValue >= mVScrollBar.Minimum && mVerticalActualMaxValue <= mVScrollBar.Maximum)
                    mVScrollBar.Value = mVerticalActualMaxValue;
            }
            else
            {
                // Distance from the padded top down to viewBounds.Min.y, with the same range check
                // as the horizontal bar.
                int newValue = Convert.ToInt32((elementsBounds.Max.y + (elementsBounds.Height / 2)) - viewBounds.Min.y);
                if (newValue >= mVScrollBar.Minimum && newValue <= mVScrollBar.Maximum)
                    mVScrollBar.Value = newValue;
            }
        }
        #endregion

        #region Nested type: AuxKeys

        /// <summary>
        /// Auxiliary keys (in addition to mouse movements) that are pressed (e.g. Alt-; Ctrl-; Shift-)
        /// </summary>
        [Flags]
		private enum AuxKeys
		{
			/// <summary>
			/// Bit flags combined with |, e.g. Control and Shift held together give 0x06.
			/// </summary>
			Alt     = 0x01,
			Control = 0x02,
			Shift   = 0x04,
		}

		#endregion

		/// <summary>
		/// pOffset is how far the local origin moved, not its new value.
		/// </summary>
		public delegate void LocalOriginChangeHandler(GdiUserControl pControl, Vect2 pOffset);

		public event LocalOriginChangeHandler LocalOriginChanged;


        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every mouse, key, paint and double-click handler to this control; the 142x133 size
        /// set here is what the first bitmap uses before the constructor resizes to MinimumSize.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // GdiUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Name = "GdiUserControl";
            Size = new Size(142, 133);
            MouseWheel += OnMouseWheel;
            MouseDown += OnMouseDown;
            MouseUp += OnMouseUp;
            MouseMove += OnMouseMove;
            MouseEnter += OnMouseEnter;
            MouseLeave += OnMouseLeave;
            KeyPress += OnKeyPress;
            Paint += OnPaint;
            KeyDown += OnKeyDown;
            KeyUp += OnKeyUp;
            DoubleClick += OnDoubleClick;
            ResumeLayout(false);

        }
    }
}
