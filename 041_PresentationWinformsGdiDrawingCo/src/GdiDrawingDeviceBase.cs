/*
 * Implements the VisualDrawingDevice drawing operations with GDI+ calls on an IGraphics that
 * subclasses supply. SelectResource picks a pen and brush out of a GdiGraphicsResource according
 * to state flags. Draw methods use them through ActualPen and ActualBrush, which fall back to
 * black when nothing is selected. Most draw methods end by calling ExecPostDrawTasks, a hook that
 * subclasses override.
 */
using System;
using Common;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Graphics;
using FPointF = System.Drawing.PointF;
using FRectangleF = System.Drawing.RectangleF;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Vect2 = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2;

namespace Presentation.Winforms.GdiDrawingControl
{
    public abstract class GdiDrawingDeviceBase : VisualDrawingDevice
    {
        /// <summary>
        /// The resource currently selected, or null when none is.
        /// </summary>
        protected GdiGraphicsResource mGdiRsc;
        protected Pen mActualPen;
        protected Brush mActualBrush;
        public abstract IGraphics Graphics { get; }


        /// <summary>
        /// Pens.Black is a shared system pen, so callers must not modify or dispose what this
        /// returns.
        /// </summary>
        public Pen ActualPen
        {
            get
            {
                if (mActualPen != null)
                    return mActualPen;

                return Pens.Black;
            }
        }

        public Brush ActualBrush
        {
            get
            {
                if (mActualBrush != null)
                    return mActualBrush;

                return Brushes.Black;
            }
        }


        protected GdiDrawingDeviceBase()
        {
        }

        protected GdiDrawingDeviceBase(int width, int height)
            : base(width, height)
        {
        }

        /// <summary>
        /// Any other type, including null, throws an ArgumentException. An earlier selection is
        /// undone first, which resets the pen and brush to null. A resource without a pen or brush
        /// therefore leaves that field null, and ActualPen or ActualBrush then falls back to black.
        /// The priority is not-selectable, then selected, then hovering, then grouped, then basic.
        /// </summary>
        public override void SelectResource(VisualGraphicsResource pRsc, bool pIsSelected, bool pHovering, bool pIsGrouped, bool pIsNotSelectable)
        {
            if (!(pRsc is GdiGraphicsResource))
                throw new ArgumentException("pRsc parameter must be instance of class GdiGraphicsResource.");

            if (mGdiRsc != null)
                SelectPreviousResource();

            mGdiRsc = (GdiGraphicsResource)pRsc;

            if (pIsNotSelectable)
            {
                if (mGdiRsc.HasPen)
                    mActualPen = mGdiRsc.NotSelectablePen;

                if (mGdiRsc.HasBrush)
                    mActualBrush = mGdiRsc.NotSelectableBrush;
            }
            else if (pIsSelected)
            {
                if (mGdiRsc.HasPen)
                    mActualPen = mGdiRsc.SelectedPen;

                if (mGdiRsc.HasBrush)
                    mActualBrush = mGdiRsc.SelectedBrush;
            }
            else if (pHovering)
            {
                if (mGdiRsc.HasPen)
                    mActualPen = mGdiRsc.HoveringPen;

                if (mGdiRsc.HasBrush)
                    mActualBrush = mGdiRsc.HoveringBrush;
            }
            else if (pIsGrouped)
            {
                if (mGdiRsc.HasPen)
                    mActualPen = mGdiRsc.GroupedPen;

                if (mGdiRsc.HasBrush)
                    mActualBrush = mGdiRsc.GroupedBrush;
            }
            else
            {
                if (mGdiRsc.HasPen)
                    mActualPen = mGdiRsc.BasicPen;

                if (mGdiRsc.HasBrush)
                    mActualBrush = mGdiRsc.BasicBrush;
            }
        }



        /// <summary>
        /// This is virtual; GdiDrawingDevice overrides it to restore native DC objects first and
        /// then calls this.
        /// </summary>
        public override void SelectPreviousResource()
        {
            mGdiRsc = null;
            mActualPen = null;
            mActualBrush = null;
        }

