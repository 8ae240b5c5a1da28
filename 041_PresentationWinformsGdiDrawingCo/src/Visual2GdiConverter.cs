/*
 * Turns the drawing model's colors, pens, brushes, fonts and geometry into System.Drawing objects
 * and raw GDI handles through stateless static methods. The two color helpers set the rule that
 * components are either 0..1 or 0..255, and the pen and brush converters build on them. Brush
 * conversion is split by fill style: textured brushes need the overload that also returns the
 * image.
 */
#region USING_DIRECTIVES
using Common;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using vis = Presentation.VisualDrawing;
#endregion USING_DIRECTIVES

namespace Presentation.Winforms.GdiDrawingControl
{
	public sealed class Visual2GdiConverter
	{
		//==========
		#region Methods
		public static System.Drawing.Color Convert(Vect4 pVec)
		{
			//normalize values
			if (pVec.x <= 1.0 && pVec.y <= 1.0 && pVec.z <= 1.0 && pVec.w <= 1.0)
				pVec *= 255.0;

			// If every component is at most 1, the color is read as 0..1 and scaled, e.g. (1, 0.5,
			// 0, 1) becomes (255, 127.5, 0, 255). Each channel is then truncated and clamped to
			// 0..255, giving green 127; x, y, z are red, green, blue and w is alpha.
			System.Drawing.Color vRes = System.Drawing.Color.FromArgb(Math.Max(0, Math.Min(0xff, (int)pVec.x)),
				Math.Max(0, Math.Min(0xff, (int)pVec.y)),
				Math.Max(0, Math.Min(0xff, (int)pVec.z)));
			vRes = System.Drawing.Color.FromArgb(Math.Max(0, Math.Min(0xff, (int)pVec.w)), vRes);

			return vRes;
		}

		public static int Convert2PlainGdiColor(Vect4 pVec)
		{
			//normalize values
			if (pVec.x <= 1.0 && pVec.y <= 1.0 && pVec.z <= 1.0 && pVec.w <= 1.0)
				pVec *= 255.0;

			// Packs the color as a Win32 COLORREF, with blue in the high byte and red in the low
			// byte, and drops alpha: red 255, green 128, blue 0 gives 0x80FF.
			return 256 * 256 * Math.Max(0, Math.Min(255, (int)pVec.z)) + 256 * Math.Max(0, Math.Min(0xff, (int)pVec.y)) + Math.Max(0, Math.Min(0xff, (int)pVec.x));
		}

		public static IntPtr CreateGdiPen(vis.Graphics.VisualPen pPen)
		{
			Validator.Check(pPen, "pPen");

			int vStyle;
			// Any style not matched here falls back to a solid line.
			switch (pPen.Style)
			{
				case vis.Graphics.VisualPen.LineStyles.Solid:
					vStyle = Gdi.PS_SOLID;
					break;
				case vis.Graphics.VisualPen.LineStyles.Dash:
					vStyle = Gdi.PS_DASH;
					break;
				case vis.Graphics.VisualPen.LineStyles.Dot:
					vStyle = Gdi.PS_DOT;
					break;
				case vis.Graphics.VisualPen.LineStyles.DashDot:
					vStyle = Gdi.PS_DASHDOT;
					break;
				case vis.Graphics.VisualPen.LineStyles.DashDotDot:
					vStyle = Gdi.PS_DASHDOTDOT;
					break;
				default:
					vStyle = Gdi.PS_SOLID;
					break;
			}

			return Gdi.CreatePen(vStyle, pPen.Width, Visual2GdiConverter.Convert2PlainGdiColor(pPen.Color));
		}

		public static IntPtr CreateGdiBrush(vis.Graphics.VisualBrush pBrush)
		{
			Validator.Check(pBrush, "pBrush");

			return Gdi.CreateSolidBrush(Visual2GdiConverter.Convert2PlainGdiColor(pBrush.Color));
		}

		public static System.Drawing.Pen Convert(vis.Graphics.VisualPen pPen)
		{
			Validator.Check(pPen, "pPen");

			System.Drawing.Pen vRes = new System.Drawing.Pen(Visual2GdiConverter.Convert(pPen.Color), pPen.Width);
			// Styles not listed keep the Pen's default solid style; Custom takes the pen's
			// DashPattern only when one is set.
			switch (pPen.Style)
			{
				case vis.Graphics.VisualPen.LineStyles.Solid:
					vRes.DashStyle = DashStyle.Solid;
					break;
				case vis.Graphics.VisualPen.LineStyles.Dash:
					vRes.DashStyle = DashStyle.Dash;
					break;
				case vis.Graphics.VisualPen.LineStyles.DashDot:
					vRes.DashStyle = DashStyle.DashDot;
					break;
				case vis.Graphics.VisualPen.LineStyles.DashDotDot:
					vRes.DashStyle = DashStyle.DashDotDot;
					break;
				case vis.Graphics.VisualPen.LineStyles.Dot:
					vRes.DashStyle = DashStyle.Dot;
					break;
				case vis.Graphics.VisualPen.LineStyles.Custom:
					vRes.DashStyle = DashStyle.Custom;
					if (pPen.DashPattern != null)
						vRes.DashPattern = pPen.DashPattern;
					break;
			}

			return vRes;
		}

