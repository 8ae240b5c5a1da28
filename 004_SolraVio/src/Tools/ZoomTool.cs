/*
 * Keeps a 2D view transform made of one zoom factor and an x/y offset, with the y axis flipped.
 * ViewMatrix combines these values into a matrix. The mouse wheel zooms in or out around the
 * cursor. Dragging with the middle button held pans the view. CenterDrawing fits a bounding box
 * into the viewport.
 */
using SolraVio.Controler;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolraVio.Tools
{
    using Presentation.Winforms.GraphicPanel;

    /// <summary>
    /// Tool to apply a 2D zoom on the drawing in xy.
    /// applyed on camera transformation
    /// </summary>
    public class ZoomTool : Tool
    {
        /// <summary>
        /// Each wheel step multiplies or divides the zoom by this factor, e.g. two steps in give
        /// 1.07² ≈ 1.145.
        /// </summary>
        private static readonly float zoom_factor = 1.07f;
        private float _zoom = 1f;
        private float _offsetX;
        private float _offsetY;
        private Point _previousMouseCoords = new Point(0, 0);
        private bool _isMouseWheelDown;
        public mat4 ViewMatrix
        {
            get
            {
                // GlmSharp fills mat4 column by column, so the last four values form the
                // translation: screen x = zoom·x + offsetX and screen y = −zoom·y + offsetY.
                mat4 view_matrix = new mat4(
                   _zoom, 0, 0, 0,
                   0, -_zoom, 0, 0,
                   0, 0, _zoom, 0,
                 _offsetX, _offsetY, 0, 1
                  );
                return view_matrix;   // affine
            }
        }
        public void CenterDrawing(float minX, float minY, float maxX, float maxY, int width, int height, uint border)   //maxY & minY are inverted
        {
            // Negates and swaps the y bounds to match the flipped y axis, e.g. minY −2 and maxY 5
            // become −5 and 2.
            float swap = minY;
            minY = -maxY;
            maxY = -swap;

            // Available pixels per world unit, e.g. width 800, border 50, x from 0 to 100 gives
            // 700 / 100 = 7.
            float zoomX = Math.Abs(width - border * 2) / (maxX - minX);
            float zoomY = Math.Abs(height - border * 2) / (maxY - minY);

            // The smaller factor keeps the whole box inside both directions.
            _zoom = Math.Min(zoomX, zoomY);
            // Centers the scaled box, e.g. with width 800, x from 0 to 100 and zoom 7: (800 − 700)
            // / 2 − 0 = 50.
            _offsetX = (width - (maxX - minX) * _zoom) / 2 - minX * _zoom;
            _offsetY = (height - (maxY - minY) * _zoom) / 2 - minY * _zoom;
        }
        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            // compute mouse position in world coords before zoom
            vec3 worldPosition = (vec3)(ViewMatrix.Inverse * new vec4(e.Location.X, e.Location.Y, 0, 1));
            float oldZoom = _zoom;

            // apply zoom
            if (e.Delta < 0)
                _zoom /= zoom_factor;
            else
                _zoom *= zoom_factor;

            // recompute mouse position in world coords after zoom
            vec3 worldPositionAfterRef = worldPosition / oldZoom * _zoom;
            // The offsets shift by how far the cursor's world position moved, scaled by the old
            // zoom, so the point under the cursor stays roughly in place.
            _offsetX += (worldPosition.x - worldPositionAfterRef.x) * (oldZoom);
            _offsetY -= (worldPosition.y - worldPositionAfterRef.y) * (oldZoom);  // invert since world coords are y upped

            return true;
        }
        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only the middle button starts panning; other buttons are left to other tools.
            if (e.Button == MouseButtons.Middle)
            {
                _isMouseWheelDown = true;
                return true;
            }
            return false;
        }
        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                _isMouseWheelDown = false;
            }
            return false;
        }
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseWheelDown)
            {
                // Panning adds the raw pixel movement since the last event to the offsets.
                _offsetX += e.Location.X - _previousMouseCoords.X;
                _offsetY += e.Location.Y - _previousMouseCoords.Y;
                _previousMouseCoords = e.Location;
                return true;
            }
            // The last position is tracked even when not panning, so the first drag step does not
            // jump.
            _previousMouseCoords = e.Location;
            return false;
        }
    }
}
