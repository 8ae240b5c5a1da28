/*
 * Draws either through a GDI+ Graphics or, after InitializeDeviceContext has taken the raw HDC
 * from it, through native gdi32 calls on that HDC. The expected order is InitializeDeviceContext,
 * then SelectResource, draw calls and SelectPreviousResource, then ReleaseDeviceContext; Reset
 * retargets the device to a new Graphics and size. While an HDC is held, the Graphics property
 * wraps a second Graphics built from the HDC, and ExecPostDrawTasks disposes it after each
 * base-class draw. Handles returned by SelectObject are kept so the DC's earlier pen and brush can
 * be restored.
 */
using System;
using Common;
using System.Collections.Generic;
using System.Drawing;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Graphics;
using FPointF = System.Drawing.PointF;
using FRectangleF = System.Drawing.RectangleF;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Vect2 = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2;

namespace Presentation.Winforms.GdiDrawingControl
{
    // A GDI+ implementation of VisualDrawingDevice.
    public class GdiDrawingDevice : GdiDrawingDeviceBase
    {
        /// <summary>
        /// Supplies the transforms between world and control coordinates.
        /// </summary>
        private readonly GdiUserControl mControl;
        private System.Drawing.Graphics mGraphics;
        private IntPtr mHdc;
        /// <summary>
        /// Graphics created from mHdc and owned by this device; ReleaseInstantGraphics disposes it.
        /// </summary>
        private System.Drawing.Graphics mInstantGraphics;
        private GdiGraphics mGdiGraphics;
        /// <summary>
        /// The object that was in the DC before the resource's pen was selected;
        /// SelectPreviousResource puts it back.
        /// </summary>
        private IntPtr mHoldpen;
        private IntPtr mHoldbrush;

        public IntPtr Hdc => mHdc;

        /// <summary>
        /// Builds the wrapper lazily. Without an HDC it wraps mGraphics. With an HDC it wraps a
        /// Graphics created from that HDC, because the original Graphics cannot be drawn on between
        /// GetHdc and ReleaseHdc. The cached wrapper is cleared by InitializeDeviceContext,
        /// ReleaseDeviceContext, ReleaseInstantGraphics and Reset.
        /// </summary>
        public override IGraphics Graphics
        {
            get
            {
                if (mHdc == IntPtr.Zero)
                {
                    if (mGdiGraphics == null)
                        mGdiGraphics = new GdiGraphics(mGraphics);

                    return mGdiGraphics;
                }
                else
                {
                    if (mGdiGraphics == null)
                    {
                        if (mInstantGraphics == null)
                            mInstantGraphics = System.Drawing.Graphics.FromHdc(mHdc);

                        mGdiGraphics = new GdiGraphics(mInstantGraphics);
                    }

                    return mGdiGraphics;
                }
            }
        }

        public override Matrix3x3 TransformToDevice => mControl.TransformToControl;

        public override Matrix3x3 TransformToWorld => mControl.TransformToWorld;


        public GdiDrawingDevice(int width, int height, System.Drawing.Graphics pGraphics, GdiUserControl pControl)
            : base(width, height)
        {
            this.mHdc = IntPtr.Zero;
            this.mGraphics = pGraphics;
            this.mHoldpen = IntPtr.Zero;
            this.mHoldbrush = IntPtr.Zero;
            this.mGdiRsc = null;
            this.mControl = pControl;
        }

        /// <summary>
        /// Clears every cached handle and object but neither releases a held HDC nor disposes
        /// mInstantGraphics; ReleaseDeviceContext and ReleaseInstantGraphics do that.
        /// </summary>
        public void Reset(int width, int height, System.Drawing.Graphics pNewGraphics)
        {
            mWidth = width;
            mHeight = height;
            this.mHdc = IntPtr.Zero;
            this.mHoldpen = IntPtr.Zero;
            this.mHoldbrush = IntPtr.Zero;
            this.mGdiRsc = null;
            this.mGraphics = pNewGraphics;
            this.mInstantGraphics = null;
            this.mGdiGraphics = null;
            this.mActualPen = null;
            this.mActualBrush = null;
        }

        public void InitializeDeviceContext(System.Drawing.Graphics pGraphics)
        {
            Validator.Check(pGraphics, "pGraphics");
            this.mGraphics = pGraphics;
            // GetHdc keeps mGraphics locked until ReleaseHdc. Clearing the wrapper makes the next
            // Graphics access build an HDC-based one.
            this.mHdc = mGraphics.GetHdc();
            this.mGdiGraphics = null;
        }

        public void ReleaseDeviceContext()
        {
            // A second release, or a release without InitializeDeviceContext, throws instead of
            // passing a zero handle to ReleaseHdc.
            if (mHdc == IntPtr.Zero)
                throw new Exception("Device context has been released already.");

            mGraphics.ReleaseHdc(mHdc);
            mHdc = IntPtr.Zero;
            mGdiGraphics = null;
        }

