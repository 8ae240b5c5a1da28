using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.Winforms.GdiDrawingControl
{
    /// <summary>
    /// An element that gives its outline as a closed GDI+ path, in its own coordinates.
    /// </summary>
    public interface IGraphicsPathCompatible
    {
        GraphicsPath GetGraphicsPath(GdiDrawingDeviceBase pDevice);
    }

    /// <summary>
    /// A curve that gives itself as an open GDI+ path, so shapes can join curves into contours.
    /// </summary>
    public interface IOpenGraphicsPathCompatible
    {
        GraphicsPath GetOpenGraphicsPath(GdiDrawingDeviceBase pDevice);
    }

    internal static class GdiPick
    {
        /// <summary>
        /// True when the element's path, already in device coordinates, overlaps the polygon
        /// given by its device-space vertices.
        /// </summary>
        internal static bool Overlaps(GraphicsPath devicePath, List<Vect2> pPolyVertices)
        {
            var polygon = new GraphicsPath();
            var points = new System.Drawing.PointF[pPolyVertices.Count];
            for (int i = 0; i < points.Length; i++)
                points[i] = new System.Drawing.PointF((float)pPolyVertices[i].x, (float)pPolyVertices[i].y);
            polygon.AddPolygon(points);
            using (var region = new System.Drawing.Region(devicePath))
            using (var bitmap = new System.Drawing.Bitmap(1, 1))
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                region.Intersect(polygon);
                return !region.IsEmpty(g);
            }
        }
    }
}
