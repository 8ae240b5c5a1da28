/*
 * Creates the GDI+ variants of each drawing element and of the graphics resource. Every element
 * method passes its arguments unchanged to the matching Gdi constructor and sets OwnerDrawing to
 * the factory's mDrawing, so the element is attached to that drawing when it is created. The
 * resource it hands out is a GdiGraphicsResource, which GdiVisualLine casts its resource to when
 * drawing.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.Winforms.GdiDrawingControl
{
	public sealed class GdiVisualDrawingFactory : VisualDrawingFactory
    {
        #region Methodes

        public override VisualLine GetVisualLine(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement? pParent
													, Matrix3x3 pTransform, VisualGraphicsResource pRsc
													, Vect2 pStart, Vect2 pTarget)
        {
            // The object initializer runs after the constructor, so OwnerDrawing is not yet set
            // while the base constructor runs.
            return new GdiVisualLine(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pStart, pTarget) { OwnerDrawing = mDrawing };
        }

        public override VisualEllipticalArc GetVisualEllipticalArc(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement? pParent
																, Matrix3x3 pTransform, VisualGraphicsResource pRsc
																, Vect2 pCenter, double pXRadius, double pYRadius, double pStartAngle, double pSweepAngle)
        {
            return new GdiVisualEllipticalArc(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pCenter, pXRadius, pYRadius, pStartAngle, pSweepAngle) { OwnerDrawing = mDrawing };
        }

        public override VisualText GetVisualText(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement? pParent
															, Matrix3x3 pTransform, VisualGraphicsResource pRsc
															, string pText, Vect2 pPosition, double scale, VisualText.Align pAlign, VisualDrawingDevice pDevice)
        {
            return new GdiVisualText(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pText, pPosition, scale, pAlign, pDevice) { OwnerDrawing = mDrawing };
        }

		public override VisualShape GetVisualShape(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement? pParent
													, Matrix3x3 pTransform, VisualGraphicsResource pRsc)
		{
           	return new GdiVisualShape(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc) { OwnerDrawing = mDrawing };
        }

        public override VisualGraphicsResource GetGraphicsResource()
        {
            // Each call returns a new resource with a fresh id, so no two elements share it
            // through this method.
            return new GdiGraphicsResource(IdProvider.Provider.NewGuid());
        }

		#endregion
    }
}
