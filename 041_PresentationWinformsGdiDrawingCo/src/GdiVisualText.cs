/*
 * Gives a text element a GDI+ outline for picking: the unit square mapped through the text's
 * Transform, which therefore spans the text box. The rectangle and polygon picks push the parent
 * transforms, bring that square into device coordinates and test it there. CollectSegmentation
 * reports the same four corners in world coordinates.
 */
#region USING_DIRECTIVES
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using vis = Presentation.VisualDrawing;
#endregion USING_DIRECTIVES

namespace Presentation.Winforms.GdiDrawingControl
{
	public class GdiVisualText : vis.Elements.VisualText, IGraphicsPathCompatible
	{
		#region Constructors
		//==========
		protected GdiVisualText(System.Guid pId): base(pId)
		{

		}

		internal GdiVisualText(System.Guid pId, System.Guid pLayerId, int pDrawingPriority,
			vis.Elements.VisualDrawingElement pParent, Matrix3x3 pTransform,
			vis.Graphics.VisualGraphicsResource pRsc, string pText, Vect2 pPosition,
			double scale, Align pAlign, vis.Graphics.VisualDrawingDevice pDevice)
			: base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pText, pPosition, scale, pAlign, pDevice)
		{

		}
		#endregion Constructors
		//==========



		#region Methods
		public override vis.Elements.VisualDrawingElement Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Gets a new id from the IdProvider; everything else is taken from this text through Set.
		/// </summary>
		public GdiVisualText Copy()
		{
			GdiVisualText vRes = new GdiVisualText(vis.IdProvider.Provider.NewGuid());
			vRes.Set(this);

			return vRes;
		}


		protected override vis.Hit PickImpl(Rectangle pRect, bool pStrict, vis.Graphics.VisualDrawingDevice pDevice)
		{
			if (pStrict)
			{
				throw new System.NotImplementedException();
			}

			GdiDrawingDevice gDevice = (GdiDrawingDevice)pDevice;
			System.Drawing.Drawing2D.GraphicsPath gpath = this.GetGraphicsPath(gDevice);
			this.PushParentTransforms(vis.TransformationStack2d.TransformationType.Render);
			gpath.Transform(Visual2GdiConverter.Convert(this.Drawing.RenderStack.Value * pDevice.TransformToDevice));
			this.PopParentTransforms(vis.TransformationStack2d.TransformationType.Render);
			System.Drawing.Region region = new System.Drawing.Region(gpath);
			// Hits when any part of the device rectangle, first truncated to whole pixels,
			// overlaps the text box.
			if (!region.IsVisible(Visual2GdiConverter.Convert(pRect)))
				return null;
			return new vis.Hit(this, vis.Hit.Types.Rectangle);
		}


		/// <summary>
		/// Hit when the element's outline overlaps the polygon given in device coordinates.
		/// </summary>
		protected override vis.Hit PickImpl(System.Collections.Generic.List<Vect2> pPolyVertices, vis.Graphics.VisualDrawingDevice pDevice)
		{
			System.Drawing.Drawing2D.GraphicsPath gp = GetGraphicsPath((GdiDrawingDevice)pDevice);
			// The push and the pop must stay paired so that RenderStack.Value includes the parent
			// chain only while the path is transformed.
			this.PushParentTransforms(vis.TransformationStack2d.TransformationType.Render);
			gp.Transform(Visual2GdiConverter.Convert(Drawing.RenderStack.Value * pDevice.TransformToDevice));
			this.PopParentTransforms(vis.TransformationStack2d.TransformationType.Render);
			if (!GdiPick.Overlaps(gp, pPolyVertices))
				return null;
			return new vis.Hit(this, vis.Hit.Types.Edge);
		}

		/// <summary>Moves the text's anchor by the offset, whatever part was hit.</summary>
		public override void Move(Vect2 pDv, vis.Hit pHit)
		{
			// Assigns through the Position property using the field's current value plus the
			// offset, e.g. (5, 2) moved by (1, -3) becomes (6, -1).
			Position = mPosition + pDv;
		}

		/// <summary>The corners of the text box, in world coordinates.</summary>
		protected internal override void CollectSegmentation(System.Collections.Generic.List<Vect2> vertices, double pDeviceZoom)
		{
			// Uses the same composition as the picks: the unit-square corners go through Transform
			// and then the current render stack, listed (0,0), (1,0), (1,1), (0,1) so that they
			// trace the box outline in order.
			Matrix3x3 toWorld = Transform * Drawing.RenderStack.Value;
			vertices.Add(toWorld.HomogeneTransform(new Vect2(0, 0)));
			vertices.Add(toWorld.HomogeneTransform(new Vect2(1, 0)));
			vertices.Add(toWorld.HomogeneTransform(new Vect2(1, 1)));
			vertices.Add(toWorld.HomogeneTransform(new Vect2(0, 1)));
		}

		protected internal override void CollectSegmentation(System.Collections.Generic.List<Vect2> vertices, double pDeviceZoom, ref Matrix3x3 renderTransform)
		{
			CollectSegmentation(vertices, pDeviceZoom);
		}

		public System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(GdiDrawingDeviceBase pDevice)
		{
			System.Drawing.Drawing2D.GraphicsPath vRes = new System.Drawing.Drawing2D.GraphicsPath();

			vRes.StartFigure();
			// A 1×1 rectangle whose size and placement come entirely from Transform; the glyphs
			// themselves are not part of this path.
			vRes.AddRectangle(new System.Drawing.Rectangle(0, 0, 1, 1));
			vRes.CloseFigure();

			vRes.Transform(Visual2GdiConverter.Convert(this.Transform));
            return vRes;
		}
        #endregion Methods
        //==========
	}
}