        public override void DrawLine(ref Vect2 pStart, ref Vect2 pEnd)
        {
            Graphics.DrawLine(ActualPen, (float)pStart.x, (float)pStart.y, (float)pEnd.x, (float)pEnd.y);
            ExecPostDrawTasks();
        }

        public override void DrawLines(List<Vect2> vertices)
        {
            Graphics.DrawLines(ActualPen, vertices.Select(v => new FPointF((float)v.x, (float)v.y)).ToArray());
            ExecPostDrawTasks();
        }

        /// <summary>
        /// The bounding rectangle is the center minus the radii, with size twice the radii. Angles
        /// arrive in radians and are converted to degrees, so a start of π/2 becomes 90.
        /// </summary>
        public override void DrawArc(double pXRad, double pYRad, double pStartAngle, double pSweepAngle, ref Vect2 pCenter)
        {
            FRectangleF circleBounds = new FRectangleF((float)(pCenter.x - pXRad), (float)(pCenter.y - pYRad), (float)pXRad * 2, (float)pYRad * 2);
            Graphics.DrawArc(ActualPen, circleBounds, (float)BaseMath.Rad2Deg(pStartAngle), (float)BaseMath.Rad2Deg(pSweepAngle));
            ExecPostDrawTasks();
        }

        /// <summary>
        /// Maps m11, m12, m21 and m22 to the linear part and m31, m32 to the translation, which is
        /// the reverse of Gdi2VisualConverter's mapping. The arc is then drawn centered on the
        /// local origin.
        /// </summary>
        public override void DrawArc(double pXRad, double pYRad, double pStartAngle, double pSweepAngle, ref Matrix3x3 pMatrix)
        {
            Graphics.Transform = new Matrix((float)pMatrix.m11, (float)pMatrix.m12, (float)pMatrix.m21, (float)pMatrix.m22, (float)pMatrix.m31, (float)pMatrix.m32);

            // Falls back to a black pen when no resource with a pen is selected.
            var xPen = mActualPen ?? new Pen(Color.Black);
            var xPenWidth = xPen.Width;
            if (xPenWidth == 1)
            {
                xPen.Width = -1;              // width with 1 is defined device-dependent, -1 forces GDI+ to use width 1 
            }
            else
            {
                // Applying the inverse matrix to the pen's shape offsets the matrix's scaling of
                // the stroke. For example, with a scale of 2 and a pen width of 3, the pen is
                // scaled by 0.5.
                var xTransform = Visual2GdiConverter.Convert(pMatrix.Inverse);
                xPen.Transform = xTransform;
            }

            Graphics.DrawArc(xPen, new FRectangleF((float)(-pXRad), (float)(-pYRad), (float)pXRad * 2, (float)pYRad * 2),
                                        (float)BaseMath.Rad2Deg(pStartAngle),
                                        (float)BaseMath.Rad2Deg(pSweepAngle));

            // xPen may be the resource's own pen, so its width or transform is put back to keep
            // later draws unaffected.
            if (xPenWidth == 1)                     // set the original transform & width
            {
                xPen.Width = xPenWidth;
            }
            else
            {
                xPen.Transform = new Matrix();
            }

            // Only the fallback pen created in this method is owned here and disposed.
            if (xPen != mActualPen)
                xPen.Dispose();

            // Resets to identity rather than to whatever transform was set before the call.
            Graphics.Transform = new Matrix();
            ExecPostDrawTasks();
        }

