/*
 * Adapts a System.Drawing.Graphics to IGraphics: each member passes its arguments unchanged to the
 * wrapped Graphics, so code written against IGraphics draws through GDI+. The wrapper never
 * disposes the Graphics; that stays with whoever created it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Common
{
    /// <summary>
    /// <see cref="IGraphics"/> over a System.Drawing.Graphics: every call goes straight to it.
    /// </summary>
    public class GdiGraphics : IGraphics
    {
        private readonly Graphics mGraphics;

        public GdiGraphics(Graphics graphics)
        {
            mGraphics = graphics;
        }

        /// <summary>
        /// The GDI+ getter returns a copy of the matrix, so changing the returned Matrix has no
        /// effect until it is assigned back through the setter.
        /// </summary>
        public Matrix Transform
        {
            get { return mGraphics.Transform; }
            set { mGraphics.Transform = value; }
        }

        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2) { mGraphics.DrawLine(pen, x1, y1, x2, y2); }
        public void DrawLines(Pen pen, PointF[] points) { mGraphics.DrawLines(pen, points); }
        public void DrawArc(Pen pen, RectangleF rect, float startAngle, float sweepAngle) { mGraphics.DrawArc(pen, rect, startAngle, sweepAngle); }
        public void DrawPath(Pen pen, GraphicsPath path) { mGraphics.DrawPath(pen, path); }
        public void DrawString(string s, Font font, Brush brush, PointF point) { mGraphics.DrawString(s, font, brush, point); }
        public SizeF MeasureString(string text, Font font) { return mGraphics.MeasureString(text, font); }
        public void FillEllipse(Brush brush, RectangleF rect) { mGraphics.FillEllipse(brush, rect); }
        public void FillPolygon(Brush brush, PointF[] points) { mGraphics.FillPolygon(brush, points); }
        public void FillPath(Brush brush, GraphicsPath path) { mGraphics.FillPath(brush, path); }
    }
}
