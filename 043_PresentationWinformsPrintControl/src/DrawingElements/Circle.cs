/*
 * Builds a full circle as a drawable symbol. The constructor checks the device, the factory and
 * the pen, brush and font of the resource, then adds one elliptical arc child whose two radii are
 * equal and whose sweep runs from 0 to 360. The child uses the identity transform, so the symbol's
 * own pTranMat positions it.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Graphics;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing;
using Kernel.dotnet.Utils;
using Presentation.Winforms.SVGLib;

namespace Presentation.Winforms.PrintControl.DrawingElements
{
    internal class Circle : VisualSymbol
    {
        public Circle(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent,
            VisualGraphicsResource pRsc, VisualDrawingDevice pDevice, VisualDrawingFactory pFactory, Vect2 pCircle, double pRadius, Matrix3x3 pTranMat)
            : base(Guid.NewGuid(), pLayerId, pDrawingPriority, pParent, pTranMat, pRsc)
        {
            Validator.Check(pDevice, "pDevice");
            Validator.Check(pFactory, "pFactory");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");

            VisualEllipticalArc c = pFactory.GetVisualEllipticalArc(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, pRsc,
                pCircle, pRadius, pRadius, 0, 360);
            mCollection.AddElement(c);
        }
    }
}
