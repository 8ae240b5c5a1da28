/*
 * Wraps one straight segment as a drawable symbol. After the device, factory and resource checks,
 * the factory builds a single line from pBegin to pEnd with the identity transform, so the
 * symbol's pTranMat places it and the endpoints are used unscaled.
 */
using System;
using Presentation.VisualDrawing.Graphics;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.Winforms.PrintControl.DrawingElements
{
    internal class Line : VisualSymbol
    {
        public Line(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent,
           VisualGraphicsResource pRsc, VisualDrawingDevice pDevice, VisualDrawingFactory pFactory, Vect2 pBegin, Vect2 pEnd,
           Matrix3x3 pTranMat)
            : base(Guid.NewGuid(), pLayerId, pDrawingPriority, pParent, pTranMat, pRsc)
        {
            Validator.Check(pDevice, "pDevice");
            Validator.Check(pFactory, "pFactory");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");

            VisualLine c = pFactory.GetVisualLine(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, pRsc, pBegin, pEnd);
            mCollection.AddElement(c);
        }
    }

}
