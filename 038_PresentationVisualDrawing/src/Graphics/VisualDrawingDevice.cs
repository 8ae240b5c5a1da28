/*
 * Abstract surface that subclasses fill in with concrete drawing of lines, arcs, boxes, fills and
 * text, plus selection of the pen, brush and font resource to draw with. It keeps the device size
 * and derives the visible world area from it: ViewPort maps the device rectangle through
 * TransformToWorld and caches the result until InvalidateViewPort is called. The convenience
 * overloads of SelectResource and DrawText fill in default arguments and forward to the abstract
 * versions.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.VisualDrawing.Graphics
{
    /// <summary>
	/// Represents an abstract drawing device
	/// </summary>
    public abstract class VisualDrawingDevice
    {
        #region Protected members
        protected int mWidth;
        protected int mHeight;

        /// <summary>
        /// True only when the size constructor is used; ViewPort does not read it.
        /// </summary>
        protected bool mHasViewPort;
        /// <summary>
        /// Starts false, so the first ViewPort read computes the box.
        /// </summary>
        protected bool mIsViewPortValid;
        protected AABB2 mViewPort;
        #endregion


        #region Constructors

        protected VisualDrawingDevice()
        {
            mHasViewPort = false;
        }

        protected VisualDrawingDevice(int width, int height)
        {
            mHasViewPort = true;

            mWidth = width;
            mHeight = height;
        }
        #endregion

        #region Properties
        public bool HasViewPort
        {
            get { return mHasViewPort; }
        }

        public AABB2 ViewPort
        {
            get
            {
                if (!mIsViewPortValid)
                {
                    // With width 800 and height 600, the box from (0,0) to (800,600) is mapped
                    // into world coordinates. With the parameterless constructor both are 0, so
                    // the box is a single point.
                    mViewPort = TransformToWorld.HomogeneTransform(new AABB2(Vect2.Zero, new Vect2(mWidth, mHeight)));
                    mIsViewPortValid = true;
                }

                return mViewPort;
            }
        }
        #endregion

        #region Abstract properties

        public abstract Matrix3x3 TransformToDevice { get; }

        public abstract Matrix3x3 TransformToWorld { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Needed whenever TransformToWorld or the size changes, since otherwise ViewPort keeps
        /// returning the box it computed before.
        /// </summary>
        public void InvalidateViewPort()
        {
            mIsViewPortValid = false;
        }
        #endregion

        #region Public abstract functions

        public abstract void SelectResource(VisualGraphicsResource pRsc, bool pIsSelected, bool pHovering, bool pIsGrouped, bool pIsNotSelectable);

        public void SelectResource(VisualGraphicsResource pRsc)
        {
            // Selects the resource in its plain state, with every highlight flag off.
            SelectResource(pRsc, false, false, false, false);
        }

        public abstract void SelectPreviousResource();

        public abstract void DrawLine(ref Vect2 pStart, ref Vect2 pEnd);

        public abstract void DrawLines(List<Vect2> vertices);

        public abstract void DrawArc(double pXRad, double pYRad, double pStartAngle, double pSweepAngle, ref Vect2 pCenter );

		public abstract void DrawArc(  double pXRad, double pYRad, double pStartAngle, double pSweepAngle, ref Matrix3x3 pMatrix );

        public abstract void DrawAABB(AABB2 pAABB);

        public abstract void FillPoly(List<Vect2> pVertices);

        public abstract void FillCircle(double pRad, ref Vect2 pCenter);

        public abstract void FillEllipse( double pXRad, double pYRad, ref Vect2 pCenter );

        public abstract void DrawText( string pText, ref Matrix3x3 pMatrix, double pSizeMultiplier, Rectangle pRect );

        public void DrawText( string pText, ref Matrix3x3 pMatrix, double pSizeMultiplier)
        {
            // Forwards with a default Rectangle.
            DrawText( pText, ref pMatrix, pSizeMultiplier, new Rectangle());
        }

        public abstract Vect2 MeasureText( string pStr, VisualFont pFont );

        #endregion
    }
}
