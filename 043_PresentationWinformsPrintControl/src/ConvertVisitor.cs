/*
 * Converts plain SVG elements into drawing elements on one 2D layer in the same way as the symbol
 * converter but with no symbol scale. Each Visit method multiplies coordinates by mul and toMeter,
 * multiplies the y values it reads by mirror, and adds the element with a translation-only
 * transform fixed at construction. Polygon and path building has no try, so their errors reach the
 * caller, while text, lines and circles with unparsable numbers are skipped.
 */
using Presentation.Winforms.SVGLib;
using Kernel.dotnet.MathUtils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.Winforms.PrintControl.DrawingElements;

namespace Presentation.Winforms.PrintControl
{
    class ConvertVisitor : IVisitor
    {
        /// <summary>
        /// Factor on every y read in this class; at +1 each y keeps its sign. Path data is not
        /// passed through it.
        /// </summary>
        const int mirror = +1;
        /// <summary>
        /// Second factor on every length: 500 with mul 1 becomes 0.5.
        /// </summary>
        const double toMeter = 0.001;
        private readonly double mul;
        private readonly Layer2D mLayerName;
        /// <summary>
        /// Single translation shared by every element; readonly, so it is set once in a
        /// constructor.
        /// </summary>
        private readonly Vect2 mTranslateVec;

        /// <summary>
        /// Translation is the origin vector times -pMul: (5,3) with pMul 2 gives (-10,-6).
        /// </summary>
        internal ConvertVisitor(double pMul, Layer2D pLayerName, Vect2 pOriginalTranslateVec)
        {
            mul = pMul;
            mLayerName = pLayerName;
            mTranslateVec = pOriginalTranslateVec * -mul;
        }
        /// <summary>
        /// Adds the centre position after scaling: (5,3), pMul 2 and centre (100,50) give (90,44).
        /// </summary>
        internal ConvertVisitor(double pMul, Layer2D pLayerName, Vect2 pOriginalTranslateVec, Vect2 pCenterPosVec)
        {
            mul = pMul;
            mLayerName = pLayerName;
            mTranslateVec = pCenterPosVec + pOriginalTranslateVec * (-mul);
        }

        /// <summary>
        /// Reads comma-separated tokens alternately as x and y; a vertex is stored only when its y
        /// arrives, so a trailing x is dropped. With mul 1, "100,200,300,400" gives (0.1,0.2) and
        /// (0.3,0.4).
        /// </summary>
        public void VisitSvgPolygon(SvgPolygon pPolygon)
        {
            bool xcord = true;

            var tVertices = new List<Vect2>();
            Vect2 tVector = new Vect2();
            string tPattern = @"\s*,\s*";
            foreach (string tStr in Regex.Split(pPolygon.Points, tPattern))
            {
                if (xcord)
                {
                    tVector = new Vect2(Double.Parse(tStr, CultureInfo.InvariantCulture) * mul * toMeter, 0);
                }
                else
                {
                    tVector.y = mirror * double.Parse(tStr, CultureInfo.InvariantCulture) * mul * toMeter;
                    tVertices.Add(tVector);
                }
                xcord = !xcord;
            }

            // No try here: a parse error above or a failure building the polygon reaches the
            // caller, and nothing is added.
            Polygon mPolygon = new Polygon(MainForm.Framework.Get2DLayer(mLayerName),
                 MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                 null,
                 ResourceManager.GetPolygonResource(MainForm.Framework.Database2D, pPolygon.Fill, pPolygon.Stroke, pPolygon.StrokeWidth),
                 MainForm.GDIControl.Device,
                 MainForm.Framework.Database2D.Factory,
                 tVertices,
                 Matrix3x3.CreateTranslation(mTranslateVec));

            MainForm.Framework.Database2D.AddElement(mPolygon);
        }

        /// <summary>
        /// Path data goes to the Path constructor unscaled, with mul*toMeter as the factor; mirror
        /// is not applied to it.
        /// </summary>
        public void VisitSvgPath(SvgPath pPath)
        {
            Path mPath = new Path(MainForm.Framework.Get2DLayer(mLayerName),
                 MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                 null,
                 ResourceManager.GetLineResource(MainForm.Framework.Database2D, pPath.Fill, pPath.Stroke, pPath.StrokeWidth),
                 MainForm.GDIControl.Device,
                 MainForm.Framework.Database2D.Factory,
                 pPath.PathData, mul * toMeter,
                 Matrix3x3.CreateTranslation(mTranslateVec)); 

            MainForm.Framework.Database2D.AddElement(mPath);
        }

