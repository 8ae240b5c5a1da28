/*
 * Maps System.Drawing and WinForms values onto the visual drawing library's types. Sizes and
 * points become Vect2, an affine Matrix becomes a Matrix3x3, and WinForms mouse buttons become the
 * library's MouseButtons enum. Each method is a stateless static mapping.
 */
using System;
using System.Drawing;
using static Presentation.VisualDrawing.VisualDrawingTool;
using FSizeF = System.Drawing.SizeF;

namespace Presentation.Winforms.GdiDrawingControl
{
    public class Gdi2VisualConverter
    {
        public static Kernel.dotnet.MathUtils.LinearAlgebra.Vect2 Convert(FSizeF pSizeF)
        {
            return new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(pSizeF.Width, pSizeF.Height);
        }

        public static Kernel.dotnet.MathUtils.LinearAlgebra.Vect2 Convert(Point pPoint)
        {
            return new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(pPoint.X, pPoint.Y);
        }

        /// <summary>
        /// Matrix.Elements returns [m11, m12, m21, m22, dx, dy], so the translation ends up in the
        /// third row and the third column is fixed at 0, 0, 1. For example, a pure translation by
        /// (5, 7) gives m31 = 5 and m32 = 7 with the rest as identity.
        /// </summary>
        public static Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3 Convert(System.Drawing.Drawing2D.Matrix m)
        {
            Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3 nm = Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3.Identity;
            nm.m11 = m.Elements[0];
            nm.m12 = m.Elements[1];
            nm.m13 = 0.0;
            nm.m21 = m.Elements[2];
            nm.m22 = m.Elements[3];
            nm.m23 = 0.0;
            nm.m31 = m.Elements[4];
            nm.m32 = m.Elements[5];
            nm.m33 = 1.0;
            return nm;
        }

        /// <summary>
        /// Only the three single-button values map; combined flags such as Left | Right, or the X
        /// buttons, fall through to None.
        /// </summary>
        public static MouseButtons Convert(System.Windows.Forms.MouseButtons pButton)
        {
            switch (pButton)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    return MouseButtons.Left;
                case System.Windows.Forms.MouseButtons.Right:
                    return MouseButtons.Right;
                case System.Windows.Forms.MouseButtons.Middle:
                    return MouseButtons.Middle;
                default:
                    return MouseButtons.None;
            }
        }
    }
}
