/*
 * Gives the straight line a direct GDI+ draw path and a GDI+ form for picking and path export.
 * DrawImpl maps the end points through the render stack and the device transform, then draws them
 * with the resource's basic pen on a Graphics wrapped around the device HDC. GetGraphicsPath
 * builds a closed rectangle about one device pixel wide around the segment. Both PickImpl
 * overloads move that rectangle into device space before testing it.
 */
using System;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.Winforms.GdiDrawingControl
{
	public class GdiVisualLine : VisualLine, IGraphicsPathCompatible, IOpenGraphicsPathCompatible
    {
		#region Constructeurs

		protected GdiVisualLine(Guid pId)
			: base(pId)
		{ }

		internal GdiVisualLine(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement? pParent, Matrix3x3 pTransform, VisualGraphicsResource pRsc, Vect2 pStart, Vect2 pEnd)
			: base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pStart, pEnd)
		{ }

		public override VisualDrawingElement Clone()
		{
			return Copy();
		}

		public GdiVisualLine Copy()
		{
			GdiVisualLine drw = new GdiVisualLine(IdProvider.Provider.NewGuid());
			drw.Set(this);
			return drw;
		}

		#endregion

		#region Redefinition
		public override void DrawImpl(VisualDrawingDevice pDevice)
		{			
			// The direct GDI+ path is taken only on a GdiDrawingDevice, and only in the plain state
			// or for a transparent pen. All other cases go to the base drawing.
			if( (((mIsSelected == false) && (mHovering == false) && (mIsGrouped == false)) || (mResource.HasTransparentPen)) && pDevice is GdiDrawingDevice)
			{
            	Vect2 sp = Drawing.RenderStack.Value.HomogeneTransform(mStart);
            	sp = pDevice.TransformToDevice.HomogeneTransform(sp);
            	Vect2 ep = Drawing.RenderStack.Value.HomogeneTransform(mEnd);
            	ep = pDevice.TransformToDevice.HomogeneTransform(ep);

				// The Graphics only wraps the device's HDC and is disposed after the one line. The
				// resource must be a GdiGraphicsResource whose BasicPen is set. In the
				// transparent-pen case the basic pen is used even when the line is selected,
				// hovered or grouped.
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc(((GdiDrawingDevice)pDevice).Hdc))
				{
					g.DrawLine(((GdiGraphicsResource)mResource).BasicPen!, (float)sp.x, (float)sp.y, (float)ep.x, (float)ep.y);
				}
			}
			else
				base.DrawImpl(pDevice);
		}

        protected override Hit? PickImpl(Rectangle pRect, bool pStrict, VisualDrawingDevice pDevice)
        {
			// A strict pick throws NotImplementedException. Otherwise any overlap of the band's
			// region with the rectangle counts as an edge hit.
			if (pStrict)
				throw new NotImplementedException();
			System.Drawing.Drawing2D.GraphicsPath gp = GetGraphicsPath((GdiDrawingDevice)pDevice);
			PushParentTransforms(TransformationStack2d.TransformationType.Render);
			gp.Transform(Visual2GdiConverter.Convert(Drawing.RenderStack.Value * pDevice.TransformToDevice));
			PopParentTransforms(TransformationStack2d.TransformationType.Render);
			System.Drawing.Region region = new System.Drawing.Region(gp);

			if (region.IsVisible(Visual2GdiConverter.Convert(pRect)) == false)
                return null;

            return new Hit(this, Hit.Types.Edge);
        }
        #endregion


		/// <summary>
		/// Hit when the element's outline overlaps the polygon given in device coordinates.
		/// </summary>
		protected override Hit PickImpl(System.Collections.Generic.List<Vect2> pPolyVertices, VisualDrawingDevice pDevice)
		{
			System.Drawing.Drawing2D.GraphicsPath gp = GetGraphicsPath((GdiDrawingDevice)pDevice);
			PushParentTransforms(TransformationStack2d.TransformationType.Render);
			gp.Transform(Visual2GdiConverter.Convert(Drawing.RenderStack.Value * pDevice.TransformToDevice));
			PopParentTransforms(TransformationStack2d.TransformationType.Render);
			if (!GdiPick.Overlaps(gp, pPolyVertices))
				return null;
			return new Hit(this, Hit.Types.Edge);
		}

        public System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(GdiDrawingDeviceBase pDevice)
        {

			// membrane is the world length of one horizontal device unit, so the band is about one
			// pixel wide on screen at any zoom.
			float membrane = (float)Vect2.GetLength(pDevice.TransformToWorld.AffineTransformWithoutTranslation(new Vect2(1, 0)));

			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            gp.StartFigure();

            // The normal is taken perpendicular to the line direction and normalised; the
            // band is offset by half of membrane on each side along it.
            Vect2 n = new Vect2(mStart.y - mEnd.y, mEnd.x - mStart.x); //Normal
            n.Normalize();

            // Worked case: start (0,0), end (10,0) and membrane 2 give n = (0,1), ox = 0 and oy =
            // 1, with corners (0,-1), (10,-1), (10,1) and (0,1).
            float x1 = (float)mStart.x;
            float x2 = (float)mEnd.x;
            float y1 = (float)mStart.y;
            float y2 = (float)mEnd.y;

            // When the end points coincide within the comparer's tolerance, the normal has no
            // direction. A fixed upward normal is used instead and the far end is moved right by
            // membrane, leaving a membrane-sized square that can still be picked.
            if(ApproximateComparer.Default.Equals(ref mEnd, ref mStart))
            {
                n = new Vect2(0, 1);
				x2 = x1 + membrane;
			}

            float ox = (float)(membrane * n.x*0.5);
            float oy = (float)(membrane * n.y*0.5);

            // The four sides run along one offset edge, across the far end, back along the other
            // offset edge and across the start. The points are mStart and mEnd as stored, with no
            // element transform applied here.
            gp.AddLine(x1 - ox, y1 - oy, x2 - ox, y2 - oy);

			gp.AddLine(x2 - ox, y2 - oy, x2 + ox, y2 + oy);

			gp.AddLine(x2 + ox, y2 + oy, x1 + ox, y1 + oy);

			gp.AddLine(x1 + ox, y1 + oy, x1 - ox, y1 - oy);

			gp.CloseFigure();

			return gp;
        }

		public System.Drawing.Drawing2D.GraphicsPath GetOpenGraphicsPath(GdiDrawingDeviceBase pDevice)
		{
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.StartFigure();
			// A single open segment from start to end, with no width, in the same coordinates as
			// GetGraphicsPath.
			gp.AddLine((float)mStart.x, (float)mStart.y, (float)mEnd.x, (float)mEnd.y);
			return gp;
		}
	}
}
