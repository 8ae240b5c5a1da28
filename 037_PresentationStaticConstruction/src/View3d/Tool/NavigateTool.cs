/*
 * Drives the camera from raw mouse events. Dragging with the right button rotates, dragging with
 * the middle button pans, and the wheel zooms by a fixed factor per event.
 */
using System;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.StaticConstruction.View3d.Tool
{
    public class NavigateTool : Presentation.Winforms.GraphicPanel.Tool
    {
        private Kernel.dotnet.SceneGraph.Camera _camera;
        /// <summary>
        /// False until a move has been seen since the mouse last left, so the first move only
        /// records a start position and applies no jump.
        /// </summary>
        private bool mouseMovedInPanel3D = false;
        private vec2 mousePosPanel3D = new vec2();

        public NavigateTool(Kernel.dotnet.SceneGraph.Camera camera)
        {
            _camera = camera;
        }

        public override bool OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mouseMovedInPanel3D) {
                // Navigate
                var pos = new vec2(e.X, e.Y);
                switch (e.Button) {
                    // Left drags fall through to recording the position and return false, leaving
                    // the event to others.
                    case System.Windows.Forms.MouseButtons.Left:
                        // do nothing
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        // The stored position advances after each step, so rotation follows the
                        // change between consecutive events.
                        _camera.Rotate(mousePosPanel3D, pos);
                        mousePosPanel3D = pos;
                        return true;
                    case System.Windows.Forms.MouseButtons.Middle:
                        _camera.Pan(mousePosPanel3D, pos);
                        mousePosPanel3D = pos;
                        return true;
                }
            }

            mouseMovedInPanel3D = true;
            mousePosPanel3D = new vec2(e.X, e.Y);
            return false;
        }

        public override bool OnMouseLeave(object sender, EventArgs e)
        {
            mouseMovedInPanel3D = false;
            return false;
        }

        public override bool OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The two factors are reciprocal (1.07 × 0.9345794 ≈ 1.0), so one wheel step each way
            // returns to the same zoom.
            if (e.Delta < 0) {
                _camera.Zoom(1.07f);
            } else {
                _camera.Zoom(0.9345794f);
            }

            return true;
        }

    }
}
