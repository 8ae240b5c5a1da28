/*
 * Builds and caches the pen, brush and font sets that a VisualDrawingDatabase uses for polygons,
 * lines, text, grid lines, grid text, red map lines and overlap lines. Each getter is static and
 * lazy. On the first call it asks the drawing's factory for a new VisualGraphicsResource, gives it
 * four pens, one or four brushes and a font, registers it with AddResource, and stores it in a
 * static field. Every later call returns that stored object at once, so colors passed after the
 * first call have no effect. System.Drawing colors are converted to 0-1 RGBA Vect4 values before
 * use.
 */
using System;
using System.Drawing;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.Winforms.PrintControl
{
    /// <summary>
    /// Holds no instance state, since every member is static, so callers use it as
    /// ResourceManager.GetXxx(drawing, ...) without creating an instance.
    /// </summary>
    class ResourceManager
    {
        /// <summary>
        /// There is one cached resource per kind. Each starts null and is assigned only inside its
        /// own getter's null check. Nothing shown resets it, so the first resource built stays in
        /// use for the rest of the program.
        /// </summary>
        static VisualGraphicsResource mPolygonResource;
        static VisualGraphicsResource mLineResource;
        static VisualGraphicsResource mTextResource;
        static VisualGraphicsResource mOverlapLineResource;
        static VisualGraphicsResource mGridlineResource;
        static VisualGraphicsResource mGridtextResource;
        static VisualGraphicsResource mMapLineResourceRed;
        /// <summary>
        /// Returns the shared polygon resource. Only the first call reads pFillColor and
        /// pStrokeColor, and an empty Color for either one falls back to black. The stroke
        /// thickness is fixed at 1.
        /// </summary>
        public static VisualGraphicsResource GetPolygonResource(VisualDrawingDatabase pDrawing, Color pFillColor, Color pStrokeColor, string pStrokeWidth)
        {
            // This null check gates lazy creation: building and AddResource run once, so this
            // method never hands the drawing a second polygon resource.
            if (mPolygonResource == null)
            {
                mPolygonResource = pDrawing.Factory.GetGraphicsResource();

                // IsEmpty is true only for Color.Empty, not for a transparent color, so
                // Color.Transparent converts to (1, 1, 1, 0) instead of falling back to black.
                Vect4 pStrokeClr = Vect4.Black;
                if (!pStrokeColor.IsEmpty)
                {
                    // Components go into Vect4 in R, G, B, A order, scaled from bytes to 0-1. For
                    // example, Color.Red becomes (1, 0, 0, 1).
                    pStrokeClr = new Vect4(pStrokeColor.R / 255.0, pStrokeColor.G / 255.0, pStrokeColor.B / 255.0, pStrokeColor.A / 255.0);
                }
                // The fill uses the same conversion as the stroke: Color.FromArgb(128, 255, 0, 0)
                // gives (1, 0, 0, about 0.502).
                Vect4 pFillClr = Vect4.Black;
                if (!pFillColor.IsEmpty)
                {
                    pFillClr = new Vect4(pFillColor.R / 255.0, pFillColor.G / 255.0, pFillColor.B / 255.0, pFillColor.A / 255.0);
                }
                int pStrokeThickness = 1;
                VisualPen pStrokePen = new VisualPen(pStrokeClr, pStrokeThickness, VisualPen.LineStyles.Solid);
                // Besides the caller's stroke pen, two fixed 2-wide pens are set: pure red (1, 0,
                // 0, 1) and light pink (1, 0.7, 0.7, 1). Neither depends on the caller's colors.
                VisualPen pStrokePenH = new VisualPen(new Vect4(1, 0, 0, 1), 2, VisualPen.LineStyles.Solid);
                VisualPen pStrokePenS = new VisualPen(new Vect4(1, 0.7, 0.7, 1), 2, VisualPen.LineStyles.Solid);
                VisualBrush pPolyBrush = new VisualBrush(pFillClr, VisualBrush.FillStyles.Solid);
                VisualFont pFont = new VisualFont(FontFamily.GenericSansSerif.Name, 12, true, false, false);

                // The stroke pen fills both the first and the fourth slot, so here the fourth slot
                // follows the caller's stroke color, unlike in GetLineResource.
                mPolygonResource.SetPens(pStrokePen, pStrokePenH, pStrokePenS, pStrokePen);
                mPolygonResource.SetBrush(pPolyBrush);
                mPolygonResource.SetFont(pFont);

                // Registration comes after the pens, brush and font are set, so the drawing
                // receives a resource that is already fully configured.
                pDrawing.AddResource(mPolygonResource);
            }
            return mPolygonResource;
        }
        /// <summary>
        /// Built the same way as GetPolygonResource but with its own cache, so it returns an object
        /// separate from the polygon resource even when the colors match.
        /// </summary>
        public static VisualGraphicsResource GetLineResource(VisualDrawingDatabase pDrawing, Color pFillColor, Color pStrokeColor, string pStrokeWidth)
        {
            if (mLineResource == null)
            {
                mLineResource = pDrawing.Factory.GetGraphicsResource();

                Vect4 pStrokeClr = Vect4.Black;
                if (!pStrokeColor.IsEmpty)
                {
                    pStrokeClr = new Vect4(pStrokeColor.R / 255.0, pStrokeColor.G / 255.0, pStrokeColor.B / 255.0, pStrokeColor.A / 255.0);
                }
                Vect4 pFillClr = Vect4.Black;
                if (!pFillColor.IsEmpty)
                {
                    pFillClr = new Vect4(pFillColor.R / 255.0, pFillColor.G / 255.0, pFillColor.B / 255.0, pFillColor.A / 255.0);
                }
                int pStrokeThickness = 1;
                VisualPen pStrokePen = new VisualPen(pStrokeClr, pStrokeThickness, VisualPen.LineStyles.Solid);
                VisualPen pStrokePenH = new VisualPen(new Vect4(1, 0, 0, 1), 2, VisualPen.LineStyles.Solid);
                VisualPen pStrokePenS = new VisualPen(new Vect4(1, 0.7, 0.7, 1), 2, VisualPen.LineStyles.Solid);
                // The fourth pen is always a 1-wide black pen, whatever stroke color the caller
                // passed.
                VisualPen pStrokePenVertex = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                VisualBrush pPolyBrush = new VisualBrush(pFillClr, VisualBrush.FillStyles.Solid);
                VisualFont pFont = new VisualFont(FontFamily.GenericSansSerif.Name, 12, true, false, false);

                mLineResource.SetPens(pStrokePen, pStrokePenH, pStrokePenS, pStrokePenVertex);
                mLineResource.SetBrush(pPolyBrush);
                mLineResource.SetFont(pFont);

                pDrawing.AddResource(mLineResource);
            }
            return mLineResource;
        }
        /// <summary>
        /// Returns the shared text resource. pFontFamily must not be null, because Trim is called
        /// on it. A blank or whitespace-only name falls back to Arial. Only the first pen follows
        /// pStrokeColor.
        /// </summary>
        public static VisualGraphicsResource GetTextResource(VisualDrawingDatabase pDrawing, Color pStrokeColor, string pFontFamily)
        {
            if (mTextResource == null)
            {
                mTextResource = pDrawing.Factory.GetGraphicsResource();
                Vect4 pStrokeClr = Vect4.Black;
                if (!pStrokeColor.IsEmpty)
                {
                    pStrokeClr = new Vect4(pStrokeColor.R / 255.0, pStrokeColor.G / 255.0, pStrokeColor.B / 255.0, pStrokeColor.A / 255.0);
                }
                string pFontFam = "Arial";
                if (!pFontFamily.Trim().Equals(string.Empty))
                {
                    pFontFam = pFontFamily;
                }
                VisualPen pStrokePen = new VisualPen(pStrokeClr, 1, VisualPen.LineStyles.Solid);
                VisualPen pStrikeoutPen = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                VisualPen pUnderlinePen = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                VisualPen pOverlinePen = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);

                VisualBrush pPolyBrush = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);
                VisualBrush pStrikeoutBrush = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);
                VisualBrush pUnderlineBrush = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);
                VisualBrush pOverlineBrush = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);

                VisualFont pFont = new VisualFont(pFontFam, 0.75, false, false, false);

                // SetPens and SetBrushes each take four items in matching slot order. Slots two to
                // four hold black pens here, and every brush, including the first, is black
                // regardless of pStrokeColor.
                mTextResource.SetPens(pStrokePen, pStrikeoutPen, pUnderlinePen, pOverlinePen);
                mTextResource.SetBrushes(pPolyBrush, pStrikeoutBrush, pUnderlineBrush, pOverlineBrush);
                mTextResource.SetFont(pFont);
                pDrawing.AddResource(mTextResource);
            }
            return mTextResource;
        }

        /// <summary>
        /// The grid line resource takes only the drawing, so all of its colors are fixed. The first
        /// three pens are 2 wide, and the fourth is 1 wide and black.
        /// </summary>
        public static VisualGraphicsResource GridlineResource(VisualDrawingDatabase pDrawing)
        {
            if (mGridlineResource == null)
            {
                mGridlineResource = pDrawing.Factory.GetGraphicsResource();
                int pStrokeThickness = 2;
                // The first pen is pale red at half alpha (0.5), and the next two are darker,
                // fully opaque reds.
                VisualPen pStrokePen0 = new VisualPen(new Vect4(0.9, 0.6, 0.6, 0.5), pStrokeThickness, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen1 = new VisualPen(new Vect4(0.75, 0, 0, 1), pStrokeThickness, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen2 = new VisualPen(new Vect4(0.9, 0.2, 0.2, 1), pStrokeThickness, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen3 = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);

                // Alpha 0 makes these three brushes fully transparent, and only the fourth brush
                // is opaque black.
                VisualBrush pPolyBrush0 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush1 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush2 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush3 = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);

                VisualFont pFont = new VisualFont("Arial", 1, false, false, false);

                mGridlineResource.SetPens(pStrokePen0, pStrokePen1, pStrokePen2, pStrokePen3);
                mGridlineResource.SetBrushes(pPolyBrush0, pPolyBrush1, pPolyBrush2, pPolyBrush3);
                mGridlineResource.SetFont(pFont);

                pDrawing.AddResource(mGridlineResource);
            }
            return mGridlineResource;
        }
        /// <summary>
        /// The grid text resource also has fixed colors. Unlike the grid line set, its first pen is
        /// 5 wide and its first three brushes are visible colors.
        /// </summary>
        public static VisualGraphicsResource GridtextResource(VisualDrawingDatabase pDrawing)
        {
            if (mGridtextResource == null)
            {
                mGridtextResource = pDrawing.Factory.GetGraphicsResource();

                VisualPen pStrokePen0 = new VisualPen(new Vect4(0.9, 0.6, 0.6, 0.5), 5, VisualPen.LineStyles.Solid);
                // Alpha 0.1 makes the second and third pens nearly transparent.
                VisualPen pStrokePen1 = new VisualPen(new Vect4(0.75, 0, 0, 0.1), 1, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen2 = new VisualPen(new Vect4(0.9, 0.6, 0.6, 0.1), 1, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen3 = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                // The brush colors are (1, 0.6, 0.5) at alpha 0.7, then the same two opaque reds
                // that the grid line pens use.
                VisualBrush pPolyBrush0 = new VisualBrush(new Vect4(1,0.6,0.5,0.7), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush1 = new VisualBrush(new Vect4(0.75, 0, 0, 1), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush2 = new VisualBrush(new Vect4(0.9, 0.2, 0.2, 1), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush3 = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);

                VisualFont pFont = new VisualFont("Arial", 1, false, false, false);

                mGridtextResource.SetPens(pStrokePen0, pStrokePen1, pStrokePen2, pStrokePen3);
                mGridtextResource.SetBrushes(pPolyBrush0, pPolyBrush1, pPolyBrush2, pPolyBrush3);
                mGridtextResource.SetFont(pFont);

                pDrawing.AddResource(mGridtextResource);
            }
            return mGridtextResource;
        }

        /// <summary>
        /// The red map line resource puts one 2-wide opaque red pen in the first slot, and every
        /// other pen is 1-wide black.
        /// </summary>
        public static VisualGraphicsResource MapLineResourceRed(VisualDrawingDatabase pDrawing)
        {
            if (mMapLineResourceRed == null)
            {
                mMapLineResourceRed = pDrawing.Factory.GetGraphicsResource();

                VisualPen pStrokePen0 = new VisualPen(new Vect4(1, 0, 0, 1), 2, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen1 = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen2 = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen3 = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);
                // The first brush has alpha 0, so it paints nothing visible, and the other three
                // brushes are black.
                VisualBrush pPolyBrush0 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush1 = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush2 = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush3 = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);

                VisualFont pFont = new VisualFont("Arial", 1, false, false, false);

                mMapLineResourceRed.SetPens(pStrokePen0, pStrokePen1, pStrokePen2, pStrokePen3);
                mMapLineResourceRed.SetBrushes(pPolyBrush0, pPolyBrush1, pPolyBrush2, pPolyBrush3);
                mMapLineResourceRed.SetFont(pFont);

                pDrawing.AddResource(mMapLineResourceRed);
            }
            return mMapLineResourceRed;
        }

        /// <summary>
        /// Uses the same colors, widths, brushes and font as GridlineResource; the only difference
        /// is that the first pen is dotted.
        /// </summary>
        public static VisualGraphicsResource OverlapLineResource(VisualDrawingDatabase pDrawing)
        {
            if (mOverlapLineResource == null)
            {
                mOverlapLineResource = pDrawing.Factory.GetGraphicsResource();
                int pStrokeThickness = 2;
                mOverlapLineResource = pDrawing.Factory.GetGraphicsResource();
                VisualPen pStrokePen0 = new VisualPen(new Vect4(0.9, 0.6, 0.6, 0.5), pStrokeThickness, VisualPen.LineStyles.Dot);
                VisualPen pStrokePen1 = new VisualPen(new Vect4(0.75, 0, 0, 1), pStrokeThickness, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen2 = new VisualPen(new Vect4(0.9, 0.2, 0.2, 1), pStrokeThickness, VisualPen.LineStyles.Solid);
                VisualPen pStrokePen3 = new VisualPen(Vect4.Black, 1, VisualPen.LineStyles.Solid);

                VisualBrush pPolyBrush0 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush1 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush2 = new VisualBrush(new Vect4(0, 0, 0, 0), VisualBrush.FillStyles.Solid);
                VisualBrush pPolyBrush3 = new VisualBrush(Vect4.Black, VisualBrush.FillStyles.Solid);

                VisualFont pFont = new VisualFont("Arial", 1, false, false, false);

                mOverlapLineResource.SetPens(pStrokePen0, pStrokePen1, pStrokePen2, pStrokePen3);
                mOverlapLineResource.SetBrushes(pPolyBrush0, pPolyBrush1, pPolyBrush2, pPolyBrush3);
                mOverlapLineResource.SetFont(pFont);

                // As with the other getters, this resource is added only to the drawing passed on
                // the first call, and later drawings get the same object back without AddResource.
                pDrawing.AddResource(mOverlapLineResource);
            }
            return mOverlapLineResource;
        }
    }
}
