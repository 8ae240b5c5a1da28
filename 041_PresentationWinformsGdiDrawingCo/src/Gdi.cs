/*
 * Declares bindings into gdi32.dll for creating pens and brushes, selecting them into a device
 * context, and drawing lines, rectangles and polygons on that context, plus integer constants for
 * pen styles and background modes. A pen or brush takes effect only once SelectObject puts it into
 * an HDC. SelectObject returns the object that was selected before, which GdiDrawingDevice keeps
 * so it can put that object back later.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Presentation.Winforms.GdiDrawingControl
{
    internal class Gdi
    {
        // Line Styles:
        internal const int PS_SOLID = 0;
        internal const int PS_DASH = 1;
        internal const int PS_DOT = 2;
        internal const int PS_DASHDOT = 3;
        internal const int PS_DASHDOTDOT = 4;
        internal const int PS_NULL = 5;
        internal const int PS_INSIDEFRAME = 6;
        internal const int PS_USERSTYLE = 7;
        internal const int PS_ALTERNATE = 8;
        /// <summary>
        /// Covers the low four bits of a pen style value, so style codes lie in the range 0 to 15.
        /// </summary>
        internal const int PS_STYLE_MASK = 15;

        // Background modes:
        internal const int BkModeTransparent = 1;
        internal const int BkModeOpaque = 2;

        // Line routines:
        [DllImport("gdi32.dll")]
        internal static extern bool MoveToEx(IntPtr hdc, int X, int Y, IntPtr lpPoint);

        /// <summary>
        /// Draws from the current position, as set by MoveToEx, up to but not including the end
        /// point, and then moves the current position to that end point.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);

        /// <summary>
        /// Draws the outline with the pen currently selected into hdc and fills the inside with the
        /// brush currently selected.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern bool Rectangle(IntPtr hdc, int ulCornerX, int ulCornerY,
            int lrCornerX, int lrCornerY);

        /// <summary>
        /// Two ints in declaration order, which is the same layout as the Win32 POINT, so an array
        /// of these can be marshaled directly to Polygon.
        /// </summary>
        internal struct POINT
        {
            public int x;
            public int y;

            public POINT(int pX, int pY)
            {
                this.x = pX;
                this.y = pY;
            }
        }

        /// <summary>
        /// nCount must not exceed lpPoints.Length. The shape is closed automatically, outlined with
        /// the selected pen and filled with the selected brush.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern bool Polygon(IntPtr hdc, POINT[] lpPoints,
            int nCount);

        // More GDI Functions
        [DllImport("gdi32.dll")]
        internal static extern int SetBkColor(IntPtr hdc, int iBkMode);

        // Used with CreatePen
        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreatePen(int fnPenStyle,
            int nWidth, int crColor);

        // Used with CreateSolidBrush
        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreateSolidBrush(int crColor);

        // Used with CreatePatternBrush
        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreatePatternBrush(IntPtr hbmp);

        // Used for Select objects into device context
        [DllImport("gdi32.dll")]
        internal static extern IntPtr SelectObject(IntPtr hdc,
            IntPtr hgdiobj);

        /// <summary>
        /// Frees a pen or brush created above; it should be called only after the object has been
        /// swapped out of any device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern bool DeleteObject(IntPtr hgdiobj);
    }
}
