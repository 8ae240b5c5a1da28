/*
 * Turns the SVG elements of a symbol into drawing elements of the 2D database. Each Visit method
 * reads one element's coordinates, multiplies them by mul and toMeter, and adds one Polygon, Path,
 * Text, Line or Circle to the layer chosen at construction. Every element gets the same transform,
 * built from a uniform scale by symbolScale around the centre of its enclosing symbol group and
 * the translation fixed in the constructor. Text, lines and circles whose numbers don't parse are
 * skipped, and a zero symbol scale leaves the element out instead of failing the visit.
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
    class ConvertSymbolVisitor : IVisitor
    {
        /// <summary>
        /// Scale factor applied to every SVG coordinate together with toMeter; it also scales the
        /// translation and the group centre.
        /// </summary>
        double mul;
        /// <summary>
        /// Second factor on every SVG length after mul, so a coordinate of 250 with mul 2 becomes
        /// 0.5.
        /// </summary>
        double toMeter = 0.001;
        /// <summary>
        /// Uniform scale used with the symbol group centre in every element's transform.
        /// </summary>
        double symbolScale;
        private Layer2D mLayerName;
        private Vect2 mTranslateVec;

        /// <summary>
        /// Stores the translation as -pMul times the given vector, so pMul 2 and (5,3) give
        /// (-10,-6).
        /// </summary>
        internal ConvertSymbolVisitor(double pMul, Layer2D pLayerName, Vect2 pOriginalTranslateVec, double pSymbolScale)
        {
            mul = pMul;
            symbolScale = pSymbolScale;
            mLayerName = pLayerName;
            mTranslateVec = pOriginalTranslateVec;
            mTranslateVec.Scale(-mul);
        }
        /// <summary>
        /// Same as the first constructor, then adds pCenterPosVec: pMul 2, (5,3) and centre
        /// (100,50) give a translation of (90,44).
        /// </summary>
        internal ConvertSymbolVisitor(double pMul, Layer2D pLayerName, Vect2 pOriginalTranslateVec, double pSymbolScale, Vect2 pCenterPosVec)
        {
            mul = pMul;
            symbolScale = pSymbolScale;
            mLayerName = pLayerName;
            mTranslateVec = pOriginalTranslateVec;
            mTranslateVec.Scale(-mul);
            mTranslateVec.Add(pCenterPosVec);
        }

        /// <summary>
        /// Splits Points at every comma, with any surrounding whitespace, and reads the tokens
        /// alternately as x and y, so "10,20,30,40" with mul 2 yields (0.02,0.04) and (0.06,0.08).
        /// A vertex is added only once its y is read, so a trailing x is dropped. Parsing sits
        /// outside the try, so a token double.Parse can't read throws out of the method.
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
                    // A new vector for each pair keeps every vertex in the list separate from the
                    // next one.
                    tVector = new Vect2();
                    tVector.x = double.Parse(tStr, CultureInfo.InvariantCulture) * mul * toMeter;
                }
                else
                {
                    
                    tVector.y = double.Parse(tStr, CultureInfo.InvariantCulture) * mul * toMeter;
                    tVertices.Add(tVector);
                    }
                xcord = !xcord;
            }

            // The centre is only multiplied by mul and not by toMeter: the symbol group's bounding
            // box is already in metres, like the vertices.
            Vect2 tOriginalCenterVector = GetSymbolCenter(pPolygon) * mul;

            try
            {
                Polygon tPolygon = new Polygon(MainForm.Framework.Get2DLayer(mLayerName),
                     MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                     null,
                     ResourceManager.GetPolygonResource(MainForm.Framework.Database2D, pPolygon.Fill, pPolygon.Stroke, pPolygon.StrokeWidth),
                     MainForm.GDIControl.Device,
                     MainForm.Framework.Database2D.Factory,
                     tVertices,
                     Matrix3x3.CreateUniformScale(ref tOriginalCenterVector, symbolScale)  * Matrix3x3.CreateTranslation(mTranslateVec));

                MainForm.Framework.Database2D.AddElement(tPolygon);
            }
            catch (ZeroDeterminantException)
            {
                // A symbol scale of 0 (SvgManager measures the symbols once before their scale
                // is set) gives a transform with no inverse; as for text, nothing is drawn.
            }
        }

        /// <summary>
        /// Hands the raw path data with mul*toMeter as one factor to the Path constructor, which
        /// parses and scales it; only ZeroDeterminantException is swallowed, so other errors from
        /// building the path reach the caller.
        /// </summary>
        public void VisitSvgPath(SvgPath pPath)
        {
            Vect2 tOriginalCenterVector = GetSymbolCenter(pPath) * mul;
            try
            {
                Path tPath = new Path(MainForm.Framework.Get2DLayer(mLayerName),
                     MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                     null,
                     ResourceManager.GetLineResource(MainForm.Framework.Database2D, pPath.Fill, pPath.Stroke, pPath.StrokeWidth),
                     MainForm.GDIControl.Device,
                     MainForm.Framework.Database2D.Factory,
                     pPath.PathData, mul*toMeter,
                     Matrix3x3.CreateUniformScale(ref tOriginalCenterVector, symbolScale) * Matrix3x3.CreateTranslation(mTranslateVec));
            

                MainForm.Framework.Database2D.AddElement(tPath);
            }
            catch (ZeroDeterminantException)
            {

            }
        }
        /// <summary>
        /// Adds text only when X, Y and FontSize all parse, otherwise nothing happens. Position and
        /// font size get the same mul*toMeter factor as geometry, the colour is always black, and
        /// Rotate falls back to 0 when it doesn't parse. Other exceptions go through the logging
        /// filter; whether they are then caught depends on what that call returns.
        /// </summary>
        public void VisitSvgText(SvgText pText)
        {
            ErrH TErrh = new ErrH("SvgDoc", "VisitSvgText");

            try
            {
                Vect2 tOriginalCenterVector = GetSymbolCenter(pText) * mul;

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

                    Text tText = new Text(MainForm.Framework.Get2DLayer(mLayerName),
                    MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                    null,
                    ResourceManager.GetTextResource(MainForm.Framework.Database2D, tColor, pText.FontFamily),
                    MainForm.GDIControl.Device,
                    MainForm.Framework.Database2D.Factory,
                    pText.Value,
                    new Vect2(xx * mul * toMeter, yy * mul * toMeter),
                    fs * mul * toMeter, //FONT SIZE
                    tRotate,
                    Matrix3x3.CreateUniformScale(ref tOriginalCenterVector, symbolScale) * Matrix3x3.CreateTranslation(mTranslateVec));

                    MainForm.Framework.Database2D.AddElement(tText);
                }

            }
            catch (ZeroDeterminantException) 
            {

            }

            catch (Exception ex) when (TErrh.LogExceptionAndReturnFalse("Error from VisitSvgText" + ex.Message))
            {

            }
        }

        /// <summary>
        /// Builds a segment from X1,Y1 to X2,Y2 only when all four parse; the bare catch discards
        /// any exception, including a singular transform, so a failed line just leaves no element.
        /// </summary>
        public void VisitSvgLine(SvgLine pLine)
        {
            try
            {

                Vect2 tOriginalCenterVector = GetSymbolCenter(pLine) * mul;
                if (Numbers.ParseDouble(pLine.X1, out double x1) && Numbers.ParseDouble(pLine.X2, out double x2) &&
                   Numbers.ParseDouble(pLine.Y1, out double y1) && Numbers.ParseDouble(pLine.Y2, out double y2))
                {
                    Line tLine = new Line(MainForm.Framework.Get2DLayer(mLayerName),
                   MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                   null,
                   ResourceManager.GetLineResource(MainForm.Framework.Database2D, pLine.Fill, pLine.Stroke, pLine.StrokeWidth),
                   MainForm.GDIControl.Device,
                   MainForm.Framework.Database2D.Factory,
                   new Vect2(x1 * mul * toMeter, y1 * mul * toMeter),
                new Vect2(x2 * mul * toMeter, y2 * mul * toMeter),
                   Matrix3x3.CreateUniformScale(ref tOriginalCenterVector, symbolScale)* Matrix3x3.CreateTranslation(mTranslateVec));

                    MainForm.Framework.Database2D.AddElement(tLine);


                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// Centre and radius share the mul*toMeter factor: CX 10, CY 20, R 5 with mul 1 give centre
        /// (0.01,0.02) and radius 0.005. Uses the polygon resource, and any exception is discarded
        /// as for lines.
        /// </summary>
        public void VisitSvgCircle(SvgCircle pCircle)
        {
            try
            {
                Vect2 tOriginalCenterVector = GetSymbolCenter(pCircle) * mul;
                if (Numbers.ParseDouble(pCircle.CX, out double xx) && Numbers.ParseDouble(pCircle.CY, out double yy) &&
                Numbers.ParseDouble(pCircle.R, out double rr))
                {
                    Circle tCircle = new Circle(MainForm.Framework.Get2DLayer(mLayerName),
                   MainForm.Framework.Get2DLayerDrawingPriority(mLayerName),
                   null,
                   ResourceManager.GetPolygonResource(MainForm.Framework.Database2D, pCircle.Fill, pCircle.Stroke, pCircle.StrokeWidth),
                   MainForm.GDIControl.Device,
                   MainForm.Framework.Database2D.Factory,
                   new Vect2(xx * mul * toMeter, yy * mul * toMeter),
                rr * mul * toMeter,
                   Matrix3x3.CreateUniformScale(ref tOriginalCenterVector, symbolScale) * Matrix3x3.CreateTranslation(mTranslateVec));

                    MainForm.Framework.Database2D.AddElement(tCircle);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Returns the bounding box centre of the parent group when its Id starts with SYMBOL in
        /// any letter case ("symbol_a" matches), otherwise the origin; callers multiply the result
        /// by mul before using it as the scale centre.
        /// </summary>
        private Vect2 GetSymbolCenter(SvgElement pElement)
        {
            if (pElement.getParent() is SvgGroup && (pElement.getParent() as SvgGroup).Id.ToUpper().StartsWith("SYMBOL"))
            {
                return (pElement.getParent() as SvgGroup).BoundingBoxCenter;
            }
            return new Vect2(0, 0);
        }

    }
}