        /// <summary>
        /// Text is added only when X, Y and FontSize parse; Rotate defaults to 0 and the colour is
        /// black. Every exception passes through the logging filter, and whether it is caught
        /// depends on what that call returns.
        /// </summary>
        public void VisitSvgText(SvgText pText)
        {
            ErrH TErrh = new ErrH("SvgDoc", "VisitSvgText");

            try
            {
                if (Numbers.ParseDouble(pText.X, out double xx) && Numbers.ParseDouble(pText.Y, out double yy) &&
                    Numbers.ParseDouble(pText.FontSize, out double fs))
                {

                    System.Drawing.Color tColor = System.Drawing.Color.Black;
                    pText.GetAttributeValue(SVGLib.SvgAttribute._SvgAttribute.attrStyle_Style, out object style);

                    double tRotate = 0;
                    if (Numbers.ParseDouble(pText.Rotate, out double i))
                    {
                        tRotate = i;
                    };

                    Text mText = new Text(MainForm.Framework.Get2DLayer(mLayerName),
                    MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                    null,
                    ResourceManager.GetTextResource(MainForm.Framework.Database2D, tColor, pText.FontFamily),
                    MainForm.GDIControl.Device,
                    MainForm.Framework.Database2D.Factory,
                    pText.Value,
                    new Vect2((xx) * mul * toMeter, mirror * (yy) * mul * toMeter),
                    fs * mul * toMeter,
                    tRotate,
                    Matrix3x3.CreateTranslation(mTranslateVec)); 

                    MainForm.Framework.Database2D.AddElement(mText);
                }

            }
            catch (Exception ex) when (TErrh.LogExceptionAndReturnFalse("Error from VisitSvgText" + ex.Message))
            {

            }
        }

        /// <summary>
        /// All four coordinates must parse, else no line is added; the bare catch discards every
        /// exception from building or adding it.
        /// </summary>
        public void VisitSvgLine(SvgLine pLine)
        {
            try
            {
                if (Numbers.ParseDouble(pLine.X1, out double x1) && Numbers.ParseDouble(pLine.X2, out double x2) &&
                   Numbers.ParseDouble(pLine.Y1, out double y1) && Numbers.ParseDouble(pLine.Y2, out double y2))
                {
                    Line mLine = new Line(MainForm.Framework.Get2DLayer(mLayerName),
                   MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                   null,
                   ResourceManager.GetLineResource(MainForm.Framework.Database2D, pLine.Fill, pLine.Stroke, pLine.StrokeWidth),
                   MainForm.GDIControl.Device,
                   MainForm.Framework.Database2D.Factory,
                   new Vect2(x1 * mul * toMeter, mirror * y1 * mul * toMeter),
                   new Vect2(x2 * mul * toMeter, mirror * y2 * mul * toMeter),
                   Matrix3x3.CreateTranslation(mTranslateVec)); 

                    MainForm.Framework.Database2D.AddElement(mLine);


                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// The radius gets mul*toMeter but no mirror, while the centre y gets both; a parse failure
        /// or any exception leaves no circle.
        /// </summary>
        public void VisitSvgCircle(SvgCircle pCircle)
        {
            try
            {
                if (Numbers.ParseDouble(pCircle.CX, out double xx) && Numbers.ParseDouble(pCircle.CY, out double yy) &&
                Numbers.ParseDouble(pCircle.R, out double rr))
                {
                    Circle mCircle = new Circle(MainForm.Framework.Get2DLayer(mLayerName),
                   MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                   null,
                   ResourceManager.GetPolygonResource(MainForm.Framework.Database2D, pCircle.Fill, pCircle.Stroke, pCircle.StrokeWidth),
                   MainForm.GDIControl.Device,
                   MainForm.Framework.Database2D.Factory,
                   new Vect2(xx * mul * toMeter, mirror * yy * mul * toMeter),
                   (rr) * mul * toMeter,
                   Matrix3x3.CreateTranslation(mTranslateVec)); 

                    MainForm.Framework.Database2D.AddElement(mCircle);
                }
            }
            catch
            {

            }

        }
    }
}
