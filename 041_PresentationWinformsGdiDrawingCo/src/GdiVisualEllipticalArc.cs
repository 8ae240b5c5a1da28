/*
 * Gives the elliptical arc a GDI+ form used for picking and for path export. GetGraphicsPath
 * builds a thin closed band along the arc, about one device pixel wide, and applies the element
 * Transform. Both PickImpl overloads move that band through the parent render transforms and the
 * device transform before testing it against the pick area. GetOpenGraphicsPath gives the bare
 * arc, and Subdivide splits it in two at a picked point.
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
	public class GdiVisualEllipticalArc : VisualEllipticalArc, IGraphicsPathCompatible, IOpenGraphicsPathCompatible
	{
		#region Constructeurs

		protected GdiVisualEllipticalArc(Guid pId)
			: base(pId)
		{ }

		internal GdiVisualEllipticalArc(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement? pParent, Matrix3x3 pTransform, VisualGraphicsResource pRsc, Vect2 pCenter, double pXRadius, double pYRadius, double pStartAngle, double pSweepAngle)
			: base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pCenter, pXRadius, pYRadius, pStartAngle, pSweepAngle)
		{ }

		public override VisualDrawingElement Clone()
		{
			return Copy();
		}

		public GdiVisualEllipticalArc Copy()
		{
			// The protected constructor only sets the id; Set then copies every other value from
			// this arc.
			GdiVisualEllipticalArc drw = new GdiVisualEllipticalArc(IdProvider.Provider.NewGuid());
			drw.Set(this);
			return drw;
		}

		#endregion

		protected override Hit? PickImpl(Rectangle pRect, bool pStrict, VisualDrawingDevice pDevice)
		{
			// A strict pick throws NotImplementedException. A loose pick hits when any part of the
			// band's region lies inside the rectangle.
			if (pStrict)
				throw new NotImplementedException();
			System.Drawing.Drawing2D.GraphicsPath gp = GetGraphicsPath((GdiDrawingDevice)pDevice);
			// The parent transforms are pushed only long enough to read RenderStack.Value, then
			// popped, so the stack is left as it was found.
			PushParentTransforms(TransformationStack2d.TransformationType.Render);
			gp.Transform(Visual2GdiConverter.Convert(Drawing.RenderStack.Value * pDevice.TransformToDevice));
			PopParentTransforms(TransformationStack2d.TransformationType.Render);
			System.Drawing.Region region = new System.Drawing.Region(gp);

			if (region.IsVisible(Visual2GdiConverter.Convert(pRect)) == false)
				return null;

			return new Hit(this, Hit.Types.Edge);
		}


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

		/// <summary>
		/// Splits the arc at the point, taken into parent coordinates through the PickStack like
		/// VisualLine does; the first part runs from the start to the point, the second on to the end.
		/// </summary>
		public override System.Collections.Generic.List<VisualCurve> Subdivide(Vect2 pPoint)
		{
			Vect2 model = Transform.Inverse.HomogeneTransform(Drawing.PickStack.Value.HomogeneTransform(pPoint));
			double angle = Math.Atan2(model.y, model.x);
			// Worked case: with StartAngle 1.0 and the point at atan2 -2.0, sweep1 is -3.0 plus
			// 2π, about 3.283. The second part then starts at -2.0 with SweepAngle minus 3.283.
			// The angle is measured about the model origin, where the path methods centre the
			// ellipse.
			double sweep1 = angle - StartAngle;
			if (sweep1 < 0) sweep1 += BaseMath.TwoPI;
			var first = (GdiVisualEllipticalArc)Clone();
			first.SweepAngle = sweep1;
			var second = (GdiVisualEllipticalArc)Clone();
			second.StartAngle = angle;
			second.SweepAngle = SweepAngle - sweep1;
			return new System.Collections.Generic.List<VisualCurve> { first, second };
		}

		public System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(GdiDrawingDeviceBase pDevice)
		{
			// fact is the world length of one horizontal device unit. At a zoom where a pixel
			// covers 0.5 world units it is 0.5, so the band stays about one pixel wide on screen.
			double fact = Vect2.GetLength(pDevice.TransformToWorld.AffineTransformWithoutTranslation(new Vect2(1, 0)));

			Vect2 sp0 = StartVertexModel;
			Vect2 sp1 = new Vect2(sp0.x + fact, sp0.y + fact);
			Vect2 ep0 = EndVertexModel;
			Vect2 ep1 = new Vect2(ep0.x + fact, ep0.y + fact);

			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.StartFigure();
			// AddArc takes a bounding box centred on the model origin and angles in degrees, so
			// the radian ellipse angles are converted. The closing arc is the same ellipse moved
			// by fact in -y and traced backwards from the end angle. The two lines join the arc
			// ends to points offset by fact in x and y, which gives the band an area for region
			// tests.
			gp.AddArc((float)-mXRadius, (float)-mYRadius, (float)mXRadius * 2, (float)mYRadius * 2, (float)BaseMath.Rad2Deg(mStartAngleEllipse), (float)BaseMath.Rad2Deg(mSweepAngleEllipse));
			gp.AddLine(Visual2GdiConverter.Convert(ep1), Visual2GdiConverter.Convert(ep0));
			gp.AddArc((float)-mXRadius, (float)-(mYRadius + fact), (float)mXRadius * 2, (float)mYRadius * 2, (float)BaseMath.Rad2Deg(mStartAngleEllipse + mSweepAngleEllipse), (float)BaseMath.Rad2Deg(-mSweepAngleEllipse));
			gp.AddLine(Visual2GdiConverter.Convert(sp0), Visual2GdiConverter.Convert(sp1));
			gp.CloseFigure();

			gp.Transform(Visual2GdiConverter.Convert(Transform));

			return gp;
		}

		public System.Drawing.Drawing2D.GraphicsPath GetOpenGraphicsPath(GdiDrawingDeviceBase pDevice)
		{
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.StartFigure();
			gp.AddArc((float)-mXRadius, (float)-mYRadius, (float)mXRadius * 2, (float)mYRadius * 2, (float)BaseMath.Rad2Deg(mStartAngleEllipse), (float)BaseMath.Rad2Deg(mSweepAngleEllipse));
			gp.Transform(Visual2GdiConverter.Convert(Transform));
			return gp;
		}
	}
}