        /// <summary>
        /// Draws four separate edges in the order min, (max.x, min.y), max, (min.x, max.y), back to
        /// min. For example, min (0, 0) and max (4, 3) trace (0, 0), (4, 0), (4, 3), (0, 3), (0,
        /// 0).
        /// </summary>
        public override void DrawAABB(AABB2 pAABB)
        {
            Vect2 min = pAABB.Min;
            Vect2 xdXMinYMax = new Vect2(pAABB.Max.x, pAABB.Min.y);
            Vect2 max = pAABB.Max;
            Vect2 yMinxdXMax = new Vect2(pAABB.Min.x, pAABB.Max.y);

            Graphics.DrawLine(ActualPen, (float)min.x, (float)min.y, (float)xdXMinYMax.x, (float)xdXMinYMax.y);
            Graphics.DrawLine(ActualPen, (float)xdXMinYMax.x, (float)xdXMinYMax.y, (float)max.x, (float)max.y);
            Graphics.DrawLine(ActualPen, (float)max.x, (float)max.y, (float)yMinxdXMax.x, (float)yMinxdXMax.y);
            Graphics.DrawLine(ActualPen, (float)yMinxdXMax.x, (float)yMinxdXMax.y, (float)min.x, (float)min.y);
            ExecPostDrawTasks();
        }

        /// <summary>
        /// Saves a clone of the transform, draws the text at the local origin under pMatrix, then
        /// restores the saved transform. Exceptions from DrawString or font creation are swallowed
        /// so that the restore still happens. With no resource selected, mGdiRsc.VFont throws
        /// inside the try and nothing is drawn.
        /// </summary>
        public override void DrawText(string pText, ref Matrix3x3 pMatrix, double pSizeMultiplier, Kernel.dotnet.MathUtils.Geometry.Rectangle pRect)
        {
            Matrix currentMatrix = Graphics.Transform.Clone();
            Graphics.Transform = Visual2GdiConverter.Convert(pMatrix);

            try
            {
                Graphics.DrawString(pText, Visual2GdiConverter.GetVisualTextFont(mGdiRsc.VFont, pSizeMultiplier), ActualBrush, new FPointF(0, 0));
            }
            catch (Exception)
            {
            }

            Graphics.Transform = currentMatrix;
            ExecPostDrawTasks();
        }

        /// <summary>
        /// The temporary Font exists only for the measurement, and the measured width and height
        /// become a Vect2.
        /// </summary>
        public override Vect2 MeasureText(string pStr, Presentation.VisualDrawing.Graphics.VisualFont pFont)
        {
            Font font = Visual2GdiConverter.Convert(pFont);
            System.Drawing.SizeF size = Graphics.MeasureString(pStr, font);
            font.Dispose();
            return Gdi2VisualConverter.Convert(size);
        }

        /// <summary>
        /// Uses the bounding square of side 2r; a radius of 5 at center (10, 10) gives the
        /// rectangle (5, 5, 10, 10).
        /// </summary>
        public override void FillCircle(double pRad, ref Vect2 pCenter)
        {
            var rect = new FRectangleF((float)(pCenter.x - pRad), (float)(pCenter.y - pRad), (float)pRad * 2, (float)pRad * 2);
            Graphics.FillEllipse(ActualBrush, rect);
            ExecPostDrawTasks();
        }

        public override void FillEllipse(double pXRad, double pYRad, ref Vect2 pCenter)
        {
            var rect = new FRectangleF((float)(pCenter.x - pXRad), (float)(pCenter.y - pYRad), (float)pXRad * 2, (float)pYRad * 2);
            Graphics.FillEllipse(ActualBrush, rect);
            ExecPostDrawTasks();
        }

        /// <summary>
        /// Keeps the float coordinates without rounding and fills with ActualBrush only, with no
        /// outline.
        /// </summary>
        public override void FillPoly(List<Vect2> pVertices)
        {
            FPointF[] points = new FPointF[pVertices.Count];

            for (int i = 0; i < pVertices.Count; i++)
            {
                var v = pVertices[i];
                points[i] = new FPointF((float)v.x, (float)v.y);
            }

            Graphics.FillPolygon(ActualBrush, points);
        }

        /// <summary>
        /// Empty by default; GdiDrawingDevice overrides it to dispose its HDC-based Graphics.
        /// </summary>
        protected virtual void ExecPostDrawTasks()
        {
        }
    }
}
