using System.Drawing;
using System.Drawing.Drawing2D;

namespace Common
{
    /// <summary>
    /// The drawing surface the GDI devices draw on: the GDI+ calls they make, so a surface other
    /// than a System.Drawing.Graphics can stand behind them.
    /// </summary>
    public interface IGraphics
    {
        Matrix Transform { get; set; }
        void DrawLine(Pen pen, float x1, float y1, float x2, float y2);
        void DrawLines(Pen pen, PointF[] points);
        void DrawArc(Pen pen, RectangleF rect, float startAngle, float sweepAngle);
        void DrawPath(Pen pen, GraphicsPath path);
        void DrawString(string s, Font font, Brush brush, PointF point);
        SizeF MeasureString(string text, Font font);
        void FillEllipse(Brush brush, RectangleF rect);
        void FillPolygon(Brush brush, PointF[] points);
        void FillPath(Brush brush, GraphicsPath path);
    }
}
