/*
 * Renders and hit-tests a filled, optionally outlined shape through GDI+. GetGraphicsPath builds
 * one closed figure for the main contour and one for each hole, already moved by the shape's own
 * Transform. DrawImpl and both PickImpl overloads then apply the render stack and the device
 * transform to bring that path into device coordinates. DrawImpl works between SelectResource and
 * SelectPreviousResource, and changes a texture brush's transform only for the duration of the
 * draw.
 */
#region USING_DIRECTIVES
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;
using vis = Presentation.VisualDrawing;
#endregion USING_DIRECTIVES

namespace Presentation.Winforms.GdiDrawingControl
{
	public class GdiVisualShape : vis.Elements.VisualShape, IGraphicsPathCompatible
	{
		//==========
		#region Constructors
		protected GdiVisualShape(System.Guid pId): base(pId)
		{

		}

		internal GdiVisualShape(System.Guid pId, System.Guid pLayerId, int pDrawingPriority,
			vis.Elements.VisualDrawingElement pParent,
			Matrix3x3 pTransform, vis.Graphics.VisualGraphicsResource pRsc): base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc)
		{
			
		}
		#endregion Constructors
		//==========



		//==========
		#region Methods
		public override vis.Elements.VisualDrawingElement Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Returns a shape with a new id from the IdProvider instead of this shape's id; the rest
		/// of its state comes from this shape through Set, and Clone forwards here.
		/// </summary>
		public GdiVisualShape Copy()
		{
			GdiVisualShape vRes = new GdiVisualShape(vis.IdProvider.Provider.NewGuid());
			vRes.Set(this);

			return vRes;
		}

		public override void DrawImpl(vis.Graphics.VisualDrawingDevice pDevice)
		{
			GdiDrawingDeviceBase gDevice = (GdiDrawingDeviceBase)pDevice;
			System.Drawing.Drawing2D.GraphicsPath gpath = this.GetGraphicsPath(gDevice);
			// The path already includes this.Transform from GetGraphicsPath, so only the current
			// render stack and the device transform are applied here.
			gpath.Transform(Visual2GdiConverter.Convert(this.Drawing.RenderStack.Value * pDevice.TransformToDevice));

			//Graphics
			// via the CurrentDevice object it is possible to pass the graphics object around
			// right now it is (simpler) and faster to just use it directly
			Common.IGraphics g = gDevice.Graphics;
			gDevice.SelectResource(this.mResource, this.mIsSelected, this.mHovering, this.mIsGrouped, !this.mIsSelectable);

			//Brush
			System.Drawing.Brush brush = gDevice.ActualBrush;
			System.Drawing.Drawing2D.Matrix oldMatrix = null;
			// A texture brush is placed by its own transform, which does not include the shape's
			// transform. mTransform is pushed briefly to build the product brush transform ×
			// render stack × device transform, then popped so the stack is unchanged for later
			// elements.
			if (brush is System.Drawing.TextureBrush)
			{
				System.Drawing.TextureBrush myBrush = (System.Drawing.TextureBrush)brush;
				oldMatrix = myBrush.Transform;
				this.Drawing.RenderStack.Push(ref this.mTransform);
				System.Drawing.Drawing2D.Matrix brushMatrix = Visual2GdiConverter.Convert(Gdi2VisualConverter.Convert(myBrush.Transform) * this.Drawing.RenderStack.Value * pDevice.TransformToDevice);
				myBrush.Transform = brushMatrix;
				this.Drawing.RenderStack.Pop();
			}

			if (this.mFilled)
			{
				g.FillPath((System.Drawing.Brush)brush.Clone(), (System.Drawing.Drawing2D.GraphicsPath)gpath.Clone()); 
			}

			if (this.mShowContour)
			{
				g.DrawPath((System.Drawing.Pen)gDevice.ActualPen.Clone(), (System.Drawing.Drawing2D.GraphicsPath)gpath.Clone());
			}

			// The brush comes from the device and is read again on later draws, so its original
			// transform is put back; otherwise the next draw would compose onto an already
			// composed matrix.
			if (brush is System.Drawing.TextureBrush)
			{
				((System.Drawing.TextureBrush)brush).Transform = oldMatrix;
			}

				gDevice.SelectPreviousResource();
		}

		protected override vis.Hit PickImpl(Vect2 pPoint, vis.Graphics.VisualDrawingDevice pDevice)
		{
			//local geometry picking is the same as in the base class ...
			vis.Hit vRes = base.PickImpl(pPoint, pDevice);
			if (vRes != null)
				return vRes;

			//...but when we are at this point, it is clear that coordinates are in "screen" system
			if (this.mFilled || this.mIsInvisibleFillSelectable)
			{
				// Only filled shapes, or shapes whose invisible fill is selectable, get an area
				// test; pDevice must be a GdiDrawingDevice or the cast throws.
				GdiDrawingDevice gDevice = (GdiDrawingDevice)pDevice;
				System.Drawing.Drawing2D.GraphicsPath gpath = this.GetGraphicsPath(gDevice);
				// The push makes RenderStack.Value include the parent chain for this test only;
				// the matching pop must stay paired so the stack is as it was for the next
				// element.
				this.PushParentTransforms(vis.TransformationStack2d.TransformationType.Render);
				gpath.Transform(Visual2GdiConverter.Convert(this.Drawing.RenderStack.Value * pDevice.TransformToDevice));
				this.PopParentTransforms(vis.TransformationStack2d.TransformationType.Render);
				if (gpath.IsVisible(Visual2GdiConverter.Convert(pPoint)))
					return new vis.Hit(this, vis.Hit.Types.Inside);
			}	
												
			return null;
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
			// Region.IsVisible with a rectangle is true when any part of the rectangle lies in the
			// region, so a non-strict pick hits on overlap, not only on containment.
			if (region.IsVisible(Visual2GdiConverter.Convert(pRect)))
				return new vis.Hit(this, vis.Hit.Types.Rectangle);

			return null;
		}

		public System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(GdiDrawingDeviceBase pDevice)
		{
			System.Drawing.Drawing2D.GraphicsPath vRes = new System.Drawing.Drawing2D.GraphicsPath();

			vRes.StartFigure();
			// Each open piece is added with connect set to true, so consecutive curves join into
			// one continuous outline that CloseFigure then closes back to its start.
			foreach (IOpenGraphicsPathCompatible vOpenPartContour in this.mMainContour)
				vRes.AddPath(vOpenPartContour.GetOpenGraphicsPath(pDevice), true);
			vRes.CloseFigure();
			// Each hole becomes its own closed figure; under GraphicsPath's default alternate fill
			// mode, the area inside a hole stays unfilled.
			foreach (System.Collections.Generic.List<vis.Elements.VisualCurve> vHoleContour in this.mHoles)
			{
				vRes.StartFigure();
				foreach (IOpenGraphicsPathCompatible vOpenPartContour in vHoleContour)
					vRes.AddPath(vOpenPartContour.GetOpenGraphicsPath(pDevice), true);
				vRes.CloseFigure();
			}

			// Only the shape's own transform is applied here, so callers still have to add the
			// render stack and the device transform.
			vRes.Transform(Visual2GdiConverter.Convert(this.Transform));

			return vRes;
		}
		#endregion Methods
		//==========
	}
}
