/*
 * Builds a polyline shape from a vertex list. After the usual argument checks it rejects an empty
 * list, then joins each vertex to the next with a line and sets those lines as the main contour of
 * one shape child.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Graphics;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing;
using Presentation.Winforms.PrintControl;
using System.Collections.Generic;

namespace Presentation.Winforms.PrintControl.DrawingElements
{
    internal class Polygon : VisualSymbol
    {
        public Polygon(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent,
           VisualGraphicsResource pRsc, VisualDrawingDevice pDevice, VisualDrawingFactory pFactory, List<Vect2> pVertices2d, Matrix3x3 pTranMat)
            : base(Guid.NewGuid(), pLayerId, pDrawingPriority, pParent, pTranMat, pRsc)
        {

            Validator.Check(pDevice, "pDevice");
            Validator.Check(pFactory, "pFactory");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");
            if (pVertices2d.Count == 0)
            {
                throw new ArgumentException(" points count must be greater than 0.");
            }

            VisualShape shape = pFactory.GetVisualShape(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, pRsc);
            List<VisualCurve> lc = new List<VisualCurve>();
            // n vertices give n - 1 lines with no edge from the last vertex back to the first, so
            // a closed outline needs the first vertex repeated at the end; a single vertex yields
            // an empty contour.
            for (int i = 0; i < pVertices2d.Count - 1; i++)
            {
                VisualLine l = pFactory.GetVisualLine(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, pRsc,
                    new Vect2(pVertices2d[i].x, pVertices2d[i].y), new Vect2(pVertices2d[i + 1].x, pVertices2d[i + 1].y));
                lc.Add(l);
            }

            shape.SetMainContour(lc);
            mCollection.AddElement(shape);
        }
    }
}