		public static System.Drawing.Brush Convert(vis.Graphics.VisualBrush pBrush)
		{
			Validator.Check(pBrush, "pBrush");

			switch (pBrush.Style)
			{
				case vis.Graphics.VisualBrush.FillStyles.Horizontal:
					return new HatchBrush(HatchStyle.Vertical, Visual2GdiConverter.Convert(pBrush.Color));

				case vis.Graphics.VisualBrush.FillStyles.Vertical:
					return new HatchBrush(HatchStyle.Horizontal, Visual2GdiConverter.Convert(pBrush.Color));

				case vis.Graphics.VisualBrush.FillStyles.Diagonal:
					return new HatchBrush(HatchStyle.ForwardDiagonal, Visual2GdiConverter.Convert(pBrush.Color));

				case vis.Graphics.VisualBrush.FillStyles.ReversedDiagonal:
					return new HatchBrush(HatchStyle.BackwardDiagonal, Visual2GdiConverter.Convert(pBrush.Color));

				case vis.Graphics.VisualBrush.FillStyles.Wave:
					return new HatchBrush(HatchStyle.Wave, Visual2GdiConverter.Convert(pBrush.Color));

				case vis.Graphics.VisualBrush.FillStyles.Stitch:
					return new HatchBrush(HatchStyle.Shingle, Visual2GdiConverter.Convert(pBrush.Color));

				case vis.Graphics.VisualBrush.FillStyles.Texture:
					// Texture brushes carry an image that this overload cannot return, so they are
					// refused.
					throw new Exception("Use method Convert(VisualBrush, out Image) instead!");

				case vis.Graphics.VisualBrush.FillStyles.Solid:
				default:
					return new SolidBrush(Visual2GdiConverter.Convert(pBrush.Color));
			}
		}

		public static System.Drawing.Brush Convert(vis.Graphics.VisualBrush pBrush, out System.Drawing.Image pImage)
		{
			Validator.Check(pBrush, "pBrush");
			if (pBrush.Style != vis.Graphics.VisualBrush.FillStyles.Texture)
				throw new Exception("Use method Convert(VisualBrush) instead!");

			System.Drawing.Image vImg;
			GdiImageBrush thisBrush = pBrush as GdiImageBrush;
			TextureBrush vRes;
			// The brush's own Image comes first. Otherwise the texture is loaded from
			// TextureFilename, and if that file is not found, the same name is looked up in the
			// assembly resources.
			if (thisBrush == null)
			{
				if (pBrush.Image != null)
					vImg = pBrush.Image;
				else
				{
					try
					{
						// The decoded image is copied into a new Bitmap because an image from
						// Image.FromStream needs its stream to stay open, and the using block
						// closes this one.
						using (FileStream vStream = new FileStream(pBrush.TextureFilename, FileMode.Open, FileAccess.Read))
							vImg = new Bitmap(System.Drawing.Image.FromStream(vStream));
					}
					catch (FileNotFoundException)
					{
						vImg = (Bitmap)Winforms.GDIDrawingControl.Resources.ResourceManager.GetObject(pBrush.TextureFilename, System.Globalization.CultureInfo.InvariantCulture); 
					}
				}

				vRes = new TextureBrush(vImg);
				// A scale other than about 1 becomes a uniform matrix, e.g. 0.5 tiles the texture
				// at half size; a GdiImageBrush gets no scaling.
				if (!ApproximateComparer.Default.Equals(pBrush.TextureScale, 1.0))
					vRes.Transform = new System.Drawing.Drawing2D.Matrix((float)pBrush.TextureScale, 0, 0, (float)pBrush.TextureScale, 0, 0);
			}
			else
			{
				vImg = thisBrush.Image;
				vRes = new TextureBrush(vImg);
			}

			pImage = vImg;

			return vRes;
		}

		public static System.Drawing.Font Convert(vis.Graphics.VisualFont pFont)
		{
			Validator.Check(pFont, "pFont");

			return new System.Drawing.Font(pFont.FamilyName, (float)pFont.Size);
		}

		public static System.Drawing.Font GetVisualTextFont(vis.Graphics.VisualFont pFont, double pSizeMultiplier)
		{
			Validator.Check(pFont, "pFont");

			// The size is multiplied, e.g. a 10-point font with a multiplier of 1.5 becomes 15
			// points.
			return new System.Drawing.Font(pFont.FamilyName, (float)(pFont.Size * pSizeMultiplier));
		}

		public static System.Drawing.Rectangle Convert(Kernel.dotnet.MathUtils.Geometry.Rectangle pRect)
		{
			// Each field is truncated separately, e.g. Left 2.7 and Width 3.6 give 2 and 3.
			return new System.Drawing.Rectangle((int)pRect.Left, (int)pRect.Top, (int)pRect.Width, (int)pRect.Height);
		}

		public static System.Drawing.Drawing2D.Matrix Convert(Matrix3x3 m)
		{
			// Maps m11, m12, m21, m22, m31, m32 to GDI+'s m11, m12, m21, m22, dx, dy, so the third
			// row holds the translation and points are row vectors.
			return new System.Drawing.Drawing2D.Matrix((float)m.m11, (float)m.m12, (float)m.m21, (float)m.m22, (float)m.m31, (float)m.m32);

		}

		public static System.Drawing.Point Convert(Vect2 pVec)
		{
			// Truncates toward zero, so (-0.5, 2.9) becomes (0, 2).
			return new System.Drawing.Point((int)pVec.x, (int)pVec.y);
		}
		#endregion Methods
		//==========
	}
}
