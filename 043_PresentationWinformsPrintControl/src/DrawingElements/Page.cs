/*
 * Draws one print page as an outline with a label: a text centred on the page and a closed
 * rectangular contour of four lines. Both children are styled from ResourceManager grid resources
 * rather than pRsc, which is only validated and passed to the base. The symbol uses the identity
 * transform, so pCenterPoint, pWidth and pHeight are final coordinates. GridSelectionTool reuses
 * it to draw an enlarged overlap outline.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet.Utils;
using Kernel.dotnet.MathUtils.LinearAlgebra;

using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Graphics;
using Presentation.VisualDrawing.Elements;

namespace Presentation.Winforms.PrintControl.DrawingElements
{
    /// <summary>
    /// grid_frame path, text
    /// </summary>
    internal class Page : VisualSymbol
    {    
        public Page(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent,
           VisualGraphicsResource pRsc, VisualDrawingDevice pDevice, VisualDrawingFactory pFactory, Vect2 pCenterPoint, double pWidth, double pHeight, string pConsignation, double pTextsize)
            : base(Guid.NewGuid(), pLayerId, pDrawingPriority, pParent, Matrix3x3.Identity, pRsc)
        {

            Validator.Check(pDevice, "pDevice");
            Validator.Check(pFactory, "pFactory");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");

            VisualText text = pFactory.GetVisualText(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, ResourceManager.GridtextResource(MainForm.Framework.Database2D), pConsignation,
                       pCenterPoint, pTextsize, VisualText.Align.MiddleCenter, pDevice);
            mCollection.AddElement(text);            

            VisualShape pGrid = pFactory.GetVisualShape(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, ResourceManager.GridlineResource(MainForm.Framework.Database2D));
            List<VisualCurve> lc = new List<VisualCurve>();
            // Corners run top-left, top-right, bottom-right, bottom-left; for centre (10, 20),
            // width 4 and height 2 they are (8, 21), (12, 21), (12, 19), (8, 19).
            List<Vect2> p = new List<Vect2>()
                {
                    new Vect2(pCenterPoint.x - pWidth / 2, pCenterPoint.y + pHeight / 2),
                    new Vect2(pCenterPoint.x + pWidth / 2, pCenterPoint.y + pHeight / 2),
                    new Vect2(pCenterPoint.x + pWidth / 2, pCenterPoint.y - pHeight / 2),
                    new Vect2(pCenterPoint.x - pWidth / 2, pCenterPoint.y - pHeight / 2)
                };
            // The modulo wraps the last edge: at i = 3 the line runs from p[3] back to p[0], which
            // closes the rectangle.
            for(int i = 0; i < p.Count; i++)
            {
                VisualLine l = pFactory.GetVisualLine(pLayerId, pDrawingPriority, this, Matrix3x3.Identity, ResourceManager.GridlineResource(MainForm.Framework.Database2D), 
                   p[i], p[(i + 1) % p.Count]);
                lc.Add(l);
            }
            
            pGrid.SetMainContour(lc);
            mCollection.AddElement(pGrid);
            
        }
    }
}
