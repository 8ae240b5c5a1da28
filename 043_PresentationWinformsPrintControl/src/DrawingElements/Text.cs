/*
 * Places one text string as a symbol. After the argument checks it adds a text child anchored at
 * the origin with bottom-left alignment, and carries the position and rotation in that child's
 * affine transform instead of in the anchor point.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Graphics;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing;
using Kernel.dotnet.Utils;

namespace Presentation.Winforms.PrintControl.DrawingElements
{
    internal class Text : VisualSymbol
    {
        public Text(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent,
           VisualGraphicsResource pRsc, VisualDrawingDevice pDevice, VisualDrawingFactory pFactory, string pText, Vect2 pPosition, double pTextSize, double pRotate, Matrix3x3 pTranMat)
            : base(Guid.NewGuid(), pLayerId, pDrawingPriority, pParent, pTranMat, pRsc)
        {

            Validator.Check(pDevice, "pDevice");
            Validator.Check(pFactory, "pFactory");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");
            // The anchor is Vect2.Zero, so moving or turning the text means changing pPosition or
            // pRotate, not the anchor.
            VisualText e = pFactory.GetVisualText(pLayerId, mDrawingPriority, this, Matrix3x3.CreateAffineTransform(pPosition, pRotate), pRsc, pText, Kernel.dotnet.MathUtils.LinearAlgebra.Vect2.Zero, pTextSize, VisualText.Align.BottomLeft, pDevice);
            mCollection.AddElement(e);
        }
    }
}