        public void ReleaseInstantGraphics()
        {
            if (mInstantGraphics != null)
            {
                mInstantGraphics.Dispose();
                mInstantGraphics = null;
            }
            mGdiGraphics = null;
        }

        /// <summary>
        /// The base call first undoes any earlier selection, through this class's
        /// SelectPreviousResource, and then sets mGdiRsc and the managed pen and brush. The native
        /// handle is then chosen with the same priority: not-selectable, then selected, then
        /// hovering, then grouped, then basic. For example, if both pIsSelected and pHovering are
        /// true, HSelectedPen is used.
        /// </summary>
        public override void SelectResource(VisualGraphicsResource pRsc, bool pIsSelected, bool pHovering, bool pIsGrouped, bool pIsNotSelectable)
        {
            base.SelectResource(pRsc, pIsSelected, pHovering, pIsGrouped, pIsNotSelectable);

            if (pIsNotSelectable)
            {
                if (mGdiRsc.HasPen)
                    this.mHoldpen = Gdi.SelectObject(this.mHdc, mGdiRsc.HNotSelectablePen);

                if (mGdiRsc.HasBrush)
                    this.mHoldbrush = Gdi.SelectObject(this.mHdc, mGdiRsc.HNotSelectableBrush);
            }
            else if (pIsSelected)
            {
                if (mGdiRsc.HasPen)
                    this.mHoldpen = Gdi.SelectObject(this.mHdc, mGdiRsc.HSelectedPen);

                if (mGdiRsc.HasBrush)
                    this.mHoldbrush = Gdi.SelectObject(this.mHdc, mGdiRsc.HSelectedBrush);
            }
            else if (pHovering)
            {
                if (mGdiRsc.HasPen)
                    this.mHoldpen = Gdi.SelectObject(this.mHdc, mGdiRsc.HHoveringPen);

                if (mGdiRsc.HasBrush)
                    this.mHoldbrush = Gdi.SelectObject(this.mHdc, mGdiRsc.HHoveringBrush);
            }
            else if (pIsGrouped)
            {
                if (mGdiRsc.HasPen)
                    this.mHoldpen = Gdi.SelectObject(this.mHdc, mGdiRsc.HGroupedPen);

                if (mGdiRsc.HasBrush)
                    this.mHoldbrush = Gdi.SelectObject(this.mHdc, mGdiRsc.HGroupedBrush);
            }
            else
            {
                if (mGdiRsc.HasPen)
                    this.mHoldpen = Gdi.SelectObject(this.mHdc, mGdiRsc.HBasicPen);

                if (mGdiRsc.HasBrush)
                    this.mHoldbrush = Gdi.SelectObject(this.mHdc, mGdiRsc.HBasicBrush);
            }
        }

        /// <summary>
        /// This must run before the base call, because the base call clears mGdiRsc. Only the pen
        /// or brush the resource actually selected is restored, so the check mirrors
        /// SelectResource.
        /// </summary>
        public override void SelectPreviousResource()
        {
            if (mGdiRsc == null)
                return;

            if (mGdiRsc.HasPen)
                Gdi.SelectObject(this.mHdc, this.mHoldpen);

            if (mGdiRsc.HasBrush)
                Gdi.SelectObject(this.mHdc, this.mHoldbrush);

            this.mHoldpen = IntPtr.Zero;
            this.mHoldbrush = IntPtr.Zero;
            base.SelectPreviousResource();
        }

        /// <summary>
        /// Rounds to whole device pixels with Math.Round's default banker's rounding, so 2.5
        /// becomes 2 and 3.5 becomes 4. The line is drawn with the native pen selected into the
        /// HDC, not ActualPen.
        /// </summary>
        public override void DrawLine(ref Vect2 pStart, ref Vect2 pEnd)
        {
            int x0 = (int)Math.Round(pStart.x);
            int y0 = (int)Math.Round(pStart.y);
            int x1 = (int)Math.Round(pEnd.x);
            int y1 = (int)Math.Round(pEnd.y);

            Gdi.MoveToEx(Hdc, x0, y0, IntPtr.Zero);
            Gdi.LineTo(Hdc, x1, y1);
        }

        /// <summary>
        /// Casting truncates toward zero instead of rounding, so 3.9 becomes 3 and -1.5 becomes -1.
        /// Polygon outlines with the selected native pen and fills with the selected native brush.
        /// </summary>
        public override void FillPoly(List<Vect2> pVertices)
        {
            Gdi.POINT[] points = new Gdi.POINT[pVertices.Count];

            for (int i = 0; i < points.Length; i++)
            {
                Vect2 v = pVertices[i];
                points[i] = new Gdi.POINT((int)v.x, (int)v.y);
            }

            Gdi.Polygon(Hdc, points, points.Length);
        }

        /// <summary>
        /// Disposes the HDC-based Graphics after each GDI+ draw; the next Graphics access creates a
        /// fresh one.
        /// </summary>
        protected override void ExecPostDrawTasks()
        {
            base.ExecPostDrawTasks();
            ReleaseInstantGraphics();
        }
    }
}
